using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 主持交易商商品查询响应VO
    /// </summary>
    public class DirectfirmCommodityQueryResponseVO : TimebargainListResponseVO<ResultVO, DirectfirmCommodityResultList>
    {
    }
}
