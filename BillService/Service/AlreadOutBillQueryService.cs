/*
 * Serves the shipped-out bill tab by plugging its request type and its count setter into
 * BillListQueryService. The base class does the threading, the sending and the error handling, and
 * the records reach the caller through the callback.
 */
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 查询已出库仓单
    /// </summary>
    public class AlreadOutBillQueryService : BillListQueryService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public AlreadOutBillQueryService() : base("查询已出库仓单")
        {
        }

        /// <summary>
        /// 异步查询已出库仓单，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询已出库仓单条件</param>
        /// <param name="callback">回调</param>
        public void QueryAlreadOutBillByAsync(AlreadOutBillConditionVO condition, WaitCallback callback)
        {
            // Returns once the work is queued. A null argument throws ArgumentException here, on
            // the caller's thread.
            QueryBillListByAsync(condition, callback);
        }

        /// <summary>
        /// 新建已出库仓单查询请求包
        /// </summary>
        protected override BillPageQueryRequestVO CreateRequest()
        {
            // Its reply derives from BillListQueryResponseVO, which the base class's cast needs.
            return new AlreadOutBillQueryRequestVO();
        }

        /// <summary>
        /// 记下已出库仓单总记录数
        /// </summary>
        protected override void SetTotalCount(long totalCount)
        {
            // Called only when a reply succeeds with a non-null list, so after a failure the
            // previous count stays.
            BillMemoryData.GetInstance().AlreadOutBillTotalCount = totalCount;
        }
    }
}
