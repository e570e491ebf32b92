namespace BillService.VO
{
    /// <summary>
    /// 仓单所选号查询条件
    /// </summary>
    public class GetSelectnumConditionVO
    {
        /// <summary>
        /// 仓单号
        /// </summary>
        public long BilID { get; set; }
    }
}
