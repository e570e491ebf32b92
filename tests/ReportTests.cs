/*
 * Tests the report services against the shared fixture server. Each service takes the user ID and
 * session from the user logged on in CommonMemoryData and sends through
 * ReportMemoryData.ReportCommunicate. The constructor sets both before every test, and the tests
 * that swap either singleton rely on that reset. Expected rows are the fixture's data, filtered,
 * sorted by the named field and cut to the requested page. The error test starts a second
 * TradeServer from a small XML file, and RecordingCommunicate counts calls to show when a service
 * sends nothing.
 */
using System;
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

        /// <summary>
        /// The other test classes share this method. Services read UserID and SessionID from this
        /// user, and with a null user they return null without sending.
        /// </summary>
        public static void LogOn(string userID, long sessionID)
        {
            CommonMemoryData.GetInstance().SetCurUserInfo(new UserInfoVO { UserID = userID, UserLogoedInfo = new UserLogoedInfoVO { SessionID = sessionID } });
        }

        private static T Condition<T>(int page, long size, string sortField) where T : ReportConditionVO, new()
        {
            // SortDirect -1 sorts descending, and the first page is numbered 1.
            return new T { Curpage = page, PageNum = size, SortField = sortField, SortDirect = -1 };
        }

        [Fact]
        public void HoldReportListsAPageOfRows()
        {
            // Five rows sorted by QTY descending, page 1 of size 2, give the two largest
            // quantities: 35 and 30.
            var response = new TimebargainHoldReportService().TimebargainHoldReportQuerySycn(Condition<TimebargainHoldReportConditionVO>(1, 2, "QTY"));
            Assert.Equal(5, response.Result.TotalCount);
            Assert.Equal(new[] { "20261210 AG01 1 35", "20261211 AG01 1 30" },
                response.ResultList.ResultCollection.ConvertAll(r => r.TradeDay + " " + r.CommodityID + " " + r.BuySell + " " + r.Quantity));
        }

        [Fact]
        public void HoldDetailReportListsTheSecondPage()
        {
            // Page 2 of size 3 over 5 rows holds only rows 4 and 5.
            var response = new TimebargainHoldDetailReportService().TimebargainHoldDetailReportQuerySycn(Condition<TimebargainHoldDetailReportConditionVO>(2, 3, "QTY"));
            Assert.Equal(5, response.Result.TotalCount);
            Assert.Equal(new[] { "20261211 7003 CU01 2 3 68120", "20261211 7004 CU01 2 1 68200" }, response.ResultList.ResultCollection.ConvertAll(
                r => r.TradeDay + " " + r.HoldingNO + " " + r.CommodityID + " " + r.BuySell + " " + r.Quantity + " " + r.HoldingPrice));
        }

        [Fact]
        public void OrderReportListsRowsSorted()
        {
            var response = new TimebargainOrderReportService().TimebargainOrderReportQuerySycn(Condition<TimebargainOrderReportConditionVO>(1, 10, "OQ"));
            Assert.Equal(new[] { "20261211 1003 AG01 2 25 5228", "20261210 1001 AG01 1 10 5230.5", "20261212 1004 AL01 1 7 18950", "20261210 1002 CU01 1 3 68120" },
                response.ResultList.ResultCollection.ConvertAll(r => r.TradeDay + " " + r.OrderNO + " " + r.CommodityID + " " + r.BuySell + " " + r.OrderQty + " " + r.OrderPrice));
        }

        [Fact]
        public void TradeDetailReportAnswersThroughCallback()
        {
            object answer = null;
            var done = new ManualResetEvent(false);
            // The event lets the test wait up to 10 seconds for the callback before it reads
            // answer.
            new TimebargainTradeDetailReportService().TimebargainTradeDetailReportQueryAsync(
                Condition<TimebargainTradeDetailReportConditionVO>(1, 10, "TQ"), result => { answer = result; done.Set(); });
            Assert.True(done.WaitOne(10000));
            var rows = ((TimebargainTradeDetailReportQueryResponseVO)answer).ResultList.ResultCollection;
            Assert.Equal(new[] { "5001 白银 10", "5004 铝锭 7", "5002 电解铜 3" }, rows.ConvertAll(r => r.TradeNO + " " + r.CommodityName + " " + r.TradeQty));
        }

        [Fact]
        public void TradeReportQueryPagesSortedRowsOfTheDateRange()
        {
            // SortDirect 1 sorts ascending by TP. The request carries no user; the asserts below
            // show that the service fills in UserID and SessionID from the logged-on user.
            var request = new TimebargainTradeReportQueryRequestVO { StartDate = "20261211", EndDate = "20261212", Curpage = 1, PageNum = 2, SortField = "TP", SortDirect = 1 };
            var response = new TimebargainTradeReportQueryService().TimebargainTradeReportQuerySycn(request);
            Assert.Equal("T01", request.UserID);
            Assert.Equal(1001, request.SessionID);
            // Only 3 of the 5 trades fall within the date range, and page 1 of size 2 holds the
            // two with the lowest TP.
            Assert.Equal(3, response.Result.TotalCount);
            Assert.Equal(new[] { 5003L, 5004L }, response.ResultList.ResultCollection.ConvertAll(r => r.TradeNO));
        }

        [Fact]
        public void TradeContractQueryFindsTheTradesContract()
        {
            var response = new TimebargainTradeContractQueryService().TimebargainTradeContractQuerySycn(new TimebargainTradeContractQueryRequestVO { TradeNO = 5002 });
            Assert.Equal(9002, Assert.Single(response.ResultList.ResultCollection).ContractNO);
        }

        [Fact]
        public void TradeContractFileOfBuyerAndSeller()
        {
            var response = new TimebargainTradeContractFileService().TimebargainTradeContractFileBySync(
                new TimebargainTradeContractFileRequestVO { BuyUserID = "T01", SellUserID = "T03" });
            var contract = Assert.Single(response.ResultList.ResultCollection);
            Assert.Equal(9002, contract.ContractDetailNO);
            Assert.StartsWith("合同9002", contract.FileContent);
        }

        private class RecordingCommunicate : ICommunicate
        {
            public int Calls;
            public Exception Failure;
            /// <summary>
            /// Counts each call and, when Failure is set, throws it from the XML overload;
            /// otherwise it returns null, as if no reply had come.
            /// </summary>
            public ResponseVO GetRepsonseVOByRequestVO(RequestVO reqVO) { Calls++; if (Failure != null) throw Failure; return null; }
            public BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO reqVO) { Calls++; return null; }
        }

        [Fact]
        public void ServerErrorGetsLocalMessageAndNoUserSendsNothing()
        {
            string data = Path.GetTempFileName();
            // Replies are keyed by the REP name attribute. The order report fails with -2 and a
            // server message; the contract file fails with -2 and no message.
            File.WriteAllText(data, "<DATA><REP name='timebargainorder_report_query'><RESULT><RETCODE>-2</RETCODE><MESSAGE>server text</MESSAGE></RESULT></REP>"
                + "<REP name='timebargaintrade_contract_file'><RESULT><RETCODE>-2</RETCODE></RESULT></REP></DATA>");
            var failing = new TradeServer.TradeServer(data);
            string url = "http://127.0.0.1:" + TradeServerFixture.FreePort() + "/";
            failing.Start(url);
            try
            {
                // Both URLs point at the failing server, so the request reaches it whichever URL
                // it uses.
                ReportMemoryData.GetInstance().ReportCommunicate = new CommunicateHttpXML.Communicate.HTTPCommunicate(url, url, ELogIdentify.Report);
                var response = new TimebargainOrderReportService().TimebargainOrderReportQuerySycn(Condition<TimebargainOrderReportConditionVO>(1, 10, "OQ"));
                Assert.Equal(-2, response.Result.RetCode);
                // The expected text is the client's own message for -2, not the server's MESSAGE.
                Assert.Equal("记录不存在", response.Result.RetMessage);
                // 没有MESSAGE的失败包照样交回
                Assert.Equal(-2, new TimebargainTradeContractFileService().TimebargainTradeContractFileBySync(new TimebargainTradeContractFileRequestVO()).Result.RetCode);
            }
            finally
            {
                // Stopped in finally, so the port is released even when an assertion fails.
                failing.Stop();
            }

            // A communicate that throws is expected to make the async service pass null to its
            // callback rather than let the exception escape.
            ReportMemoryData.GetInstance().ReportCommunicate = new RecordingCommunicate { Failure = new IOException("连接中断") };
            Assert.Null(TimebargainTests.Answer(callback => new TimebargainTradeContractFileService().TimebargainTradeContractFileByAsync(new TimebargainTradeContractFileRequestVO(), callback)));

            var recording = new RecordingCommunicate();
            ReportMemoryData.GetInstance().ReportCommunicate = recording;
            // With no user logged on, both services are expected to return null, and Calls stays 0
            // because nothing was sent.
            CommonMemoryData.GetInstance().SetCurUserInfo(null);
            Assert.Null(new TimebargainHoldReportService().TimebargainHoldReportQuerySycn(Condition<TimebargainHoldReportConditionVO>(1, 10, "QTY")));
            Assert.Null(new TimebargainTradeContractFileService().TimebargainTradeContractFileBySync(new TimebargainTradeContractFileRequestVO()));
            Assert.Equal(0, recording.Calls);
        }
    }
}
