/*
 * A user-level request with no extra fields, identified by the
 * timebargain_directfirmcommodity_query protocol name. Its base creates
 * DirectfirmCommodityQueryResponseVO responses.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 主持交易商商品查询请求VO
    /// </summary>
    public class DirectfirmCommodityQueryRequestVO : TimebargainUserRequestVO<DirectfirmCommodityQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum's ToString() yields the member name itself.
            protocolName = EProtocolName.timebargain_directfirmcommodity_query.ToString();
        }
    }
}
