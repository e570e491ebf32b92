using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 仓单所选号查询结果
    /// </summary>
    public class GetSelectnumQueryResultVO : ResultVO
    {
        /// <summary>
        /// 所选号
        /// </summary>
        private string SN;

        /// <summary>
        /// 所选号
        /// </summary>
        public long Selectnum
        {
            get { return ConvertType.StrToLong(SN); }
        }
    }
}
