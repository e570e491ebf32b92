/*
 * A commodity-scoped request whose protocol name is timebargain_deliverycommdata_query. Its base
 * creates DeliveryCommDataQueryResponseVO as the response type.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 交收行情查询请求VO
    /// </summary>
    public class DeliveryCommDataQueryRequestVO : TimebargainCommodityRequestVO<DeliveryCommDataQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // Relies on ToString() returning the enum member's name exactly.
            protocolName = EProtocolName.timebargain_deliverycommdata_query.ToString();
        }
    }
}
