/*
 * Sends the trade report query for the logged-in user. The caller's request object itself is
 * stamped with the current user's ID and session ID and passed to the communicator held by
 * ReportMemoryData. The synchronous method returns the response, while the async one queues a
 * worker that calls back with it. Null input, a missing login and exceptions all yield null, and a
 * negative RetCode is passed to SetRetMessage and logged.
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
    /// <summary>
    /// Fetches the trade report, either on the calling thread or on a thread-pool thread
    /// that hands the result to a callback.
    /// </summary>
    public class TimebargainTradeReportQueryService
    {
        /// <summary>
        /// A null return can mean bad input, no login or an exception; only the log tells these
        /// apart.
        /// </summary>
        public TimebargainTradeReportQueryResponseVO TimebargainTradeReportQuerySycn(
            TimebargainTradeReportQueryRequestVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同查询报表数据出错,参数为空");
                return null;
            }

            return TimebargainTradeReportQuery(condition);
        }


        /// <summary>
        /// Null arguments end the call after logging, with no work queued and no callback made.
        /// </summary>
        public void TimebargainTradeReportQueryAsync(TimebargainTradeReportQueryRequestVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同查询报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
            {
                CallBack = callback,
                RequestCondition = condition,
            };

            ThreadPool.QueueUserWorkItem(TimebargainTradeReportQueryCallBack, waitcallstate);
        }

        /// <summary>
        /// Casts the state without a check; the only queued caller passes the WaitCallStateVO built
        /// in the async method.
        /// </summary>
        private void TimebargainTradeReportQueryCallBack(object o)
        {
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainTradeReportQueryRequestVO condition = (TimebargainTradeReportQueryRequestVO)waitcallstate.RequestCondition;

            waitcallstate.CallBack(TimebargainTradeReportQuery(condition));
        }

        private TimebargainTradeReportQueryResponseVO TimebargainTradeReportQuery(TimebargainTradeReportQueryRequestVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同查询报表数据出错,参数为空");
                return null;
            }
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同查询报表数据出错,用户信息为空");
                return null;
            }
            // These writes change the caller's object, so a request reused later keeps the ID and
            // session ID set here.
            condition.UserID = userinfo.UserID;
            condition.SessionID = userinfo.UserLogoedInfo.SessionID;

            TimebargainTradeReportQueryResponseVO response = null;
            try
            {
                response =
                    (TimebargainTradeReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.
                    GetRepsonseVOByRequestVO(condition);
                // Example: if the communicator returns null, the first branch logs it and null is
                // returned; a response with RetCode 0 is returned with no log.
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同查询报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("订单成交合同查询报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // The catch also covers a cast failure when the communicator returns another
                // response type.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("订单成交合同查询报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        } 

    }
}
