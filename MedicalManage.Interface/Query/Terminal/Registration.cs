/*
 * Thermal print result types: an upload of one result for a patient and ID card, a query by that
 * same pair, and the content/result rows it returns.
 */
using System.ComponentModel.DataAnnotations;

namespace MedicalManage.Interface.Query.Terminal.Registration
{
    public class AddTPPrintResultIn
    {
        [Required]
        public string PatientID { get; set; }
        [Required]
        public string IdCardNo { get; set; }
        [Required]
        public string PrintContent { get; set; }
        [Required]
        public string PrintResult { get; set; }
    }

    /// <summary>
    /// Both fields are required because a result is matched on the pair, and a missing half would
    /// fail validation rather than match everything.
    /// </summary>
    public class QueryTPPrintResultIn
    {
        [Required]
        public string PatientID { get; set; }
        [Required]
        public string IdCardNo { get; set; }
    }

    public class PrintResultItem
    {
        public string PrintContent { get; set; }
        public string PrintResult { get; set; }
    }
}
