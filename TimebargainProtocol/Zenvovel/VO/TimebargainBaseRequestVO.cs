/*
 * Generic base for request VOs. It supplies a new response object of type T on each GetResponseVO
 * call and marks every subclass for the safe communication address.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 定价请求VO基类，T为对应的响应VO
    /// </summary>
    public abstract class TimebargainBaseRequestVO<T> : RequestVO where T : ResponseVO, new()
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new T();
        }

        /// <summary>
        /// 是否使用安全通讯地址
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
    }
}
