/*
 * Carries the request for a trade contract: a user, a trade number and a session, with each value
 * stored as a string. GetResponseVO pairs the request with
 * TimebargainTradeContractQueryResponseVO, and ToString shows the fields under a header built from
 * protocolName.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO{
    public class TimebargainTradeContractQueryRequestVO : RequestVO{
        private string U;
        private string TID;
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
        public long TradeNO {
            // TradeNO = 7 stores "7" in TID, and each read parses the text back with
            // ConvertType.StrToLong.
            set { TID = value.ToString(); }
            get { return ConvertType.StrToLong(TID); }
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
            return new TimebargainTradeContractQueryResponseVO();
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
            protocolName = EProtocolName.timebargaintrade_contract_query.ToString();
		}

		public override string ToString(){
			StringBuilder strBuilder = new StringBuilder();

            // The output is the header line followed by the <U> and <TID> elements only; an unset
            // value becomes an empty element.
            strBuilder.Append("##########" + protocolName + "##########\r\n");
			strBuilder.Append("<U>"+this.U+"</U>");
			strBuilder.Append("<TID>"+this.TID+"</TID>");
			

			return strBuilder.ToString();
		}
    }

}
