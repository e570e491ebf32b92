// Stand-in for the plug-in framework's server list (see Plugin.cs).
using System.Collections.Generic;

namespace PluginInterface.VO
{
    /// <summary>
    /// 插件的服务器配置
    /// </summary>
    public class PluginConfigInfoVO
    {
        /// <summary>
        /// 网络编号对应的服务器列表
        /// </summary>
        public Dictionary<int, List<ServerInfoVO>> ServerInfoListDictionary { get; set; }
    }
}
