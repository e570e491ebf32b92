namespace TimebargainService.VO.CommonVO
{
    /// <summary>
    /// 按商品查询的条件
    /// </summary>
    public class CommodityConditionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID { get; set; }
    }
}
