using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收委托单查询响应VO
    /// </summary>
    public class DeliveryOrderQueryResponseVO : TimebargainListResponseVO<ResultVO, DeliveryOrderQueryResultList>
    {
    }
}
