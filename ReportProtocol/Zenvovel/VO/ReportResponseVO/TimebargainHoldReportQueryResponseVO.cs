using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价持仓汇总报表查询响应VO
    /// </summary>
    public class TimebargainHoldReportQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are only read here; Result and ResultList stay null until assigned.
        /// </summary>
        private ResultVO RESULT;
        private TimebargainHoldReportQueryResultList RESULTLIST;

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
        public TimebargainHoldReportQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 定价持仓汇总查询记录集合
    /// </summary>
    public class TimebargainHoldReportQueryResultList
    {
        /// <summary>
        /// ResultCollection is null until REC is assigned, so check ResultList and ResultCollection
        /// before iterating records.
        /// </summary>
        private List<TimebargainHoldReportQueryResultCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<TimebargainHoldReportQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
