namespace BillService.VO
{
    /// <summary>
    /// 仓单分页列表查询条件
    /// </summary>
    public class BillListConditionVO
    {
        /// <summary>
        /// 当前页号
        /// </summary>
        public long CurrentPag { get; set; }

        /// <summary>
        /// 排序方向：0升序，1降序
        /// </summary>
        public short IsAscDesc { get; set; }

        /// <summary>
        /// 每页记录的条数
        /// </summary>
        public int PagNum { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortFiled { get; set; }
    }
}
