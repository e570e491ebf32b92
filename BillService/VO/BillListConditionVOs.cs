namespace BillService.VO
{
    /// <summary>
    /// 已注销作废仓单查询条件
    /// </summary>
    public class LogoutBillListConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 抵顶交收仓单查询条件
    /// </summary>
    public class GageDeliveryBillConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 未注册仓单查询条件
    /// </summary>
    public class UnRegisterBillConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 注册仓单查询条件
    /// </summary>
    public class RegisterBillConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 拆单查询条件
    /// </summary>
    public class SplitBillConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 出库申请查询条件
    /// </summary>
    public class OutBillConditionVO : BillListConditionVO
    {
    }

    /// <summary>
    /// 已出库仓单查询条件
    /// </summary>
    public class AlreadOutBillConditionVO : BillListConditionVO
    {
    }
}
