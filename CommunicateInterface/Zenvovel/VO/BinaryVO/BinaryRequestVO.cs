using System.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制请求包基类
    /// </summary>
    public abstract class BinaryRequestVO
    {
        /// <summary>
        /// 获取对应的二进制响应VO
        /// </summary>
        public abstract BinaryResponseVO GetBinaryResponseVO();

        /// <summary>
        /// 是否使用安全通讯地址
        /// </summary>
        public abstract bool IsSafeCommunicateUrl();

        /// <summary>
        /// 把请求包写入请求流
        /// </summary>
        public abstract void SendRequestVO(Stream stream);
    }
}
