/*
 * Registers this quotes plugin's name, config file, config path, description and log identity with
 * the base Plugin class, then builds its start window when the framework asks. GetForm reads the
 * quotes config file and picks a server for the current network. It passes that server's address
 * and ports to a new quotes window, shares the base class's HTTP communicators through the
 * TimebargainMemoryData singleton, and wraps the quotes window in a MainForm.
 */
using System;
using System.Windows.Forms;

using PluginInterface;
using HQClient.zenvovel.View;
using PluginInterface.Service;
using PluginInterface.VO;
using HQClient.zenvovel.VO;
using TimebargainService;

namespace TimebargainHQPlugin
{
    /// <summary>
    /// 插件类
    /// </summary>
    public class TimebargainHQPlugin : Plugin
    {
        #region 本插件的变量

        /// <summary>
        /// 插件名称
        /// </summary>
        private string myName = "Timebargain_HQSystem";
        /// <summary>
        /// 插件配置文件名称
        /// </summary>
        private string myConfigFileName = "TimebargainHQPlugin.xml";

        /// <summary>
        /// 行情系统文件名称
        /// </summary>
        private string myHQConfigFileName = "ISSUEHQPlugin.xml";

        /// <summary>
        /// 插件配置文件路径
        /// </summary>
        private string myConfigFilePath = @"TimebargainModule\Config\PluginConfig\";
        /// <summary>
        /// 行情配置文件路径
        /// </summary>
        private string myHQConfigFilePath = @"TimebargainModule\Config\";
        /// <summary>
        /// 插件的描述
        /// </summary>
        private string myDescription = "订单行情插件";
        #endregion

        /// <summary>
        /// 初始化方法，调用基类同名方法
        /// </summary>
        public override void Initialize()
        {
            // Every base property is assigned before base.Initialize is called, so the base call
            // runs with this plugin's values already in place.
            base.Name = myName;
            base.ConfigFileName = myConfigFileName;
            base.ConfigFilePath = myConfigFilePath;
            base.PluginDescription = myDescription;
            base.CurLogIdentify = UtilLog.Enum.ELogIdentify.Timebargain;
            base.Initialize();
        }

        /// <summary>
        /// 由框架调用获得起始窗体
        /// </summary>
        /// <param name="isLogoned"></param>
        /// <returns></returns>
        public override Form GetForm(bool isLogoned)
        {
            try
            {
                // The path joins the plugin config folder with the quotes file name, giving
                // TimebargainModule\Config\PluginConfig\ISSUEHQPlugin.xml rather than the plugin's
                // own TimebargainHQPlugin.xml.
                PluginConfigInfoVO curPluginInfo = ConfigInfoService.GetPluginInfo(
                    UtilCommon.EnvironmentUtil.GetFullPath(myConfigFilePath + myHQConfigFileName));
                int networkNum = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork;
                // The server is chosen from the config's server list, keyed by the network number
                // held in shared system config.
                PluginInterface.VO.ServerInfoVO curServerInfo = RandSelectService.GetServer(curPluginInfo.ServerInfoListDictionary, networkNum);
                // ConfigPath is the parent TimebargainModule\Config\ folder, not the PluginConfig
                // subfolder used to find the server list.
                ParameterInfoVO parameterInfo = new ParameterInfoVO()
                {
                    IPAddress = curServerInfo.IPAddress,
                    Port = curServerInfo.Port,
                    HttpPort = curServerInfo.HttpPort,
                    ConfigPath = myHQConfigFilePath
                };
                //实例化窗口，就将初始化连接通讯服务器，将连接对象传回方法
                MainWindow HQForm = base.MyLogonedForm == null ? new MainWindow(parameterInfo, "TimebargainHQ") : null;
                //将通讯类赋值给静态类
                TimebargainMemoryData.GetInstance().TimebargainCommunicate = base.HttpCommunicate;
                // Both communicators are written to the singleton on every call, even when the
                // cached form is returned.
                TimebargainMemoryData.GetInstance().TimebargainCommunicates = base.HttpCommunicates;
                // The logon window is built only once and cached, so later calls return the first
                // window and ignore the new isLogoned value; no quotes window is built for them.
                if (base.MyLogonedForm == null)
                {
                    base.MyLogonedForm = new TimebargainHQ.MainForm(isLogoned, HQForm);
                }
                return base.MyLogonedForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
