/*
 * Runs a paged bill-list query on a thread-pool thread and hands the records to a callback
 * supplied by the caller. Subclass entry points call QueryBillListByAsync, which checks its
 * arguments and queues QueryBillListState. That method calls QueryBillList and then invokes the
 * callback with the list, which is empty if the query failed. Subclasses supply CreateRequest,
 * which chooses the protocol, and SetTotalCount, which stores the tab's total in the
 * BillMemoryData singleton. The current user and BillCommunicate must be set before a query runs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// 仓单页签列表的异步分页查询，各页签的查询服务共用
    /// </summary>
    public abstract class BillListQueryService
    {
        /// <summary>
        /// 查询名称，用于异常和日志
        /// </summary>
        private readonly string queryName;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="queryName">查询名称</param>
        protected BillListQueryService(string queryName)
        {
            // Used to prefix error messages and log lines.
            this.queryName = queryName;
        }

        /// <summary>
        /// 异步查询仓单列表，回调参数为仓单列表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调</param>
        protected void QueryBillListByAsync(BillListConditionVO condition, WaitCallback callback)
        {
            // Checked before queuing so the caller gets the exception at once and it is not lost
            // on the pool thread.
            if (condition == null)
            {
                throw new ArgumentException("异步" + queryName + "出错，参数condition为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步" + queryName + "出错，参数callback值为空");
            }
            // QueueUserWorkItem passes a single object, so the condition and the callback travel
            // together in this state object.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            // Returns at once; the callback later runs on a pool thread, so a caller that touches
            // thread-bound objects must switch threads itself.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryBillListState), waitCallState);
        }

        /// <summary>
        /// 查询仓单列表并回调
        /// </summary>
        /// <param name="o">回调条件</param>
        private void QueryBillListState(object o)
        {
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Starts empty so that the callback still gets a list when the query throws.
                List<LogoutBillCollectionVO> billList = new List<LogoutBillCollectionVO>();
                try
                {
                    billList = QueryBillList((BillListConditionVO)waitCallState.RequestCondition);
                }
                catch (Exception ex)
                {
                    // 查询出错也回调，交给回调空列表
                    BillMemoryData.GetInstance().BillLogger.Error(ex.Message);
                }
                // The callback receives the list as an object and runs on this pool thread.
                waitCallState.CallBack.Invoke(billList);
            }
            catch (Exception ex)
            {
                // Stops an exception thrown by the callback, or by the cast, from escaping the
                // pool thread, where it would end the process.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 查询仓单列表，成功时记下总记录数
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>仓单列表，失败时为空列表</returns>
        private List<LogoutBillCollectionVO> QueryBillList(BillListConditionVO condition)
        {
            // Needs a logged-in user; a null user throws, and the caller turns that into an empty
            // list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception(queryName + "出错，用户信息为空");
            }

            // The subclass chooses the concrete request, and with it the protocol name.
            BillPageQueryRequestVO request = CreateRequest();

            // Paging and sort values are copied from the condition; for example, PagNum 20 and
            // CurrentPag 3 ask for the third page of 20 records.
            request.UserID = userInfo.UserID;
            request.CurrentPag = condition.CurrentPag;
            request.IsAscDesc = condition.IsAscDesc;
            request.PagNum = condition.PagNum;
            request.SortFiled = condition.SortFiled;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The cast needs the reply to derive from BillListQueryResponseVO; otherwise an
            // InvalidCastException propagates and the callback gets an empty list.
            BillListQueryResponseVO response = (BillListQueryResponseVO)BillMemoryData.GetInstance().
                BillCommunicate.GetRepsonseVOByRequestVO(request);

            List<LogoutBillCollectionVO> billList = new List<LogoutBillCollectionVO>();
            // A null reply is only logged, and an empty list is returned.
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error(queryName + "出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // Looks up local text by the code as a string (-5 looks up "-5") and overwrites
                // the reply's message with it before logging.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("{0}出错:{1}({2})", queryName, response.Result.RetMessage, response.Result.RetCode));
            }
            else if (response.ResultList.BillInfoList != null)
            {
                // The total is stored only on success with a list, so a failed query leaves the
                // previous total in place. A null ResultList throws here and ends as an empty-list
                // callback.
                SetTotalCount(response.Result.TotalCount);
                // Returns the reply's own list instance, not a copy.
                billList = response.ResultList.BillInfoList;
            }

            return billList;
        }

        /// <summary>
        /// 新建本页签的请求包
        /// </summary>
        protected abstract BillPageQueryRequestVO CreateRequest();

        /// <summary>
        /// 在内存数据中记下本页签的总记录数
        /// </summary>
        protected abstract void SetTotalCount(long totalCount);
    }
}
