using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 商品行情查询响应VO
    /// </summary>
    public class CommDataQueryResponseVO : TimebargainListResponseVO<ResultVO, CommDataResultList>
    {
    }
}
