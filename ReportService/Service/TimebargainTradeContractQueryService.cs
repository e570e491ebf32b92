/*
 * Queries trade contract details for the logged-in user, synchronously or through a thread-pool
 * callback. The private typed query checks the condition and the login. It then writes the current
 * user's ID and session ID into the caller's request object and sends that object through the
 * communicator held by ReportMemoryData. Empty and failed answers are logged, failed results are
 * passed to SetRetMessage, and exceptions become null.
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
    public class TimebargainTradeContractQueryService
    {
        /// <summary>
        /// Returns null for a null condition; a returned response may still carry a negative
        /// RetCode or lack a Result.
        /// </summary>
        public TimebargainTradeContractQueryResponseVO TimebargainTradeContractQuerySycn(
            TimebargainTradeContractQueryRequestVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同详情报表数据出错,参数为空");
                return null;
            }

            return TimebargainTradeContractQuery(condition);
        }

        //异步查询成交合同信息
        public void TimebargainTradeContractQueryAsync(TimebargainTradeContractQueryRequestVO condition,WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同详情报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitcallstate = new WaitCallStateVO()
            {
                CallBack = callback,
                RequestCondition = condition,
            };

            // The worker runs later on a pool thread and reads the same condition object, so any
            // changes the caller makes to it before then are sent.
            ThreadPool.QueueUserWorkItem(TimebargainTradeContractQueryCallBack, waitcallstate);
        }

        private void TimebargainTradeContractQueryCallBack(object o)
        {
            WaitCallStateVO waitcallstate = o as WaitCallStateVO;
            TimebargainTradeContractQueryRequestVO condition = (TimebargainTradeContractQueryRequestVO)waitcallstate.RequestCondition;

            // The callback gets the response object or null, and it runs on the pool thread.
            waitcallstate.CallBack(TimebargainTradeContractQuery(condition));
        }

        private TimebargainTradeContractQueryResponseVO TimebargainTradeContractQuery(TimebargainTradeContractQueryRequestVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同详情报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同详情报表数据出错,用户信息为空");
                return null;
            }

            // Overwrites any UserID or SessionID the caller set, so the request always goes out as
            // the logged-in user.
            condition.UserID = userinfo.UserID;
            condition.SessionID = userinfo.UserLogoedInfo.SessionID;

            TimebargainTradeContractQueryResponseVO response = null;
            try
            {
                response =
                    (TimebargainTradeContractQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.
                    GetRepsonseVOByRequestVO(condition);
                if (response == null || response.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("订单成交合同详情报表出错,返回结果为空");
                }
                else if (response.Result.RetCode < 0)
                {
                    // Stores the failing result through SetRetMessage before logging, then falls
                    // through to return the response.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", response.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(
                        string.Format("订单成交合同详情报表失败，RetCode={0},Message={1}",
                                      response.Result.RetCode, response.Result.RetMessage.ToString()));
                }

                return response;
            }
            catch (Exception e)
            {
                // Any exception becomes a logged null for both entry points.
                ReportMemoryData.GetInstance().ReportLogger.Error(
                    string.Format("订单成交合同详情报表失败，Message={0}", e.Message.ToString()));
                return null;
            }
        }

    }
}
