// Stand-in for the quote client's start parameters; the quote client is another program.
namespace HQClient.zenvovel.VO
{
    /// <summary>
    /// 行情客户端启动参数
    /// </summary>
    public class ParameterInfoVO
    {
        /// <summary>
        /// 行情服务器地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 行情服务器端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 行情服务器HTTP端口
        /// </summary>
        public int HttpPort { get; set; }

        /// <summary>
        /// 行情配置路径
        /// </summary>
        public string ConfigPath { get; set; }
    }
}
