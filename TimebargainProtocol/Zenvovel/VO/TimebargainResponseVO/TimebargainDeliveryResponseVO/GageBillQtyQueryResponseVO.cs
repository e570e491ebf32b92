using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 抵顶仓单数量查询响应VO
    /// </summary>
    public class GageBillQtyQueryResponseVO : TimebargainListResponseVO<ResultVO, GageBillQtyResultList>
    {
    }
}
