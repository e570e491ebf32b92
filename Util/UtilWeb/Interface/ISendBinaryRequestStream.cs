using System.IO;

namespace UtilWeb.Interface
{
    /// <summary>
    /// 向HTTP请求流写入二进制请求包
    /// </summary>
    public interface ISendBinaryRequestStream
    {
        /// <summary>
        /// 写入请求包
        /// </summary>
        void SendBinaryRequest(Stream stream);
    }
}
