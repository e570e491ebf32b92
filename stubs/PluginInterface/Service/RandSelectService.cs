// Stand-in for the plug-in framework's server choice (see Plugin.cs).
using System;
using System.Collections.Generic;
using PluginInterface.VO;

namespace PluginInterface.Service
{
    /// <summary>
    /// 随机选择服务器
    /// </summary>
    public static class RandSelectService
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// 随机取该网络的一个服务器，没有时为null
        /// </summary>
        public static ServerInfoVO GetServer(Dictionary<int, List<ServerInfoVO>> servers, int network)
        {
            List<ServerInfoVO> list;
            if (!servers.TryGetValue(network, out list) || list.Count == 0)
            {
                return null;
            }
            return list[random.Next(list.Count)];
        }
    }
}
