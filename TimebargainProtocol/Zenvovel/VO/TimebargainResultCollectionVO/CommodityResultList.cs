using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 商品信息记录集合
    /// </summary>
    public class CommodityResultList : TimebargainResultList<CommodityResultCollectionVO>
    {
    }
}
