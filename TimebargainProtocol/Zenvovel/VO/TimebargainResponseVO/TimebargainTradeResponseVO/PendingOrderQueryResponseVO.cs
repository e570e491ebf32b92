using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 挂单详情查询响应VO
    /// </summary>
    public class PendingOrderQueryResponseVO : TimebargainBaseResponseVO<ResultVO>
    {
    }
}
