/*
 * Requests for logging terminal actions and power state. Only the fields marked [Required] must be
 * non-empty, so Content and Result may be left out.
 */
using System.ComponentModel.DataAnnotations;
using MedicalManage.Interface.Query.Terminal.Base;

namespace MedicalManage.Interface.Query.Terminal.System
{
    public class SaveActionIn
    {
        [Required]
        public string TerminalMAC { get; set; }
        [Required]
        public string Operation { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// Only ID is needed to close an action; Result is optional.
    /// </summary>
    public class EndSaveActionIn
    {
        [Required]
        public string ID { get; set; }
        public string Result { get; set; }
    }

    public class UploadTerminalPowerIn
    {
        [Required]
        public string TerminalMAC { get; set; }
        [Required]
        public string PowerState { get; set; }
    }

    public class UploadTerminalPowerOut : ResultBase
    {
    }
}
