/*
 * Fetches the delivery properties of one order from the member-side service under the current
 * user's session, either synchronously or by queuing the work on the thread pool.
 * QueryOrderDeliveryPropBySync checks its argument and wraps the worker QueryOrderDeliveryPropInfo
 * in a catch. QueryOrderDeliveryPropByAsync packs the condition and callback into a
 * WaitCallStateVO and queues QueryOrderDeliveryPropInfoState, which reruns the sync path and
 * passes its list to the callback. A missing user, an empty reply, a negative return code or an
 * exception all yield an empty list; only a null argument yields null. Failures are logged through
 * the shared TimebargainMemoryData logger, and a negative code is also stored with SetRetMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using TimebargainService.VO.CommonVO;
using TimebargainService.VO.TimebargainDeliveryVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    /// <summary>
    ///委托交收（查询）服务状态
    /// </summary>
    public class OrderDeliveryPropQueryService
    {
        /// <summary>
        /// 委托交收（查询）同步请求
        /// </summary>
        /// <param name="OrderDeliveryPropQueryConditionVO">委托交收（查询）请求参数</param>
        /// <returns>处理结果集</returns>
        public List<OrderDeliveryPropResultCollectionVO> QueryOrderDeliveryPropBySync(OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO)
        {
            // A null condition returns null rather than an empty list, so callers can tell a bad
            // argument (null) apart from "no rows" (empty).
            if (OrderDeliveryPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息同步查询出错，参数OrderDeliveryPropQueryConditionVO值为null");
                return null;
            }
            try
            {
                return QueryOrderDeliveryPropInfo(OrderDeliveryPropQueryConditionVO);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
                // Any exception from the worker, such as an InvalidCastException from the reply
                // cast, becomes an empty list. That is the same value as "no rows", so the log is
                // the only trace of the failure.
                return new List<OrderDeliveryPropResultCollectionVO>();
            }
        }

        /// <summary>
        /// 委托交收（查询）异步请求
        /// </summary>
        /// <param name="OrderDeliveryPropQueryConditionVO">委托交收（查询）请求参数</param>
        /// <param name="callback">回调对象</param>
        public void QueryOrderDeliveryPropByAsync(OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO, WaitCallback callback)
        {
            // This check and the callback check below return without invoking the callback, so a
            // caller waiting on it gets no signal.
            if (OrderDeliveryPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数OrderDeliveryPropQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数callback值为null");
                return;
            }

            // QueueUserWorkItem passes a single state object, so the condition and the callback
            // travel together across the thread-pool hop.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = OrderDeliveryPropQueryConditionVO;
            stateVO.CallBack = callback;

            // Returns at once. The query and the callback run later on a pool thread, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryOrderDeliveryPropInfoState), stateVO);
        }

        private void QueryOrderDeliveryPropInfoState(Object o)
        {
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数o值为null");
                return;

            }

            try
            {
                // If o is not a WaitCallStateVO, the cast throws InvalidCastException, which the
                // catch below logs; the callback is then never called.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO = (OrderDeliveryPropQueryConditionVO)stateVO.RequestCondition;
                
                // Reusing the sync path means the callback receives exactly what a sync caller
                // would get, including an empty list on failure.
                List<OrderDeliveryPropResultCollectionVO> orderDeliveryPropList = QueryOrderDeliveryPropBySync(OrderDeliveryPropQueryConditionVO);

                // The callback runs inside the try, so an exception thrown by the caller's own
                // callback is caught and only logged here.
                stateVO.CallBack(orderDeliveryPropList);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
            }
        }

        /// <summary>
        /// 委托交收（查询）操作
        /// </summary>
        /// <param name="OrderDeliveryPropReqVO">委托交收（查询）请求参数</param>
        /// <returns>委托交收（查询）处理结果集</returns>
        private List<OrderDeliveryPropResultCollectionVO> QueryOrderDeliveryPropInfo(OrderDeliveryPropQueryConditionVO OrderDeliveryPropReqVO)
        {
            //获取用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // Without a logged-in user no request is sent, and the caller gets an empty list.
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息查询出错，用户信息为空");
                return new List<OrderDeliveryPropResultCollectionVO>();
            }
            // The request carries only the user id, the session id and the order number. A null
            // UserLogoedInfo would throw here, and the sync wrapper would turn that into an empty
            // list.
            OrderDeliveryPropQueryRequestVO OrderDeliveryPropQueryRequestVO = new OrderDeliveryPropQueryRequestVO();
            OrderDeliveryPropQueryRequestVO.UserID = userInfo.UserID;
            OrderDeliveryPropQueryRequestVO.OrderNO = OrderDeliveryPropReqVO.OrderNO;
            OrderDeliveryPropQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            //调用会员端接口
            OrderDeliveryPropQueryResponseVO OrderDeliveryPropQueryResponseVO = (OrderDeliveryPropQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(OrderDeliveryPropQueryRequestVO);
            //定义返回结果
            List<OrderDeliveryPropResultCollectionVO> orderDeliveryPropList = new List<OrderDeliveryPropResultCollectionVO>();
            //处理返回结果
            if (OrderDeliveryPropQueryResponseVO == null || OrderDeliveryPropQueryResponseVO.ResultList == null)
            {
                // ResultList is tested before Result. A reply with no result list is therefore
                // treated as empty even if it carries an error code, and SetRetMessage is not
                // called for it.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息查询出错：返回包为空");
            }
            else if (OrderDeliveryPropQueryResponseVO.Result != null && OrderDeliveryPropQueryResponseVO.Result.RetCode < 0)
            {
                // The failing Result is stored in shared state before logging. A reply with a list
                // but a null Result skips this branch and counts as success.
                TimebargainMemoryData.GetInstance().SetRetMessage(OrderDeliveryPropQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("委托交收属性信息查询出错：{0}({1})", OrderDeliveryPropQueryResponseVO.Result.RetMessage, OrderDeliveryPropQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                orderDeliveryPropList = OrderDeliveryPropQueryResponseVO.ResultList.ResultCollection;
            }
            //返回结果集
            return orderDeliveryPropList;
        }
    }
}
