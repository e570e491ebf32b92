/*
 * A commodity-scoped request under the timebargain_orderdelivery protocol name that holds every
 * value as a string field. Typed properties convert on each access: setters format numbers to
 * text, and getters parse that text back through ConvertType.
 */
using System.Globalization;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// 入交收委托单请求VO
    /// </summary>
    public class OrderDeliveryRequestVO : TimebargainCommodityRequestVO<OrderDeliveryResponseVO>
    {
        /// <summary>
        /// Each field stays null until its property is set. TC is the only one taken and returned
        /// without any conversion.
        /// </summary>
        private string AQ;
        private string DQ;
        private string PR;
        private string IM;
        private string DPR;
        private string BS;
        private string TC;

        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplyQuantity
        {
            get { return ConvertType.StrToLong(AQ); }
            // Integer ToString gives plain digits, so 30 is stored as "30".
            set { AQ = value.ToString(); }
        }

        /// <summary>
        /// 抵顶数量
        /// </summary>
        public long DidingQty
        {
            get { return ConvertType.StrToLong(DQ); }
            set { DQ = value.ToString(); }
        }

        /// <summary>
        /// 升贴水
        /// </summary>
        public double PremValue
        {
            get { return ConvertType.StrToDouble(PR); }
            // Invariant culture keeps a dot as the decimal separator. For example, 12.5 is stored
            // as "12.5" even where the current culture writes "12,5".
            set { PR = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// 是否配对
        /// </summary>
        public short IsMatch
        {
            get { return ConvertType.StrToShort(IM); }
            set { IM = value.ToString(); }
        }

        /// <summary>
        /// 交收属性
        /// </summary>
        public short DeliveryProperty
        {
            get { return ConvertType.StrToShort(DPR); }
            set { DPR = value.ToString(); }
        }

        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 耗时
        /// </summary>
        public string TimeConsuming
        {
            get { return TC; }
            // Passed through unchanged, including null.
            set { TC = value; }
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_orderdelivery.ToString();
        }
    }
}
