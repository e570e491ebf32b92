namespace TimebargainService.Enum
{
    /// <summary>
    /// 用户数据缓存的名字
    /// </summary>
    public enum EUserDataName
    {
        /// <summary>
        /// 持仓明细
        /// </summary>
        HoldDetailData,
        /// <summary>
        /// 持仓汇总
        /// </summary>
        HoldSumData
    }
}
