/*
 * A user-level request with no extra fields, identified by the timebargain_deliverystatus_query
 * protocol name. Its base creates DeliveryStatusQueryResponseVO responses.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 交收状态查询请求VO
    /// </summary>
    public class DeliveryStatusQueryRequestVO : TimebargainUserRequestVO<DeliveryStatusQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum's ToString() yields the member name itself.
            protocolName = EProtocolName.timebargain_deliverystatus_query.ToString();
        }
    }
}
