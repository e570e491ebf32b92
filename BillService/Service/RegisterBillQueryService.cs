/*
 * Runs the paged registered-bill query through the shared list-query base class, passing the
 * caller's condition and callback straight on. This subclass supplies only the registered-bill
 * request packet and the place where the total record count is kept. RegisterBillQuery in the view
 * reads that same count to set its grid's page total.
 */
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillService.VO;

namespace BillService.Service
{
    /// <summary>
    /// 查询注册仓单
    /// </summary>
    public class RegisterBillQueryService : BillListQueryService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RegisterBillQueryService() : base("查询注册仓单")
        {
        }

        /// <summary>
        /// 异步查询注册仓单，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询注册仓单条件</param>
        /// <param name="callback">回调</param>
        public void QueryRegisterBillByAsync(RegisterBillConditionVO condition, WaitCallback callback)
        {
            QueryBillListByAsync(condition, callback);
        }

        /// <summary>
        /// 新建注册仓单查询请求包
        /// </summary>
        protected override BillPageQueryRequestVO CreateRequest()
        {
            return new RegisterBillQueryRequestVO();
        }

        /// <summary>
        /// 记下注册仓单总记录数
        /// </summary>
        protected override void SetTotalCount(long totalCount)
        {
            // The callback receives only the list, so the total travels through this shared
            // singleton to RegisterBillQuery.GetTotalCount.
            BillMemoryData.GetInstance().RegisterBillTotalCount = totalCount;
        }
    }
}
