namespace ReportProtocol.Zenvovel.VO.ReportResultVO
{
    /// <summary>
    /// 资金账户明细中一个系统的资金
    /// </summary>
    public class SFS
    {
        /// <summary>
        /// 系统编号
        /// </summary>
        private string SID = string.Empty;
        /// <summary>
        /// 金额
        /// </summary>
        private string AMT = string.Empty;

        /// <summary>
        /// 返回拼接字符串
        /// </summary>
        public override string ToString()
        {
            return "<SID>" + SID + "</SID><AMT>" + AMT + "</AMT>";
        }
    }
}
