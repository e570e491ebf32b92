using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 提货地址记录
    /// </summary>
    public class DeliveryAddressQueryCollectionVO
    {
        /// <summary>
        /// 地址ID
        /// </summary>
        private string AI = string.Empty;
        /// <summary>
        /// 收货人姓名
        /// </summary>
        private string RN = string.Empty;
        /// <summary>
        /// 收货人证件号
        /// </summary>
        private string RID = string.Empty;
        /// <summary>
        /// 收货人电话
        /// </summary>
        private string RPH = string.Empty;
        /// <summary>
        /// 邮编
        /// </summary>
        private string RPO = string.Empty;
        /// <summary>
        /// 收货地址
        /// </summary>
        private string RA = string.Empty;

        /// <summary>
        /// 地址ID
        /// </summary>
        public long AddressID
        {
            get { return ConvertType.StrToLong(AI); }
        }

        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ReceiveName
        {
            get { return RN; }
        }

        /// <summary>
        /// 收货人证件号
        /// </summary>
        public string ReceiverID
        {
            get { return RID; }
        }

        /// <summary>
        /// 收货人电话
        /// </summary>
        public string ReceivePhone
        {
            get { return RPH; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string ReceivePost
        {
            get { return RPO; }
        }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReceiveAddress
        {
            get { return RA; }
        }
    }
}
