// Stand-in for the hospital side behind hospitalService and clinicService, a server that can't be had here.
// It answers from the seed data below and from what earlier calls kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MedicalManage.Interface.IService;
using MedicalManage.Interface.IService.Clinic;
using MedicalManage.Interface.Query.Common;
using MedicalManage.Interface.Query.Terminal;
using MedicalManage.Interface.Query.Terminal.Base;
using MedicalManage.Interface.Query.Terminal.Clinic;
using MedicalManage.Interface.Query.Terminal.Common;
using MedicalManage.Interface.Query.Terminal.Other;
using MedicalManage.Interface.Query.Terminal.Registration;
using MedicalManage.Interface.Query.Terminal.System;

namespace MedicalManage.Stubs
{
    public class HospitalStub : IHospitalService, IClinicService
    {
        // MAC, type code, name, key
        static readonly string[][] Terminals =
        {
            new[] { "00-1A-2B-3C-4D-01", "ZZJ", "Clinic kiosk 1", "5F2A9C01" },
            new[] { "00-1A-2B-3C-4D-02", "DYJ", "Report printer 2", "7B41D302" },
        };

        static readonly Code[] Codes =
        {
            new Code { CodeType = "Sex", Value = "1", Name = "Male" },
            new Code { CodeType = "PayType", Value = "01", Name = "Cash" },
        };

        static readonly Dictionary<string, QueryClinicPayRecordDetailOut[]> PayItems = new Dictionary<string, QueryClinicPayRecordDetailOut[]>
        {
            { "R1001", new[] { new QueryClinicPayRecordDetailOut { ItemName = "Registration", Amount = 10m } } },
            { "R2001", new[] { new QueryClinicPayRecordDetailOut { ItemName = "Chest X-ray", Amount = 80m } } },
        };

        readonly List<QueryClinicPayRecordListOut> payRecords = new List<QueryClinicPayRecordListOut>
        {
            new QueryClinicPayRecordListOut { PatientID = "P001", RecordID = "R1001", Amount = 10m, PrintStatus = "0" },
            new QueryClinicPayRecordListOut { PatientID = "P002", RecordID = "R2001", Amount = 80m, PrintStatus = "0" },
        };

        readonly List<object> kept = new List<object>();
        readonly HashSet<string> openActions = new HashSet<string>();
        int serial;

        string Keep(object record)
        {
            lock (kept)
            {
                kept.Add(record);
                return kept.Count.ToString();
            }
        }

        public ResultBase GenerateSN()
        {
            return new ResultBase { ReturnValue = DateTime.Now.ToString("yyyyMMdd") + Interlocked.Increment(ref serial).ToString("D6") };
        }

        public GetKeyByCodeOutput GetKeyByCode(GetKeyByCodeInput input)
        {
            var terminal = Terminals.FirstOrDefault(t => t[0] == input.TerminalMAC && t[1] == input.TerminalTypeCode);
            if (terminal == null)
                return new GetKeyByCodeOutput { Message = "Unknown terminal: " + input.TerminalMAC + " " + input.TerminalTypeCode };
            return new GetKeyByCodeOutput { Key = terminal[3] };
        }

        public TerminalInfo GetTerminalInfoByMac(string mac)
        {
            var terminal = Terminals.FirstOrDefault(t => t[0] == mac);
            if (terminal == null)
                return new TerminalInfo { Message = "Unknown terminal: " + mac };
            return new TerminalInfo { TerminalMAC = terminal[0], TerminalTypeCode = terminal[1], TerminalName = terminal[2] };
        }

        public BaseList<AdvertisementInfo> GetAdertisementInfo()
        {
            return new BaseList<AdvertisementInfo>
            {
                Items = new List<AdvertisementInfo>
                {
                    new AdvertisementInfo { Title = "Book appointments here" },
                }
            };
        }

        public BaseList<Code> GetCodes(GetCodesIn input)
        {
            return new BaseList<Code> { Items = Codes.Where(c => c.CodeType == input.CodeType).ToList() };
        }

        public ResultBase BeginSaveAction(SaveActionIn input)
        {
            lock (kept)
            {
                var id = Keep(input);
                openActions.Add(id);
                return new ResultBase { ReturnValue = id };
            }
        }

        public ResultBase EndSaveAction(string id)
        {
            lock (kept)
                return openActions.Remove(id) ? new ResultBase { ReturnValue = id } : new ResultBase { Message = "No open action " + id };
        }

        public UploadTerminalPowerOut UploadTerminalPower(UploadTerminalPowerIn input)
        {
            return new UploadTerminalPowerOut { ReturnValue = Keep(input) };
        }

        public UploadExceptionDeviceOut UploadExceptionDevice(UploadExceptionDeviceIn input)
        {
            return new UploadExceptionDeviceOut { ReturnValue = Keep(input) };
        }

        public ResultBase LogPrintConsumableInfo(LogPrintConsumableIn input)
        {
            return new ResultBase { ReturnValue = Keep(input) };
        }

        public ResultBase AddPrintResult(AddTPPrintResultIn input)
        {
            return new ResultBase { ReturnValue = Keep(input) };
        }

        public BaseList<PrintResultItem> GetPrintResultList(string patientId, string idCardNo)
        {
            lock (kept)
            {
                return new BaseList<PrintResultItem>
                {
                    Items = kept.OfType<AddTPPrintResultIn>().Where(p => p.PatientID == patientId && p.IdCardNo == idCardNo)
                        .Select(p => new PrintResultItem { PrintContent = p.PrintContent, PrintResult = p.PrintResult }).ToList()
                };
            }
        }

        public string HelloWordTest()
        {
            return "Hello World";
        }

        public BaseList<QueryClinicPayRecordListOut> QueryClinicPayRecordList(QueryClinicPayRecordListIn input)
        {
            return new BaseList<QueryClinicPayRecordListOut> { Items = payRecords.Where(r => r.PatientID == input.PatientID).ToList() };
        }

        public BaseList<QueryClinicPayRecordDetailOut> QueryClinicPayRecordDetail(QueryClinicPayRecordDetailIn input)
        {
            QueryClinicPayRecordDetailOut[] items;
            if (!PayItems.TryGetValue(input.RecordID, out items))
                return new BaseList<QueryClinicPayRecordDetailOut> { Message = "Unknown pay record: " + input.RecordID };
            return new BaseList<QueryClinicPayRecordDetailOut> { Items = items.ToList() };
        }

        public UpdateClinicPayRecordPrintStatusOut UpdateClinicPayRecordPrintStatus(UpdateClinicPayRecordPrintStatusIn input)
        {
            var record = payRecords.FirstOrDefault(r => r.RecordID == input.RecordID);
            if (record == null)
                return new UpdateClinicPayRecordPrintStatusOut { Message = "Unknown pay record: " + input.RecordID };
            record.PrintStatus = input.PrintStatus;
            return new UpdateClinicPayRecordPrintStatusOut { ReturnValue = record.RecordID };
        }
    }
}
