using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 挂单详情查询响应VO
    /// </summary>
    public class PendingOrderQueryResponseVO : TimebargainListResponseVO<ResultVO, PendingOrderResultList>
    {
    }
}
