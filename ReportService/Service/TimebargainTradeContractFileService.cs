/*
 * Requests a trade contract file for the logged-in user, either blocking or on a thread-pool
 * thread with a callback. The caller's request object itself is sent, after the current user's ID
 * and session ID are written into it. The private method has no exception handling of its own. The
 * synchronous caller therefore sees any exception, while the async worker catches it and passes
 * null to the callback.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using ReportService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System.Threading;

namespace ReportService.Service
{
    public class TimebargainTradeContractFileService
    {
        /// <summary>
        /// Exceptions from sending or casting are not caught on this path and reach the caller.
        /// </summary>
        public TimebargainTradeContractFileResponseVO TimebargainTradeContractFileBySync(TimebargainTradeContractFileRequestVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("成交合同文件出错,参数为空");
                return null;
            }
            return TimebargainTradeContractFile(condition);
        }

        public void TimebargainTradeContractFileByAsync(TimebargainTradeContractFileRequestVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("成交合同文件出错,参数为空");
                return;
            }
            WaitCallStateVO waitcallstate = new WaitCallStateVO();
            waitcallstate.CallBack = callback;
            waitcallstate.RequestCondition = condition;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TimebargainTradeContractFileState), waitcallstate);
        }

        /// <summary>
        /// 异步开启线程查询状态
        /// </summary>
        /// <param name="o"></param>
        private void TimebargainTradeContractFileState(object o)
        {
            // This catch also covers exceptions thrown by the callback. When the query throws, the
            // callback gets null.
            try
            {
                WaitCallStateVO state = o as WaitCallStateVO;
                TimebargainTradeContractFileRequestVO condition = (TimebargainTradeContractFileRequestVO)state.RequestCondition;
                TimebargainTradeContractFileResponseVO res = null;
                try
                {
                    res = TimebargainTradeContractFile(condition);
                }
                catch (Exception ex)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error(ex.Message.ToString());
                }
                state.CallBack(res);
            }
            catch (Exception ex)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Assumes a non-null condition; both public methods check it before getting here.
        /// </summary>
        private TimebargainTradeContractFileResponseVO TimebargainTradeContractFile(TimebargainTradeContractFileRequestVO condition)
        {
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("成交合同文件出错，用户信息为空");
                return null;
            }
            // Writes into the caller's request object, so after the call it holds the current
            // user's ID and session ID.
            condition.UserID = userinfo.UserID;
            condition.SessionID = userinfo.UserLogoedInfo.SessionID;
            //发送请求得到返回的格式信息
            TimebargainTradeContractFileResponseVO response = (TimebargainTradeContractFileResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(condition);
            if (response == null || response.Result == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("成交合同文件出错，返回包为空");
                // Returns the response as received, which may be null or lack a Result.
                return response;
            }
            if (response.Result.RetCode < 0)
            {
                // A negative RetCode is only logged here: the result is not passed to
                // SetRetMessage, and the response still goes back to the caller.
                ReportMemoryData.GetInstance().ReportLogger.Error(String.Format("成交合同文件出错:{0}", response.Result.RetMessage));
            }
            return response;
        }
    }
}
