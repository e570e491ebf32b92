using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收节点时间查询响应VO
    /// </summary>
    public class DeliveryNodeTimeQueryResponseVO : TimebargainListResponseVO<ResultVO, DeliveryNodeTimeResultList>
    {
    }
}
