namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 出售商品记录：商品代码及价格
    /// </summary>
    public class SellCommodityResultCollectionVO : CommDataResultCollectionVO
    {
    }
}
