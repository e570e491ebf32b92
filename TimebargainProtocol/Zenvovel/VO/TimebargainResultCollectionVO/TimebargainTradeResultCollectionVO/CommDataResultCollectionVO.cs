/*
 * Holds one commodity quote, a code and a price. The fields are protected so the delivery quote
 * and sell commodity records can inherit them unchanged, and the price is parsed from text on each
 * read.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 商品行情记录
    /// </summary>
    public class CommDataResultCollectionVO
    {
        protected string COI;
        protected string P;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
        }
    }
}
