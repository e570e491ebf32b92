namespace ReportService.VO
{
    /// <summary>
    /// 订单持仓汇总报表查询条件
    /// </summary>
    public class TimebargainHoldReportConditionVO : ReportConditionVO
    {
    }

    /// <summary>
    /// 订单持仓明细报表查询条件
    /// </summary>
    public class TimebargainHoldDetailReportConditionVO : ReportConditionVO
    {
    }

    /// <summary>
    /// 订单委托报表查询条件
    /// </summary>
    public class TimebargainOrderReportConditionVO : ReportConditionVO
    {
    }

    /// <summary>
    /// 订单成交明细报表查询条件
    /// </summary>
    public class TimebargainTradeDetailReportConditionVO : ReportConditionVO
    {
    }
}
