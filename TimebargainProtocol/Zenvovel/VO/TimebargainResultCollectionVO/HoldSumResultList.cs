using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO
{
    /// <summary>
    /// 持仓汇总记录集合
    /// </summary>
    public class HoldSumResultList : TimebargainResultList<HoldSumResultCollectionVO>
    {
    }
}
