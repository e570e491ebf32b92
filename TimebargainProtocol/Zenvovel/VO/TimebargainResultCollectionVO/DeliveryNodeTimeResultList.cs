using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 交收节点时间记录集合
    /// </summary>
    public class DeliveryNodeTimeResultList : TimebargainResultList<DeliveryNodeTimeResultCollectionVO>
    {
    }
}
