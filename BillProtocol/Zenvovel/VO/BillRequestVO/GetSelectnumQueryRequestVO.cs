/*
 * Builds the selectnum query for one bill. The bill ID is carried as text in BII, and the reply
 * comes back as a GetSelectnumQueryResponsetVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 仓单所选号查询请求
    /// </summary>
    public class GetSelectnumQueryRequestVO : BillSessionRequestVO
    {
        /// <summary>
        /// 仓单号
        /// </summary>
        private string BII;

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BilID
        {
            // Parsed from BII through ConvertType.StrToLong each time it is read.
            get { return ConvertType.StrToLong(BII); }
            // Stored as decimal text, so 7 becomes "7".
            set { BII = value.ToString(); }
        }

        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // The RESULT of this reply is the ResultVO subclass that carries SN.
            return new GetSelectnumQueryResponsetVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.selectnum_query.ToString();
        }
    }
}
