/*
 * A commodity-scoped request whose protocol name is timebargain_commodity_query. Its base creates
 * CommodityQueryResponseVO as the response type.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 商品信息查询请求VO
    /// </summary>
    public class CommodityQueryRequestVO : TimebargainCommodityRequestVO<CommodityQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // Relies on ToString() returning the enum member's name exactly.
            protocolName = EProtocolName.timebargain_commodity_query.ToString();
        }
    }
}
