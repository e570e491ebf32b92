/*
 * A user-level request with no extra fields, identified by the timebargain_deliverynodetime_query
 * protocol name. Its base creates DeliveryNodeTimeQueryResponseVO responses.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 交收节点时间查询请求VO
    /// </summary>
    public class DeliveryNodeTimeQueryRequestVO : TimebargainUserRequestVO<DeliveryNodeTimeQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum's ToString() yields the member name itself.
            protocolName = EProtocolName.timebargain_deliverynodetime_query.ToString();
        }
    }
}
