using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 持仓明细记录集合
    /// </summary>
    public class HoldDetailResultList : TimebargainResultList<HoldDetailResultCollectionVO>
    {
    }
}
