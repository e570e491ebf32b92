namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 主持交易商商品记录：商品代码及名称
    /// </summary>
    public class DirectfirmCommodityResultCollectionVO : CommodityResultCollectionVO
    {
    }
}
