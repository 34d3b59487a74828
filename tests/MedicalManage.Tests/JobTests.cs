/*
 * Sends requests to the Web API routes in memory and checks the typed JSON replies. The
 * constructor registers a fresh configuration, and each call goes through Post, which sends JSON
 * to an HttpServer with no network in between. The cases cover serial numbers, terminal lookups,
 * code filtering, begin/end action pairing, kept uploads, print result queries, clinic print
 * status changes and model validation.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using MedicalManage.Host;
using MedicalManage.Interface.Query.Common;
using MedicalManage.Interface.Query.Terminal;
using MedicalManage.Interface.Query.Terminal.Base;
using MedicalManage.Interface.Query.Terminal.Clinic;
using MedicalManage.Interface.Query.Terminal.Common;
using MedicalManage.Interface.Query.Terminal.Other;
using MedicalManage.Interface.Query.Terminal.Registration;
using MedicalManage.Interface.Query.Terminal.System;
using Xunit;

namespace MedicalManage.Tests
{
    public class JobTests
    {
        readonly HttpClient client;

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own HospitalStub with
        /// empty kept records and a zero serial.
        /// </summary>
        public JobTests()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            client = new HttpClient(new HttpServer(config));
        }

        /// <summary>
        /// Blocks on .Result for both the send and the read; a null body is sent as JSON null.
        /// </summary>
        T Post<T>(string path, object body = null)
        {
            return client.PostAsJsonAsync("http://localhost/client/" + path, body).Result.Content.ReadAsAsync<T>().Result;
        }

        [Fact]
        public void GenerateSNGivesANewPrefixedSerialEachCall()
        {
            var first = Post<ResultBase>("systemapi/generate-sn").ReturnValue;
            var second = Post<ResultBase>("systemapi/generate-sn").ReturnValue;
            // The test expects a "wx" prefix, and the two values must differ because the serial is
            // incremented on every call.
            Assert.StartsWith("wx", first);
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void TerminalLookupsAnswerTheKeyAndInfoOfThatTerminalOrTheBindingError()
        {
            Assert.Equal("7B41D302", Post<GetKeyByCodeOutput>("systemapi/get-key-by-code", new GetKeyByCodeInput { TerminalMAC = "00-1A-2B-3C-4D-02", TerminalTypeCode = "DYJ" }).Key);
            // A bare JSON string where an object is expected makes binding fail, and the test
            // expects the Message to name the input type.
            Assert.Contains("GetKeyByCodeInput", Post<GetKeyByCodeOutput>("systemapi/get-key-by-code", "x").Message);
            Assert.Equal("Clinic kiosk 1", Post<TerminalInfo>("systemapi/get-terminal-info-by-mac", new GetNumberByCodeInput { TerminalMAC = "00-1A-2B-3C-4D-01" }).TerminalName);
        }

        [Fact]
        public void GetAdertisementInfoListsTheAdvertisements()
        {
            Assert.NotEmpty(Post<BaseList<AdvertisementInfo>>("systemapi/get-adertisement-info").Items);
        }

        [Fact]
        public void GetCodesAnswersOnlyTheSectionAskedFor()
        {
            var codes = Post<BaseList<Code>>("systemapi/get-codes", new GetCodesIn { CodeType = "PayType" }).Items;
            Assert.NotEmpty(codes);
            Assert.All(codes, code => Assert.Equal("PayType", code.CodeType));
        }

        [Fact]
        public void EndSaveActionFinishesTheActionThatBeginSaveActionOpened()
        {
            var id = Post<ResultBase>("systemapi/begin-save-action", new SaveActionIn { TerminalMAC = "M1", Operation = "pay", Content = "12.5" }).ReturnValue;
            // A null Message means the id from begin-save-action was found open; "999" was never
            // opened, so it must return a Message.
            Assert.Null(Post<ResultBase>("systemapi/end-save-action", new EndSaveActionIn { ID = id, Result = "ok" }).Message);
            Assert.NotNull(Post<ResultBase>("systemapi/end-save-action", new EndSaveActionIn { ID = "999" }).Message);
        }

        [Fact]
        public void UploadsAreKeptAndAnswerTheirRecordID()
        {
            var ids = new[]
            {
                Post<ResultBase>("systemapi/upload-terminal-power", new UploadTerminalPowerIn { TerminalMAC = "M1", PowerState = "off" }).ReturnValue,
                Post<ResultBase>("systemapi/upload-exception-device", new UploadExceptionDeviceIn { TerminalMAC = "M1", DeviceName = "printer", ExceptionInfo = "jam" }).ReturnValue,
                Post<ResultBase>("systemapi/log-print-consumable-info", new LogPrintConsumableIn { TerminalMAC = "M1", ConsumableName = "paper", Remaining = "20%" }).ReturnValue,
            };
            // With a new stub, kept starts empty, so the three uploads are records 1, 2 and 3 in
            // the order they are sent.
            Assert.Equal(new[] { "1", "2", "3" }, ids);
        }

        [Fact]
        public void QueryThermalPrintResultListsOnlyThatPatientsUploads()
        {
            Post<ResultBase>("systemapi/upload-thermal-print-result", new AddTPPrintResultIn { PatientID = "P1", IdCardNo = "C1", PrintContent = "slip A", PrintResult = "ok" });
            Post<ResultBase>("systemapi/upload-thermal-print-result", new AddTPPrintResultIn { PatientID = "P2", IdCardNo = "C2", PrintContent = "slip B", PrintResult = "ok" });
            // Only P1/C1 matches; the P2 upload sits in the same kept list but is filtered out.
            var items = Post<BaseList<PrintResultItem>>("systemapi/query-thermal-print-result", new QueryTPPrintResultIn { PatientID = "P1", IdCardNo = "C1" }).Items;
            Assert.Equal(new[] { "slip A" }, items.Select(item => item.PrintContent));
        }

        [Fact]
        public void HelloWorldAnswersAnEmptyResult()
        {
            var result = Post<ResultBase>("systemapi/hello-world");
            // The coalesce is null only if both Message and ReturnValue are null.
            Assert.Null(result.Message ?? result.ReturnValue);
        }

        [Fact]
        public void ClinicPayRecordsShowTheirDetailAndTheChangedPrintStatus()
        {
            var patient = new QueryClinicPayRecordListIn { PatientID = "P002" };
            var record = Post<BaseList<QueryClinicPayRecordListOut>>("clinicapi/QueryClinicPayRecordList", patient).Items.Single();
            var detail = Post<BaseList<QueryClinicPayRecordDetailOut>>("clinicapi/QueryClinicPayRecordDetail", new QueryClinicPayRecordDetailIn { RecordID = record.RecordID }).Items;
            // For R2001 the single detail item is 80, which equals the record's Amount of 80.
            Assert.Equal(record.Amount, detail.Sum(item => item.Amount));
            Assert.Equal("0", record.PrintStatus);

            Assert.Null(Post<ResultBase>("clinicapi/UpdateClinicPayRecordPrintStatus", new UpdateClinicPayRecordPrintStatusIn { RecordID = record.RecordID, PrintStatus = "1" }).Message);
            // The list is read again to show the change was stored in the shared record, not just
            // echoed in the reply.
            Assert.Equal("1", Post<BaseList<QueryClinicPayRecordListOut>>("clinicapi/QueryClinicPayRecordList", patient).Items.Single().PrintStatus);
            // "R9" is not among the pay records, so the reply must carry a Message.
            Assert.NotNull(Post<ResultBase>("clinicapi/UpdateClinicPayRecordPrintStatus", new UpdateClinicPayRecordPrintStatusIn { RecordID = "R9", PrintStatus = "1" }).Message);
        }

        [Fact]
        public void AnEmptyRequiredFieldAnswersTheValidationMessageAndReachesNoService()
        {
            // The empty TerminalMAC fails [Required] before the service is called.
            Assert.Equal("The TerminalMAC field is required.", Post<ResultBase>("systemapi/begin-save-action", new SaveActionIn { TerminalMAC = "", Operation = "pay" }).Message);
            // "1" shows the rejected request above never called Keep, so this is the first kept
            // record.
            Assert.Equal("1", Post<ResultBase>("systemapi/begin-save-action", new SaveActionIn { TerminalMAC = "M1", Operation = "pay" }).ReturnValue);
            Assert.Equal("The PrintStatus field is required.", Post<ResultBase>("clinicapi/UpdateClinicPayRecordPrintStatus", new UpdateClinicPayRecordPrintStatusIn { RecordID = "R2001", PrintStatus = "" }).Message);
        }
    }
}
