/*
 * Generic base response that exposes a subclass-typed result field through the read-only Result
 * property.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 定价响应VO基类，T为返回结果的类型
    /// </summary>
    public abstract class TimebargainBaseResponseVO<T> : ResponseVO where T : ResultVO
    {
        protected T RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public T Result
        {
            get { return RESULT; }
        }
    }
}
