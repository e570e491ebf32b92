using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 撤交收委托单响应VO
    /// </summary>
    public class DeliveryWithDrawResponseVO : TimebargainBaseResponseVO<ResultVO>
    {
    }
}
