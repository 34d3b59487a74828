/*
 * Terminal-side hospital operations that controllers reach through hospitalService: serial
 * numbers, terminal keys and info, advertisements, code tables, paired begin/end action logging,
 * uploads of power, device faults and consumables, thermal print results, and a text probe. Most
 * answers are ResultBase or derived from it, so callers read failures from Message.
 */
using MedicalManage.Interface.Query.Common;
using MedicalManage.Interface.Query.Terminal;
using MedicalManage.Interface.Query.Terminal.Base;
using MedicalManage.Interface.Query.Terminal.Common;
using MedicalManage.Interface.Query.Terminal.Other;
using MedicalManage.Interface.Query.Terminal.Registration;
using MedicalManage.Interface.Query.Terminal.System;

namespace MedicalManage.Interface.IService
{
    public interface IHospitalService
    {
        ResultBase GenerateSN();
        GetKeyByCodeOutput GetKeyByCode(GetKeyByCodeInput input);
        TerminalInfo GetTerminalInfoByMac(string mac);
        BaseList<AdvertisementInfo> GetAdertisementInfo();
        BaseList<Code> GetCodes(GetCodesIn input);
        ResultBase BeginSaveAction(SaveActionIn input);
        /// <summary>
        /// Takes only the id string, not an EndSaveActionIn, so a Result sent with that request
        /// does not reach this method.
        /// </summary>
        ResultBase EndSaveAction(string id);
        UploadTerminalPowerOut UploadTerminalPower(UploadTerminalPowerIn input);
        UploadExceptionDeviceOut UploadExceptionDevice(UploadExceptionDeviceIn input);
        ResultBase LogPrintConsumableInfo(LogPrintConsumableIn input);
        ResultBase AddPrintResult(AddTPPrintResultIn input);
        /// <summary>
        /// Takes the two values that QueryTPPrintResultIn carries as separate strings.
        /// </summary>
        BaseList<PrintResultItem> GetPrintResultList(string patientId, string idCardNo);
        string HelloWordTest();
    }
}
