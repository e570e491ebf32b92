/*
 * Picks an example from the first argument: "services" runs the report, time-bargain and bill
 * queries in that order, while "hq" and "showcontent" open windows. SetUserFromSettings, which
 * each query example and the hq example call first, puts UserID and SessionID from app settings
 * into the common memory singleton.
 */
using System;
using System.Configuration;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace Examples
{
    /// <summary>
    /// 示例程序：第一个参数选择示例
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// A single-threaded apartment is required for the Windows Forms windows that the hq and
        /// showcontent examples open.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // With no argument the empty string falls through to the usage line; matching is
            // case-sensitive.
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "services":
                    ServicesExample.Run();
                    TimebargainExample.Run();
                    BillExample.Run();
                    break;
                case "hq":
                    HqExample.Run();
                    break;
                case "showcontent":
                    ShowContentExample.Run();
                    break;
                default:
                    Console.WriteLine("usage: Examples.exe services|showcontent|hq");
                    break;
            }
        }

        /// <summary>
        /// 按配置设置当前用户
        /// </summary>
        public static void SetUserFromSettings()
        {
            // long.Parse throws when SessionID is absent or not numeric, which stops the example
            // before any request is sent.
            CommonMemoryData.GetInstance().SetCurUserInfo(new UserInfoVO
            {
                UserID = ConfigurationManager.AppSettings["UserID"],
                UserLogoedInfo = new UserLogoedInfoVO { SessionID = long.Parse(ConfigurationManager.AppSettings["SessionID"]) },
            });
        }
    }
}
