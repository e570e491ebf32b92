using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 交易商资金汇总查询响应VO
    /// </summary>
    public class FirmSumInfoResponseVO : TimebargainBaseResponseVO<FirmSumInfoResultVO>
    {
    }
}
