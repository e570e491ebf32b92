/*
 * Sets the user and one communicator that logs under the Timebargain module, registering it as the
 * default time-bargain communicator and under the keys TimebargainTrader and TimebargainDelivery.
 * It then queries the trader's fund details and prints the return code and balance, or a failure
 * line.
 */
using System;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.Interface;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainService;
using TimebargainService.Service.TimebargainTradeService;
using UtilLog.Enum;

namespace Examples
{
    /// <summary>
    /// services示例的定价部分：设置定价通讯，查询交易商资金明细并打印
    /// </summary>
    public static class TimebargainExample
    {
        /// <summary>
        /// 运行示例
        /// </summary>
        public static void Run()
        {
            Program.SetUserFromSettings();
            ICommunicate communicate = ServicesExample.NewCommunicate(ELogIdentify.Timebargain);
            TimebargainMemoryData.GetInstance().TimebargainCommunicate = communicate;
            // Both keys map to the same object, so trader and delivery requests use the one
            // configured pair of URLs.
            TimebargainMemoryData.GetInstance().TimebargainCommunicates = new Dictionary<string, ICommunicate>
            {
                { "TimebargainTrader", communicate },
                { "TimebargainDelivery", communicate },
            };
            FirmInfoResultVO firmInfo = new FirmInfoQueryService().QueryFirmInfoBySync();
            Console.WriteLine(firmInfo == null ? "交易商资金明细查询失败" : "交易商资金明细：返回码 " + firmInfo.RetCode + "，余额 " + firmInfo.Balance);
        }
    }
}
