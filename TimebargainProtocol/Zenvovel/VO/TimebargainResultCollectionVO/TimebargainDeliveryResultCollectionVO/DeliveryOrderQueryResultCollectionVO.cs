/*
 * Holds one delivery order record: an order number, a commodity code and a quantity. The fields
 * are private text with getters only, and the numbers are parsed on each read.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收委托单记录
    /// </summary>
    public class DeliveryOrderQueryResultCollectionVO
    {
        private string OID;
        private string COI;
        private string QTY;

        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            // OID and QTY are parsed to long with ConvertType on every read; COI is returned as
            // stored.
            get { return ConvertType.StrToLong(OID); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(QTY); }
        }
    }
}
