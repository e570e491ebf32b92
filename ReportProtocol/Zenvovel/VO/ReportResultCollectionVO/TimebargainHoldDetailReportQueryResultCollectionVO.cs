/*
 * Extends the hold summary record with two more string fields, HN and P. They are exposed as a
 * long and a double by parsing through ConvertType on every read.
 */
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 定价持仓明细查询集合VO：持仓汇总的字段加持仓编号和持仓价格
    /// </summary>
    public class TimebargainHoldDetailReportQueryResultCollectionVO : TimebargainHoldReportQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 持仓编号
        /// </summary>
        private string HN = string.Empty;
        /// <summary>
        /// 持仓价格
        /// </summary>
        private string P = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 持仓编号
        /// </summary>
        public long HoldingNO
        {
            // Parsed again on each read, never cached. HN starts as an empty string rather than
            // null.
            get { return ConvertType.StrToLong(HN); }
        }
        /// <summary>
        /// 持仓价格
        /// </summary>
        public double HoldingPrice
        {
            get { return ConvertType.StrToDouble(P); }
        }
        #endregion
    }
}
