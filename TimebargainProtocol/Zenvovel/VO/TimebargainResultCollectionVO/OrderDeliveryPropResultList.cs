using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 交收委托单属性记录集合
    /// </summary>
    public class OrderDeliveryPropResultList : TimebargainResultList<OrderDeliveryPropResultCollectionVO>
    {
    }
}
