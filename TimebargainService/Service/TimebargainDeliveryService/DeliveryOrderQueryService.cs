/*
 * Retrieves the logged-in user's delivery orders from the delivery server, either synchronously or
 * on a thread-pool thread that passes the list to a callback. The async entry stores only the
 * callback in a WaitCallStateVO. The worker reuses the sync method, whose catch-all turns
 * exceptions into an empty list. The request is built from the current user's ID and session and
 * sent through the communicator registered for the delivery product type.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SYSCommon.Enum.CommonEnum;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class DeliveryOrderQueryService
    {
        /// <summary>
        /// 交收委托信息同步查询
        /// </summary>
        /// <returns></returns>
        public List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderBySync()
        {
            // Exceptions such as a null UserLogoedInfo or a failed reply cast are logged here, and
            // the caller gets an empty list instead.
            try
            {
                return QueryDeliveryOrderInfo();
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }
        }

        /// <summary>
        /// 交收委托信息异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryOrderByAsync(WaitCallback callback)
        {
            // Without a callback there is no way to deliver a result, so the query is not queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            // Returns immediately; the request is sent later from a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryOrderInfoState), stateVO);
        }

        /// <summary>
        /// 交收委托信息异步查询状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryOrderInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                // The sync wrapper already logs failures, so the callback still runs and receives
                // an empty list when the query fails.
                List<DeliveryOrderQueryResultCollectionVO> orderList = QueryDeliveryOrderBySync();
                // The callback must cast its object argument back to
                // List<DeliveryOrderQueryResultCollectionVO>; exceptions it throws end in the
                // catch below.
                stateVO.CallBack(orderList);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 交收委托信息查询
        /// </summary>
        /// <returns></returns>
        private List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderInfo()
        {
            // No current user means no request is sent and an empty list comes back.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息查询出错，用户信息为空");
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }

            //拼装请求包
            DeliveryOrderQueryRequestVO orderReqPacket = new DeliveryOrderQueryRequestVO();
            orderReqPacket.UserID = userInfoVO.UserID;
            orderReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //发送到服务器端
            DeliveryOrderQueryResponseVO orderResPacket = (DeliveryOrderQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(orderReqPacket);

            // Both failure branches keep this empty list as the returned value.
            List<DeliveryOrderQueryResultCollectionVO> orderResVOList = new List<DeliveryOrderQueryResultCollectionVO>();
            // A reply that has ResultList but a null Result counts as success, because only a
            // non-null Result with a negative RetCode is treated as an error.
            if (orderResPacket == null || orderResPacket.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息查询出错：返回包为空");
            }
            else if (orderResPacket.Result != null && orderResPacket.Result.RetCode < 0)
            {
                // A negative RetCode such as -1 is stored through SetRetMessage and logged with
                // its message, and the empty list is returned.
                TimebargainMemoryData.GetInstance().SetRetMessage(orderResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收委托信息查询出错：{0}({1})", orderResPacket.Result.RetMessage, orderResPacket.Result.RetCode.ToString()));
            }
            else
            {
                // The reply's collection object is returned as the result.
                orderResVOList = orderResPacket.ResultList.ResultCollection;
            }
            return orderResVOList;
        }
    }
}
