/*
 * Starts the bill client. The current user's ID and session ID and both trade URLs come from the
 * app settings, then the bill form runs on this STA thread.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using BillService;
using CommunicateHttpXML.Communicate;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilLog.Enum;

namespace BillView
{
    /// <summary>
    /// 仓单程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 按配置文件设置当前用户和仓单通讯，打开仓单窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // A missing or non-numeric SessionID setting makes long.Parse throw before any window
            // opens.
            CommonMemoryData.GetInstance().SetCurUserInfo(new UserInfoVO
            {
                UserID = ConfigurationManager.AppSettings["UserID"],
                UserLogoedInfo = new UserLogoedInfoVO { SessionID = long.Parse(ConfigurationManager.AppSettings["SessionID"]) },
            });
            // Set before the form is created, because services such as SysTimeQueryService send
            // their requests through BillMemoryData.BillCommunicate.
            BillMemoryData.GetInstance().BillCommunicate = new HTTPCommunicate(ConfigurationManager.AppSettings["TradeUrl"], ConfigurationManager.AppSettings["SafeTradeUrl"], ELogIdentify.Bill);
            Application.Run(new BillForm());
        }
    }
}
