/*
 * Holds one pending order record: commodity code, buy/sell flag, price and quantity. All four are
 * private text fields with getters only. The flag is parsed to short, the price to double and the
 * quantity to long with ConvertType on each read, so nothing is cached.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 挂单记录
    /// </summary>
    public class PendingOrderResultCollectionVO
    {
        private string COI;
        private string BS;
        private string P;
        private string QTY;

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
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
        }

        /// <summary>
        /// 挂单数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(QTY); }
        }
    }
}
