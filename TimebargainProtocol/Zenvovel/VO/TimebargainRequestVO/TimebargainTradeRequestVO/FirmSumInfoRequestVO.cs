/*
 * Builds the firm funds summary query request: it carries UserID and SessionID from
 * TimebargainUserRequestVO, and its protocol name is the text of timebargain_firmsuminfo_query, so
 * the reply is read as a FirmSumInfoResponseVO.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 交易商资金汇总查询请求VO
    /// </summary>
    public class FirmSumInfoRequestVO : TimebargainUserRequestVO<FirmSumInfoResponseVO>
    {
        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_firmsuminfo_query.ToString();
        }
    }
}
