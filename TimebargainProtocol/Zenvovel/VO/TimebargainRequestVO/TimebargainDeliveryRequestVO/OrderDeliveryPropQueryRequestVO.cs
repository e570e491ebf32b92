/*
 * A user-level request carrying one order number under the timebargain_orderdeliveryprop_query
 * protocol name. The number is kept as a string and exposed as a long.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 交收委托单属性查询请求VO
    /// </summary>
    public class OrderDeliveryPropQueryRequestVO : TimebargainUserRequestVO<OrderDeliveryPropQueryResponseVO>
    {
        private string OID;

        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(OID); }
            // Stores the decimal text, so setting 1024 leaves OID as "1024" for the getter to
            // parse back through ConvertType.
            set { OID = value.ToString(); }
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_orderdeliveryprop_query.ToString();
        }
    }
}
