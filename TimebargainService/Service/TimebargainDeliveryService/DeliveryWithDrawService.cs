/*
 * Cancels one delivery order, chosen by its order number, for the logged-in user, either
 * synchronously or on a thread-pool thread with a callback. Unlike the query services, it returns
 * the server's whole response packet, including on a negative RetCode, so the caller decides
 * success by inspecting Result. Null comes back when the condition or user is missing, the reply
 * is null, or an exception is caught. The async path stores the condition and callback in a
 * WaitCallStateVO, and the worker reuses the sync method.
 */
using System;
using TimebargainService.VO.TimebargainDeliveryVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SYSCommon.Enum.CommonEnum;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class DeliveryWithDrawService
    {
        /// <summary>
        /// 交收委托撤销同步
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        public DeliveryWithDrawResponseVO DeliveryWithDrawBySync(DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            // A null condition is logged and answered with null rather than thrown.
            if (orderWithDrawCondition == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步撤交收委托单出错，参数值orderWithDrawCondition为空");
                return null;
            }

            // Exceptions from building or sending the request are logged, and null is returned in
            // their place.
            try
            {
                return DeliveryWithDraw(orderWithDrawCondition);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 交收委托撤销异步
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <param name="callback"></param>
        public void DeliveryWithDrawByAsync(DeliveryWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // Either null argument stops the call before anything is queued, and the callback is
            // not called in that case.
            if (orderWithDrawCondition == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤交收委托单出错，参数orderWithDrawCondition值为空");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤交收委托单出错，参数callback值为空");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = orderWithDrawCondition;
            // Returns immediately; the cancel request is sent later from a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryWithDrawState), stateVO);
        }

        /// <summary>
        /// 交收委托撤销状态
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryWithDrawState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                DeliveryWithDrawConditionVO orderWithDrawCondition = (DeliveryWithDrawConditionVO)stateVO.RequestCondition;
                // The sync method logs failures itself, so the callback may receive null or a
                // response whose Result.RetCode is negative.
                DeliveryWithDrawResponseVO orderWithDrawResPacket = DeliveryWithDrawBySync(orderWithDrawCondition);
                // The callback must cast its object argument to DeliveryWithDrawResponseVO;
                // exceptions it throws are caught and logged below.
                stateVO.CallBack(orderWithDrawResPacket);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 交收委托撤销函数
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private DeliveryWithDrawResponseVO DeliveryWithDraw(DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            // With no current user the cancel is not sent and null is returned.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤交收委托单查询出错，用户信息为空");
                return null;
            }

            //拼装请求包
            DeliveryWithDrawRequestVO orderWithDrawReqPacket = new DeliveryWithDrawRequestVO();
            orderWithDrawReqPacket.UserID = userInfoVO.UserID;
            orderWithDrawReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The condition's OrderNo selects which delivery order the server cancels.
            orderWithDrawReqPacket.OrderNO = orderWithDrawCondition.OrderNo;

            //发送到服务器端
            DeliveryWithDrawResponseVO orderWithDrawResPacket = (DeliveryWithDrawResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(orderWithDrawReqPacket);

            // A reply without Result is logged as missing, but the packet is still returned as it
            // is.
            if (orderWithDrawResPacket == null || orderWithDrawResPacket.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤交收委托单出错，返回包为空");
            }
            else if (orderWithDrawResPacket.Result.RetCode < 0)
            {
                // A RetCode below zero, for example -1, stores the Result through SetRetMessage
                // and logs only its message.
                TimebargainMemoryData.GetInstance().SetRetMessage(orderWithDrawResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("撤交收委托单失败:{0}", orderWithDrawResPacket.Result.RetMessage.ToString()));
            }
            // The packet is returned from every branch, so a failed cancel reaches the caller
            // through Result.RetCode rather than as null.
            return orderWithDrawResPacket;
        }
    }
}
