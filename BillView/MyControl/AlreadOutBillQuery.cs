/*
 * Already-shipped bills tab. It gives BillListQuery its ini name, an already-shipped condition for
 * the current page and the service to send it to. It takes the grid total from the shared count.
 * The public methods only pass on to the base class's column, menu and query steps, and columns
 * must be set up before the menu.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 已出库仓单页签
    /// </summary>
    public class AlreadOutBillQuery : BillListQuery
    {
        private AlreadOutBillQueryService alreadOutBillQueryService = new AlreadOutBillQueryService();

        public AlreadOutBillQuery(BillForm billForm) : base(billForm, "AlreadOutBillQuery")
        {
        }

        public void InitAlreadOutBillQueryColumnInfo()
        {
            this.InitColumnInfo();
        }

        public void InitAlreadOutBillContextMenuStrip()
        {
            this.InitContextMenuStrip();
        }

        public void QueryAlreadOutBill()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.alreadOutBillQueryService.QueryAlreadOutBillByAsync(this.GetCondition<AlreadOutBillConditionVO>(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            // The page list is ignored, since one page holds at most NumPerPage rows and its size
            // would understate the total.
            return BillMemoryData.GetInstance().AlreadOutBillTotalCount;
        }
    }
}
