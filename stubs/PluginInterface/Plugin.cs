// Stand-in for the trading client's plug-in framework, a host program that is not part of this
// product: just what a plug-in calls, reading its connections from the plug-in's config file.
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using CommunicateHttpXML.Communicate;
using CommunicateInterface.Zenvovel.Interface;
using UtilCommon;
using UtilLog.Enum;

namespace PluginInterface
{
    /// <summary>
    /// 插件基类
    /// </summary>
    public abstract class Plugin
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 插件配置文件名称
        /// </summary>
        public string ConfigFileName { get; set; }

        /// <summary>
        /// 插件配置文件路径(程序目录下的相对路径)
        /// </summary>
        public string ConfigFilePath { get; set; }

        /// <summary>
        /// 插件的描述
        /// </summary>
        public string PluginDescription { get; set; }

        /// <summary>
        /// 插件的日志标识
        /// </summary>
        public ELogIdentify CurLogIdentify { get; set; }

        /// <summary>
        /// 插件的通讯
        /// </summary>
        public ICommunicate HttpCommunicate { get; private set; }

        /// <summary>
        /// 插件按名字区分的通讯
        /// </summary>
        public Dictionary<string, ICommunicate> HttpCommunicates { get; private set; }

        /// <summary>
        /// 登录后的窗体
        /// </summary>
        public Form MyLogonedForm { get; set; }

        /// <summary>
        /// 读取插件配置文件，建立通讯
        /// </summary>
        public virtual void Initialize()
        {
            XmlDocument config = new XmlDocument();
            config.Load(EnvironmentUtil.GetFullPath(ConfigFilePath + ConfigFileName));
            HttpCommunicate = NewCommunicate((XmlElement)config.SelectSingleNode("PluginConfig/Communicate"));
            HttpCommunicates = new Dictionary<string, ICommunicate>();
            foreach (XmlElement communicate in config.SelectNodes("PluginConfig/Communicates/Communicate"))
            {
                HttpCommunicates[communicate.GetAttribute("Key")] = NewCommunicate(communicate);
            }
        }

        private ICommunicate NewCommunicate(XmlElement communicate)
        {
            return new HTTPCommunicate(communicate.GetAttribute("Url"), communicate.GetAttribute("SafeUrl"), CurLogIdentify);
        }

        /// <summary>
        /// 由框架调用获得起始窗体
        /// </summary>
        public abstract Form GetForm(bool isLogoned);
    }
}
