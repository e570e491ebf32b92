namespace UtilLog.Enum
{
    /// <summary>
    /// 日志所属模块
    /// </summary>
    public enum ELogIdentify
    {
        /// <summary>
        /// 定价交易
        /// </summary>
        Timebargain,
        /// <summary>
        /// 仓单
        /// </summary>
        Bill,
        /// <summary>
        /// 报表
        /// </summary>
        Report
    }
}
