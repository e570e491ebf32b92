using System.Collections;

namespace UtilWeb.VO
{
    /// <summary>
    /// 文本回报及Cookie
    /// </summary>
    public class ResponseStringVO
    {
        /// <summary>
        /// 回报文本
        /// </summary>
        public string ResponseStr { get; set; }
        /// <summary>
        /// 发送的Cookie及回报设置的Cookie
        /// </summary>
        public Hashtable HtCookie { get; set; }
    }
}
