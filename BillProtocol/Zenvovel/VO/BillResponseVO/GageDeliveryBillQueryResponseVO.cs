/*
 * Holds the reply to the gage delivery bill query. It derives from ResponseVO rather than
 * BillListQueryResponseVO, so it has its own list wrapper whose REC holds
 * GageDeliveryBillCollectionVO records.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 抵顶交收仓单查询响应VO
    /// </summary>
    public class GageDeliveryBillQueryResponseVO : ResponseVO
    {
        private ResultVO RESULT;
        /// <summary>
        /// This wrapper is not BillListQueryResultList, so code that reads replies through
        /// BillListQueryResponseVO cannot reach these records.
        /// </summary>
        private GageDeliveryBillQueryResultList RESULTLIST;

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
        public GageDeliveryBillQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 抵顶交收仓单记录集合
    /// </summary>
    public class GageDeliveryBillQueryResultList
    {
        /// <summary>
        /// No initializer, so the field stays null unless the reply fills it.
        /// </summary>
        private List<GageDeliveryBillCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<GageDeliveryBillCollectionVO> GageDeliveryBillInfoList
        {
            // Returns the stored list, not a copy.
            get { return REC; }
        }
    }
}
