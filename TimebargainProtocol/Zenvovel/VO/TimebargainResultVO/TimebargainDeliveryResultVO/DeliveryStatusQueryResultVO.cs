/*
 * Extends ResultVO with one delivery status, which is parsed from private text to short with
 * ConvertType each time Status is read.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO
{
    /// <summary>
    /// 交收状态查询结果
    /// </summary>
    public class DeliveryStatusQueryResultVO : ResultVO
    {
        private string STS;

        /// <summary>
        /// 交收状态
        /// </summary>
        public short Status
        {
            get { return ConvertType.StrToShort(STS); }
        }
    }
}
