/*
 * Exercises the XML request path against the shared fixture server, the XML reply parser on its
 * own, and a binary request against a private listener. Each XML call serializes a request VO and
 * sends it through an HTTPCommunicate from the fixture. The reply is parsed into a base
 * ResponseVO, which the test casts to the concrete response type.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CommunicateHttpXML.Communicate;
using CommunicateHttpXML.Util;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using UtilLog.Enum;
using Xunit;

namespace Tests
{
    [Collection("TradeServer")]
    public class CommunicateTests
    {
        private readonly TradeServerFixture server;

        public CommunicateTests(TradeServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void ReportRequestComesBackAsPagedSortedResponse()
        {
            var request = new TimebargainTradeReportQueryRequestVO
            {
                UserID = "T01", SessionID = 42, Curpage = 2, PageNum = 2, SortField = "TQ", SortDirect = -1,
            };
            string xml = RequestVOTransformToXML.RequestVOTransformToXMLStr(request);
            // These pin the wire names: SessionID goes out as SI, and the descending SortDirect of
            // -1 goes out as ISD. The text protocolName must not appear anywhere in the request.
            Assert.Contains("<REQ name=\"timebargaintrade_report_query\">", xml);
            Assert.Contains("<U>T01</U>", xml);
            Assert.Contains("<SI>42</SI>", xml);
            Assert.Contains("<ISD>-1</ISD>", xml);
            Assert.DoesNotContain("protocolName", xml);

            var response = (TimebargainTradeReportQueryResponseVO)server.NewCommunicate(ELogIdentify.Report).GetRepsonseVOByRequestVO(request);

            Assert.Equal(0, response.Result.RetCode);
            // TotalCount counts every matching row before paging, 5 here, while the page itself
            // holds only 2.
            Assert.Equal(5, response.Result.TotalCount);
            // TQ descending: 25, 10, 7, 3, 1; page 2 of size 2 holds 7 and 3.
            Assert.Equal(new[] { 5004L, 5002L }, response.ResultList.ResultCollection.ConvertAll(r => r.TradeNO));
            Assert.Equal("电解铜", response.ResultList.ResultCollection[1].CommodityName);
        }

        [Fact]
        public void UnknownProtocolAndEmptyUrlFail()
        {
            // A protocol the fixture is not expected to answer still yields a response object,
            // with a negative RetCode and a message that names the protocol.
            var unknown = (TrusteeshipReportQueryResponseVO)server.NewCommunicate(ELogIdentify.Report)
                .GetRepsonseVOByRequestVO(new TrusteeshipReportQueryRequestVO { UserID = "T01" });
            Assert.True(unknown.Result.RetCode < 0);
            Assert.Contains("trusteeship_report_query", unknown.Result.RetMessage);

            // Only the second URL is empty here; the call is expected to return null rather than
            // throw.
            var noUrl = new HTTPCommunicate(server.Url, "", ELogIdentify.Report);
            Assert.Null(noUrl.GetRepsonseVOByRequestVO(new TrusteeshipReportQueryRequestVO()));
        }

        [Fact]
        public void ReplyParsesNestedListsAndKeepsMissingFields()
        {
            ResponseVO response = new TimebargainTradeContractQueryResponseVO();
            XMLTransformToResponseVO.XMLStrTransformToResponseVO(
                "<ZENVOVEL><REP><RESULT><RETCODE>3</RETCODE></RESULT><RESULTLIST>" +
                "<REC><TID>7</TID><CON>白银</CON></REC><REC><TID>8</TID></REC></RESULTLIST></REP></ZENVOVEL>", ref response);
            var filled = (TimebargainTradeContractQueryResponseVO)response;
            Assert.Equal(3, filled.Result.RetCode);
            // The reply has no TotalCount element, so the response keeps its prior value of -1;
            // likewise the record without CON keeps an empty CommodityName.
            Assert.Equal(-1, filled.Result.TotalCount);
            Assert.Equal(2, filled.ResultList.ResultCollection.Count);
            Assert.Equal(8, filled.ResultList.ResultCollection[1].TradeNO);
            Assert.Equal("", filled.ResultList.ResultCollection[1].CommodityName);
        }

        private class EchoRequest : BinaryRequestVO
        {
            public override BinaryResponseVO GetBinaryResponseVO() { return new EchoResponse(); }
            public override bool IsSafeCommunicateUrl() { return false; }
            /// <summary>
            /// Writes one 4-byte little-endian int, which the echo thread reads back with a
            /// BinaryReader.
            /// </summary>
            public override void SendRequestVO(Stream stream) { new BinaryWriter(stream).Write(1234567); }
        }

        private class EchoResponse : BinaryResponseVO
        {
            public int Value;
            public override void SetValue(BinaryReader reader) { Value = reader.ReadInt32(); }
        }

        [Fact]
        public void BinaryRequestRoundTrips()
        {
            string url = "http://127.0.0.1:" + TradeServerFixture.FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Serves exactly one request: it reads 1234567 and writes 1234568 back as BitConverter
            // bytes. Closing the response ends the body, so the client's read completes.
            var echo = new Thread(() =>
            {
                var context = listener.GetContext();
                int value = new BinaryReader(context.Request.InputStream).ReadInt32();
                byte[] reply = BitConverter.GetBytes(value + 1);
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });
            echo.Start();
            try
            {
                var response = (EchoResponse)new HTTPCommunicate(url, "", ELogIdentify.Report).GetRepsonseVOByRequestVO(new EchoRequest());
                Assert.Equal(1234568, response.Value);
            }
            finally
            {
                // The timed join keeps a stuck exchange from hanging the run. Closing the listener
                // in finally frees the port even if the assertion fails.
                echo.Join(5000);
                listener.Close();
            }
        }
    }
}
