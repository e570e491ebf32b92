/*
 * Builds the firm funds detail query request: it carries the UserID and SessionID that
 * TimebargainUserRequestVO adds, and its protocol name is the text of the
 * timebargain_firminfo_query enum member, so the reply is read as a FirmInfoResponseVO.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 交易商资金明细查询请求VO
    /// </summary>
    public class FirmInfoRequestVO : TimebargainUserRequestVO<FirmInfoResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_firminfo_query.ToString();
        }
    }
}
