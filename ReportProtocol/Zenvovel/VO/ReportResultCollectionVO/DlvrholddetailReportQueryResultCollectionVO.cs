/*
 * Holds one delivery position detail row of a query result as seventeen text fields: identifiers,
 * side, quantities, prices and the amounts frozen at delivery application. Properties return the
 * identifiers as strings. Side, quantities and delivery way are converted to Int64 or Int16, and
 * money values to Double, through ConvertType on each read. ToString writes the raw fields back as
 * tag-wrapped text. The class has no setter or constructor of its own, and its fields start empty.
 */
using System;
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 交收持仓明细查询结果集合VO
    /// </summary>
    public class DlvrholddetailReportQueryResultCollectionVO
    {
        #region 定义属性
        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            get { return TD; }
        }
        /// <summary>
        /// 交收编号
        /// </summary>
        public string DelvieryID
        {
            // DelvieryID stays a string while HoldingNO is converted to Int64, so the two
            // identifiers do not share a type.
            get { return DI; }
        }
        /// <summary>
        /// 持仓编号
        /// </summary>
        public Int64 HoldingNO
        {
            get { return UtilCommon.ConvertType.StrToLong(HN); }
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
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public Int16 BuySell
        {
            // BuySell is converted from BS by StrToShort. The field comment gives 1 for buy and 2
            // for sell, but nothing here limits the result to those values.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 交收量
        /// </summary>
        public Int64 DelvieryQty
        {
            // DelvieryQty and DelvieryGQTY come from the separate fields DQ and DGQ, and neither
            // is derived from the other.
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }
        /// <summary>
        /// 订货交收的交收量
        /// </summary>
        public Int64 DelvieryGQTY
        {
            get { return UtilCommon.ConvertType.StrToLong(DGQ); }
        }
        /// <summary>
        /// 交收持仓价格
        /// </summary>
        public Double HodingPrice
        {
            // HodingPrice reads P, the holding price, while DelvieryPrice reads DP. Keep these
            // mappings straight, because the property names differ from the short field names that
            // ToString emits.
            get { return UtilCommon.ConvertType.StrToDouble(P); }
        }
        /// <summary>
        /// 升贴水价格
        /// </summary>
        public Double PremValue
        {
            get { return UtilCommon.ConvertType.StrToDouble(PR); }
        }
        /// <summary>
        /// 交收价格
        /// </summary>
        public Double DelvieryPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(DP); }
        }
        /// <summary>
        /// 交收时的盈亏
        /// </summary>
        public Double DelvieryPL
        {
            get { return UtilCommon.ConvertType.StrToDouble(DPL); }
        }
        /// <summary>
        /// 交收申请时冻结的印花税
        /// </summary>
        public Double DelvieryAddTax
        {
            // DAT, DM, DF and DPA, the four amounts frozen at delivery application, are each
            // parsed on their own, and no total is formed here.
            get { return UtilCommon.ConvertType.StrToDouble(DAT); }
        }
        /// <summary>
        /// 交收申请时冻结的交收保证金
        /// </summary>
        public Double DelvieryMargin
        {
            get { return UtilCommon.ConvertType.StrToDouble(DM); }
        }
        /// <summary>
        /// 交收申请时冻结的手续费
        /// </summary>
        public Double DelvieryFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(DF); }
        }
        /// <summary>
        /// 交收申请时冻结的商品抵押金
        /// </summary>
        public Double DelvieryLoan
        {
            get { return UtilCommon.ConvertType.StrToDouble(DPA); }
        }
        /// <summary>
        /// 交收方式
        /// </summary>
        public Int16 DeliveryWay
        {
            get { return UtilCommon.ConvertType.StrToShort(DW); }
        }
        #endregion

        #region 字段定义
        /// <summary>
        /// 交易日
        /// </summary>
        private string TD = string.Empty;
        /// <summary>
        /// 交收编号
        /// </summary>
        private string DI = string.Empty;
        /// <summary>
        /// 持仓编号
        /// </summary>
        private string HN = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        private string BS = string.Empty;
        /// <summary>
        /// 交收量
        /// </summary>
        private string DQ = string.Empty;
        /// <summary>
        /// 订货交收的交收量
        /// </summary>
        private string DGQ = string.Empty;
        /// <summary>
        /// 交收价格
        /// </summary>
        private string DP = string.Empty;
        /// <summary>
        /// 升贴水价格
        /// </summary>
        private string PR = string.Empty;
        /// <summary>
        /// 交收持仓价格
        /// </summary>
        private string P = string.Empty;
        /// <summary>
        /// 交收时的盈亏
        /// </summary>
        private string DPL = string.Empty;
        /// <summary>
        /// 交收申请时冻结的印花税
        /// </summary>
        private string DAT = string.Empty;
        /// <summary>
        /// 交收申请时冻结的交收保证金
        /// </summary>
        private string DM = string.Empty;
        /// <summary>
        /// 交收申请时冻结的手续费
        /// </summary>
        private string DF = string.Empty;
        /// <summary>
        /// 交收申请时冻结的商品抵押金
        /// </summary>
        private string DPA = string.Empty;
        /// <summary>
        /// 交收方式
        /// </summary>
        private string DW = string.Empty;
        #endregion

        #region 返回拼接字符串
        /// <summary>
        /// Writes all seventeen fields once each, but not in declaration order. HN follows CON
        /// instead of DI, the prices come out as P, PR, DP though they are declared DP, PR, P, and
        /// DW comes before DPA. Code that reads this text by position must follow the order used
        /// here, not the field list.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<TD>" + TD + "</TD>");
            resultStr.Append("<DI>" + DI + "</DI>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<HN>" + HN + "</HN>");
            resultStr.Append("<BS>" + BS + "</BS>");
            resultStr.Append("<DQ>" + DQ + "</DQ>");
            resultStr.Append("<DGQ>" + DGQ + "</DGQ>");
            resultStr.Append("<P>" + P + "</P>");
            resultStr.Append("<PR>" + PR + "</PR>");
            resultStr.Append("<DP>" + DP + "</DP>");
            resultStr.Append("<DPL>" + DPL + "</DPL>");
            resultStr.Append("<DAT>" + DAT + "</DAT>");
            resultStr.Append("<DM>" + DM + "</DM>");
            resultStr.Append("<DF>" + DF + "</DF>");
            resultStr.Append("<DW>" + DW + "</DW>");
            resultStr.Append("<DPA>" + DPA + "</DPA>");

            return resultStr.ToString();
        }
        #endregion
    }
}
