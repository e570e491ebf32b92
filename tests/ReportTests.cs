using System.IO;
using System.Threading;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using ReportService;
using ReportService.Service;
using ReportService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilLog.Enum;
using Xunit;

namespace Tests
{
    [Collection("TradeServer")]
    public class ReportTests
    {
        private readonly TradeServerFixture server;

        public ReportTests(TradeServerFixture server)
        {
            this.server = server;
            LogOn("T01", 1001);
            ReportMemoryData.GetInstance().ReportCommunicate = server.NewCommunicate(ELogIdentify.Report);
        }

        public static void LogOn(string userID, long sessionID)
        {
            CommonMemoryData.GetInstance().SetCurUserInfo(new UserInfoVO { UserID = userID, UserLogoedInfo = new UserLogoedInfoVO { SessionID = sessionID } });
        }

        private static T Condition<T>(int page, long size) where T : ReportConditionVO, new()
        {
            return new T { Curpage = page, PageNum = size, SortField = "QTY", SortDirect = -1 };
        }

        [Fact]
        public void HoldReportCountsRows()
        {
            var response = new TimebargainHoldReportService().TimebargainHoldReportQuerySycn(Condition<TimebargainHoldReportConditionVO>(1, 2));
            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal(3, response.Result.TotalCount);
        }

        [Fact]
        public void HoldDetailReportCountsRows()
        {
            var response = new TimebargainHoldDetailReportService().TimebargainHoldDetailReportQuerySycn(Condition<TimebargainHoldDetailReportConditionVO>(2, 3));
            Assert.Equal(5, response.Result.TotalCount);
        }

        [Fact]
        public void OrderReportCountsRows()
        {
            var response = new TimebargainOrderReportService().TimebargainOrderReportQuerySycn(Condition<TimebargainOrderReportConditionVO>(1, 10));
            Assert.Equal(4, response.Result.TotalCount);
        }

        [Fact]
        public void TradeDetailReportAnswersThroughCallback()
        {
            object answer = null;
            var done = new ManualResetEvent(false);
            new TimebargainTradeDetailReportService().TimebargainTradeDetailReportQueryAsync(
                Condition<TimebargainTradeDetailReportConditionVO>(1, 10), result => { answer = result; done.Set(); });
            Assert.True(done.WaitOne(10000));
            Assert.Equal(3, ((TimebargainTradeDetailReportQueryResponseVO)answer).Result.TotalCount);
        }

        [Fact]
        public void TradeReportQueryPagesSortedRowsForTheUser()
        {
            var request = new TimebargainTradeReportQueryRequestVO { Curpage = 1, PageNum = 2, SortField = "TP", SortDirect = 1 };
            var response = new TimebargainTradeReportQueryService().TimebargainTradeReportQuerySycn(request);
            Assert.Equal("T01", request.UserID);
            Assert.Equal(1001, request.SessionID);
            Assert.Equal(5, response.Result.TotalCount);
            Assert.Equal(new[] { 5003L, 5001L }, response.ResultList.ResultCollection.ConvertAll(r => r.TradeNO));
        }

        [Fact]
        public void TradeContractQueryFindsTheTradesContract()
        {
            var response = new TimebargainTradeContractQueryService().TimebargainTradeContractQuerySycn(new TimebargainTradeContractQueryRequestVO { TradeNO = 5002 });
            Assert.Equal(9002, Assert.Single(response.ResultList.ResultCollection).ContractNO);
        }

        [Fact]
        public void TradeContractFileFindsTheContract()
        {
            var response = new TimebargainTradeContractFileService().TimebargainTradeContractFileBySync(
                new TimebargainTradeContractFileRequestVO { ContractDetailNO = 9001 });
            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal(1, response.Result.TotalCount);
        }

        private class RecordingCommunicate : ICommunicate
        {
            public int Calls;
            public ResponseVO GetRepsonseVOByRequestVO(RequestVO reqVO) { Calls++; return null; }
            public BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO reqVO) { Calls++; return null; }
        }

        [Fact]
        public void ServerErrorGetsLocalMessageAndNoUserSendsNothing()
        {
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "<DATA><REP name='timebargainorder_report_query'><RESULT><RETCODE>-2</RETCODE><MESSAGE>server text</MESSAGE></RESULT></REP></DATA>");
            var failing = new TradeServer.TradeServer(data);
            string url = "http://127.0.0.1:" + TradeServerFixture.FreePort() + "/";
            failing.Start(url);
            try
            {
                ReportMemoryData.GetInstance().ReportCommunicate = new CommunicateHttpXML.Communicate.HTTPCommunicate(url, url, ELogIdentify.Report);
                var response = new TimebargainOrderReportService().TimebargainOrderReportQuerySycn(Condition<TimebargainOrderReportConditionVO>(1, 10));
                Assert.Equal(-2, response.Result.RetCode);
                Assert.Equal("记录不存在", response.Result.RetMessage);
            }
            finally
            {
                failing.Stop();
            }

            var recording = new RecordingCommunicate();
            ReportMemoryData.GetInstance().ReportCommunicate = recording;
            CommonMemoryData.GetInstance().SetCurUserInfo(null);
            Assert.Null(new TimebargainHoldReportService().TimebargainHoldReportQuerySycn(Condition<TimebargainHoldReportConditionVO>(1, 10)));
            Assert.Null(new TimebargainTradeContractFileService().TimebargainTradeContractFileBySync(new TimebargainTradeContractFileRequestVO()));
            Assert.Equal(0, recording.Calls);
        }
    }
}
