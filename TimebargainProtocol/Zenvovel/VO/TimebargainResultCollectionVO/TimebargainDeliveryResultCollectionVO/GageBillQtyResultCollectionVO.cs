/*
 * Holds one offset warehouse receipt record: a commodity code and a quantity. The quantity stays
 * text until read, and is then parsed to long with ConvertType.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO
{
    /// <summary>
    /// 抵顶仓单数量记录
    /// </summary>
    public class GageBillQtyResultCollectionVO
    {
        private string COI;
        private string QTY;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 抵顶仓单数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(QTY); }
        }
    }
}
