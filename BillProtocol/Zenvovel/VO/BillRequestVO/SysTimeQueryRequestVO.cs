/*
 * Asks the trading centre for its current date and time. It adds no fields beyond the inherited
 * session data.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 交易中心系统时间查询请求
    /// </summary>
    public class SysTimeQueryRequestVO : BillSessionRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // The reply keeps the date and the time as separate unparsed strings.
            return new SysTimeQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }
    }
}
