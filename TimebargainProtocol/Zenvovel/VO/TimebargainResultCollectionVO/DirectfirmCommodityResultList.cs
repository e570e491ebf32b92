using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 主持交易商商品记录集合
    /// </summary>
    public class DirectfirmCommodityResultList : TimebargainResultList<DirectfirmCommodityResultCollectionVO>
    {
    }
}
