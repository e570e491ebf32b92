/*
 * Outbound-application tab. It gives BillListQuery its ini name, sends a paged outbound condition
 * to the outbound service and takes the total from the shared OutBillTotalCount. Only column setup
 * and querying are exposed; no context menu is built through this class.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 出库申请管理页签
    /// </summary>
    public class OutBillQuery : BillListQuery
    {
        private OutBillQueryService outBillQueryService = new OutBillQueryService();

        public OutBillQuery(BillForm billForm) : base(billForm, "OutBillQuery")
        {
        }

        public void InitOutBillColumnInfo()
        {
            this.InitColumnInfo();
        }

        public void QueryOutBillApply()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.outBillQueryService.QueryOutBillByAsync(this.GetCondition<OutBillConditionVO>(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            return BillMemoryData.GetInstance().OutBillTotalCount;
        }
    }
}
