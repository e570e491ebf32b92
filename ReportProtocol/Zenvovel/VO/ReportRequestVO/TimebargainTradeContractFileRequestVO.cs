/*
 * Carries the request for a trade contract file: a user, a trade detail number, buyer and seller
 * IDs, and a session, each stored as a string. ContractDetailNO and SessionID convert between long
 * and text on set and get. GetResponseVO pairs the request with
 * TimebargainTradeContractFileResponseVO, and ToString prints the fields under a header built from
 * protocolName.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO{
    public class TimebargainTradeContractFileRequestVO : RequestVO{
        private string U;
        private string DID;
        private string BT;
        /// <summary>
        /// In this class ST backs SellUserID and BT backs BuyUserID; neither field holds a date.
        /// </summary>
        private string ST;
        private string SI;

		/// <summary>
		/// 用户ID
		/// </summary>
		public string UserID
		{
			set{ U=value;}
			get{return U;}
		}
		/// <summary>
		/// 成交编号
		/// </summary>
        public long ContractDetailNO {
            // ContractDetailNO = 1001 stores "1001" in DID, and reading it parses that text back
            // through ConvertType.StrToLong.
            set { DID = value.ToString(); }
            get { return ConvertType.StrToLong(DID); }
		}
		/// <summary>
		/// 买方商号
		/// </summary>
		public string BuyUserID
		{
			set{ BT=value;}
			get{return BT;}
		}
		/// <summary>
		/// 卖方商号
		/// </summary>
		public string SellUserID
		{
			set{ ST=value;}
			get{return ST;}
		}
		/// <summary>
		/// 会话ID
		/// </summary>
        public long SessionID {
            set { SI = value.ToString(); }
            get { return ConvertType.StrToLong(SI); }
		}

		/// <summary>
		/// 获取对应的响应VO
		/// </summary>
		/// <returns>对应的响应VO</returns>
		public override ResponseVO GetResponseVO(){
            return new TimebargainTradeContractFileResponseVO();
		}

		/// <summary>
		/// 是否合法的通讯服务地址
		/// true:合法 false:不合法
		/// </summary>
		/// <returns></returns>
		public override bool IsSafeCommunicateUrl(){
			return true;
		}

		/// <summary>
		/// 设置协议名字
		/// </summary>
		protected override void SetProtocolName(){
            protocolName = EProtocolName.timebargaintrade_contract_file.ToString();
		}

		public override string ToString(){
			StringBuilder strBuilder = new StringBuilder();

            // The header is followed by <U>, <DID>, <BT> and <ST> only; an unset field appears as
            // an empty element.
            strBuilder.Append("##########" + protocolName + "##########\r\n");
			strBuilder.Append("<U>"+this.U+"</U>");
			strBuilder.Append("<DID>"+this.DID+"</DID>");
			strBuilder.Append("<BT>"+this.BT+"</BT>");
			strBuilder.Append("<ST>"+this.ST+"</ST>");
			

			return strBuilder.ToString();
		}
    }

}
