/*
 * Exposes HTTP POST actions for terminals: generating a serial number, looking up keys, terminal
 * info and code lists, bracketing key operations with begin and end calls, uploading power,
 * device-fault, consumable and thermal-print records, and a connectivity check. Each action takes
 * the request body bound into an input model, gates on ModelState, and forwards the model or
 * selected fields to hospitalService. The object hospitalService returns is passed back to the
 * caller unchanged. The one exception is GenerateSN, which prefixes its value.
 */
using System;
using System.Web.Http;
using MedicalManage.Controller.Base.Controllers;
using MedicalManage.Controller.Base.Validation;
using MedicalManage.Interface.Query.Terminal;
using MedicalManage.Interface.Query.Terminal.Base;
using MedicalManage.Interface.Query.Terminal.Common;
using MedicalManage.Interface.Query.Terminal.System;
using MedicalManage.Interface.Query.Terminal.Other;
using MedicalManage.Interface.Query.Terminal.Registration;
using System.ServiceModel;
using MedicalManage.Interface.Query.Common;


namespace MedicalManage.Controller.System.Controllers
{
    /// <summary>
    /// Each action checks ModelState first and, on failure, returns a fresh output object whose
    /// Message holds the validation errors. hospitalService is called only when the input is valid,
    /// so invalid requests never reach it.
    /// </summary>
    public class SystemController : BaseController
    {
        [ActionName("generate-sn")]
        [HttpPost]
        public ResultBase GenerateSN()
        {
            // GenerateSN takes no input, so it skips the ModelState gate and always calls the
            // service.
            ResultBase returnValue = hospitalService.GenerateSN();
            // The service value gets a "wx" prefix before it is returned. For example, a service
            // value of "1024" reaches the client as "wx1024". If ReturnValue is null, C# string
            // concatenation yields just "wx".
            returnValue.ReturnValue = "wx" + returnValue.ReturnValue;
            return returnValue;
        }

        [ActionName("get-key-by-code")]
        [HttpPost]
        public GetKeyByCodeOutput GetKeyByCode(GetKeyByCodeInput input)
        {
            // The empty output object exists only to carry the validation message. On the valid
            // path it is replaced wholesale by the service's object, so nothing set on it here
            // survives.
            var result = new GetKeyByCodeOutput();
            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // Whatever object the service returns becomes the response as is, including its
                // own Message and status fields.
                result = hospitalService.GetKeyByCode(input);
            }

            return result;
        }

        [ActionName("get-terminal-info-by-mac")]
        [HttpPost]
        public TerminalInfo GetTerminalInfoByMac(GetNumberByCodeInput input)
        {
            // This is the same placeholder pattern: rtn is either this empty TerminalInfo with a
            // Message, or the service's object.
            TerminalInfo rtn = new TerminalInfo();

            if (!ModelState.IsValid)
                rtn.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            else
                rtn = hospitalService.GetTerminalInfoByMac(input.TerminalMAC);

            return rtn;
        }

        /// <summary>
        /// The Obsolete attribute gives compile-time warnings to code that calls this method
        /// directly. It does not stop the route from being served.
        /// </summary>
        [ActionName("get-adertisement-info")]
        [Obsolete]
        [ServiceKnownType(typeof(AdvertisementInfo))]
        [HttpPost]
        public BaseList<AdvertisementInfo> GetAdertisementInfo()
        {
            //client/systemapi/get-adertisement-info

            var adlist = new BaseList<AdvertisementInfo>();

            // The action binds no parameter, so this branch fires only if ModelState already holds
            // errors from elsewhere in the request pipeline.
            if (!ModelState.IsValid)
            {
                adlist.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                adlist = hospitalService.GetAdertisementInfo();
            }

            return adlist;
        }

