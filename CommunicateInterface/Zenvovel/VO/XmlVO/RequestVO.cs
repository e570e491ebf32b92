namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML请求包基类
    /// </summary>
    public abstract class RequestVO
    {
        /// <summary>
        /// 协议名字
        /// </summary>
        protected string protocolName;

        /// <summary>
        /// 构造时设置协议名字
        /// </summary>
        protected RequestVO()
        {
            SetProtocolName();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected abstract void SetProtocolName();

        /// <summary>
        /// 获取协议名字
        /// </summary>
        public string GetProtocolName()
        {
            return protocolName;
        }

        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public abstract ResponseVO GetResponseVO();

        /// <summary>
        /// 是否使用安全通讯地址
        /// </summary>
        public abstract bool IsSafeCommunicateUrl();
    }
}
