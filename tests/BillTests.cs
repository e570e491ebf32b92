/*
 * Exercises the bill query and address services against the shared trade server fixture. It checks
 * both the lists they return and the totals they leave in the BillMemoryData singleton. Each test
 * instance logs on and points BillMemoryData's BillCommunicate at the fixture, so every test
 * starts from that user and connection even after the failure test clears them. Async calls go
 * through Wait, which turns the callback into a return value, and paged queries take their
 * condition from Page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillService;
using BillService.Service;
using BillService.VO;
using CommunicateHttpXML.Communicate;
using SYSCommon;
using UtilLog.Enum;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sharing the TradeServer collection gives these tests the one fixture server and keeps them
    /// from running in parallel with the other classes of that collection, which matters because
    /// they all write the same singletons.
    /// </summary>
    [Collection("TradeServer")]
    public class BillTests
    {
        private readonly TradeServerFixture server;

        /// <summary>
        /// xUnit builds a new instance for each test, so this logon and connection reset run before
        /// every test and undo the cleared user and swapped connection that the failure test leaves
        /// behind.
        /// </summary>
        public BillTests(TradeServerFixture server)
        {
            this.server = server;
            ReportTests.LogOn("T01", 1001);
            BillMemoryData.GetInstance().BillCommunicate = server.NewCommunicate(ELogIdentify.Bill);
        }

        /// <summary>
        /// Page and size go into CurrentPag and PagNum; every query here sorts on BII with
        /// IsAscDesc 1, and the expected ID orders below depend on that.
        /// </summary>
        private static T Page<T>(long page, int size) where T : BillListConditionVO, new()
        {
            return new T { CurrentPag = page, PagNum = size, SortFiled = "BII", IsAscDesc = 1 };
        }

        /// <summary>
        /// Blocks until the async call's callback fires, failing the test if none comes within 10
        /// seconds; the callback's argument is returned unchanged, so a null result reaches the
        /// failure checks.
        /// </summary>
        private static object Wait(Action<WaitCallback> query)
        {
            object answer = null;
            var done = new ManualResetEvent(false);
            query(result => { answer = result; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return answer;
        }

        /// <summary>
        /// Casts a query result to List&lt;LogoutBillCollectionVO&gt;, the type the cancelled,
        /// unregistered, registered, split, out and already-out queries deliver here; any other
        /// type makes the cast throw.
        /// </summary>
        private static List<long> BillIDs(object bills)
        {
            return ((List<LogoutBillCollectionVO>)bills).ConvertAll(b => b.BillID);
        }

        [Fact]
        public void LogoutBillQueryGivesThePageAskedForAndTheTotal()
        {
            // With 45 cancelled bills, page 2 of size 20 holds the 21st to 40th bills in the
            // server's order: 20 entries starting at 30025, while the full count of 45 lands in
            // LogoutBillTotalCount.
            var bills = Wait(callback => new LogoutBillQueryService().QueryLogoutBillByAsync(Page<LogoutBillListConditionVO>(2, 20), callback));
            Assert.Equal(45, BillMemoryData.GetInstance().LogoutBillTotalCount);
            Assert.Equal(20, BillIDs(bills).Count);
            Assert.Equal(30025, BillIDs(bills)[0]);
            Assert.Equal("吨", ((List<LogoutBillCollectionVO>)bills)[0].CommodityUnit);
        }

        [Fact]
        public void GageDeliveryBillQueryCountsItsBills()
        {
            // The sync variant returns the list directly; page 1 of size 2 gives the two highest
            // of three IDs, while the total still counts all three.
            var bills = new GageDeliveryBillQueryService().QueryGageDeliveryBillBySync(Page<GageDeliveryBillConditionVO>(1, 2));
            Assert.Equal(new[] { 31003L, 31002L }, bills.ConvertAll(b => b.BillID));
            Assert.Equal(3, BillMemoryData.GetInstance().GageDeliveryBilltotalCount);
        }

        [Fact]
        public void SelectnumQueryGivesTheNumber()
        {
            Assert.Equal(8, new GetSelectnumQueryService().GetSelectnumBySync(new GetSelectnumConditionVO { BilID = 30001 }).Selectnum);
        }

        [Fact]
        public void AddressQueryGivesTheDefaultOrAll()
        {
            var service = new DeliveryAddressQueryService();
            // Assert.Single both demands exactly one default address and returns it for the ID
            // check; without QueryDefault the full list includes 602.
            Assert.Equal(601, Assert.Single(service.QueryDeliveryAddressBySync(new DeliveryAddressQueryConditionVO { QueryDefault = true })).AddressID);
            Assert.Contains(service.QueryDeliveryAddressBySync(new DeliveryAddressQueryConditionVO()), a => a.AddressID == 602);
        }

        [Fact]
        public void AddressUpdateChangesTheAddress()
        {
            var response = new DeliveryAddressUpdateService().DeliveryAddressUpdateBySync(new DeliveryAddressUpdateConditionVO
            {
                AddressID = 602, ReceiveName = "赵六", ReceiveID = "X9", ReceivePhone = "1", ReceivePost = "2", ReceiveAddress = "杭州",
            });
            // RetCode 0 marks success; the change is then read back through a fresh query rather
            // than taken from the response.
            Assert.Equal(0, response.Result.RetCode);
            var address = new DeliveryAddressQueryService().QueryDeliveryAddressBySync(new DeliveryAddressQueryConditionVO()).Find(a => a.AddressID == 602);
            // The update condition sets ReceiveID while the query result exposes ReceiverID; the
            // three fields are compared as one array.
            Assert.Equal(new[] { "赵六", "X9", "杭州" }, new[] { address.ReceiveName, address.ReceiverID, address.ReceiveAddress });
        }

        [Fact]
        public void AddressDeleteRemovesTheAddress()
        {
            // Success is RetCode 0, and the removal must show up in the next full query.
            Assert.Equal(0, new DeliveryAddressDeleteService().DeliveryAddressDeleteBySync(new DeliveryAddressDeleteConditionVO { AddressID = 603 }).Result.RetCode);
            Assert.DoesNotContain(new DeliveryAddressQueryService().QueryDeliveryAddressBySync(new DeliveryAddressQueryConditionVO()), a => a.AddressID == 603);
        }

        [Fact]
        public void SysTimeQueryGivesTheServerClock()
        {
            // QuerySysTimeByAsync takes only a WaitCallback, so its method group fits Wait
            // directly.
            var response = (SysTimeQueryResponseVO)Wait(new SysTimeQueryService().QuerySysTimeByAsync);
            // The server date must equal the test machine's local date in yyyyMMdd form, and the
            // time must be two-digit hh:mm:ss.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), response.Result.CurrentDate);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", response.Result.CurrentTime);
        }

        [Fact]
        public void UnRegisterBillQueryKeepsItsTotal()
        {
            // Page 1 of size 2 out of three unregistered bills gives 32003 then 32002, and the
            // total still reports all 3.
            Assert.Equal(new[] { 32003L, 32002L }, BillIDs(Wait(callback => new UnRegisterBillQueryService().QueryUnRegisterBillByAsync(Page<UnRegisterBillConditionVO>(1, 2), callback))));
            Assert.Equal(3, BillMemoryData.GetInstance().UnRegisterBillTotalCount);
        }

        [Fact]
        public void RegisterBillQueryKeepsItsTotal()
        {
            // Page 2 of size 2 out of four registered bills lands on 33002 and 33001.
            Assert.Equal(new[] { 33002L, 33001L }, BillIDs(Wait(callback => new RegisterBillQueryService().QueryRegisterBillByAsync(Page<RegisterBillConditionVO>(2, 2), callback))));
            Assert.Equal(4, BillMemoryData.GetInstance().RegisterBillTotalCount);
        }

        [Fact]
        public void SplitBillQueryKeepsItsTotal()
        {
            Assert.Equal(new[] { 34002L, 34001L }, BillIDs(Wait(callback => new SplitBillQueryService().QuerySplitBillByAsync(Page<SplitBillConditionVO>(1, 10), callback))));
            Assert.Equal(2, BillMemoryData.GetInstance().SplitBillTotalCount);
        }

        [Fact]
        public void OutBillQueryKeepsItsTotal()
        {
            // A page size of 1 returns only 35003 while the total still reports 3.
            Assert.Equal(new[] { 35003L }, BillIDs(Wait(callback => new OutBillQueryService().QueryOutBillByAsync(Page<OutBillConditionVO>(1, 1), callback))));
            Assert.Equal(3, BillMemoryData.GetInstance().OutBillTotalCount);
        }

        [Fact]
        public void AlreadOutBillQueryKeepsItsTotal()
        {
            Assert.Equal(new[] { 36002L, 36001L }, BillIDs(Wait(callback => new AlreadOutBillQueryService().QueryAlreadOutBillByAsync(Page<AlreadOutBillConditionVO>(1, 10), callback))));
            Assert.Equal(2, BillMemoryData.GetInstance().AlreadOutBillTotalCount);
        }

        [Fact]
        public void FailuresGetLocalMessagesAndNoUserGetsEmptyResults()
        {
            // An unknown address ID fails with RetCode -2 and the message checked below, for
            // update as well as delete.
            var unknown = new DeliveryAddressUpdateService().DeliveryAddressUpdateBySync(new DeliveryAddressUpdateConditionVO { AddressID = 999 });
            Assert.Equal(-2, unknown.Result.RetCode);
            Assert.Equal("记录不存在", unknown.Result.RetMessage);
            Assert.Equal(-2, new DeliveryAddressDeleteService().DeliveryAddressDeleteBySync(new DeliveryAddressDeleteConditionVO { AddressID = 999 }).Result.RetCode);

            // A second TradeServer on a temp data file holding only an empty DATA element answers
            // with no records, which drives the empty and unsupported-request paths.
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "<DATA/>");
            var empty = new TradeServer.TradeServer(data);
            string url = "http://127.0.0.1:" + TradeServerFixture.FreePort() + "/";
            empty.Start(url);
            try
            {
                // The singleton's connection is swapped to the empty server; every call until
                // finally goes there.
                BillMemoryData.GetInstance().BillCommunicate = new HTTPCommunicate(url, url, ELogIdentify.Bill);
                // The total is read first so the check after the empty query shows an empty answer
                // keeps the previous total instead of overwriting it.
                long total = BillMemoryData.GetInstance().LogoutBillTotalCount;
                Assert.Empty(new LogoutBillQueryService().QueryLogoutBillBySync(Page<LogoutBillListConditionVO>(1, 10)));
                Assert.Equal(total, BillMemoryData.GetInstance().LogoutBillTotalCount);
                Assert.Equal("交易中心不支持该请求", new GetSelectnumQueryService().GetSelectnumBySync(new GetSelectnumConditionVO()).RetMessage);
                // An async call the empty server cannot answer still calls back, with null.
                Assert.Null(Wait(new SysTimeQueryService().QuerySysTimeByAsync));
            }
            finally
            {
                // Stopping in finally shuts the empty server down even when an assertion above
                // fails.
                empty.Stop();
            }

            // The connection goes back to the fixture before the user is cleared, so the failures
            // that follow come from the missing user and not from the empty server.
            BillMemoryData.GetInstance().BillCommunicate = server.NewCommunicate(ELogIdentify.Bill);
            // With no current user, sync list queries return empty lists and single-result calls
            // return null, and each async variant still calls back.
            CommonMemoryData.GetInstance().SetCurUserInfo(null);
            Assert.Empty(new DeliveryAddressQueryService().QueryDeliveryAddressBySync(new DeliveryAddressQueryConditionVO()));
            Assert.Null(new DeliveryAddressDeleteService().DeliveryAddressDeleteBySync(new DeliveryAddressDeleteConditionVO()));
            Assert.Null(new GetSelectnumQueryService().GetSelectnumBySync(new GetSelectnumConditionVO()));
            Assert.Null(Wait(new SysTimeQueryService().QuerySysTimeByAsync));
            // 异步调用出错也要回调
            Assert.Null(Wait(callback => new DeliveryAddressDeleteService().DeliveryAddressDeleteByAsync(new DeliveryAddressDeleteConditionVO(), callback)));
            Assert.Null(Wait(callback => new DeliveryAddressUpdateService().DeliveryAddressUpdateByAsync(new DeliveryAddressUpdateConditionVO(), callback)));
            Assert.Null(Wait(callback => new GetSelectnumQueryService().GetSelectnumByAsync(new GetSelectnumConditionVO(), callback)));
            // Wait returns object, so the cast to IEnumerable lets Assert.Empty check the list the
            // callback delivered.
            Assert.Empty((IEnumerable)Wait(callback => new DeliveryAddressQueryService().QueryDeliveryAddressByAsync(new DeliveryAddressQueryConditionVO(), callback)));
            Assert.Empty((IEnumerable)Wait(callback => new GageDeliveryBillQueryService().QueryGageDeliveryBillByAsync(new GageDeliveryBillConditionVO(), callback)));
        }
    }
}
