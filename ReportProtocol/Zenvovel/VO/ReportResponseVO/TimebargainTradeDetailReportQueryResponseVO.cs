using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价成交明细报表查询响应VO
    /// </summary>
    public class TimebargainTradeDetailReportQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Uses the trade report list type, so records are
        /// TimebargainTradeReportQueryResultCollectionVO; both fields stay null until assigned.
        /// </summary>
        private ResultVO RESULT;
        private TimebargainTradeReportQueryResultList RESULTLIST;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 返回记录集合
        /// </summary>
        public TimebargainTradeReportQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }
}
