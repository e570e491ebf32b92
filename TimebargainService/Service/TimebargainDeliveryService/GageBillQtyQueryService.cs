/*
 * Queries, for the logged-in user, the quantities of warehouse bills that can be used to offset
 * delivery obligations, either synchronously or through the thread pool with a callback. The async
 * entry stores only the callback; the worker calls the sync method, and the callback receives its
 * list. The sync method catches all exceptions from the private query and returns an empty list.
 * The query sends the current user's ID and session through the communicator registered for the
 * delivery product type.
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
    public class GageBillQtyQueryService
    {
        ///<summary>
        ///交收抵顶仓单数量同步查询
        /// </summary>
        /// <returns></returns>
        public List<GageBillQtyResultCollectionVO> QueryGageBillQtyBySync()
        {
            // Exceptions such as a missing communicator entry or a failed reply cast are logged,
            // and an empty list is returned instead.
            try
            {
                return QueryGageBillQtyInfo();
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<GageBillQtyResultCollectionVO>();
            }
        }

        ///<summary>
        ///交收抵顶仓单数量异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryGageBillQtyByAsync( WaitCallback callback)
        {
            // A null callback is logged and no work is queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            // Queues the query and returns at once; the callback later runs on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryGageBillQtyInfoState), stateVO);
        }

        ///<summary>
        ///交收抵顶仓单数量异步查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryGageBillQtyInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                // Routing through the sync method means failures reach the callback as an empty
                // list.
                List<GageBillQtyResultCollectionVO> gageBillQtyList = QueryGageBillQtyBySync();
                // The callback must cast its object argument to
                // List<GageBillQtyResultCollectionVO>; exceptions it throws are caught and logged
                // below.
                stateVO.CallBack(gageBillQtyList);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        ///<summary>
        ///交收抵顶仓单数量查询
        /// </summary>
        /// <returns></returns>
        private List<GageBillQtyResultCollectionVO> QueryGageBillQtyInfo()
        {
            // No logged-in user means no session to send, so an empty list is returned without a
            // request.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息查询出错，用户信息为空");
                return new List<GageBillQtyResultCollectionVO>();
            }

            //拼装请求包
            GageBillQtyQueryRequestVO gageReqPacket = new GageBillQtyQueryRequestVO();
            gageReqPacket.UserID = userInfoVO.UserID;
            gageReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //发送到服务器端
            GageBillQtyQueryResponseVO gageResPacket = (GageBillQtyQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(gageReqPacket);

            // Both failure branches below return this empty list unchanged.
            List<GageBillQtyResultCollectionVO> gageResVOList = new List<GageBillQtyResultCollectionVO>();
            // A reply without Result carries no failure code, so its list is kept.
            if (gageResPacket == null || gageResPacket.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息查询出错：返回包为空");
            }
            else if (gageResPacket.Result != null && gageResPacket.Result.RetCode < 0)
            {
                // A negative RetCode, such as -1, is failure: the Result is stored through
                // SetRetMessage and logged with its code, while 0 falls through to success.
                TimebargainMemoryData.GetInstance().SetRetMessage(gageResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("抵顶仓单数量信息查询出错：{0}({1})", gageResPacket.Result.RetMessage, gageResPacket.Result.RetCode.ToString()));
            }
            else
            {
                // The reply's collection object is returned as the result.
                gageResVOList = gageResPacket.ResultList.ResultCollection;
            }
            return gageResVOList;
        }
    }
}
