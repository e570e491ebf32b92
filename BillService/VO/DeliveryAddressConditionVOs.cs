namespace BillService.VO
{
    /// <summary>
    /// 提货地址查询条件
    /// </summary>
    public class DeliveryAddressQueryConditionVO
    {
        /// <summary>
        /// 是否只查默认地址，否则查全部
        /// </summary>
        public bool QueryDefault { get; set; }
    }

    /// <summary>
    /// 提货地址更新条件
    /// </summary>
    public class DeliveryAddressUpdateConditionVO
    {
        /// <summary>
        /// 地址ID
        /// </summary>
        public long AddressID { get; set; }

        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ReceiveName { get; set; }

        /// <summary>
        /// 收货人证件号
        /// </summary>
        public string ReceiveID { get; set; }

        /// <summary>
        /// 收货人电话
        /// </summary>
        public string ReceivePhone { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string ReceivePost { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReceiveAddress { get; set; }
    }

    /// <summary>
    /// 提货地址删除条件
    /// </summary>
    public class DeliveryAddressDeleteConditionVO
    {
        /// <summary>
        /// 地址ID
        /// </summary>
        public long AddressID { get; set; }
    }
}
