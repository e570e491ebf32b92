/*
 * Fetches the hold summary report for the logged-in user, synchronously or through a thread-pool
 * work item that hands the result to a callback. Both paths reach the private typed query. It
 * copies the condition's date range, paging and sort fields into a new request and stamps it with
 * the current user's ID and session ID. It then sends the request through the communicator held by
 * ReportMemoryData, logging failures rather than throwing them.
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
    public class TimebargainHoldReportService
    {
        /// <summary>
        /// A null condition returns null; otherwise this returns exactly what the private query
        /// returns, so a non-null result may still carry a negative RetCode.
        /// </summary>
        public TimebargainHoldReportQueryResponseVO TimebargainHoldReportQuerySycn(
            TimebargainHoldReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓汇总报表数据出错,参数为空");
                return null;
            }

            return TimebargainHoldReportQuery(condition);
        }

        public void TimebargainHoldReportQueryAsync(TimebargainHoldReportConditionVO condition,
                                                          WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓汇总报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
            {
                CallBack = callback,
                RequestCondition = condition,
            };

            // Picks the object-typed overload, the one matching WaitCallback, which unpacks the
            // state and calls the typed query.
            ThreadPool.QueueUserWorkItem(TimebargainHoldReportQuery, waitcallstate);
        }

        private void TimebargainHoldReportQuery(object o)
        {
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainHoldReportConditionVO condition = (TimebargainHoldReportConditionVO)waitcallstate.RequestCondition;

            waitcallstate.CallBack(TimebargainHoldReportQuery(condition));
        }

        private TimebargainHoldReportQueryResponseVO TimebargainHoldReportQuery(TimebargainHoldReportConditionVO condition)
        {
            // Repeats the null check so the typed query also rejects a null condition when reached
            // from the pool thread.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓汇总报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓汇总报表数据出错,用户信息为空");
                return null;
            }

            //创建请求VO
            TimebargainHoldReportQueryRequestVO request = new TimebargainHoldReportQueryRequestVO()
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

            TimebargainHoldReportQueryResponseVO response = null;
            try
            {
                response = (TimebargainHoldReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(request);
                // A null response or a missing Result is logged but still returned as is, so
                // callers must check both before reading any data.
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询订单持仓汇总报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    // Hands the failing result to SetRetMessage with "Report", so the server's
                    // message is kept in ReportMemoryData as well as in the log.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("查询订单持仓汇总报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // Exceptions never reach the caller of either entry point; they become a logged
                // null.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("查询订单持仓汇总报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        }
    }
}
