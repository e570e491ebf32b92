using TimebargainService.VO.CommonVO;

namespace TimebargainService.VO.TimebargainDeliveryVO
{
    /// <summary>
    /// 交收行情查询条件
    /// </summary>
    public class DeliveryCommDataQueryConditionVO : CommodityConditionVO
    {
    }

    /// <summary>
    /// 撤交收委托单条件
    /// </summary>
    public class DeliveryWithDrawConditionVO
    {
        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNo { get; set; }
    }

    /// <summary>
    /// 交收委托单属性查询条件
    /// </summary>
    public class OrderDeliveryPropQueryConditionVO
    {
        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO { get; set; }
    }

    /// <summary>
    /// 入交收委托单条件
    /// </summary>
    public class OrderDeliveryConditionVO : CommodityConditionVO
    {
        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplyQuantity { get; set; }

        /// <summary>
        /// 抵顶数量
        /// </summary>
        public long DidingQty { get; set; }

        /// <summary>
        /// 升贴水
        /// </summary>
        public double PremValue { get; set; }

        /// <summary>
        /// 是否配对
        /// </summary>
        public short IsMatch { get; set; }

        /// <summary>
        /// 交收属性
        /// </summary>
        public short DeliveryProperty { get; set; }

        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public short BuySell { get; set; }

        /// <summary>
        /// 耗时
        /// </summary>
        public string TimeConsuming { get; set; }
    }
}
