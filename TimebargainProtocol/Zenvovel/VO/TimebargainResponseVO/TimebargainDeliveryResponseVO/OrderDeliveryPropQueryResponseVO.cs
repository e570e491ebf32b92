using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收委托单属性查询响应VO
    /// </summary>
    public class OrderDeliveryPropQueryResponseVO : TimebargainListResponseVO<ResultVO, OrderDeliveryPropResultList>
    {
    }
}
