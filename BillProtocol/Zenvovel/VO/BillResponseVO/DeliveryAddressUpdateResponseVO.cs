/*
 * Holds the reply to a delivery address update, which carries only the common ResultVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 提货地址更新响应VO
    /// </summary>
    public class DeliveryAddressUpdateResponseVO : ResponseVO
    {
        private ResultVO RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultVO Result
        {
            // Read-only, because no setter is declared.
            get { return RESULT; }
        }
    }
}
