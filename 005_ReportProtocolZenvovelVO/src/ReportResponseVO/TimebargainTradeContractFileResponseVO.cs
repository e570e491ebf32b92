using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 定价成交合同文件响应VO
    /// </summary>
    public class TimebargainTradeContractFileResponseVO : ResponseVO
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
