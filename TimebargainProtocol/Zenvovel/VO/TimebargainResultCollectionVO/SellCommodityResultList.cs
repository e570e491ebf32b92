using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 出售商品记录集合
    /// </summary>
    public class SellCommodityResultList : TimebargainResultList<SellCommodityResultCollectionVO>
    {
    }
}
