/*
 * Fetches delivery node-time information for the logged-in user from the delivery server, either
 * synchronously or through the thread pool with a callback. The request carries only the current
 * user's ID and session, so there is no condition object, and the async path stores just the
 * callback in a WaitCallStateVO. The worker calls the sync method, which wraps the private query
 * in a catch-all, so failures inside the query end in an empty list rather than an exception.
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
    public class DeliveryNodeTimeQueryService
    {
        /// <summary>
        /// 交收节点时间信息同步查询
        /// </summary>
        /// <returns></returns>
        public List<DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeBySync()
        {
            // Exceptions from the query, for example a missing communicator entry or a reply of
            // another type failing the cast, are logged and replaced by an empty list.
            try
            {
                return QueryDeliveryNodeTimeInfo();
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<DeliveryNodeTimeResultCollectionVO>();
            }
        }

        /// <summary>
        /// 交收节点时间信息异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryNodeTimeByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            // Queues the work and returns immediately. The callback later runs on a thread-pool
            // thread, not on the caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryNodeTimeInfoState), stateVO);
        }

        /// <summary>
        /// 交收节点时间信息异步查询状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryNodeTimeInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                // Goes through the sync wrapper so the callback gets an empty list, not an
                // exception, when the query fails.
                List<DeliveryNodeTimeResultCollectionVO> nodeTimeList = QueryDeliveryNodeTimeBySync();
                // The list arrives as an object and must be cast back; exceptions thrown by the
                // callback are caught and logged below.
                stateVO.CallBack(nodeTimeList);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 交收节点时间信息查询
        /// </summary>
        /// <returns></returns>
        private List<DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeInfo()
        {
            // With no user there is no session ID to send, so the query returns an empty list
            // before contacting the server.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息查询出错，用户信息为空");
                return new List<DeliveryNodeTimeResultCollectionVO>();
            }

            //拼装请求包
            DeliveryNodeTimeQueryRequestVO nodeTimeReqPacket = new DeliveryNodeTimeQueryRequestVO();
            nodeTimeReqPacket.UserID = userInfoVO.UserID;
            nodeTimeReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //发送到服务器端
            DeliveryNodeTimeQueryResponseVO nodeTimeResPacket = (DeliveryNodeTimeQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(nodeTimeReqPacket);

            // Both error branches below leave this empty list in place as the result.
            List<DeliveryNodeTimeResultCollectionVO> nodeTimeResVOList = new List<DeliveryNodeTimeResultCollectionVO>();
            // A reply with a list but no Result carries no failure code, so its list is kept.
            if (nodeTimeResPacket == null || nodeTimeResPacket.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息查询出错：返回包为空");
            }
            else if (nodeTimeResPacket.Result != null && nodeTimeResPacket.Result.RetCode < 0)
            {
                // RetCode below zero is the failure test, so -2 is reported here while 0 or 5
                // reach the success branch. The Result is passed to SetRetMessage before logging.
                TimebargainMemoryData.GetInstance().SetRetMessage(nodeTimeResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收交易节信息查询出错：{0}({1})", nodeTimeResPacket.Result.RetMessage, nodeTimeResPacket.Result.RetCode.ToString()));
            }
            else
            {
                // Returns the reply's collection object itself.
                nodeTimeResVOList = nodeTimeResPacket.ResultList.ResultCollection;
            }
            return nodeTimeResVOList;
        }
    }
}
