/*
 * Builds the sell commodity query request, with a Count taken from the previous reply's
 * SellCommodityResultVO.Count; its protocol name is the text of timebargain_sellcommodity_query.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 出售商品查询请求VO
    /// </summary>
    public class SellCommodityQueryRequestVO : TimebargainBaseRequestVO<SellCommodityQueryResponseVO>
    {
        private string CNT;

        /// <summary>
        /// 上次返回的计数
        /// </summary>
        public int Count
        {
            // The count is held as text: setting 25 stores "25", and each read parses it back to
            // an int with ConvertType.
            get { return ConvertType.StrToInt(CNT); }
            set { CNT = value.ToString(); }
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_sellcommodity_query.ToString();
        }
    }
}
