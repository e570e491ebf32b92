/*
 * Holds the reply to the logged-out bill query. Its records are LogoutBillCollectionVO, the same
 * type used by the shared tab list. It still derives from ResponseVO and has its own
 * LogoutBillQueryResultList wrapper, so it is not a BillListQueryResponseVO.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 已注销作废仓单查询响应VO
    /// </summary>
    public class LogoutBillQueryResponseVO : ResponseVO
    {
        private ResultVO RESULT;
        /// <summary>
        /// Records are read through ResultList.LogoutBillInfoVOInfoList.
        /// </summary>
        private LogoutBillQueryResultList RESULTLIST;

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
        public LogoutBillQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 已注销作废仓单记录集合
    /// </summary>
    public class LogoutBillQueryResultList
    {
        /// <summary>
        /// No initializer, so the field stays null unless the reply fills it.
        /// </summary>
        private List<LogoutBillCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<LogoutBillCollectionVO> LogoutBillInfoVOInfoList
        {
            // Returns the stored list, not a copy.
            get { return REC; }
        }
    }
}
