/*
 * Fetches the hold-detail report for the logged-in user, either blocking or on a thread-pool
 * thread. Both entry points end in the private typed overload. That overload builds a fresh
 * request from the condition's dates, paging and sort settings, adds the current user's ID and
 * session ID, and sends it through the communicator held by ReportMemoryData. Failures are logged
 * rather than thrown, and the async path carries the condition and callback in a WaitCallStateVO.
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
    public class TimebargainHoldDetailReportService
    {
        public TimebargainHoldDetailReportQueryResponseVO TimebargainHoldDetailReportQuerySycn(
            TimebargainHoldDetailReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓明细报表数据出错,参数为空");
                return null;
            }

            return TimebargainHoldDetailReportQuery(condition);
        }

        /// <summary>
        /// Bad input is only logged; the callback is not invoked in that case, so a caller waiting
        /// for it gets no signal.
        /// </summary>
        public void TimebargainHoldDetailReportQueryAsync(TimebargainHoldDetailReportConditionVO condition,
                                                          WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓明细报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
                                                {
                                                    CallBack = callback,
                                                    RequestCondition = condition,
                                                };

            // The method group binds to the object-typed overload because WaitCallback takes an
            // object; that overload then calls the typed one.
            ThreadPool.QueueUserWorkItem(TimebargainHoldDetailReportQuery, waitcallstate);
        }

        private void TimebargainHoldDetailReportQuery(object o)
        {
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainHoldDetailReportConditionVO condition = (TimebargainHoldDetailReportConditionVO)waitcallstate.RequestCondition;

            // Runs on the pool thread; the callback gets null when the query fails or nothing came
            // back, and the response object otherwise.
            waitcallstate.CallBack(TimebargainHoldDetailReportQuery(condition));
        }

        private TimebargainHoldDetailReportQueryResponseVO TimebargainHoldDetailReportQuery(TimebargainHoldDetailReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓明细报表数据出错,参数为空");
                return null;
            }

            // Without a logged-in user there is no session ID to send, so the query stops here
            // with null.
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓明细报表数据出错,用户信息为空");
                return null;
            }

            //创建请求VO
            TimebargainHoldDetailReportQueryRequestVO request = new TimebargainHoldDetailReportQueryRequestVO()
            {
                UserID = userinfo.UserID,
                StartDate = condition.StartDate,
                EndDate = condition.EndDate,

                Curpage = condition.Curpage,
                PageNum = condition.PageNum,
                SortDirect = condition.SortDirect,
                SortField = condition.SortField,

                SessionID = userinfo.UserLogoedInfo.SessionID,
            };

            TimebargainHoldDetailReportQueryResponseVO response = null;
            try
            {
                // The cast assumes the communicator answers this request with the matching
                // response type; any other type throws and lands in the catch below.
                response = (TimebargainHoldDetailReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(request);
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓明细报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    // A negative RetCode is a server-side failure: the result is passed to
                    // SetRetMessage with "Report" and logged, and the response is still returned
                    // so the caller can read the code.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("查询订单持仓明细报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // Any exception, whether from sending, casting or formatting the log, reaches the
                // caller only as a null result.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("查询订单持仓明细报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        }

    }
}
