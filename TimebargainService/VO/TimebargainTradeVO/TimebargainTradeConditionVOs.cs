using TimebargainService.VO.CommonVO;

namespace TimebargainService.VO.TimebargainTradeVO
{
    /// <summary>
    /// 商品行情查询条件
    /// </summary>
    public class CommDataQueryConditionVO : CommodityConditionVO
    {
    }

    /// <summary>
    /// 商品信息查询条件
    /// </summary>
    public class CommodityInfoQueryConditionVO : CommodityConditionVO
    {
    }

    /// <summary>
    /// 持仓明细查询条件
    /// </summary>
    public class HoldDetailQueryConditionVO : CommodityConditionVO
    {
    }

    /// <summary>
    /// 持仓汇总查询条件
    /// </summary>
    public class HoldSumQueryConditionVO : CommodityConditionVO
    {
    }

    /// <summary>
    /// 挂单详情查询条件
    /// </summary>
    public class PendingOrderQueryConditionVO : CommodityConditionVO
    {
        /// <summary>
        /// 结束序号
        /// </summary>
        public long EndNO { get; set; }

        /// <summary>
        /// 起始序号
        /// </summary>
        public long StartNO { get; set; }

        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public short BuySell { get; set; }

        /// <summary>
        /// 快照时间
        /// </summary>
        public string SnapshotsTime { get; set; }
    }
}
