/*
 * Holds the selectnum reply, so the number is read from Result.Selectnum.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 仓单所选号查询响应VO
    /// </summary>
    public class GetSelectnumQueryResponsetVO : ResponseVO
    {
        /// <summary>
        /// Typed as the ResultVO subclass and not as ResultVO, which is what exposes SN.
        /// </summary>
        private GetSelectnumQueryResultVO RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public GetSelectnumQueryResultVO Result
        {
            get { return RESULT; }
        }
    }
}
