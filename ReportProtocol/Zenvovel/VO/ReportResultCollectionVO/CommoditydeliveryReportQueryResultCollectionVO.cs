/*
 * Holds one row of a commodity delivery query result as eighteen text fields and exposes them in
 * two ways. Typed read-only properties return each field either as the raw string or converted
 * through ConvertType to long, short or double on every read. ToString writes every raw field back
 * out as a run of tag-wrapped values. The class has no constructor or setter of its own, so it
 * only reads what its fields hold. Each field starts as an empty string, which ToString writes as
 * an empty tag pair.
 */
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 商品交收查询集合VO
    /// </summary>
    public class CommoditydeliveryReportQueryResultCollectionVO
    {
        #region 返回拼接字符串
        /// <summary>
        /// Writes each of the eighteen fields once, in declaration order, with the field's short
        /// name as the tag and its text placed between the tags exactly as stored. No separator or
        /// enclosing element is added. For example, DQ holding 50 and AQTY holding 60 produce
        /// &lt;DQ&gt;50&lt;/DQ&gt;&lt;AQTY&gt;60&lt;/AQTY&gt; in the seventh and eighth positions.
        /// Because the raw strings are written, the output shows the stored text even where a
        /// property's numeric conversion would give a different value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            // Tags follow the field names rather than the property names, so TD appears here while
            // callers read the same value as TradeDate.
            resultStr.Append("<TD>" + TD + "</TD>");
            resultStr.Append("<DAI>" + DAI + "</DAI>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<WHI>" + WHI + "</WHI>");
            resultStr.Append("<WHN>" + WHN + "</WHN>");
            resultStr.Append("<DQ>" + DQ + "</DQ>");
            resultStr.Append("<AQTY>" + AQTY + "</AQTY>");
            resultStr.Append("<UN>" + UN + "</UN>");
            resultStr.Append("<DD>" + DD + "</DD>");
            resultStr.Append("<DS>" + DS + "</DS>");
            resultStr.Append("<IN>" + IN + "</IN>");
            resultStr.Append("<CT>" + CT + "</CT>");
            resultStr.Append("<UT>" + UT + "</UT>");
            resultStr.Append("<DF>" + DF + "</DF>");
            resultStr.Append("<IF>" + IF + "</IF>");
            resultStr.Append("<SF>" + SF + "</SF>");
            resultStr.Append("<TF>" + TF + "</TF>");
            return resultStr.ToString();
        }
        #endregion


        #region 字段定义
        /// <summary>
        /// 日期
        /// </summary>
        private string TD = string.Empty;
        /// <summary>
        /// 交收申请编号
        /// </summary>
        private string DAI = string.Empty;

        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 仓库编号
        /// </summary>
        private string WHI = string.Empty;
        /// <summary>
        /// 仓库名称
        /// </summary>
        private string WHN = string.Empty;
        /// <summary>
        /// 交收数量
        /// </summary>
        private string DQ = string.Empty;
        /// <summary>
        /// 申请数量
        /// </summary>
        private string AQTY = string.Empty;
        /// <summary>
        /// 数量单位
        /// </summary>
        private string UN = string.Empty;
        /// <summary>
        /// 提货日期
        /// </summary>
        private string DD = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        private string DS = string.Empty;
        /// <summary>
        /// 是否选质
        /// </summary>
        private string IN = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT = string.Empty;
        /// <summary>
        /// 更新时间
        /// </summary>
        private string UT = string.Empty;
        /// <summary>
        /// 交收货款
        /// </summary>
        private string DF = string.Empty;
        /// <summary>
        /// 交收升贴水
        /// </summary>
        private string IF = string.Empty;
        /// <summary>
        /// 交收仓储费用
        /// </summary>
        private string SF = string.Empty;
        /// <summary>
        /// 交收手续费
        /// </summary>
        private string TF = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 日期
        /// </summary>
        public string TradeDate
        {
            // Date and time values such as TD, DD, CT and UT are returned as raw strings with no
            // parsing, so their format is whatever the field holds.
            get { return TD; }
        }


        /// <summary>
        /// 交收申请编号
        /// </summary>
        public string SettlementApplicationID
        {
            get { return DAI; }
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
        /// 仓库编号
        /// </summary>
        public string WarehouseNumber
        {
            get { return WHI; }
        }
        /// <summary>
        /// 仓库编名称
        /// </summary>
        public string WareHouseName
        {
            get { return WHN; }
        }
        /// <summary>
        /// 交收数量
        /// </summary>
        public long Quantity
        {
            // DQ is parsed again on every read and nothing is cached, so repeated reads repeat the
            // conversion. What StrToLong yields for the stored text decides this value.
            get { return ConvertType.StrToLong(DQ); }
        }
        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplicationQuantity
        {
            // ApplicationQuantity comes from AQTY, a separate field from DQ. The two quantities
            // are neither compared nor derived from each other here.
            get { return ConvertType.StrToLong(AQTY); }
        }
        /// <summary>
        /// 数量单位
        /// </summary>
        public string Unit
        {
            get { return UN; }
        }
        /// <summary>
        /// 提货日期
        /// </summary>
        public string TakeGoodsDate
        {
            get { return DD; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public short State
        {
            // State and IsSelectionNumerical are narrowed to short through StrToShort, so the
            // original text of DS and IN is visible only in ToString output.
            get { return ConvertType.StrToShort(DS); }
        }
        /// <summary>
        /// 是否选质
        /// </summary>
        public short IsSelectionNumerical
        {
            get { return ConvertType.StrToShort(IN); }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreationTime
        {
            get { return CT; }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
        }
        /// <summary>
        /// 交收货款
        /// </summary>
        public double CollectSettlementFee
        {
            // Each of the four fee properties parses its own field independently. No total is
            // formed, so any sum of DF, IF, SF and TF has to be computed outside this class.
            get { return ConvertType.StrToDouble(DF); }
        }
        /// <summary>
        /// 交收升贴水
        /// </summary>
        public double CollectPremium
        {
            get { return ConvertType.StrToDouble(IF); }
        }
        /// <summary>
        /// 交收仓储费用
        /// </summary>
        public double CollectStorageCharge
        {
            get { return ConvertType.StrToDouble(SF); }
        }
        /// <summary>
        /// 交收手续费
        /// </summary>
        public double CollectTrusteeFee
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        #endregion
    }
}
