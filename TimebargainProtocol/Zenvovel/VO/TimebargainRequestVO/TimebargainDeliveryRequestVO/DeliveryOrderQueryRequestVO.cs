/*
 * A user-level request with no extra fields, identified by the timebargain_deliveryorder_query
 * protocol name. Its base creates DeliveryOrderQueryResponseVO responses.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 交收委托单查询请求VO
    /// </summary>
    public class DeliveryOrderQueryRequestVO : TimebargainUserRequestVO<DeliveryOrderQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum's ToString() yields the member name itself.
            protocolName = EProtocolName.timebargain_deliveryorder_query.ToString();
        }
    }
}
