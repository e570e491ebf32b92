using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 交易商资金明细查询响应VO
    /// </summary>
    public class FirmInfoResponseVO : TimebargainBaseResponseVO<FirmInfoResultVO>
    {
    }
}
