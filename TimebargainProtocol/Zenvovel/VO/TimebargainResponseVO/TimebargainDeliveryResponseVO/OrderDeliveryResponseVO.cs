using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 入交收委托单响应VO
    /// </summary>
    public class OrderDeliveryResponseVO : TimebargainBaseResponseVO<ResultVO>
    {
    }
}
