/*
 * Holds one delivery order property record: an order number, parsed to long, and a delivery
 * property, parsed to short. Both are read-only and parsed from private text on each access.
 */
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收委托单属性记录
    /// </summary>
    public class OrderDeliveryPropResultCollectionVO
    {
        private string OID;
        private string DPR;

        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(OID); }
        }

        /// <summary>
        /// 交收属性
        /// </summary>
        public short DeliveryProperty
        {
            get { return ConvertType.StrToShort(DPR); }
        }
    }
}
