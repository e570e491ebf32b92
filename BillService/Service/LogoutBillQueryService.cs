/*
 * Loads one page of the logged-in user's logged-out bills, either blocking or on a thread pool
 * thread, with paging and sort settings taken from the condition. Both routes meet in
 * QueryLogoutBillInfo, which builds the request from the shared current-user session and sends it
 * through the shared bill communicator. A successful query also stores the server's total count as
 * LogoutBillTotalCount in the shared BillMemoryData. Callers always get a list, because any
 * failure yields an empty one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 查询已注销仓单
    /// </summary>
    public class LogoutBillQueryService
    {
        /// <summary>
        /// 查询已注销仓单
        /// </summary>
        /// <param name="logoutBillQueryConditionVO">查询已注销仓单条件</param>
        /// <returns>已注销仓单列表</returns>
        public List<LogoutBillCollectionVO> QueryLogoutBillBySync(LogoutBillListConditionVO logoutBillQueryConditionVO)
        {
            if (logoutBillQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询已出库仓单出错，参数logoutBillQueryConditionVO为空");

            }
            try
            {
                // Exceptions, such as a missing user or a reply of another type, are logged and
                // turned into an empty list.
                return QueryLogoutBillInfo(logoutBillQueryConditionVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // An empty list comes back for failures and for an empty page alike; only the log
                // tells them apart.
                return new List<LogoutBillCollectionVO>();
            }
        }
        /// <summary>
        /// 查询已注销仓单
        /// </summary>
        /// <param name="logoutBillQueryConditionVO">查询已注销仓单条件</param>
        /// <param name="callback">回调</param>
        public void QueryLogoutBillByAsync(LogoutBillListConditionVO logoutBillQueryConditionVO, WaitCallback callback)
        {
            // Checked on the caller's thread before queuing, so these exceptions are thrown
            // directly to the caller.
            if (logoutBillQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数logoutBillQueryConditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数callback值为空");
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = logoutBillQueryConditionVO;
            waitCallState.CallBack = callback;
            // Returns at once; QueryLogoutBillInfoState runs later on a pool thread and calls the
            // callback there.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryLogoutBillInfoState), waitCallState);
        }
        /// <summary>
        /// 查询已注销仓单
        /// </summary>
        /// <param name="o">回调条件</param>
        private void QueryLogoutBillInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询已注销仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // The cast matches the condition type stored by QueryLogoutBillByAsync.
                LogoutBillListConditionVO logoutBillQueryConditionVO = (LogoutBillListConditionVO)waitCallState.RequestCondition;
                List<LogoutBillCollectionVO> logoutBillList = QueryLogoutBillBySync(logoutBillQueryConditionVO);
                // The callback always gets a non-null list, empty on a null reply, a server error
                // or an exception.
                waitCallState.CallBack.Invoke(logoutBillList);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 查询已注销仓单
        /// </summary>
        /// <param name="logoutBillQueryConditionVO">查询已注销仓单条件VO</param>
        /// <returns>已注销仓单</returns>
        private List<LogoutBillCollectionVO> QueryLogoutBillInfo(LogoutBillListConditionVO logoutBillQueryConditionVO)
        {
            // With no stored user this throws; the wrapper logs it and returns an empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询已注销仓单出错，用户信息为空");
            }

            LogoutBillQueryRequestVO request = new LogoutBillQueryRequestVO();

            request.UserID = userInfo.UserID;
            // Paging and sort fields pass through unchanged, with no range checks. The session ID
            // comes from the shared user data, and a null UserLogoedInfo throws into the wrapper.
            request.CurrentPag = logoutBillQueryConditionVO.CurrentPag;
            request.IsAscDesc = logoutBillQueryConditionVO.IsAscDesc;
            request.PagNum = logoutBillQueryConditionVO.PagNum;
            request.SortFiled = logoutBillQueryConditionVO.SortFiled;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The general reply is cast to the logout reply type. A reply of a different type
            // throws and ends as an empty list.
            LogoutBillQueryResponseVO logoutBillQueryResponseVO = (LogoutBillQueryResponseVO)BillMemoryData.GetInstance().
                BillCommunicate.GetRepsonseVOByRequestVO(request);

            // Every path except the success case returns this empty list.
            List<LogoutBillCollectionVO> logoutBillList = new List<LogoutBillCollectionVO>();
            if (logoutBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询已注销仓单出错，返回包为空");
            }
            else if (logoutBillQueryResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode has its message replaced by the SysErrorCode text for the
                // code's string form. The reply is then logged and dropped.
                logoutBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(logoutBillQueryResponseVO.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询已注销仓单出错:{0}({1})", logoutBillQueryResponseVO.Result.RetMessage.ToString(), logoutBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (logoutBillQueryResponseVO.ResultList.LogoutBillInfoVOInfoList != null)
            {
                // The total count is written only on success with a non-null list. After a
                // failure, the shared value keeps whatever was stored before.
                BillMemoryData.GetInstance().LogoutBillTotalCount = logoutBillQueryResponseVO.Result.TotalCount;
                // The reply's own list is returned, not a copy. A null ResultList makes the check
                // above throw, which also ends as an empty list.
                logoutBillList = logoutBillQueryResponseVO.ResultList.LogoutBillInfoVOInfoList;
            }

            return logoutBillList;
        }
    }
}
