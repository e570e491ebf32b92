namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 抵顶交收仓单记录
    /// </summary>
    public class GageDeliveryBillCollectionVO : BillCollectionVO
    {
    }
}
