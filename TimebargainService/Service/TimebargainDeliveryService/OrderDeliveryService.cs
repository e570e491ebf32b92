/*
 * Submits a delivery order for the current user to the member-side service, either synchronously
 * or through a thread-pool callback. OrderDeliveryBySync validates the argument and wraps
 * OrderDelivery; OrderDeliveryByAsync packs the condition and callback into a WaitCallStateVO and
 * queues OrderDeliveryState, which calls the sync path and hands the response to the callback.
 * OrderDelivery copies the condition's fields, plus the user id and session id, into an
 * OrderDeliveryRequestVO and sends it through the "TimebargainDelivery" communicator, the same
 * entry the property query uses. The reply comes back unfiltered, so callers must inspect
 * Result.RetCode themselves.
 */
using System;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainService.VO.TimebargainDeliveryVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class OrderDeliveryService
    {
        /// <summary>
        /// 交收委托同步请求
        /// </summary>
        /// <param name="orderConditionVO">交收委托</param>
        /// <returns></returns>
        public OrderDeliveryResponseVO OrderDeliveryBySync(OrderDeliveryConditionVO orderConditionVO)
        {
            // Unlike the property query, a bad argument, a missing user or an exception returns
            // null; a reply, even a rejected one, is returned as it is.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步入交收委托单出错，参数orderConditionVO值为空");
                return null;
            }

            try
            {
                return OrderDelivery(orderConditionVO);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 交收委托异步请求
        /// </summary>
        /// <param name="orderConditionVO">交收委托</param>
        /// <param name="callBack">回调对象-返回：交收委托结果</param>
        public void OrderDeliveryByAsync(OrderDeliveryConditionVO orderConditionVO, WaitCallback callBack)
        {
            // Both argument checks return silently; the callback is never invoked, so the caller
            // receives nothing.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步入交收委托单出错，参数orderConditionVO值为空");
                return;
            }

            if (callBack == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步入交收委托单出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;
            stateVO.RequestCondition = orderConditionVO;

            // Returns immediately; the submission and the callback happen later on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(OrderDeliveryState), stateVO);
        }

        /// <summary>
        /// There is no null check on o here. A null o casts to null, and reading RequestCondition
        /// then throws NullReferenceException, which is caught and logged without calling the
        /// callback.
        /// </summary>
        private void OrderDeliveryState(Object o)
        {
            try
            {
                // The callback is invoked inside the try, so exceptions from the caller's callback
                // are swallowed into the log.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                //条件
                OrderDeliveryConditionVO orderConditionVO = (OrderDeliveryConditionVO)stateVO.RequestCondition;
                //委托
                OrderDeliveryResponseVO orderDeliveryResponseVO = OrderDeliveryBySync(orderConditionVO);
                //返回
                stateVO.CallBack(orderDeliveryResponseVO);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
            }
        }

        private OrderDeliveryResponseVO OrderDelivery(OrderDeliveryConditionVO orderConditionVO)
        {
            //获取用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // A missing user returns null, the same value as the other failures, so an async
            // callback receives null in this case too.
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("入交收委托单出错，用户信息为空");
                return null;
            }
            // Fields are copied one by one. A field added to OrderDeliveryConditionVO is not sent
            // until it is also copied here.
            OrderDeliveryRequestVO orderRequest = new OrderDeliveryRequestVO();
            orderRequest.UserID = userInfo.UserID;
            orderRequest.ApplyQuantity = orderConditionVO.ApplyQuantity;
            orderRequest.DidingQty = orderConditionVO.DidingQty;
            orderRequest.PremValue = orderConditionVO.PremValue;
            orderRequest.IsMatch = orderConditionVO.IsMatch;
            orderRequest.DeliveryProperty = orderConditionVO.DeliveryProperty;
            orderRequest.BuySell = orderConditionVO.BuySell;
            orderRequest.CommodityID = orderConditionVO.CommodityID;
            orderRequest.TimeConsuming = orderConditionVO.TimeConsuming;
            // A null UserLogoedInfo throws at this point; OrderDeliveryBySync catches it and
            // returns null.
            orderRequest.SessionID = userInfo.UserLogoedInfo.SessionID;

            //调用会员端接口
            OrderDeliveryResponseVO orderDeliveryResponseVO = (OrderDeliveryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(orderRequest);
            //处理返回结果
            if (orderDeliveryResponseVO == null || orderDeliveryResponseVO.Result == null)
            {
                // A non-null reply with a null Result is only logged and still returned, so
                // callers must check Result before reading RetCode.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("入交收委托单出错，返回包为空");
            }
            else if (orderDeliveryResponseVO.Result.RetCode < 0)
            {
                // A rejected order is recorded in shared state through SetRetMessage but is still
                // returned, so callers see the negative RetCode.
                TimebargainMemoryData.GetInstance().SetRetMessage(orderDeliveryResponseVO.Result);

                // If RetMessage is null, ToString throws; the sync wrapper catches it and returns
                // null instead of the rejected reply.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("入交收委托单出错:{0}", orderDeliveryResponseVO.Result.RetMessage.ToString()));
            }
            //返回结果集
            return orderDeliveryResponseVO;
        }
    }
}
