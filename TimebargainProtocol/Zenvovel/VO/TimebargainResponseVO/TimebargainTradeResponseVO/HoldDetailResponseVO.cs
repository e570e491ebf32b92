using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 持仓明细查询响应VO
    /// </summary>
    public class HoldDetailResponseVO : TimebargainListResponseVO<HoldQueryResultVO, HoldDetailResultList>
    {
    }
}
