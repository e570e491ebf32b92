/*
 * Delivery-address tab that reuses BillListQuery's grid and pager. It queries every address at
 * once through the address service, using a new condition whose QueryDefault is false, with no
 * page or sort fields.
 */
namespace BillView.MyControl
{
    using BillService.Service;
    using BillService.VO;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// 收货地址管理页签：列出全部收货地址
    /// </summary>
    public class DeliveryAddressManageQuery : BillListQuery
    {
        private DeliveryAddressQueryService deliveryAddressQueryService = new DeliveryAddressQueryService();

        public DeliveryAddressManageQuery(BillForm billForm) : base(billForm, "DeliveryAddressManageQuery")
        {
        }

        public void InitMainContent()
        {
            this.InitColumnInfo();
        }

        public void QueryAddress()
        {
            this.QueryBill();
        }

        protected override void Query(WaitCallback callback)
        {
            this.deliveryAddressQueryService.QueryDeliveryAddressByAsync(new DeliveryAddressQueryConditionVO(), callback);
        }

        protected override long GetTotalCount(IList list)
        {
            // The list holds all the addresses, so its size is the total.
            return list.Count;
        }
    }
}
