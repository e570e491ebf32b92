/*
 * Builds the position summary query request on the commodity request base; it adds an UpdateTime
 * string, and the reply's HoldQueryResultVO carries the matching update time.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 持仓汇总查询请求VO
    /// </summary>
    public class HoldSumQueryRequestVO : TimebargainCommodityRequestVO<HoldSumQueryResponseVO>
    {
        /// <summary>
        /// Backing text for UpdateTime; it is passed through unparsed, so "0" goes out as the
        /// string "0".
        /// </summary>
        private string UT;

        /// <summary>
        /// 更新时间，0为全部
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
            protocolName = EProtocolName.timebargain_holdsum_query.ToString();
        }
    }
}
