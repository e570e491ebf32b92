using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 仓单记录基类：仓单号、品种、仓库、数量（字段为protected，子类反射时可见）
    /// </summary>
    public abstract class BillCollectionVO
    {
        /// <summary>
        /// 仓单号
        /// </summary>
        protected string BII = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        protected string BN = string.Empty;
        /// <summary>
        /// 仓库编号
        /// </summary>
        protected string WI = string.Empty;
        /// <summary>
        /// 商品数量
        /// </summary>
        protected string CQ = string.Empty;

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BillID
        {
            get { return ConvertType.StrToLong(BII); }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string BreedName
        {
            get { return BN; }
        }

        /// <summary>
        /// 仓库编号
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
        }

        /// <summary>
        /// 商品数量
        /// </summary>
        public double CommodityQty
        {
            get { return ConvertType.StrToDouble(CQ); }
        }
    }
}
