/*
 * Terminal identification types: a key request by MAC and type code, its key reply, a MAC-only
 * request, and TerminalInfo.
 */
using System.ComponentModel.DataAnnotations;
using MedicalManage.Interface.Query.Terminal.Base;

namespace MedicalManage.Interface.Query.Terminal
{
    public class GetKeyByCodeInput
    {
        [Required]
        public string TerminalMAC { get; set; }
        [Required]
        public string TerminalTypeCode { get; set; }
    }

    public class GetKeyByCodeOutput : ResultBase
    {
        public string Key { get; set; }
    }

    /// <summary>
    /// Despite its name, the tests send this to get-terminal-info-by-mac.
    /// </summary>
    public class GetNumberByCodeInput
    {
        [Required]
        public string TerminalMAC { get; set; }
    }

    /// <summary>
    /// Derives from ResultBase, so an unknown MAC can be reported in Message with the terminal
    /// fields left null.
    /// </summary>
    public class TerminalInfo : ResultBase
    {
        public string TerminalMAC { get; set; }
        public string TerminalTypeCode { get; set; }
        public string TerminalName { get; set; }
    }
}
