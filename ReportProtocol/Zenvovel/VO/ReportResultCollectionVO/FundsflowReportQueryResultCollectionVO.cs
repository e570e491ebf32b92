/*
 * Holds one funds flow record of a query result as eleven text fields: flow and summary
 * identifiers, operation, amounts, operator and times. Three properties, FlowID, AbstractName and
 * OperatorNO, can also be set, and their setters write straight into FID, SNA and ON. The other
 * properties only read, converting SN to Int64 and the three amounts to Double through
 * ConvertType. ToString writes the raw fields, so a value set through one of the three setters
 * appears there exactly as assigned.
 */
using System;
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 资金账户资金流水信息查询集合VO
    /// </summary>
    public class FundsflowReportQueryResultCollectionVO
    {
        #region 返回拼接字符串
        /// <summary>
        /// Appends the eleven fields in declaration order, FID first and TD last. Assigning FlowID
        /// = "7" before calling this puts &lt;FID&gt;7&lt;/FID&gt; at the start of the result.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<FID>" + FID + "</FID>");
            resultStr.Append("<SN>" + SN + "</SN>");
            resultStr.Append("<SNA>" + SNA + "</SNA>");
            resultStr.Append("<ON>" + ON + "</ON>");
            resultStr.Append("<ONA>" + ONA + "</ONA>");
            resultStr.Append("<A>" + A + "</A>");
            resultStr.Append("<B>" + B + "</B>");
            resultStr.Append("<AA>" + AA + "</AA>");
            resultStr.Append("<O>" + O + "</O>");
            resultStr.Append("<CT>" + CT + "</CT>");
            resultStr.Append("<TD>" + TD + "</TD>");
            return resultStr.ToString();
        }
        #endregion


        #region 定义字段
        /// <summary>
        /// 流水编号
        /// </summary>
        private string FID = string.Empty;
        /// <summary>
        /// 摘要编号
        /// </summary>
        private string SN = string.Empty;
        /// <summary>
        /// 摘要名称
        /// </summary>
        private string SNA = string.Empty;
        /// <summary>
        /// 操作编号
        /// </summary>
        private string ON = string.Empty;
        /// <summary>
        /// 操作名称
        /// </summary>
        private string ONA = string.Empty;
        /// <summary>
        /// 发生金额
        /// </summary>
        private string A = string.Empty;
        /// <summary>
        /// 余额
        /// </summary>
        private string B = string.Empty;
        /// <summary>
        /// 附加金额
        /// </summary>
        private string AA = string.Empty;
        /// <summary>
        /// 操作人
        /// </summary>
        private string O = string.Empty;
        /// <summary>
        /// 发生时间
        /// </summary>
        private string CT = string.Empty;
        /// <summary>
        /// 日期
        /// </summary>
        private string TD = string.Empty;
        #endregion

        #region 定义属性
        /// <summary>
        /// 流水编号
        /// </summary>
        public string FlowID
        {
            get { return FID; }
            set
            {
                // No check or conversion is applied here. A null assigned to FlowID therefore
                // reaches ToString, where concatenation renders it as empty text.
                FID = value;
            }
        }
        /// <summary>
        /// 摘要名称
        /// </summary>
        public string AbstractName
        {
            get { return SNA; }
            set
            {
                SNA = value;
            }
        }
        /// <summary>
        /// 操作编号
        /// </summary>
        public string OperatorNO
        {
            get { return ON; }
            set
            {
                // OperatorNO writes ON, the operation number, not the operator. The operator sits
                // in O and can only be read, through Operator.
                ON = value;
            }
        }

        /// <summary>
        /// 摘要编号
        /// </summary>
        public Int64 AbstractNumber
        {
            // AbstractNumber converts SN to Int64, while AbstractName is set and read as text from
            // the separate field SNA.
            get { return UtilCommon.ConvertType.StrToLong(SN); }
        }
        /// <summary>
        /// 操作名称
        /// </summary>
        public string OperationName
        {
            get { return ONA; }
        }
        /// <summary>
        /// 发生金额
        /// </summary>
        public Double Accrual
        {
            // Accrual, AmountMoney and AdditionAccount are parsed from A, B and AA independently,
            // and the balance in B is not recomputed from the amount in A.
            get { return UtilCommon.ConvertType.StrToDouble(A); }
        }
        /// <summary>
        /// 余额
        /// </summary>
        public Double AmountMoney
        {
            get { return UtilCommon.ConvertType.StrToDouble(B); }
        }
        /// <summary>
        /// 附加金额
        /// </summary>
        public Double AdditionAccount
        {
            get { return UtilCommon.ConvertType.StrToDouble(AA); }
        }
        /// <summary>
        ///  操作人
        /// </summary>
        public string Operator
        {
            get { return O; }
        }
        /// <summary>
        ///  发生时间
        /// </summary>
        public string HappenTime
        {
            get { return CT; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string TradeDate
        {
            get { return TD; }
        }
        #endregion
    }
}
