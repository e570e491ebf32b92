/*
 * Builds the position detail query request on the commodity request base; it adds an UpdateTime
 * string, and the reply's HoldQueryResultVO.UpdateTime is the same kind of value.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 持仓明细查询请求VO
    /// </summary>
    public class HoldDetailQueryRequestVO : TimebargainCommodityRequestVO<HoldDetailResponseVO>
    {
        /// <summary>
        /// Backing text for UpdateTime; it is stored and returned exactly as given, with no parsing
        /// or checking.
        /// </summary>
        private string UT;

        /// <summary>
        /// 上次返回的更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_holddetail_query.ToString();
        }
    }
}
