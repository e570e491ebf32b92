/*
 * A user-level request with no extra fields, identified by the timebargain_gagebillqty_query
 * protocol name. Its base creates GageBillQtyQueryResponseVO responses.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 抵顶仓单数量查询请求VO
    /// </summary>
    public class GageBillQtyQueryRequestVO : TimebargainUserRequestVO<GageBillQtyQueryResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum's ToString() yields the member name itself.
            protocolName = EProtocolName.timebargain_gagebillqty_query.ToString();
        }
    }
}
