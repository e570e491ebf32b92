using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 挂单记录集合
    /// </summary>
    public class PendingOrderResultList : TimebargainResultList<PendingOrderResultCollectionVO>
    {
    }
}
