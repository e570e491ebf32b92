using UtilCommon;
namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 定价成交合同文件集合VO
    /// </summary>
    public class TimebargainTradeContractFileResultCollectionVO
    {
        #region 字段定义
        /// <summary>
        /// 合同明细编号
        /// </summary>
        private string DID = string.Empty;
        /// <summary>
        /// 买方客户号
        /// </summary>
        private string BT = string.Empty;
        /// <summary>
        /// 卖方客户号
        /// </summary>
        private string ST = string.Empty;
        /// <summary>
        /// 合同文件内容
        /// </summary>
        private string FC = string.Empty;
        #endregion

        #region 属性定义
        /// <summary>
        /// 合同明细编号
        /// </summary>
        public long ContractDetailNO
        {
            get { return ConvertType.StrToLong(DID); }
        }
        /// <summary>
        /// 买方客户号
        /// </summary>
        public string BuyUserID
        {
            get { return BT; }
        }
        /// <summary>
        /// 卖方客户号
        /// </summary>
        public string SellUserID
        {
            get { return ST; }
        }
        /// <summary>
        /// 合同文件内容
        /// </summary>
        public string FileContent
        {
            get { return FC; }
        }
        #endregion
    }
}
