using System;
using System.Text;

using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 延期交收订货查询结果集合VO
    /// </summary>
    public class DelaydlvrOrderReportResultCollectionVO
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
        /// /订单编号
        /// </summary>
        public Int64 OrderNO
        {
            // ON is the order number. The leading slash in its summary text is part of the comment
            // only.
            get { return UtilCommon.ConvertType.StrToLong(ON); }
        }
        /// <summary>
        /// 商品品种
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
        /// 交收方式：1物理交货 2非物理交货
        /// </summary>
        public Int16 DeliveryDeclareType
        {
            // DT carries a 1 for physical delivery or a 2 for non-physical delivery. Other values
            // pass through unchecked.
            get { return UtilCommon.ConvertType.StrToShort(DT); }
        }
        /// <summary>
        /// 买卖标志 1买入 2卖出
        /// </summary>
        public Int16 BuySell
        {
            // BS carries a 1 for buy or a 2 for sell.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 订单数量
        /// </summary>
        public Int64 OrderQty
        {
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
        }
        /// <summary>
        /// 交收模式为速度订货时的订单数量
        /// </summary>
        public Int64 GOOrderQTY
        {
            // OGQ holds the quantity used under the quick-order delivery mode, and OQ the plain
            // order quantity. Which of the two applies depends on the mode.
            get { return UtilCommon.ConvertType.StrToLong(OGQ); }
        }
        /// <summary>
        /// 升贴水交收依据的价格
        /// </summary>
        public Double PremValue
        {
            get { return UtilCommon.ConvertType.StrToDouble(PR); }
        }
        /// <summary>
        /// 被摘订单编号
        /// </summary>
        public Int64 PluckOrderNO
        {
            // OND is the number of the order that was taken. It is parsed to a long like ON.
            get { return UtilCommon.ConvertType.StrToLong(OND); }
        }
        /// <summary>
        /// 是否已匹配 0未匹配 1已匹配
        /// </summary>
        public Int16 IsMatch
        {
            // IUM carries a 0 for unmatched or a 1 for matched.
            get { return UtilCommon.ConvertType.StrToShort(IUM); }
        }
        /// <summary>
        /// 订单价格
        /// </summary>
        public Double OrderPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
        }
        /// <summary>
        /// 订单申报时间
        /// </summary>
        public string OrderTime
        {
            get { return OT; }
        }
        /// <summary>
        /// 交收模式为订单时的成交量数量
        /// </summary>
        public Int64 TradeQty
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }
        /// <summary>
        /// 交收模式为速度订货时的成交量
        /// </summary>
        public Int64 GOTradeQTY
        {
            get { return UtilCommon.ConvertType.StrToLong(TGQ); }
        }
        /// <summary>
        /// 订单状态：-3越市撤单 -2匹配方式种类撤单 -1发起方撤单 0待审核 1已确认
        /// </summary>
        public Int16 State
        {
            // OS carries negative values for the cancel reasons (-3, -2, -1), 0 for pending review
            // and 1 for confirmed. A check such as State > 0 therefore means confirmed only.
            get { return UtilCommon.ConvertType.StrToShort(OS); }
        }
        /// <summary>
        /// 撤单类型
        /// </summary>
        public Int16 WithDrawType
        {
            get { return UtilCommon.ConvertType.StrToShort(WT); }
        }
        /// <summary>
        /// 撤单时间
        /// </summary>
        public string WithDrawTime
        {
            get { return WDT; }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 交易日
        /// </summary>
        private string TD = string.Empty;
        /// <summary>
        /// /订单编号
        /// </summary>
        private string ON = string.Empty;
        /// <summary>
        /// 商品品种
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 交收方式：1物理交货 2非物理交货
        /// </summary>
        private string DT = string.Empty;
        /// <summary>
        /// 买卖标志 1买入 2卖出
        /// </summary>
        private string BS = string.Empty;
        /// <summary>
        /// 订单数量
        /// </summary>
        private string OQ = string.Empty;
        /// <summary>
        /// 交收模式为速度订货时的订单数量
        /// </summary>
        private string OGQ = string.Empty;
        /// <summary>
        /// 订单价格
        /// </summary>
        private string OP = string.Empty;
        /// <summary>
        /// 升贴水交收依据的价格
        /// </summary>
        private string PR = string.Empty;
        /// <summary>
        /// 被摘订单编号
        /// </summary>
        private string OND = string.Empty;
        /// <summary>
        /// 是否已匹配 0未匹配 1已匹配
        /// </summary>
        private string IUM = string.Empty;
        /// <summary>
        /// 订单申报时间
        /// </summary>
        private string OT = string.Empty;
        /// <summary>
        /// 交收模式为订单时的成交量数量
        /// </summary>
        private string TQ = string.Empty;
        /// <summary>
        /// 交收模式为速度订货时的成交量
        /// </summary>
        private string TGQ = string.Empty;
        /// <summary>
        /// 订单状态：-3越市撤单 -2匹配方式种类撤单 -1发起方撤单 0待审核 1已确认
        /// </summary>
        private string OS = string.Empty;
        /// <summary>
        /// 撤单类型
        /// </summary>
        private string WT = string.Empty;
        /// <summary>
        /// 撤单时间
        /// </summary>
        private string WDT = string.Empty;
        #endregion

        #region 返回拼接字符串
        /// <summary>
        /// ON is written after DT, not first, so the output order differs from the declaration
        /// order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<TD>" + TD + "</TD>");
            resultStr.Append("<COI>" + COI + "</COI>");
            resultStr.Append("<CON>" + CON + "</CON>");
            resultStr.Append("<DT>" + DT + "</DT>");
            resultStr.Append("<ON>" + ON + "</ON>");
            resultStr.Append("<BS>" + BS + "</BS>");
            resultStr.Append("<OQ>" + OQ + "</OQ>");
            resultStr.Append("<OGQ>" + OGQ + "</OGQ>");
            resultStr.Append("<OP>" + OP + "</OP>");
            resultStr.Append("<PR>" + PR + "</PR>");
            resultStr.Append("<OND>" + OND + "</OND>");
            resultStr.Append("<IUM>" + IUM + "</IUM>");
            resultStr.Append("<OT>" + OT + "</OT>");
            resultStr.Append("<TQ>" + TQ + "</TQ>");
            resultStr.Append("<TGQ>" + TGQ + "</TGQ>");
            resultStr.Append("<OS>" + OS + "</OS>");
            resultStr.Append("<WT>" + WT + "</WT>");
            resultStr.Append("<WDT>" + WDT + "</WDT>");
            return resultStr.ToString();
        }
        #endregion
    }
}
