/*
 * Holds the parameters of a paged, sortable direct-sell order report query: a user, a start and
 * end date, a page number and size, a sort field and direction, and a session. Every value is
 * stored as a string field, including the numeric ones. Typed properties convert values on the way
 * in and out. GetResponseVO pairs the request with its response type, and ToString prints the raw
 * strings under a header built from protocolName.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO{
    public class DirectsellOrderReportQueryRequestVO : RequestVO{
        /// <summary>
        /// Each private field holds the exact text that ToString writes out; numeric setters store
        /// value.ToString() here, so setting Curpage to 3 leaves "3" in PN.
        /// </summary>
        private string U;
        private string ST;
        private string ET;
        private string PN;
        private string PS;
        private string SF;
        private string ISD;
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
		/// 起始日期
		/// </summary>
		public string StartDate
		{
			set{ ST=value;}
			get{return ST;}
		}
		/// <summary>
		/// 结束日期
		/// </summary>
		public string EndDate
		{
			set{ ET=value;}
			get{return ET;}
		}
		/// <summary>
		/// 当前页号
		/// </summary>
        public int Curpage {
            set { PN = value.ToString(); }
            // The page number is not kept as an int; each read parses the stored PN text through
            // ConvertType.StrToInt.
            get { return ConvertType.StrToInt(PN); }
		}
		/// <summary>
		/// 分页请求中每页记录的条数
		/// </summary>
        public long PageNum {
            set { PS = value.ToString(); }
            get { return ConvertType.StrToLong(PS); }
		}
		/// <summary>
		/// 排序字段，仅可以使用一个。如若为空（即没有SF节点），系统自动采用默认输出顺序（依据SQL语句即可）
		/// </summary>
		public string SortField
		{
			set{ SF=value;}
			get{return SF;}
		}
		/// <summary>
		/// 正排（SD=1）倒排（SD=-1），仅为SF排序字段赋有作用，与之配对，如果SF节点为空，则此节点不起作用
		/// </summary>
        public short SortDirect {
            set { ISD = value.ToString(); }
            get { return ConvertType.StrToShort(ISD); }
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
            return new DirectsellOrderReportQueryResponseVO();
		}

		/// <summary>
		/// 是否合法的通讯服务地址
		/// true:合法 false:不合法
		/// </summary>
		/// <returns></returns>
		public override bool IsSafeCommunicateUrl(){
			// This override has no condition, so every address passes the check for this request.
			return true;
		}

		/// <summary>
		/// 设置协议名字
		/// </summary>
		protected override void SetProtocolName(){
            protocolName = EProtocolName.directsellorder_report_query.ToString();
		}

		public override string ToString(){
			StringBuilder strBuilder = new StringBuilder();

            // The header is followed by the elements with no separators between them. A field that
            // was never set concatenates as empty, for example <SF></SF>. The element order is
            // fixed here and differs from the field declaration order.
            strBuilder.Append("##########" + protocolName + "##########\r\n");
			strBuilder.Append("<U>"+this.U+"</U>");
			strBuilder.Append("<SI>"+this.SI+"</SI>");
			strBuilder.Append("<PN>"+this.PN+"</PN>");
			strBuilder.Append("<PS>"+this.PS+"</PS>");
			strBuilder.Append("<SF>"+this.SF+"</SF>");
			strBuilder.Append("<ISD>"+this.ISD+"</ISD>");
			strBuilder.Append("<ET>"+this.ET+"</ET>");
			strBuilder.Append("<ST>"+this.ST+"</ST>");
			

			return strBuilder.ToString();
		}
    }

}
