namespace MedicalManage.Controller.Clinic.Controllers
{
    using System.Web.Http;
    using MedicalManage.Interface.IService.Clinic;
    using MedicalManage.Interface.Query.Terminal.Base;
    using MedicalManage.Interface.Query.Terminal.Clinic;
    using MedicalManage.Controller.Base.Controllers;
    using MedicalManage.Controller.Base.Validation;

    /// <summary>
    /// Every action follows the same order: check ModelState, return a readable Message on failure,
    /// otherwise hand the input straight to clinicService.
    /// </summary>
    public class ClinicController : BaseController
    {
        /// <summary>
        /// 查询门诊收费记录
        /// </summary>
        /// <param name="input">入参</param>
        /// <returns>
        /// 正常返回全部查询出的值, 异常返回Message
        /// </returns>
        public BaseList<QueryClinicPayRecordListOut> QueryClinicPayRecordList(QueryClinicPayRecordListIn input)
        {
            var outputValue = new BaseList<QueryClinicPayRecordListOut>();
            // When model binding or validation fails, the error text is returned in Message and
            // the backing service is never called, so invalid input never reaches clinicService.
            if (!ModelState.IsValid)
            {
                outputValue.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
                return outputValue;
            }

            // The fresh list is replaced by the service's own result, so on valid input any
            // Message comes only from clinicService; the empty instance serves the invalid path only.
            outputValue = clinicService.QueryClinicPayRecordList(input);
            return outputValue;
        }

        /// <summary>
        /// 查询门诊收费记录明细
        /// </summary>
        /// <param name="input">入参</param>
        /// <returns>
        /// 正常返回全部查询出的值, 异常返回Message
        /// </returns>
        public BaseList<QueryClinicPayRecordDetailOut> QueryClinicPayRecordDetail(QueryClinicPayRecordDetailIn input)
        {
            var outputValue = new BaseList<QueryClinicPayRecordDetailOut>();
            if (!ModelState.IsValid)
            {
                outputValue.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
                return outputValue;
            }

            outputValue = clinicService.QueryClinicPayRecordDetail(input);
            return outputValue;
        }

        /// <summary>
        /// 更新电子票据是否完成打印状态
        /// </summary>
        /// <param name="input">入参</param>
        /// <returns>
        /// 正常返回更新结果, 异常返回Message
        /// </returns>
        public UpdateClinicPayRecordPrintStatusOut UpdateClinicPayRecordPrintStatus(UpdateClinicPayRecordPrintStatusIn input)
        {
            var outputValue = new UpdateClinicPayRecordPrintStatusOut();
            // A validation failure returns this new output with only Message set, so the print
            // status is left unchanged.
            if (!ModelState.IsValid)
            {
                outputValue.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
                return outputValue;
            }

            outputValue = clinicService.UpdateClinicPayRecordPrintStatus(input);
            return outputValue;
        }
    }
}
