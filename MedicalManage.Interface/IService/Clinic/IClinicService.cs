/*
 * Clinic payment operations: list a patient's pay records, list one record's items, and set a
 * record's print status, with request and response types from the Clinic query namespace.
 */
using MedicalManage.Interface.Query.Terminal.Base;
using MedicalManage.Interface.Query.Terminal.Clinic;

namespace MedicalManage.Interface.IService.Clinic
{
    public interface IClinicService
    {
        BaseList<QueryClinicPayRecordListOut> QueryClinicPayRecordList(QueryClinicPayRecordListIn input);
        BaseList<QueryClinicPayRecordDetailOut> QueryClinicPayRecordDetail(QueryClinicPayRecordDetailIn input);
        UpdateClinicPayRecordPrintStatusOut UpdateClinicPayRecordPrintStatus(UpdateClinicPayRecordPrintStatusIn input);
    }
}
