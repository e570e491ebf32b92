/*
 * Holds one commodity as a code and a name, both strings. The fields are protected so the host
 * firm commodity record can inherit them.
 */
namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
    /// <summary>
    /// 商品信息记录
    /// </summary>
    public class CommodityResultCollectionVO
    {
        protected string COI;
        protected string CON;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }
    }
}
