using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收行情记录：商品代码及价格
    /// </summary>
    public class DeliveryCommDataResultCollectionVO : CommDataResultCollectionVO
    {
    }
}
