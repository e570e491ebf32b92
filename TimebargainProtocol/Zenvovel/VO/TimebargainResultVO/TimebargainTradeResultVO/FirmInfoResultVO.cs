/*
 * Extends ResultVO with a fund balance. The field is protected so FirmSumInfoResultVO can inherit
 * it, and it is parsed to double on each read.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 交易商资金明细查询结果
    /// </summary>
    public class FirmInfoResultVO : ResultVO
    {
        protected string BAL;

        /// <summary>
        /// 资金余额
        /// </summary>
        public double Balance
        {
            get { return ConvertType.StrToDouble(BAL); }
        }
    }
}
