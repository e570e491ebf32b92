using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 仓单记录（已注销作废仓单及各仓单页签的列表）
    /// </summary>
    public class LogoutBillCollectionVO : BillCollectionVO
    {
        /// <summary>
        /// 商品单位
        /// </summary>
        private string CU = string.Empty;
        /// <summary>
        /// 更新时间
        /// </summary>
        private string UT = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT = string.Empty;
        /// <summary>
        /// 仓单类型
        /// </summary>
        private string BT = string.Empty;

        /// <summary>
        /// 商品单位
        /// </summary>
        public string CommodityUnit
        {
            get { return CU; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        /// <summary>
        /// 仓单类型
        /// </summary>
        public int BillType
        {
            get { return ConvertType.StrToInt(BT); }
        }
    }
}
