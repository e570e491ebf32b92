/*
 * Holds a funds summary query result: a fund pool number, opening and closing equity as text, and
 * a list of SysName entries describing how the funds are made up. Properties convert the scalar
 * fields through ConvertType on each read and return the list as is. ToString writes the scalars
 * as tags followed by each list entry's own text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ReportProtocol.Zenvovel.VO.ReportResultVO;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 资金账户概要信息查询集合VO
    /// </summary>
    public class FundssuminfoReportQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 资金池编号
        /// </summary>
        private string FPI = string.Empty;
        /// <summary>
        /// 期初权益
        /// </summary>
        private string IF = string.Empty;
        /// <summary>
        /// 期末权益
        /// </summary>
        private string CF = string.Empty;
        /// <summary>
        /// 资金相关情况数组
        /// </summary>
        private List<ReportProtocol.Zenvovel.VO.ReportResultVO.SysName> SF;
        #endregion

        #region 属性定义
        /// <summary>
        /// 资金池编号
        /// </summary>
        public Int64 CapitalPoolNumber
        {
            get { return UtilCommon.ConvertType.StrToLong(FPI); }
        }
        /// <summary>
        /// 期初权益
        /// </summary>
        public Double InitialBalance
        {
            get { return UtilCommon.ConvertType.StrToDouble(IF); }
        }
        /// <summary>
        /// 期末权益
        /// </summary>
        public Double EndingBalance
        {
            // EndingBalance is read from CF as given, not computed from InitialBalance and the
            // list entries.
            get { return UtilCommon.ConvertType.StrToDouble(CF); }
        }

        /// <summary>
        /// 资金组成
        /// </summary>
        public List<ReportProtocol.Zenvovel.VO.ReportResultVO.SysName> SysNameList
        {
            get
            {
                // Returns the stored list reference, so edits made through it change what ToString
                // later writes.
                return SF;
            }
        }
        #endregion

        #region 返回拼接字符串
        /// <summary>
        /// Writes FPI, IF and CF, then each SysName entry's ToString followed by CRLF. An empty
        /// list adds nothing after CF, and a null list adds a fixed marker text instead.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<FPI>" + FPI + "</FPI>");
            resultStr.Append("<IF>" + IF + "</IF>");
            resultStr.Append("<CF>" + CF + "</CF>");
            if (SF != null)
            {
                for (int i = 0; i < SF.Count; i++)
                {
                    resultStr.Append(SF[i].ToString() + "\r\n");
                }
            }
            else
            {
                resultStr.Append("SF为null");
            }
            return resultStr.ToString();
        }
        #endregion
    }
}
