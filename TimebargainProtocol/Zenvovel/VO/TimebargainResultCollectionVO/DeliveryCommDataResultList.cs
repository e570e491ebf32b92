using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 交收行情记录集合
    /// </summary>
    public class DeliveryCommDataResultList : TimebargainResultList<DeliveryCommDataResultCollectionVO>
    {
    }
}
