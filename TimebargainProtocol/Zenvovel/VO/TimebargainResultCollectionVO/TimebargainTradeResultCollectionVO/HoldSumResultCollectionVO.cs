/*
 * Holds one position summary record: commodity code, buy/sell flag and quantity. The fields are
 * protected so the position detail record can reuse them. The two numbers are parsed from text on
 * every read with ConvertType, as short and long.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 持仓汇总记录
    /// </summary>
    public class HoldSumResultCollectionVO
    {
        protected string COI;
        protected string BS;
        protected string QTY;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public short BuySell
        {
            // Returns whatever short the text parses to; no check against 1 or 2 is made here.
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 持仓数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(QTY); }
        }
    }
}
