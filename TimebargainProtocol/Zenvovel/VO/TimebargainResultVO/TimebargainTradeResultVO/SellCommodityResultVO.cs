/*
 * Extends ResultVO with a count, parsed to int on each read; the sell commodity request's Count
 * takes the same int form.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 出售商品查询结果
    /// </summary>
    public class SellCommodityResultVO : ResultVO
    {
        private string CNT;

        /// <summary>
        /// 计数，下次查询时送回
        /// </summary>
        public int Count
        {
            get { return ConvertType.StrToInt(CNT); }
        }
    }
}
