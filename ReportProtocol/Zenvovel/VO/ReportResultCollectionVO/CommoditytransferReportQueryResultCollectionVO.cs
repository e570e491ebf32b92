using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 商品过户查询集合VO
    /// </summary>
    public class CommoditytransferReportQueryResultCollectionVO
    {
        #region 返回拼接字符串
        /// <summary>
        /// Every field is written, ABI after TS as in the declarations.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<TD>" + TD + "</TD>");
            resultStr.Append("<TAID>" + TAID + "</TAID>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<TQ>" + TQ + "</TQ>");
            resultStr.Append("<AQTY>" + AQTY + "</AQTY>");
            resultStr.Append("<UN>" + UN + "</UN>");
            resultStr.Append("<TS>" + TS + "</TS>");
            resultStr.Append("<ABI>" + ABI + "</ABI>");
            resultStr.Append("<CT>" + CT + "</CT>");
            resultStr.Append("<UT>" + UT + "</UT>");
            // TTF is written before IF, SF and TF, so the tag order differs from the field order.
            resultStr.Append("<TTF>" + TTF + "</TTF>");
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
        /// 过户申请编号
        /// </summary>
        private string TAID = string.Empty;
        /// <summary>
        /// 品种编号
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 过户数量
        /// </summary>
        private string TQ = string.Empty;
        /// <summary>
        /// 申请数量
        /// </summary>
        private string AQTY = string.Empty;
        /// <summary>
        /// 数量单位
        /// </summary>
        private string UN = string.Empty;
        /// <summary>
        /// 过户状态
        /// </summary>
        private string TS = string.Empty;
        /// <summary>
        /// 接收过户编号
        /// </summary>
        private string ABI = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT = string.Empty;
        /// <summary>
        /// 更新时间
        /// </summary>
        private string UT = string.Empty;
        /// <summary>
        /// 过户手续费
        /// </summary>
        private string TF = string.Empty;
        /// <summary>
        /// 过户升贴水
        /// </summary>
        private string IF = string.Empty;
        /// <summary>
        /// 过户仓储费用
        /// </summary>
        private string SF = string.Empty;
        /// <summary>
        /// 交收手续费
        /// </summary>
        private string TTF = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 日期
        /// </summary>
        public string TradeDate
        {
            get { return TD; }
        }
        /// <summary>
        /// 过户申请编号
        /// </summary>
        public string TransferApplicationID
        {
            get { return TAID; }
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
        /// 过户数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(TQ); }
        }
        /// <summary>
        /// 申请数量
        /// </summary>
        public long AQTYApplicationQuantity
        {
            // The name carries the raw field prefix AQTY. Callers depend on this exact name.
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
        /// 过户状态
        /// </summary>
        public short State
        {
            // The transfer status is a short code whose values are not listed in this class.
            get { return ConvertType.StrToShort(TS); }
        }
        /// <summary>
        /// 接收过户编号
        /// </summary>
        public string AcceptID
        {
            get { return ABI; }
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
        /// 过户手续费
        /// </summary>
        public double TransferFee
        {
            // TF here is the transfer fee. In this class CollectTrusteeFee reads TTF instead,
            // unlike the delivery record where it reads TF.
            get { return ConvertType.StrToDouble(TF); }
        }
        /// <summary>
        /// 过户升贴水
        /// </summary>
        public double CollectPremium
        {
            get { return ConvertType.StrToDouble(IF); }
        }
        /// <summary>
        /// 过户仓储费用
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
            get { return ConvertType.StrToDouble(TTF); }
        }
        #endregion
    }
}
