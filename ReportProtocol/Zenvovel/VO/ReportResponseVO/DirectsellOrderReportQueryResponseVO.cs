using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 直销订单报表查询响应VO
    /// </summary>
    public class DirectsellOrderReportQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// RESULT is only read here, so Result returns null until something assigns this field.
        /// </summary>
        private ResultVO RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultVO Result
        {
            get { return RESULT; }
        }
    }
}
