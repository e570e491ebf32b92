/*
 * Builds the market information query request: it carries UserID and SessionID from
 * TimebargainUserRequestVO, and its protocol name is the text of timebargain_marketinfo_query, so
 * the reply is read as a MarketInfoQueryResponseVO.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 市场信息查询请求VO
    /// </summary>
    public class MarketInfoQueryRequestVO : TimebargainUserRequestVO<MarketInfoQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_marketinfo_query.ToString();
        }
    }
}
