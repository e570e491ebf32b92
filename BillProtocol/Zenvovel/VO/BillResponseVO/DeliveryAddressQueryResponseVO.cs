/*
 * Holds the reply to the delivery address query: a common result plus a wrapper whose REC list
 * holds one DeliveryAddressQueryCollectionVO for each address. Both fields are private and are
 * exposed only through getters.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 提货地址查询响应VO
    /// </summary>
    public class DeliveryAddressQueryResponseVO : ResponseVO
    {
        private ResultVO RESULT;
        /// <summary>
        /// This is a wrapper and not the list, so callers read ResultList.AddressResultList.
        /// </summary>
        private DeliveryAddressQueryResultList RESULTLIST;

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
        public DeliveryAddressQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 提货地址记录集合
    /// </summary>
    public class DeliveryAddressQueryResultList
    {
        /// <summary>
        /// No initializer, so the field stays null unless the reply fills it.
        /// </summary>
        private List<DeliveryAddressQueryCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<DeliveryAddressQueryCollectionVO> AddressResultList
        {
            // Returns the stored list itself, not a copy.
            get { return REC; }
        }
    }
}
