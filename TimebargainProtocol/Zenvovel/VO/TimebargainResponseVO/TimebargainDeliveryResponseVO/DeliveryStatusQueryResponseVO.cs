using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收状态查询响应VO
    /// </summary>
    public class DeliveryStatusQueryResponseVO : TimebargainBaseResponseVO<DeliveryStatusQueryResultVO>
    {
    }
}
