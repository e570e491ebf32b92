/*
 * Carries the user and session for a fund pool information query, keeps both as strings, and pairs
 * the request with FundPoolQueryResponseVO and its protocol name.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO{
    public class FundPoolQueryRequestVO : RequestVO{
        private string U;
        private string SI;

		/// <summary>
		/// 获取对应的响应VO
		/// </summary>
		/// <returns>对应的响应VO</returns>
		public override ResponseVO GetResponseVO(){
			return new FundPoolQueryResponseVO();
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
            protocolName = EProtocolName.fundspool_info_query.ToString();
		}
		
		/// <summary>
		/// 用户ID
		/// </summary>
		public string UserID
		{
			set{ U=value;}
			get{return U;}
		}
		/// <summary>
		/// 会话ID
		/// </summary>
        public long SessionID {
            // SessionID is stored as its decimal text; a value of 42 leaves "42" in SI, and
            // reading it parses that text back with ConvertType.StrToLong.
            set { SI = value.ToString(); }
            get { return ConvertType.StrToLong(SI); }
		}

		public override string ToString(){
			StringBuilder strBuilder = new StringBuilder();

            // Writes the protocolName header and then <U> and <SI>; a field that was never set
            // appears as an empty element.
            strBuilder.Append("##########" + protocolName + "##########\r\n");
			strBuilder.Append("<U>"+this.U+"</U>");
			strBuilder.Append("<SI>"+this.SI+"</SI>");
			

			return strBuilder.ToString();
		}
    }

}
