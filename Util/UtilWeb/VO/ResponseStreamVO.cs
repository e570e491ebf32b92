using System.Collections;
using System.IO;

namespace UtilWeb.VO
{
    /// <summary>
    /// 二进制回报及Cookie
    /// </summary>
    public class ResponseStreamVO
    {
        /// <summary>
        /// 回报内容的读取器，无内容时为null
        /// </summary>
        public BinaryReader ResponseBinaryReader { get; set; }
        /// <summary>
        /// 发送的Cookie及回报设置的Cookie
        /// </summary>
        public Hashtable HtCookie { get; set; }
    }
}
