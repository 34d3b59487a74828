/*
 * Request and response types for clinic payment records. The In types mark their keys [Required],
 * and by default that rejects both null and empty strings, so model validation stops a request
 * with an empty PatientID or RecordID. Out types carry record rows, item rows or a bare
 * ResultBase.
 */
using System.ComponentModel.DataAnnotations;
using MedicalManage.Interface.Query.Terminal.Base;

namespace MedicalManage.Interface.Query.Terminal.Clinic
{
    public class QueryClinicPayRecordListIn
    {
        [Required]
        public string PatientID { get; set; }
    }

    public class QueryClinicPayRecordListOut
    {
        public string PatientID { get; set; }
        public string RecordID { get; set; }
        /// <summary>
        /// Decimal keeps money amounts exact, so summing detail items gives exactly the record's
        /// Amount.
        /// </summary>
        public decimal Amount { get; set; }
        public string PrintStatus { get; set; }
    }

    public class QueryClinicPayRecordDetailIn
    {
        [Required]
        public string RecordID { get; set; }
    }

    public class QueryClinicPayRecordDetailOut
    {
        public string ItemName { get; set; }
        public decimal Amount { get; set; }
    }

    public class UpdateClinicPayRecordPrintStatusIn
    {
        [Required]
        public string RecordID { get; set; }
        [Required]
        public string PrintStatus { get; set; }
    }

    /// <summary>
    /// Adds nothing to ResultBase, so callers read only Message or ReturnValue from it.
    /// </summary>
    public class UpdateClinicPayRecordPrintStatusOut : ResultBase
    {
    }
}
