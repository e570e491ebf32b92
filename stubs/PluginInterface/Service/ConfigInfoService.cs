// Stand-in for the plug-in framework's config reader (see Plugin.cs).
using System.Collections.Generic;
using System.Xml;
using PluginInterface.VO;

namespace PluginInterface.Service
{
    /// <summary>
    /// 读取插件的服务器配置
    /// </summary>
    public static class ConfigInfoService
    {
        /// <summary>
        /// 读取服务器列表文件：Network(No)下的Server(IPAddress, Port, HttpPort)
        /// </summary>
        public static PluginConfigInfoVO GetPluginInfo(string fullPath)
        {
            XmlDocument config = new XmlDocument();
            config.Load(fullPath);
            Dictionary<int, List<ServerInfoVO>> servers = new Dictionary<int, List<ServerInfoVO>>();
            foreach (XmlElement network in config.SelectNodes("//Network"))
            {
                List<ServerInfoVO> list = new List<ServerInfoVO>();
                foreach (XmlElement server in network.SelectNodes("Server"))
                {
                    list.Add(new ServerInfoVO
                    {
                        IPAddress = server.GetAttribute("IPAddress"),
                        Port = int.Parse(server.GetAttribute("Port")),
                        HttpPort = int.Parse(server.GetAttribute("HttpPort")),
                    });
                }
                servers[int.Parse(network.GetAttribute("No"))] = list;
            }
            return new PluginConfigInfoVO { ServerInfoListDictionary = servers };
        }
    }
}
