namespace ReportService.VO
{
    /// <summary>
    /// 报表分页查询条件
    /// </summary>
    public class ReportConditionVO
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int Curpage { get; set; }

        /// <summary>
        /// 每页记录的条数
        /// </summary>
        public long PageNum { get; set; }

        /// <summary>
        /// 排序方向：1升序，-1降序
        /// </summary>
        public short SortDirect { get; set; }
    }
}
