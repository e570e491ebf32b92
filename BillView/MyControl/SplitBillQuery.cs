/*
 * Split-bill tab. It builds a paged split-bill condition and sends it to SplitBillQueryService. It
 * takes the grid total from SplitBillTotalCount, which that service's SetTotalCount writes. Only
 * column setup and refresh are exposed, with no context menu built here.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 拆单管理页签
    /// </summary>
    public class SplitBillQuery : BillListQuery
    {
        private SplitBillQueryService splitBillQueryService = new SplitBillQueryService();

        public SplitBillQuery(BillForm billForm) : base(billForm, "SplitBillQuery")
        {
        }

        public void InitSplitBillColumnInfo()
        {
            this.InitColumnInfo();
        }

        public void RefreshTabSplitBill()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.splitBillQueryService.QuerySplitBillByAsync(this.GetCondition<SplitBillConditionVO>(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            return BillMemoryData.GetInstance().SplitBillTotalCount;
        }
    }
}
