/*
 * A commodity-scoped request whose protocol name is timebargain_commdata_query. Its base creates
 * CommDataQueryResponseVO as the response type.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 商品行情查询请求VO
    /// </summary>
    public class CommDataQueryRequestVO : TimebargainCommodityRequestVO<CommDataQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // Relies on ToString() returning the enum member's name exactly.
            protocolName = EProtocolName.timebargain_commdata_query.ToString();
        }
    }
}
