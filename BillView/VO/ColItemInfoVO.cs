namespace BillView.VO
{
    /// <summary>
    /// 表格一列的信息，ini中一列一个值：数据类型,显示类型,排序字段,列宽
    /// </summary>
    public class ColItemInfoVO
    {
        /// <summary>
        /// 数据类型，System下的类型名，如Int64、String
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// 显示类型：0显示，1隐藏，2隐藏且不在显示项菜单中
        /// </summary>
        public int DisplayType { get; set; }

        /// <summary>
        /// 服务器排序字段
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width { get; set; }
    }
}
