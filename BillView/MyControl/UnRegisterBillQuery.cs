/*
 * Unregistered-bill tab. It builds a paged unregistered-bill condition and sends it to
 * UnRegisterBillQueryService. It takes the grid total from UnRegisterBillTotalCount, which that
 * service's SetTotalCount writes. Column setup, menu setup and querying just pass on to
 * BillListQuery, and the column step must run before the menu step.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 未注册仓单页签
    /// </summary>
    public class UnRegisterBillQuery : BillListQuery
    {
        private UnRegisterBillQueryService unRegisterBillQueryService = new UnRegisterBillQueryService();

        public UnRegisterBillQuery(BillForm billForm) : base(billForm, "UnRegisterBillQuery")
        {
        }

        public void InitUnRegisterBillQueryColumnInfo()
        {
            this.InitColumnInfo();
        }

        public void InitUnRegisterBillContextMenuStrip()
        {
            this.InitContextMenuStrip();
        }

        public void QueryUnRegisterBill()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.unRegisterBillQueryService.QueryUnRegisterBillByAsync(this.GetCondition<UnRegisterBillConditionVO>(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            return BillMemoryData.GetInstance().UnRegisterBillTotalCount;
        }
    }
}
