/*
 * Runs the paged unregistered-bill query through the shared list-query base class, passing the
 * caller's condition and callback straight on. This subclass supplies only the unregistered-bill
 * request packet and the place where the total record count is kept. UnRegisterBillQuery in the
 * view reads that same count to set its grid's page total.
 */
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 查询未注册仓单
    /// </summary>
    public class UnRegisterBillQueryService : BillListQueryService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public UnRegisterBillQueryService() : base("查询未注册仓单")
        {
        }

        /// <summary>
        /// 异步查询未注册仓单，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询未注册仓单条件</param>
        /// <param name="callback">回调</param>
        public void QueryUnRegisterBillByAsync(UnRegisterBillConditionVO condition, WaitCallback callback)
        {
            QueryBillListByAsync(condition, callback);
        }

        /// <summary>
        /// 新建未注册仓单查询请求包
        /// </summary>
        protected override BillPageQueryRequestVO CreateRequest()
        {
            return new UnRegisterBillQueryRequestVO();
        }

        /// <summary>
        /// 记下未注册仓单总记录数
        /// </summary>
        protected override void SetTotalCount(long totalCount)
        {
            // The callback receives only the list, so the total travels through this shared
            // singleton to UnRegisterBillQuery.GetTotalCount.
            BillMemoryData.GetInstance().UnRegisterBillTotalCount = totalCount;
        }
    }
}
