/*
 * Runs the paged split-bill query through the shared list-query base class, passing the caller's
 * condition and callback straight on. This subclass supplies only the split-bill request packet
 * and the place where the total record count is kept. SplitBillQuery in the view reads that count
 * back for its grid's page total.
 */
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 查询拆单
    /// </summary>
    public class SplitBillQueryService : BillListQueryService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SplitBillQueryService() : base("查询拆单")
        {
        }

        /// <summary>
        /// 异步查询拆单，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询拆单条件</param>
        /// <param name="callback">回调</param>
        public void QuerySplitBillByAsync(SplitBillConditionVO condition, WaitCallback callback)
        {
            QueryBillListByAsync(condition, callback);
        }

        /// <summary>
        /// 新建拆单查询请求包
        /// </summary>
        protected override BillPageQueryRequestVO CreateRequest()
        {
            return new SplitBillQueryRequestVO();
        }

        /// <summary>
        /// 记下拆单总记录数
        /// </summary>
        protected override void SetTotalCount(long totalCount)
        {
            // The callback receives only the list, so the total travels through this shared
            // singleton to SplitBillQuery.GetTotalCount.
            BillMemoryData.GetInstance().SplitBillTotalCount = totalCount;
        }
    }
}
