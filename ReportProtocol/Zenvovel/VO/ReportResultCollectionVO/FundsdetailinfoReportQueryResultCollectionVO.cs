/*
 * Holds a funds detail query result as a date plus a list of SFS sub-items, and renders both as
 * text in ToString.
 */
using System.Collections.Generic;
using System.Text;
using UtilCommon;
using ReportProtocol.Zenvovel.VO.ReportResultVO;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 资金账户明细信息查询集合VO
    /// </summary>
    public class FundsdetailinfoReportQueryResultCollectionVO
    {
        #region 返回拼接字符串
        /// <summary>
        /// Writes the TD pair, then each SFS item's own ToString followed by a carriage return and
        /// line feed. With two items the output is the TD pair, item one, CRLF, item two, CRLF. An
        /// empty list leaves only the TD pair, and a null list appends a fixed marker text instead.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<TD>" + TD + "</TD>");
            if (SFS != null)
            {
                for (int i = 0; i < SFS.Count; i++)
                {
                    resultStr.Append(SFS[i].ToString() + "\r\n");
                }
            }
            else
            {
                resultStr.Append("SFS为null");
            }
            return resultStr.ToString();
        }
        #endregion

        #region 字段定义
        /// <summary>
        /// 日期
        /// </summary>
        private string TD = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 日期
        /// </summary>
        public string TradeDate
        {
            get { return TD; }
        }
        #endregion

        #region 引用类定义
        /// <summary>
        /// 子类型数组
        /// </summary>
        private List<SFS> SFS;

        /// <summary>
        /// 子类型数组属性
        /// </summary>
        public List<SFS> Sys
        {
            get
            {
                // Returns the list reference itself, so any change a caller makes to it shows up
                // in later ToString output.
                return SFS;
            }
        }
        #endregion
    }
}
