using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 商品信息查询响应VO
    /// </summary>
    public class CommodityQueryResponseVO : TimebargainListResponseVO<ResultVO, CommodityResultList>
    {
    }
}
