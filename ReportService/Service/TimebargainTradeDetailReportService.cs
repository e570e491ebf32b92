/*
 * Fetches the trade-detail report for the logged-in user, on the calling thread or on a
 * thread-pool thread. Each entry point ends in the private typed query. It builds a new request
 * from the condition's dates, paging and sort settings and adds the current user's ID and session
 * ID. It then sends the request through the communicator held by ReportMemoryData, logging empty
 * or failed answers instead of throwing.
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
    public class TimebargainTradeDetailReportService
    {
        public TimebargainTradeDetailReportQueryResponseVO TimebargainTradeDetailReportQuerySycn(
            TimebargainTradeDetailReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单成交明细报表数据出错,参数为空");
                return null;
            }

            return TimebargainTradeDetailReportQuery(condition);
        }

        /// <summary>
        /// Returns at once, and the result arrives later through the callback on a pool thread.
        /// Null arguments are logged and no callback is made.
        /// </summary>
        public void TimebargainTradeDetailReportQueryAsync(TimebargainTradeDetailReportConditionVO condition,
                                                          WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单成交明细报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
            {
                CallBack = callback,
                RequestCondition = condition,
            };

            // Resolves to the object-typed overload, since only that one fits WaitCallback.
            ThreadPool.QueueUserWorkItem(TimebargainTradeDetailReportQuery, waitcallstate);
        }

        private void TimebargainTradeDetailReportQuery(object o)
        {
            // Unpacks the state built in the async entry point; any other state object would fail
            // on the cast or on member access.
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainTradeDetailReportConditionVO condition = (TimebargainTradeDetailReportConditionVO)waitcallstate.RequestCondition;

            waitcallstate.CallBack(TimebargainTradeDetailReportQuery(condition));
        }

        private TimebargainTradeDetailReportQueryResponseVO TimebargainTradeDetailReportQuery(TimebargainTradeDetailReportConditionVO condition)
        {
            // Checked again because this overload is the shared path for both entry points.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单成交明细报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // Both the user record and its login record must exist, since the session ID is read
            // from the latter.
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单成交明细报表数据出错,用户信息为空");
                return null;
            }

            //创建请求VO
            TimebargainTradeDetailReportQueryRequestVO request = new TimebargainTradeDetailReportQueryRequestVO()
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

            TimebargainTradeDetailReportQueryResponseVO response = null;
            try
            {
                response = (TimebargainTradeDetailReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(request);
                // Three outcomes follow: a null response or Result is logged, a negative RetCode
                // is stored and logged, and anything else passes silently; all three return the
                // response.
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询订单成交明细报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("查询订单成交明细报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // Exceptions are logged and the caller receives null, the same as for bad input.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("查询订单成交明细报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        }

    }
}
