/*
 * Tests the Timebargain trade and delivery services, which look up their connection by key in
 * TimebargainMemoryData.TimebargainCommunicates and the user in CommonMemoryData. The constructor
 * logs on and maps both keys to one fixture connection. Tests that need empty, failed or
 * concurrent replies map the keys to a ScriptedCommunicate instead. Position queries keep their
 * rows with the logged-on user's data, so tests that inspect those rows log on under their own
 * user ID first. Answer turns the callback-style async services into a blocking call that returns
 * the callback's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommunicateHttpXML.Util;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainService;
using TimebargainService.Service.TimebargainDeliveryService;
using TimebargainService.Service.TimebargainTradeService;
using TimebargainService.VO.TimebargainDeliveryVO;
using TimebargainService.VO.TimebargainTradeVO;
using UtilLog.Enum;
using Xunit;

namespace Tests
{
    [Collection("TradeServer")]
    public class TimebargainTests
    {
        /// <summary>
        /// A successful reply with no rows. Tests derive other replies from it with Replace, either
        /// adding REC rows or turning RETCODE 0 into -2.
        /// </summary>
        private const string EmptyReply = "<ZENVOVEL><REP><RESULT><RETCODE>0</RETCODE></RESULT><RESULTLIST/></REP></ZENVOVEL>";
        private readonly TradeServerFixture server;

        public TimebargainTests(TradeServerFixture server)
        {
            this.server = server;
            ReportTests.LogOn("T01", 1001);
            Connect(server.NewCommunicate(ELogIdentify.Timebargain));
        }

        /// <summary>
        /// Replaces the whole dictionary, so any key not listed here is dropped, and the trade and
        /// delivery services share one connection.
        /// </summary>
        private static void Connect(ICommunicate communicate)
        {
            TimebargainMemoryData.GetInstance().TimebargainCommunicates = new Dictionary<string, ICommunicate>
            {
                { "TimebargainTrader", communicate }, { "TimebargainDelivery", communicate },
            };
        }

        /// <summary>
        /// Runs call with a callback that stores the result and signals. The test fails if no
        /// callback arrives within 10 seconds; otherwise Answer returns whatever object was passed,
        /// null included.
        /// </summary>
        internal static object Answer(Action<WaitCallback> call)
        {
            object answer = null;
            var done = new ManualResetEvent(false);
            call(result => { answer = result; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return answer;
        }

        /// <summary>
        /// Answers from the queued reply texts first, then from Next.
        /// </summary>
        private class ScriptedCommunicate : ICommunicate
        {
            public readonly Queue<string> Replies = new Queue<string>();
            public ICommunicate Next;
            public int Calls;
            /// <summary>When set, each reply waits until all its participants have theirs.</summary>
            public Barrier Arrived;

            public ResponseVO GetRepsonseVOByRequestVO(RequestVO reqVO)
            {
                // Interlocked is needed because the parallel test calls this from several threads
                // at once.
                Interlocked.Increment(ref Calls);
                string reply;
                // The count check and the dequeue share one lock, so two threads cannot take the
                // same reply. Calls that fall through to Next also run under that lock, one at a
                // time.
                lock (Replies)
                {
                    if (Replies.Count == 0)
                    {
                        return Next.GetRepsonseVOByRequestVO(reqVO);
                    }
                    reply = Replies.Dequeue();
                }
                // The request supplies its own response type, which the parser then fills in
                // place.
                ResponseVO response = reqVO.GetResponseVO();
                XMLTransformToResponseVO.XMLStrTransformToResponseVO(reply, ref response);
                // Parsing finishes before the barrier, so every parallel caller holds its reply
                // before any of them returns. The services then handle all the replies at the same
                // moment.
                if (Arrived != null)
                {
                    Arrived.SignalAndWait();
                }
                return response;
            }

            /// <summary>
            /// Binary requests are not part of any script.
            /// </summary>
            public BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO reqVO) { throw new NotSupportedException(); }
        }

        [Fact]
        public void CommodityQuoteOfOneCommodity()
        {
            var quote = Assert.Single(new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO { CommodityID = "CU01" }));
            Assert.Equal(68120, quote.Price);
        }

        [Fact]
        public void CommodityInfoListsAllCommodities()
        {
            var commodities = new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO());
            Assert.Equal(new[] { "白银", "电解铜", "铝锭" }, commodities.ConvertAll(c => c.CommodityName));
            // The commodity list is also stored on CommonMemoryData, in the reply's order.
            Assert.Equal(new[] { "AG01", "CU01", "AL01" }, SYSCommon.CommonMemoryData.GetInstance().CommodityInfoList.ConvertAll(c => c.CommodityID));
        }

        [Fact]
        public void DirectfirmCommoditiesAnswerThroughCallback()
        {
            var commodities = (List<DirectfirmCommodityResultCollectionVO>)Answer(cb => new DirectfirmCommodityQueryService().QueryDirectfirmCommodityInfoByAsync(cb));
            Assert.Equal(new[] { "AG01", "AL01" }, commodities.ConvertAll(c => c.CommodityID));
        }

        [Fact]
        public void FirmInfoGivesBalance()
        {
            Assert.Equal(100000.5, new FirmInfoQueryService().QueryFirmInfoBySync().Balance);
        }

        [Fact]
        public void FirmSumInfoGivesBalance()
        {
            Assert.Equal(250000, new FirmSumInfoQueryService().QueryFirmSumInfoBySync().Balance);
        }

        [Fact]
        public void HoldDetailFillsCacheAndStoresUpdateTime()
        {
            // A user of its own gives this test an empty position cache.
            ReportTests.LogOn("HD01", 1001);
            var rows = new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO());
            Assert.Equal(new[] { 7001L, 7002L, 7003L }, rows.ConvertAll(r => r.HoldNo));
            Assert.Equal("20261214093000", TimebargainMemoryData.GetInstance().GetUserDataInfo().HoldDetailUpdateTime);
        }

        [Fact]
        public void ParallelHoldDetailQueriesKeepEveryRowInTheCache()
        {
            // Five rounds, each under a fresh user, give the concurrent merge several chances to
            // lose rows.
            const int parallel = 6;
            for (int round = 0; round < 5; round++)
            {
                ReportTests.LogOn("PD0" + round, 1001);
                var scripted = new ScriptedCommunicate { Arrived = new Barrier(parallel) };
                for (int t = 0; t < parallel; t++)
                {
                    // Thread t's reply holds 300 rows numbered from t * 1000, so the replies never
                    // overlap; for example, t = 2 yields 2000 to 2299.
                    scripted.Replies.Enqueue(EmptyReply.Replace("<RESULTLIST/>", "<RESULTLIST>" + string.Concat(Enumerable.Range(t * 1000, 300).Select(n => "<REC><HID>" + n + "</HID></REC>")) + "</RESULTLIST>"));
                }
                Connect(scripted);
                var answers = new List<HoldDetailResultCollectionVO>[parallel];
                // Each thread writes only its own slot of answers. Because t is the Select
                // parameter, every lambda captures a different value.
                var threads = Enumerable.Range(0, parallel).Select(t => new Thread(() => answers[t] = new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO()))).ToList();
                threads.ForEach(t => t.Start());
                threads.ForEach(t => t.Join());
                Assert.DoesNotContain(null, answers);

                // The barrier is cleared first; otherwise this single call would wait for five
                // partners that never come.
                scripted.Arrived = null;
                scripted.Replies.Enqueue(EmptyReply);
                // The empty reply adds nothing, so the returned list is the cache itself. It
                // should hold 6 × 300 = 1800 distinct hold numbers, and fewer if any concurrent
                // merge dropped rows.
                var cache = new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO());
                Assert.Equal(parallel * 300, cache.Select(r => r.HoldNo).Distinct().Count());
            }
        }

        [Fact]
        public void HoldSumFillsCacheAndStoresUpdateTime()
        {
            ReportTests.LogOn("HS01", 1001);
            // The AG01 filter leaves two sums, 35 and 5.
            var rows = (List<HoldSumResultCollectionVO>)Answer(cb => new HoldSumQueryService().QueryHoldByAsync(new HoldSumQueryConditionVO { CommodityID = "AG01" }, cb));
            Assert.Equal(new[] { 35L, 5L }, rows.ConvertAll(r => r.Quantity));
            Assert.Equal("20261214093000", TimebargainMemoryData.GetInstance().GetUserDataInfo().HoldSumUpdateTime);
        }

        [Fact]
        public void MarketInfoSetsPLCountType()
        {
            // Reset to 0 so that the expected 2 can only come from the query.
            CommonMemoryData.GetInstance().PLCountType = 0;
            Assert.Equal(0, new MarketInfoQueryService().MarketInfoQueryBySync().Result.RetCode);
            Assert.Equal(2, CommonMemoryData.GetInstance().PLCountType);
        }

        [Fact]
        public void PendingOrdersAnswerThroughCallback()
        {
            // Every returned row must carry the requested commodity and BuySell.
            var response = (PendingOrderQueryResponseVO)Answer(cb => new PendingOrderQueryServiece().PendingOrderQueryAsync(
                new PendingOrderQueryConditionVO { CommodityID = "AG01", BuySell = 1, StartNO = 1, EndNO = 10, SnapshotsTime = "0" }, cb));
            Assert.Equal(new[] { "5229 5", "5230 10" }, response.ResultList.ResultCollection.ConvertAll(r => r.Price + " " + r.Quantity));
            Assert.All(response.ResultList.ResultCollection, r => Assert.Equal("AG01/1", r.CommodityID + "/" + r.BuySell));
        }

        [Fact]
        public void SellCommoditiesKeepTheCount()
        {
            // Likewise reset, so the count of 2 must be set by the query.
            TimebargainMemoryData.GetInstance().SellCommodityCount = 0;
            var response = new SellCommodityQueryService().QuerySellCommodityBySync();
            Assert.Equal(2, response.ResultList.ResultCollection.Count);
            Assert.Equal(2, TimebargainMemoryData.GetInstance().SellCommodityCount);
        }

        [Fact]
        public void DeliveryQuoteOfOneCommodity()
        {
            var quote = Assert.Single(new DeliveryCommDataQueryService().QueryDeliveryCommodityDataBySync(new DeliveryCommDataQueryConditionVO { CommodityID = "AG01" }));
            Assert.Equal(5225, quote.Price);
        }

        [Fact]
        public void DeliveryNodeTimesAreListed()
        {
            var nodes = new DeliveryNodeTimeQueryService().QueryDeliveryNodeTimeBySync();
            Assert.Equal(new[] { "09:00:00", "15:30:00" }, nodes.ConvertAll(n => n.NodeTime));
        }

        [Fact]
        public void DeliveryOrdersAreListed()
        {
            var orders = new DeliveryOrderQueryService().QueryDeliveryOrderBySync();
            // Only the first two orders are checked, because other tests in this class add orders
            // to the shared fixture.
            Assert.Equal(new[] { 8001L, 8002L }, orders.ConvertAll(o => o.OrderNO).GetRange(0, 2));
        }

        private static List<long> DeliveryOrderNumbers()
        {
            return new DeliveryOrderQueryService().QueryDeliveryOrderBySync().ConvertAll(o => o.OrderNO);
        }

        /// <summary>
        /// Adds one AG01 order of quantity 10 to the fixture's shared list; tests use it to check
        /// numbering and withdrawal.
        /// </summary>
        private static OrderDeliveryResponseVO PlaceDeliveryOrder()
        {
            return new OrderDeliveryService().OrderDeliveryBySync(new OrderDeliveryConditionVO
            {
                CommodityID = "AG01", BuySell = 2, ApplyQuantity = 10, DidingQty = 5, PremValue = 1.5, IsMatch = 1, DeliveryProperty = 1, TimeConsuming = "0",
            });
        }

        [Fact]
        public void DeliveryStatusIsRead()
        {
            Assert.Equal(1, new DeliveryStatusQueryService().QueryDeliveryStatusBySync().Status);
        }

        [Fact]
        public void DeliveryOrderWithdrawRemovesItFromTheList()
        {
            PlaceDeliveryOrder();
            // The order just placed is taken to have the highest number, as
            // DeliveryOrderIsPlacedAndListed expects.
            long placed = DeliveryOrderNumbers().Max();
            var response = new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { OrderNo = placed });
            Assert.Equal(0, response.Result.RetCode);
            Assert.DoesNotContain(placed, DeliveryOrderNumbers());
        }

        [Fact]
        public void GageBillQuantitiesAreListed()
        {
            var quantities = new GageBillQtyQueryService().QueryGageBillQtyBySync();
            Assert.Equal(new[] { 20L, 5L }, quantities.ConvertAll(q => q.Quantity));
        }

        [Fact]
        public void DeliveryOrderIsPlacedAndListed()
        {
            long last = DeliveryOrderNumbers().Max();
            Assert.Equal(0, PlaceDeliveryOrder().Result.RetCode);
            var placed = new DeliveryOrderQueryService().QueryDeliveryOrderBySync().Last();
            // The new order is numbered one past the previous highest and is listed last; for
            // example, after 8002 comes order 8003 for AG01 with quantity 10.
            Assert.Equal(last + 1 + " AG01 10", placed.OrderNO + " " + placed.CommodityID + " " + placed.Quantity);
        }

        [Fact]
        public void DeliveryOrderPropertyOfOneOrder()
        {
            var property = Assert.Single(new OrderDeliveryPropQueryService().QueryOrderDeliveryPropBySync(new OrderDeliveryPropQueryConditionVO { OrderNO = 8002 }));
            Assert.Equal(2, property.DeliveryProperty);
        }

        [Fact]
        public void PositionCachesReplaceSameKeyAndAppendNewRows()
        {
            ReportTests.LogOn("MG01", 1001);
            var detail = new HoldDetailQueryService();
            // The returned list is the cache itself; this query fills it with the AG01 rows.
            var cache = detail.QueryHoldDetailBySync(new HoldDetailQueryConditionVO { CommodityID = "AG01" });
            var first7001 = cache[0];
            Assert.Same(cache, detail.QueryHoldDetailBySync(new HoldDetailQueryConditionVO()));
            // Rows 7001 and 7003 were already cached, so they are replaced in their positions by
            // new objects. Row 7002 is new in the unfiltered reply, so it is appended at the end.
            Assert.Equal(new[] { 7001L, 7003L, 7002L }, cache.ConvertAll(r => r.HoldNo));
            Assert.NotSame(first7001, cache[0]);

            var sum = new HoldSumQueryService();
            // Hold sums merge the same way, keyed by commodity and BuySell: the AG01 rows stay
            // first and CU01 is appended.
            sum.QueryHoldSumBySync(new HoldSumQueryConditionVO { CommodityID = "AG01" });
            var sums = sum.QueryHoldSumBySync(new HoldSumQueryConditionVO());
            Assert.Equal(new[] { "AG01/1", "AG01/2", "CU01/2" }, sums.ConvertAll(r => r.CommodityID + "/" + r.BuySell));
        }

        [Fact]
        public void TryFormRetriesAnEmptyReplyButNotAFailedOne()
        {
            ReportTests.LogOn("TR01", 1001);
            var scripted = new ScriptedCommunicate { Next = server.NewCommunicate(ELogIdentify.Timebargain) };
            Connect(scripted);
            // The single queued empty reply answers the first call, and the retry falls through to
            // the fixture, which has 3 rows, so Calls is 2.
            scripted.Replies.Enqueue(EmptyReply);
            var rows = (List<HoldDetailResultCollectionVO>)Answer(cb => new HoldDetailQueryService().TryQueryHoldDetailByAsync(new HoldDetailQueryConditionVO(), cb));
            Assert.Equal(3, rows.Count);
            Assert.Equal(2, scripted.Calls);

            // A reply with RETCODE -2 is not retried: the callback gets an empty list, and Calls
            // rises by only one.
            scripted.Replies.Enqueue(EmptyReply.Replace(">0<", ">-2<"));
            var sums = (List<HoldSumResultCollectionVO>)Answer(cb => new HoldSumQueryService().TryQueryHoldByAsync(new HoldSumQueryConditionVO(), cb));
            Assert.Empty(sums);
            Assert.Equal(3, scripted.Calls);
        }

        [Fact]
        public void ServerErrorNoUserAndMissingConnectionAreAnsweredWithoutThrowing()
        {
            // Withdrawing an unknown order number is expected to get -2 along with the client's
            // own message text.
            var withdraw = new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { OrderNo = 9999 });
            Assert.Equal(-2, withdraw.Result.RetCode);
            Assert.Equal("记录不存在", withdraw.Result.RetMessage);

            var scripted = new ScriptedCommunicate();
            Connect(scripted);

            // Without the delivery key, the delivery services are expected to return null rather
            // than throw, both synchronously and through the callback.
            TimebargainMemoryData.GetInstance().TimebargainCommunicates.Remove("TimebargainDelivery");
            Assert.Null(new OrderDeliveryService().OrderDeliveryBySync(new OrderDeliveryConditionVO()));
            Assert.Null(Answer(cb => new OrderDeliveryService().OrderDeliveryByAsync(new OrderDeliveryConditionVO(), cb)));
            Assert.Null(new DeliveryStatusQueryService().QueryDeliveryStatusBySync());

            // With no user, the user data is null, the position and market queries return null,
            // and the quote query returns an empty list. Calls stays 0, so none of these reached
            // the trade connection.
            CommonMemoryData.GetInstance().SetCurUserInfo(null);
            Assert.Null(TimebargainMemoryData.GetInstance().GetUserDataInfo());
            Assert.Null(new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO()));
            Assert.Null(new MarketInfoQueryService().MarketInfoQueryBySync());
            Assert.Empty(new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO()));
            Assert.Equal(0, scripted.Calls);
        }
    }
}
