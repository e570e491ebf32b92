/*
 * Registered-bill tab. It builds a paged registered-bill condition and sends it to
 * RegisterBillQueryService. It takes the grid total from RegisterBillTotalCount, which that
 * service's SetTotalCount writes. Only column setup and refresh are exposed; no context menu is
 * built through this class.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 注册仓单页签
    /// </summary>
    public class RegisterBillQuery : BillListQuery
    {
        private RegisterBillQueryService registerBillQueryService = new RegisterBillQueryService();

        public RegisterBillQuery(BillForm billForm) : base(billForm, "RegisterBillQuery")
        {
        }

        public void InitBillColumnInfo()
        {
            this.InitColumnInfo();
        }

        public void RefreshTabRegisterBill()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.registerBillQueryService.QueryRegisterBillByAsync(this.GetCondition<RegisterBillConditionVO>(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            return BillMemoryData.GetInstance().RegisterBillTotalCount;
        }
    }
}
