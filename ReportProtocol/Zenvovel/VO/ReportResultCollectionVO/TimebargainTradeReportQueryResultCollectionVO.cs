/*
 * Holds one trade flow row as eleven text fields: order and trade numbers, buyer and seller codes
 * and names, commodity, amount, quantity and price. Properties convert the two numbers and the
 * quantity to long, and the price and amount to double, through ConvertType on each read. Party
 * and commodity fields are returned as text. ToString writes every raw field as tag-wrapped text
 * in declaration order.
 */
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 成交流水查询集合VO
    /// </summary>
    public class TimebargainTradeReportQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 订单编号
        /// </summary>
        private string OID = string.Empty;
        /// <summary>
        /// 成交编号
        /// </summary>
        private string TID = string.Empty;
        /// <summary>
        /// 买方客户号
        /// </summary>
        private string BT = string.Empty;
        /// <summary>
        /// 买方客户名称
        /// </summary>
        private string BN = string.Empty;
        /// <summary>
        /// 卖方客户号
        /// </summary>
        private string ST = string.Empty;
        /// <summary>
        /// 卖方客户名称
        /// </summary>
        private string SN = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 成交金额
        /// </summary>
        private string TA = string.Empty;
        /// <summary>
        /// 成交数量
        /// </summary>
        private string TQ = string.Empty;
        /// <summary>
        /// 成交价格
        /// </summary>
        private string TP = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 订单编号
        /// </summary>
        public long OrderNO
        {
            // OrderNO and TradeNO are converted from OID and TID on each read, so the raw text is
            // visible only through ToString.
            get { return ConvertType.StrToLong(OID); }
        }
        /// <summary>
        /// 成交编号
        /// </summary>
        public long TradeNO
        {
            get { return ConvertType.StrToLong(TID); }
        }
        /// <summary>
        /// 买方客户号
        /// </summary>
        public string BuyUserID
        {
            // Buyer and seller each come as a code and a name in separate fields, BT with BN and
            // ST with SN. Nothing here ties a code to its name.
            get { return BT; }
        }
        /// <summary>
        /// 买方客户名称
        /// </summary>
        public string BuyUserName
        {
            get { return BN; }
        }
        /// <summary>
        /// 卖方客户号
        /// </summary>
        public string SellUserID
        {
            get { return ST; }
        }
        /// <summary>
        /// 卖方客户名称
        /// </summary>
        public string SellUserName
        {
            get { return SN; }
        }
        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(TP); }
        }
        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(TQ); }
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        public double TradeAmount
        {
            // TradeAmount is parsed from its own field TA rather than computed, so it can differ
            // from TradePrice times TradeQty. With TP 2.5, TQ 4 and TA 10 the three agree, but the
            // class does not check that they do.
            get { return ConvertType.StrToDouble(TA); }
        }
        #endregion

        #region 返回拼接字符串
        /// <summary>
        /// Emits eleven pairs in the order OID, TID, BT, BN, ST, SN, COI, CON, TA, TP, TQ, with the
        /// amount ahead of price and quantity. An empty field still yields its pair, for example
        /// &lt;BN&gt;&lt;/BN&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<OID>" + OID + "</OID>");
            resultStr.Append("<TID>" + TID + "</TID>");
            resultStr.Append("<BT>" + BT + "</BT>");
            resultStr.Append("<BN>" + BN + "</BN>");
            resultStr.Append("<ST>" + ST + "</ST>");
            resultStr.Append("<SN>" + SN + "</SN>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<TA>" + TA + "</TA>");
            resultStr.Append("<TP>" + TP + "</TP>");
            resultStr.Append("<TQ>" + TQ + "</TQ>");
            return resultStr.ToString();
        }
        #endregion
    }
}
