/*
 * Holds one contract trade flow row as six text fields. Properties expose the two identifiers and
 * the quantity as long and the price as double through ConvertType, and the commodity fields as
 * strings. ToString writes the raw fields as tag-wrapped text.
 */
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 合约成交流水查询集合VO
    /// </summary>
    public class TimebargainTradeContractQueryResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 成交编号
        /// </summary>
        private string TID = string.Empty;
        /// <summary>
        /// 合约编号
        /// </summary>
        private string CID = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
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
        /// 合同编号
        /// </summary>
        public long ContractNO
        {
            // ContractNO reads CID and TradeNO reads TID, and each is reparsed on every read.
            get { return ConvertType.StrToLong(CID); }
        }
        /// <summary>
        /// 成交编号
        /// </summary>
        public long TradeNO
        {
            get { return ConvertType.StrToLong(TID); }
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
            // No trade amount is stored in this class, so any amount has to be formed from
            // TradePrice and TradeQty by the caller.
            get { return ConvertType.StrToDouble(TP); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(TQ); }
        }
        #endregion


        #region 返回拼接字符串

        /// <summary>
        /// Writes CID before TID even though TID is declared first, then COI, CON, TP and TQ. Code
        /// that reads the output by position must use this order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<CID>" + CID + "</CID>");
            resultStr.Append("<TID>" + TID + "</TID>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<TP>" + TP + "</TP>");
            resultStr.Append("<TQ>" + TQ + "</TQ>");
            return resultStr.ToString();
        }
        #endregion
    }
}
