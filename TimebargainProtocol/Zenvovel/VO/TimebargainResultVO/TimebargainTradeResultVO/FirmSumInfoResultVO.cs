namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 交易商资金汇总查询结果：资金余额
    /// </summary>
    public class FirmSumInfoResultVO : FirmInfoResultVO
    {
    }
}
