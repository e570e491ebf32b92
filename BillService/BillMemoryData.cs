using System.Resources;
using CommunicateInterface.Zenvovel.Interface;
using UtilLog.Enum;
using UtilLog.Log;

namespace BillService
{
    /// <summary>
    /// 仓单模块的内存数据
    /// </summary>
    public class BillMemoryData
    {
        private static readonly BillMemoryData instance = new BillMemoryData();

        private BillMemoryData()
        {
            BillLogger = new Logger(ELogIdentify.Bill);
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static BillMemoryData GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 仓单模块日志
        /// </summary>
        public Logger BillLogger { get; private set; }

        /// <summary>
        /// 仓单模块与交易中心的通讯
        /// </summary>
        public ICommunicate BillCommunicate { get; set; }

        /// <summary>
        /// 仓单模块的资源文件
        /// </summary>
        public ResourceManager BillResourceManager { get; set; }

        /// <summary>
        /// 已注销作废仓单总记录数
        /// </summary>
        public long LogoutBillTotalCount { get; set; }

        /// <summary>
        /// 抵顶交收仓单总记录数
        /// </summary>
        public long GageDeliveryBilltotalCount { get; set; }

        /// <summary>
        /// 未注册仓单总记录数
        /// </summary>
        public long UnRegisterBillTotalCount { get; set; }

        /// <summary>
        /// 注册仓单总记录数
        /// </summary>
        public long RegisterBillTotalCount { get; set; }

        /// <summary>
        /// 拆单总记录数
        /// </summary>
        public long SplitBillTotalCount { get; set; }

        /// <summary>
        /// 出库申请总记录数
        /// </summary>
        public long OutBillTotalCount { get; set; }

        /// <summary>
        /// 已出库仓单总记录数
        /// </summary>
        public long AlreadOutBillTotalCount { get; set; }
    }
}
