/*
 * Serves the outbound-application tab by supplying OutBillQueryRequestVO and the OutBillTotalCount
 * setter to BillListQueryService, which queues the query and calls back with the records.
 */
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 查询出库申请
    /// </summary>
    public class OutBillQueryService : BillListQueryService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public OutBillQueryService() : base("查询出库申请")
        {
        }

        /// <summary>
        /// 异步查询出库申请，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询出库申请条件</param>
        /// <param name="callback">回调</param>
        public void QueryOutBillByAsync(OutBillConditionVO condition, WaitCallback callback)
        {
            // Null arguments throw here, on the caller's thread. The callback runs later on a pool
            // thread and receives a List<LogoutBillCollectionVO>.
            QueryBillListByAsync(condition, callback);
        }

        /// <summary>
        /// 新建出库申请查询请求包
        /// </summary>
        protected override BillPageQueryRequestVO CreateRequest()
        {
            // Sends the protocol outbillapply_query, and its reply derives from
            // BillListQueryResponseVO, as the base class's cast requires.
            return new OutBillQueryRequestVO();
        }

        /// <summary>
        /// 记下出库申请总记录数
        /// </summary>
        protected override void SetTotalCount(long totalCount)
        {
            // Reached only after a successful reply with a non-null list; otherwise the previous
            // total stays.
            BillMemoryData.GetInstance().OutBillTotalCount = totalCount;
        }
    }
}
