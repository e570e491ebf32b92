/*
 * Asks the delivery server for the logged-in user's delivery status and returns a single result
 * object rather than a list. The sync method wraps the private query, and any failure comes back
 * as null: missing user, missing reply, negative RetCode or exception. The async path queues a
 * worker that calls the sync method and passes its result, possibly null, to the callback stored
 * in a WaitCallStateVO.
 */
using System;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SYSCommon.Enum.CommonEnum;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class DeliveryStatusQueryService
    {
        /// <summary>
        /// 交收状态信息同步查询
        /// </summary>
        /// <returns></returns>
        public DeliveryStatusQueryResultVO QueryDeliveryStatusBySync()
        {
            // Exceptions are logged and null is returned, so callers must check for null before
            // reading the result.
            try
            {
                return QueryDeliveryStatus();
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 交收状态信息异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryStatusByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            // Returns immediately; the query and the callback run on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryStatusState), stateVO);
        }

        /// <summary>
        /// 交收状态信息异步查询状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryStatusState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                // Failures surface here as null, so the callback can receive null instead of a
                // status object.
                DeliveryStatusQueryResultVO statusQueryResultVO = QueryDeliveryStatusBySync();
                // The callback gets the result as an object; exceptions it throws are caught and
                // logged below.
                stateVO.CallBack(statusQueryResultVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 交收状态查询
        /// </summary>
        /// <returns></returns>
        private DeliveryStatusQueryResultVO QueryDeliveryStatus()
        {
            // Without a logged-in user the query returns null and sends nothing.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态查询出错，用户信息为空");
                return null;
            }

            //拼装请求包
            DeliveryStatusQueryRequestVO statusReqPacket = new DeliveryStatusQueryRequestVO();
            statusReqPacket.UserID = userInfoVO.UserID;
            statusReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //发送到服务器端
            DeliveryStatusQueryResponseVO statusResPacket = (DeliveryStatusQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(statusReqPacket);

            // Stays null in both failure branches below.
            DeliveryStatusQueryResultVO statusResVO = null;
            // Here the Result is itself the payload, so a missing Result is treated the same as a
            // missing reply.
            if (statusResPacket == null || statusResPacket.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态查询出错：返回包为空");
            }
            else if (statusResPacket.Result.RetCode < 0)
            {
                // A negative RetCode such as -1 stores the Result through SetRetMessage and logs
                // it, and null is returned even though the reply had a Result.
                TimebargainMemoryData.GetInstance().SetRetMessage(statusResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收状态查询出错：{0}({1})", statusResPacket.Result.RetMessage, statusResPacket.Result.RetCode.ToString()));
            }
            else
            {
                // A RetCode of zero or above makes the reply's Result object the returned status.
                statusResVO = statusResPacket.Result;
            }
            return statusResVO;
        }
    }
}
