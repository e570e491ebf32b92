/*
 * Runs the order report query for the logged-in user, on the calling thread or on a thread-pool
 * thread. The private typed query does the work for both paths. It rejects a null condition or a
 * missing login, then copies dates, paging and sorting into a new request along with the user's ID
 * and session ID. It sends the request through the communicator held by ReportMemoryData and logs
 * empty or failed answers. The caller's condition object is only read, never modified.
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
    public class TimebargainOrderReportService
    {
        public TimebargainOrderReportQueryResponseVO TimebargainOrderReportQuerySycn(
            TimebargainOrderReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单委托查询报表数据出错,参数为空");
                return null;
            }

            return TimebargainOrderReportQuery(condition);
        }

        /// <summary>
        /// Both arguments are checked up front, so the pool thread is never handed a null callback.
        /// On failure this returns without calling back, leaving the caller to notice the missing
        /// result.
        /// </summary>
        public void TimebargainOrderReportQueryAsync(TimebargainOrderReportConditionVO condition,WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单委托查询报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
            {
                CallBack = callback,
                RequestCondition = condition,
            };

            ThreadPool.QueueUserWorkItem(TimebargainOrderReportQuery, waitcallstate);
        }

        /// <summary>
        /// The state is cast without a check, so it must be the WaitCallStateVO built above holding
        /// a TimebargainOrderReportConditionVO.
        /// </summary>
        private void TimebargainOrderReportQuery(object o)
        {
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainOrderReportConditionVO condition = (TimebargainOrderReportConditionVO)waitcallstate.RequestCondition;

            waitcallstate.CallBack(TimebargainOrderReportQuery(condition));
        }

        private TimebargainOrderReportQueryResponseVO TimebargainOrderReportQuery(TimebargainOrderReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单委托查询报表数据出错,参数为空");
                return null;
            }

            // The user comes from CommonMemoryData, so the request always carries whoever is
            // logged in now.
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询订单委托查询报表数据出错,用户信息为空");
                return null;
            }

            //创建请求VO
            TimebargainOrderReportQueryRequestVO request = new TimebargainOrderReportQueryRequestVO()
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

            TimebargainOrderReportQueryResponseVO response = null;
            try
            {
                response =
                    (TimebargainOrderReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.
                    GetRepsonseVOByRequestVO(request);
                // Example: a response with RetCode -1 skips the first branch, is passed to
                // SetRetMessage and logged in the second, and is returned unchanged.
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询订单委托查询报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("查询订单委托查询报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // Any exception is logged with its message and turned into a null result.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("查询订单委托查询报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        }

    }
}
