using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 出售商品查询响应VO
    /// </summary>
    public class SellCommodityQueryResponseVO : TimebargainListResponseVO<SellCommodityResultVO, SellCommodityResultList>
    {
    }
}
