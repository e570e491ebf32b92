// Stand-in for the plug-in framework's server entry (see Plugin.cs).
namespace PluginInterface.VO
{
    /// <summary>
    /// 服务器信息
    /// </summary>
    public class ServerInfoVO
    {
        /// <summary>
        /// 地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// HTTP端口
        /// </summary>
        public int HttpPort { get; set; }
    }
}
