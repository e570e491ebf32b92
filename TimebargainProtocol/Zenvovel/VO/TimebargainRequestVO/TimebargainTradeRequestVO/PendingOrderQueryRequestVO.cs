/*
 * Builds the pending order query request, with a start and end number, a buy/sell flag, a
 * commodity code and a snapshot time. It derives from TimebargainBaseRequestVO directly, so it
 * lacks the UserID and SessionID that TimebargainUserRequestVO adds. Numeric properties are kept
 * as text in private fields.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// 挂单详情查询请求VO
    /// </summary>
    public class PendingOrderQueryRequestVO : TimebargainBaseRequestVO<PendingOrderQueryResponseVO>
    {
        /// <summary>
        /// ENO, SNO and BS keep their numbers as decimal text: each setter writes value.ToString()
        /// and each getter parses it again with ConvertType, so StartNO = 1 stores "1" and reads
        /// back 1.
        /// </summary>
        private string ENO;
        private string SNO;
        private string BS;
        private string COI;
        private string SST;

        /// <summary>
        /// 结束序号
        /// </summary>
        public long EndNO
        {
            get { return ConvertType.StrToLong(ENO); }
            set { ENO = value.ToString(); }
        }

        /// <summary>
        /// 起始序号
        /// </summary>
        public long StartNO
        {
            get { return ConvertType.StrToLong(SNO); }
            set { SNO = value.ToString(); }
        }

        /// <summary>
        /// 买卖标志 1 买 2 卖
        /// </summary>
        public short BuySell
        {
            // The setter stores any short; only the comment above names 1 and 2.
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            // CommodityID and SnapshotsTime are plain strings, stored and returned unchanged.
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 快照时间
        /// </summary>
        public string SnapshotsTime
        {
            get { return SST; }
            set { SST = value; }
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.timebargain_pendingorder_query.ToString();
        }
    }
}
