/*
 * Fetches the trading centre's system time on a thread-pool thread and hands the response, or null
 * on any failure, to the caller's callback. QuerySysTimeByAsync checks the callback and queues
 * QuerySysTimeState. That method calls QuerySysTime and invokes the callback exactly once, whether
 * the query succeeded or threw. QuerySysTime builds the request from the current user's ID and
 * session ID and sends it through the shared bill communicator. It logs a missing reply or a
 * negative return code and turns either into null. The callback runs on the pool thread, so a UI
 * caller must marshal back to its own thread.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// 查询交易中心系统时间
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// 异步查询系统时间，查询失败时回调参数为null
        /// </summary>
        /// <param name="callback">回调</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // Thrown here on the caller's thread, before anything is queued.
                throw new ArgumentException("异步查询系统时间出错，参数callback值为空");
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySysTimeState), callback);
        }

        /// <summary>
        /// 查询系统时间并回调
        /// </summary>
        /// <param name="o">回调</param>
        private void QuerySysTimeState(object o)
        {
            SysTimeQueryResponseVO response = null;
            try
            {
                response = QuerySysTime();
            }
            catch (Exception ex)
            {
                // Exceptions from QuerySysTime, including its missing-user exception and a failed
                // cast of the reply, are logged, and the callback then receives null.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message);
            }
            ((WaitCallback)o).Invoke(response);
        }

        /// <summary>
        /// 查询系统时间
        /// </summary>
        /// <returns>系统时间应答包，失败时为null</returns>
        private SysTimeQueryResponseVO QuerySysTime()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询系统时间出错，用户信息为空");
            }

            SysTimeQueryRequestVO request = new SysTimeQueryRequestVO();

            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            SysTimeQueryResponseVO response = (SysTimeQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.
                GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询系统时间出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The server's message is replaced by the local text for the code, looked up by
                // the code's string form, so a code of -3 looks up "-3".
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询系统时间出错:{0}({1})", response.Result.RetMessage, response.Result.RetCode));
                response = null;
            }

            return response;
        }
    }
}
