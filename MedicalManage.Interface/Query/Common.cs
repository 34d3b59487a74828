/*
 * Code-table request and entry types. GetCodesIn names the section, and each Code has its section,
 * value and display name.
 */
using System.ComponentModel.DataAnnotations;

namespace MedicalManage.Interface.Query.Common
{
    public class GetCodesIn
    {
        [Required]
        public string CodeType { get; set; }
    }

    public class Code
    {
        public string CodeType { get; set; }
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
