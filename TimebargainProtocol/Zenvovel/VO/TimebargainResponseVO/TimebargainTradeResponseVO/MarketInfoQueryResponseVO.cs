using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 市场信息查询响应VO
    /// </summary>
    public class MarketInfoQueryResponseVO : TimebargainBaseResponseVO<MarketInfoResultVO>
    {
    }
}
