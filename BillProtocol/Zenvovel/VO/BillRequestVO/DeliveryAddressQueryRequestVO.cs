/*
 * Builds the delivery address query. Its one field of its own, QD, asks for only the default
 * address when it holds "1".
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 提货地址查询请求
    /// </summary>
    public class DeliveryAddressQueryRequestVO : BillSessionRequestVO
    {
        /// <summary>
        /// 只查默认地址时为1，不发送时查全部
        /// </summary>
        private string QD;

        /// <summary>
        /// 是否只查默认地址
        /// </summary>
        public bool QueryDefault
        {
            // True only for the exact text "1"; null or any other value reads as false.
            get { return QD == "1"; }
            // False stores null rather than "0", which leaves QD unset.
            set { QD = value ? "1" : null; }
        }

        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryAddressQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.deliveryaddress_query.ToString();
        }
    }
}
