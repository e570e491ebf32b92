/*
 * Extends the position summary record with a position number. That number is parsed to long from
 * private text on each read, alongside the inherited code, side and quantity.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 持仓明细记录：持仓号及其商品、买卖、数量
    /// </summary>
    public class HoldDetailResultCollectionVO : HoldSumResultCollectionVO
    {
        private string HID;

        /// <summary>
        /// 持仓号
        /// </summary>
        public long HoldNo
        {
            get { return ConvertType.StrToLong(HID); }
        }
    }
}
