/*
 * Hosts the quote plug-in the way a framework would. It stores the network number from app
 * settings in the shared system config and sets the user, then initializes the plug-in and runs
 * its logged-in form as the main window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using SYSCommon;

namespace Examples
{
    /// <summary>
    /// hq示例：作为宿主加载订单行情插件并显示其窗体
    /// </summary>
    public static class HqExample
    {
        /// <summary>
        /// 运行示例
        /// </summary>
        public static void Run()
        {
            // int.Parse throws if CurNetwork is missing or not a number, so nothing is shown.
            CommonMemoryData.GetInstance().SysConfigInfo.CurNetwork = int.Parse(ConfigurationManager.AppSettings["CurNetwork"]);
            Program.SetUserFromSettings();
            TimebargainHQPlugin.TimebargainHQPlugin plugin = new TimebargainHQPlugin.TimebargainHQPlugin();
            plugin.Initialize();
            Application.Run(plugin.GetForm(true));
        }
    }
}
