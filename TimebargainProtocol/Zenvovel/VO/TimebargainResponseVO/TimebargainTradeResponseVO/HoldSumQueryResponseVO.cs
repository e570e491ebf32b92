using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 持仓汇总查询响应VO
    /// </summary>
    public class HoldSumQueryResponseVO : TimebargainListResponseVO<HoldQueryResultVO, HoldSumResultList>
    {
    }
}
