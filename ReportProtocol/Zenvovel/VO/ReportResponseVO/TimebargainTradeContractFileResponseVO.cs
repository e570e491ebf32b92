using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultCollectionVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价成交合同文件响应VO
    /// </summary>
    public class TimebargainTradeContractFileResponseVO : ResponseVO
    {
        /// <summary>
        /// Both fields are only read here; Result and ResultList stay null until assigned.
        /// </summary>
        private ResultVO RESULT;
        private TimebargainTradeContractFileResultList RESULTLIST;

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
        public TimebargainTradeContractFileResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 定价成交合同文件记录集合
    /// </summary>
    public class TimebargainTradeContractFileResultList
    {
        /// <summary>
        /// ResultCollection is null until REC is assigned, so check ResultList and ResultCollection
        /// before iterating records.
        /// </summary>
        private List<TimebargainTradeContractFileResultCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<TimebargainTradeContractFileResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    }
}
