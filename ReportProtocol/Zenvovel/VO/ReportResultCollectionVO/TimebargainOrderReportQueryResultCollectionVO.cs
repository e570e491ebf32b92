using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 定价订单查询集合VO
    /// </summary>
    public class TimebargainOrderReportQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 交易日
        /// </summary>
        private string TD = string.Empty;
        /// <summary>
        /// 订单编号
        /// </summary>
        private string OID = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 买卖标志 1买入 2卖出
        /// </summary>
        private string BS = string.Empty;
        /// <summary>
        /// 订单数量
        /// </summary>
        private string OQ = string.Empty;
        /// <summary>
        /// 订单价格
        /// </summary>
        private string OP = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            get { return TD; }
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(OID); }
        }
        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>
        /// 买卖标志 1买入 2卖出
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 订单数量
        /// </summary>
        public long OrderQty
        {
            get { return ConvertType.StrToLong(OQ); }
        }
        /// <summary>
        /// 订单价格
        /// </summary>
        public double OrderPrice
        {
            get { return ConvertType.StrToDouble(OP); }
        }
        #endregion
    }
}
