using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO
{
    /// <summary>
    /// 交收行情查询响应VO
    /// </summary>
    public class DeliveryCommDataQueryResponseVO : TimebargainListResponseVO<ResultVO, DeliveryCommDataResultList>
    {
    }
}
