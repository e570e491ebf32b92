using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 商品行情记录集合
    /// </summary>
    public class CommDataResultList : TimebargainResultList<CommDataResultCollectionVO>
    {
    }
}
