using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价持仓明细报表查询响应VO
    /// </summary>
    public class TimebargainHoldDetailReportQueryResponseVO : ResponseVO
    {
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
