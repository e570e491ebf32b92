using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 抵顶仓单数量记录集合
    /// </summary>
    public class GageBillQtyResultList : TimebargainResultList<GageBillQtyResultCollectionVO>
    {
    }
}
