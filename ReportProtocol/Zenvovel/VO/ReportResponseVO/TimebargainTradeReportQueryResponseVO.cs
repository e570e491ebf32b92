using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价成交流水查询响应VO
    /// </summary>
    public class TimebargainTradeReportQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are only read here; Result and ResultList stay null until assigned.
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

    /// <summary>
    /// 定价成交流水查询记录集合
    /// </summary>
    public class TimebargainTradeReportQueryResultList
    {
        /// <summary>
        /// ResultCollection is null until REC is assigned, so check ResultList and ResultCollection
        /// before iterating records.
        /// </summary>
        private List<TimebargainTradeReportQueryResultCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<TimebargainTradeReportQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
