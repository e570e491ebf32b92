using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 提货地址更新请求，与删除同一协议，OperateType为2
    /// </summary>
    public class DeliveryAddressUpdateRequestVO : DeliveryAddressDefRequestVO
    {
        /// <summary>
        /// 收货人姓名
        /// </summary>
        private string RN;
        /// <summary>
        /// 收货人证件号
        /// </summary>
        private string RID;
        /// <summary>
        /// 收货人电话
        /// </summary>
        private string RPH;
        /// <summary>
        /// 邮编
        /// </summary>
        private string RPO;
        /// <summary>
        /// 收货地址
        /// </summary>
        private string RA;

        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ReceiveName
        {
            get { return RN; }
            set { RN = value; }
        }

        /// <summary>
        /// 收货人证件号
        /// </summary>
        public string ReceiverID
        {
            get { return RID; }
            set { RID = value; }
        }

        /// <summary>
        /// 收货人电话
        /// </summary>
        public string ReceivePhone
        {
            get { return RPH; }
            set { RPH = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string ReceivePost
        {
            get { return RPO; }
            set { RPO = value; }
        }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReceiveAddress
        {
            get { return RA; }
            set { RA = value; }
        }

        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryAddressUpdateResponseVO();
        }
    }
}
