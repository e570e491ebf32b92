namespace SYSCommon.VO.ProtocolVO.CommonResultCollectionVO
{
    /// <summary>
    /// 登录时保存的商品信息
    /// </summary>
    public class LogonRepCommodityResultCollectionVO
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityID { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName { get; set; }
    }
}