        /// <summary>
        /// 获取代码节
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ActionName("get-codes")]
        [HttpPost]
        public BaseList<Code> GetCodes(GetCodesIn input)
        {
            //client/systemapi/get-codes
            var codes = new BaseList<Code>();
            if (!ModelState.IsValid)
            {
                codes.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // The whole GetCodesIn model is forwarded, so any filtering on it happens in the
                // service.
                codes = hospitalService.GetCodes(input);
            }

            return codes;
        }

        [ActionName("begin-save-action")]
        [HttpPost]
        /// <summary>
        /// 自助机节点在记录某些关键操作之前调用(例如费用支付)
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ResultBase BeginSaveAction(SaveActionIn input)
        {
            var result = new ResultBase();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // The whole SaveActionIn is forwarded, and the service's ResultBase replaces the
                // placeholder.
                result = hospitalService.BeginSaveAction(input);
            }

            return result;
        }

        [ActionName("end-save-action")]
        [HttpPost]
        /// <summary>
        /// 自助机节点在记录某些关键操作后调用(例如取号成功后需将操作结果回写，费用支付成功回写)
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ResultBase EndSaveAction(EndSaveActionIn input)
        {
            var result = new ResultBase();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // Only input.ID reaches the service. Validation still runs over the whole
                // EndSaveActionIn, so an invalid field elsewhere in the model blocks this call
                // even though that field is never forwarded.
                result = hospitalService.EndSaveAction(input.ID);
            }

            return result;
        }

        [ActionName("upload-terminal-power")]
        [HttpPost]
        public UploadTerminalPowerOut UploadTerminalPower(UploadTerminalPowerIn input)
        {
            var result = new UploadTerminalPowerOut();

            if (!ModelState.IsValid)
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            else
                result = hospitalService.UploadTerminalPower(input);

            return result;
        }

        [ActionName("upload-exception-device")]
        [HttpPost]
        public UploadExceptionDeviceOut UploadExceptionDevice(UploadExceptionDeviceIn input)
        {
            var result = new UploadExceptionDeviceOut();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // The whole device-fault model goes to the service.
                result = hospitalService.UploadExceptionDevice(input);
            }

            return result;
        }

        [ActionName("log-print-consumable-info")]
        [HttpPost]
        /// <summary>
        /// 记录打印耗材信息
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public ResultBase LogPrintConsumableInfo(LogPrintConsumableIn input)
        {
            var result = new ResultBase();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // The consumable record is forwarded whole, and its ResultBase is returned
                // unchanged.
                result = hospitalService.LogPrintConsumableInfo(input);
            }

            return result;
        }

        /// <summary>
        /// 热敏打印结果回写
        /// </summary>
        /// <param name="input">打印结果</param>
        /// <returns></returns>
        [ActionName("upload-thermal-print-result")]
        [HttpPost]
        public ResultBase AddThermalPrintContent(AddTPPrintResultIn input)
        {
            var result = new ResultBase();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // The route upload-thermal-print-result maps to the service's AddPrintResult, not
                // to a method with a matching name.
                result = hospitalService.AddPrintResult(input);
            }

            return result;
        }

        /// <summary>
        /// 热敏打印结果查询
        /// </summary>
        /// <param name="input">查询条件</param>
        /// <returns></returns>
        [ActionName("query-thermal-print-result")]
        [HttpPost]
        public BaseList<PrintResultItem> QueryThermalPrintContent(QueryTPPrintResultIn input)
        {
            var result = new BaseList<PrintResultItem>();

            if (!ModelState.IsValid)
            {
                result.Message = ValidationHelper.GetModelValidationErrMsg(ModelState);
            }
            else
            {
                // Only PatientID and IdCardNo are forwarded. How the service combines them when
                // one is empty is decided there, not here.
                result = hospitalService.GetPrintResultList(input.PatientID, input.IdCardNo);
            }

            return result;
        }
        #region 公司与医院院间通信

        /// <summary>
        /// Connectivity test. The result of hospitalService.HelloWordTest is discarded, and a new
        /// default ResultBase is always returned. The response therefore shows only that the call
        /// returned; if the call throws, no result is returned.
        /// </summary>
        [ActionName("hello-world")]
        [HttpPost]
        //测试协议是否成功
        public ResultBase HelloWordTest()
        {
            // The call's return value is ignored, so any Message it carries never reaches the
            // client.
            hospitalService.HelloWordTest();
            return new ResultBase();
        }
        #endregion



    }
}
