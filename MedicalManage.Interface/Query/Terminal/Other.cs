/*
 * Upload requests for device faults and consumable levels from a terminal identified by MAC.
 * UploadExceptionDeviceOut adds nothing to ResultBase.
 */
using System.ComponentModel.DataAnnotations;
using MedicalManage.Interface.Query.Terminal.Base;

namespace MedicalManage.Interface.Query.Terminal.Other
{
    public class UploadExceptionDeviceIn
    {
        [Required]
        public string TerminalMAC { get; set; }
        [Required]
        public string DeviceName { get; set; }
        [Required]
        public string ExceptionInfo { get; set; }
    }

    public class UploadExceptionDeviceOut : ResultBase
    {
    }

    public class LogPrintConsumableIn
    {
        [Required]
        public string TerminalMAC { get; set; }
        [Required]
        public string ConsumableName { get; set; }
        /// <summary>
        /// The level is a free string; the tests send "20%".
        /// </summary>
        [Required]
        public string Remaining { get; set; }
    }
}
