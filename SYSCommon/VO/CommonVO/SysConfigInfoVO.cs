namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 系统配置信息
    /// </summary>
    public class SysConfigInfoVO
    {
        /// <summary>
        /// 当前网络编号
        /// </summary>
        public int CurNetwork { get; set; }
    }
}
