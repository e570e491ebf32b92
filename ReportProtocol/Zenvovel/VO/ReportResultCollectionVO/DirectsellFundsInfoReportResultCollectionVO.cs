/*
 * Holds one day's fund summary from a direct-sell funds query as twenty-eight text fields. These
 * cover balances, deposits and withdrawals, frozen margins and fees, profit and loss, delivery
 * amounts and same-day transfers. Every property except TradeDate converts its field to double
 * through ConvertType.StrToDouble each time it is read, while ToString writes every field back out
 * unconverted as tag-wrapped text. The class has no setter or constructor of its own, and its
 * fields start empty and are only read here. No property combines fields, so a balance such as EF
 * is reported as given rather than computed from the day's movements.
 */
using System.Text;
using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 直销资金信息查询集合VO
    /// </summary>
    public class DirectsellFundsInfoReportResultCollectionVO
    {
        #region 返回拼接字符串
        /// <summary>
        /// Appends all twenty-eight fields once each in declaration order, TD first and TRO last,
        /// with tags named after the fields rather than the properties. An empty field still
        /// produces its tag pair, so the output always carries twenty-eight pairs. For example, TI
        /// holding 1000 and TO empty yields &lt;TI&gt;1000&lt;/TI&gt;&lt;TO&gt;&lt;/TO&gt; in the
        /// third and fourth positions.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<TD>" + TD + "</TD>");
            resultStr.Append("<IF>" + IF + "</IF>");
            resultStr.Append("<TI>" + TI + "</TI>");
            resultStr.Append("<TO>" + TO + "</TO>");
            // RM and CM, and later RDM and CDM, pair the current day's frozen amount with the
            // previous day's. Both values are written side by side, and neither is subtracted from
            // the other.
            resultStr.Append("<RM>" + RM + "</RM>");
            resultStr.Append("<CM>" + CM + "</CM>");
            resultStr.Append("<RF>" + RF + "</RF>");
            resultStr.Append("<CF>" + CF + "</CF>");
            resultStr.Append("<AT>" + AT + "</AT>");
            resultStr.Append("<TF>" + TF + "</TF>");
            resultStr.Append("<CPL>" + CPL + "</CPL>");
            resultStr.Append("<HPL>" + HPL + "</HPL>");
            resultStr.Append("<RDM>" + RDM + "</RDM>");
            resultStr.Append("<CDM>" + CDM + "</CDM>");
            resultStr.Append("<DF>" + DF + "</DF>");
            resultStr.Append("<DPL>" + DPL + "</DPL>");
            resultStr.Append("<PF>" + PF + "</PF>");
            resultStr.Append("<DCF>" + DCF + "</DCF>");
            resultStr.Append("<SF>" + SF + "</SF>");
            resultStr.Append("<EF>" + EF + "</EF>");
            resultStr.Append("<EQT>" + EQT + "</EQT>");
            resultStr.Append("<MCD>" + MCD + "</MCD>");
            resultStr.Append("<MOD>" + MOD + "</MOD>");
            resultStr.Append("<PO>" + PO + "</PO>");
            resultStr.Append("<PI>" + PI + "</PI>");
            resultStr.Append("<AF>" + AF + "</AF>");
            // TRI and TRO are declared last and so come last here, even though their properties
            // sit between CurDayTradeFee and CurDayTransferPL.
            resultStr.Append("<TRI>" + TRI + "</TRI>");
            resultStr.Append("<TRO>" + TRO + "</TRO>");

            return resultStr.ToString();
        }
        #endregion


        #region 字段定义
        /// <summary>
        /// 日期
        /// </summary>
        private string TD = string.Empty;
        /// <summary>
        /// 期初可用余额
        /// </summary>
        private string IF = string.Empty;
        /// <summary>
        /// 当日入金
        /// </summary>
        private string TI = string.Empty;
        /// <summary>
        /// 当日出金
        /// </summary>
        private string TO = string.Empty;
        /// <summary>
        /// 当日冻结保证金
        /// </summary>
        private string RM = string.Empty;
        /// <summary>
        /// 上日冻结保证金
        /// </summary>
        private string CM = string.Empty;
        /// <summary>
        /// 当日冻结手续费
        /// </summary>
        private string RF = string.Empty;
        /// <summary>
        /// 上日冻结手续费
        /// </summary>
        private string CF = string.Empty;
        /// <summary>
        /// 当日印花税
        /// </summary>
        private string AT = string.Empty;
        /// <summary>
        /// 当日交易手续费
        /// </summary>
        private string TF = string.Empty;
        /// <summary>
        /// 当日合约平仓盈亏 
        /// </summary>
        private string CPL = string.Empty;
        /// <summary>
        /// 当日持仓盈亏
        /// </summary>
        private string HPL = string.Empty;
        /// <summary>
        /// 当日交收冻结保证金
        /// </summary>
        private string RDM = string.Empty;
        /// <summary>
        /// 上日交收冻结保证金
        /// </summary>
        private string CDM = string.Empty;
        /// <summary>
        /// 当日交收货款
        /// </summary>
        private string DF = string.Empty;
        /// <summary>
        /// 当日交收盈亏
        /// </summary>
        private string DPL = string.Empty;
        /// <summary>
        /// 当日逾期费
        /// </summary>
        private string PF = string.Empty;
        /// <summary>
        /// 当日延期补偿费
        /// </summary>
        private string DCF = string.Empty;
        /// <summary>
        /// 当日仓储费用
        /// </summary>
        private string SF = string.Empty;
        /// <summary>
        /// 当前可用余额
        /// </summary>
        private string EF = string.Empty;
        /// <summary>
        /// 当前权益
        /// </summary>
        private string EQT = string.Empty;
        /// <summary>
        /// 当前最低保障资金
        /// </summary>
        private string MCD = string.Empty;
        /// <summary>
        /// 当前质押资金
        /// </summary>
        private string MOD = string.Empty;
        /// <summary>
        /// 当日货款支出
        /// </summary>
        private string PO = string.Empty;
        /// <summary>
        /// 当日货款收入
        /// </summary>
        private string PI = string.Empty;
        /// <summary>
        /// 当日划入盈利资金
        /// </summary>
        private string AF = string.Empty;

        /// <summary>
        /// 当日同日转入
        /// </summary>
        private string TRI = string.Empty;

        /// <summary>
        /// 当日同日转出
        /// </summary>
        private string TRO = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 日期
        /// </summary>
        public string TradeDate
        {
            // TradeDate is the only value returned as text, and it is neither parsed nor checked.
            get { return TD; }
        }
        /// <summary>
        /// 期初可用余额
        /// </summary>
        public double InitBalance
        {
            // Each double property reparses its field on every read, so reading the same property
            // twice repeats the conversion and reflects whatever text the field currently holds.
            get { return ConvertType.StrToDouble(IF); }
        }
        /// <summary>
        /// 当日入金
        /// </summary>
        public double InFunds
        {
            get { return ConvertType.StrToDouble(TI); }
        }
        /// <summary>
        /// 当日出金
        /// </summary>
        public double OutFunds
        {
            get { return ConvertType.StrToDouble(TO); }
        }
        /// <summary>
        /// 当日冻结保证金
        /// </summary>
        public double CurDayMargin
        {
            get { return ConvertType.StrToDouble(RM); }
        }
        /// <summary>
        /// 上日冻结保证金
        /// </summary>
        public double YesterdayMargin
        {
            get { return ConvertType.StrToDouble(CM); }
        }
        /// <summary>
        /// 当日冻结手续费
        /// </summary>
        public double CurDayFL
        {
            // CurDayFL reads RF, the current day's frozen fee, and YesterdayFL reads CF. The short
            // field names are what ToString writes, so match on those when reading the output.
            get { return ConvertType.StrToDouble(RF); }
        }
        /// <summary>
        /// 上日冻结手续费
        /// </summary>
        public double YesterdayFL
        {
            get { return ConvertType.StrToDouble(CF); }
        }
        /// <summary>
        /// 当日印花税
        /// </summary>
        public double CurDayAddTax
        {
            get { return ConvertType.StrToDouble(AT); }
        }
        /// <summary>
        /// 当日交易手续费
        /// </summary>
        public double CurDayTradeFee
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// 当日同日转入
        /// </summary>
        public double sameDayTransferEnter
        {
            // sameDayTransferEnter and sameDayTransferOut begin in lower case, unlike the other
            // properties, but they still map one-to-one onto TRI and TRO.
            get { return ConvertType.StrToDouble(TRI); }
        }

        /// <summary>
        /// 当日同日转出
        /// </summary>
        public double sameDayTransferOut
        {
            get { return ConvertType.StrToDouble(TRO); }
        }
        /// <summary>
        /// 当日合约平仓盈亏 
        /// </summary>
        public double CurDayTransferPL
        {
            // CurDayTransferPL maps to CPL, the close-out profit and loss, while CurDayHoldPL maps
            // to HPL for held positions. The two values are kept apart and are not summed here.
            get { return ConvertType.StrToDouble(CPL); }
        }
        /// <summary>
        /// 当日持仓盈亏
        /// </summary>
        public double CurDayHoldPL
        {
            get { return ConvertType.StrToDouble(HPL); }
        }
        /// <summary>
        /// 当日交收冻结保证金
        /// </summary>
        public double CurDayDeliveryMargin
        {
            get { return ConvertType.StrToDouble(RDM); }
        }
        /// <summary>
        /// 上日交收冻结保证金
        /// </summary>
        public double YesterDayDeliveryMargin
        {
            get { return ConvertType.StrToDouble(CDM); }
        }
        /// <summary>
        /// 当日交收货款
        /// </summary>
        public double SettlementFeeDay
        {
            get { return ConvertType.StrToDouble(DF); }
        }
        /// <summary>
        /// 当日交收盈亏
        /// </summary>
        public double CurDayDeliveryPL
        {
            get { return ConvertType.StrToDouble(DPL); }
        }
        /// <summary>
        /// 当日逾期费
        /// </summary>
        public double CurDayLateFee
        {
            get { return ConvertType.StrToDouble(PF); }
        }
        /// <summary>
        /// 当日延期补偿费
        /// </summary>
        public double CurDayDelayCoverFee
        {
            get { return ConvertType.StrToDouble(DCF); }
        }
        /// <summary>
        /// 当日仓储费用
        /// </summary>
        public double CurDayStorageCharge
        {
            get { return ConvertType.StrToDouble(SF); }
        }
        /// <summary>
        /// 当前可用余额
        /// </summary>
        public double CurrentBalance
        {
            // CurrentBalance, CurrentCapital, MinClearingReadyFunds and ImpawnFund describe the
            // account's present state, read from EF, EQT, MCD and MOD. This class enforces no
            // relation between them.
            get { return ConvertType.StrToDouble(EF); }
        }
        /// <summary>
        /// 当前权益
        /// </summary>
        public double CurrentCapital
        {
            get { return ConvertType.StrToDouble(EQT); }
        }
        /// <summary>
        /// 当前最低保障资金
        /// </summary>
        public double MinClearingReadyFunds
        {
            get { return ConvertType.StrToDouble(MCD); }
        }
        /// <summary>
        /// 当前质押资金
        /// </summary>
        public double ImpawnFund
        {
            get { return ConvertType.StrToDouble(MOD); }
        }
        /// <summary>
        /// 当日货款支出
        /// </summary>
        public double CurDayPayOut
        {
            get { return ConvertType.StrToDouble(PO); }
        }
        /// <summary>
        /// 当日货款收入
        /// </summary>
        public double CurDayPayIn
        {
            get { return ConvertType.StrToDouble(PI); }
        }
        /// <summary>
        /// 当日划入盈利资金
        /// </summary>
        public double AddFunds
        {
            get { return ConvertType.StrToDouble(AF); }
        }
        #endregion
    }
}
