/*
 * Sets the current user and gives the bill memory singleton a communicator that logs under the
 * Bill module. It then asks for page 1 of up to 5 cancelled bills sorted by field BII, and prints
 * the total held in BillMemoryData and each returned bill's ID, breed, warehouse and quantity with
 * unit.
 */
using System;
using BillService;
using BillService.Service;
using BillService.VO;
using UtilLog.Enum;

namespace Examples
{
    /// <summary>
    /// services示例的仓单部分：设置当前用户和仓单通讯，查询已注销作废仓单并打印结果
    /// </summary>
    public static class BillExample
    {
        /// <summary>
        /// 运行示例
        /// </summary>
        public static void Run()
        {
            Program.SetUserFromSettings();
            BillMemoryData.GetInstance().BillCommunicate = ServicesExample.NewCommunicate(ELogIdentify.Bill);
            var bills = new LogoutBillQueryService().QueryLogoutBillBySync(
                new LogoutBillListConditionVO { CurrentPag = 1, PagNum = 5, SortFiled = "BII", IsAscDesc = 1 });
            Console.WriteLine("已注销作废仓单：共 {0} 条，本页 {1} 条", BillMemoryData.GetInstance().LogoutBillTotalCount, bills.Count);
            bills.ForEach(bill => Console.WriteLine("{0} {1} {2} {3}{4}", bill.BillID, bill.BreedName, bill.WarehouseID, bill.CommodityQty, bill.CommodityUnit));
        }
    }
}
