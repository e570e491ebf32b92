/*
 * Adds a commodity code to the user-level request base. The code is stored as given in the
 * protected COI field, which subclasses may also set directly.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 按商品查询的定价请求VO基类
    /// </summary>
    public abstract class TimebargainCommodityRequestVO<T> : TimebargainUserRequestVO<T> where T : ResponseVO, new()
    {
        protected string COI;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
    }
}
