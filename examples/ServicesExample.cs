/*
 * Sets the user and a report communicator, then asks the report service for page 1 of time-bargain
 * trades (10 rows, sorted by TID) and prints the return code, total and each row. NewCommunicate,
 * which the other examples reuse, builds an HTTPCommunicate from the TradeUrl and SafeTradeUrl
 * settings that logs under the given module.
 */
using System;
using System.Configuration;
using CommunicateHttpXML.Communicate;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using ReportService;
using ReportService.Service;
using UtilLog.Enum;

namespace Examples
{
    /// <summary>
    /// services示例：设置当前用户和通讯，调用报表等服务并打印结果
    /// </summary>
    public static class ServicesExample
    {
        /// <summary>
        /// 运行示例
        /// </summary>
        public static void Run()
        {
            Program.SetUserFromSettings();
            ReportMemoryData.GetInstance().ReportCommunicate = NewCommunicate(ELogIdentify.Report);
            TimebargainTradeReportQueryResponseVO trades = new TimebargainTradeReportQueryService().TimebargainTradeReportQuerySycn(
                new TimebargainTradeReportQueryRequestVO { Curpage = 1, PageNum = 10, SortField = "TID", SortDirect = 1 });
            // A null response counts as failure; the return ends only this example, and Program
            // still goes on to the time-bargain and bill examples.
            if (trades == null)
            {
                Console.WriteLine("成交流水查询失败");
                return;
            }
            Console.WriteLine("成交流水：返回码 {0}，共 {1} 条", trades.Result.RetCode, trades.Result.TotalCount);
            // Each row is printed through its ToString.
            trades.ResultList.ResultCollection.ForEach(trade => Console.WriteLine(trade));
        }

        /// <summary>
        /// 按配置的交易中心地址新建通讯
        /// </summary>
        public static HTTPCommunicate NewCommunicate(ELogIdentify module)
        {
            return new HTTPCommunicate(ConfigurationManager.AppSettings["TradeUrl"], ConfigurationManager.AppSettings["SafeTradeUrl"], module);
        }
    }
}
