/*
 * Builds the request that deletes or updates a delivery address under the deliveryaddress_def
 * protocol. The operation type and the address ID are held as text in OT and AI, and the typed
 * properties convert the values as they are set and read.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 提货地址维护请求，OperateType为1时删除
    /// </summary>
    public class DeliveryAddressDefRequestVO : BillSessionRequestVO
    {
        /// <summary>
        /// 操作类型：1删除，2更新
        /// </summary>
        protected string OT;
        /// <summary>
        /// 地址ID
        /// </summary>
        protected string AI;

        /// <summary>
        /// 操作类型：1删除，2更新
        /// </summary>
        public string OperateType
        {
            get { return OT; }
            // Any string is accepted, so the caller must set 1 to delete or 2 to update.
            set { OT = value; }
        }

        /// <summary>
        /// 地址ID
        /// </summary>
        public long AddressID
        {
            get { return ConvertType.StrToLong(AI); }
            // Stored as decimal text, so 1024 becomes "1024".
            set { AI = value.ToString(); }
        }

        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryAddressDefResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // DeliveryAddressUpdateRequestVO does not override this, so updates are also sent as
            // deliveryaddress_def.
            protocolName = EProtocolName.deliveryaddress_def.ToString();
        }
    }
}
