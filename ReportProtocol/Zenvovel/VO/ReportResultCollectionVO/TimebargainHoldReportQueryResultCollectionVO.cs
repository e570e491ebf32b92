using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 定价持仓汇总查询集合VO
    /// </summary>
    public class TimebargainHoldReportQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 交易日
        /// </summary>
        protected string TD = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        protected string COI = string.Empty;
        /// <summary>
        /// 买卖标志 1买入 2卖出
        /// </summary>
        protected string BS = string.Empty;
        /// <summary>
        /// 持仓数量
        /// </summary>
        protected string QTY = string.Empty;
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
        /// 持仓数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(QTY); }
        }
        #endregion
    }
}
