/*
 * Deletes one delivery address on the server for the logged-in user, either blocking or on a
 * thread pool thread. Both public entry points check their arguments first and throw at once. The
 * work then flows through DeliveryAddressDeleteBySync into DeliveryAddressDelete, which builds the
 * request from the shared current-user data and sends it through the shared bill communicator. The
 * async path packs the condition and callback into a WaitCallStateVO. A pool thread then runs the
 * same sync method and hands its result, which may be null, to the callback.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 删除提货地址
    /// </summary>
    public class DeliveryAddressDeleteService
    {
        /// <summary>
        /// 删除提货地址
        /// </summary>
        /// <param name="condition">删除提货地址条件</param>
        /// <returns>删除提货地址应答包</returns>
        public DeliveryAddressDefResponseVO DeliveryAddressDeleteBySync(DeliveryAddressDeleteConditionVO condition)
        {
            // A null condition throws here, before the try, so the caller sees the exception
            // instead of null.
            if (condition == null)
            {
                throw new ArgumentException("同步删除提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            try
            {
                // Any exception from the request, including a missing user session, is logged and
                // turned into null below, as for a null reply.
                return DeliveryAddressDelete(condition);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // Callers cannot tell a thrown failure from a null reply, because both come back
                // as null. A server-side error comes back instead as a response with a negative
                // RetCode.
                return null;
            }
        }

        /// <summary>
        /// 删除提货地址
        /// </summary>
        /// <param name="condition">删除提货地址条件</param>
        /// <param name="callback">回调</param>
        public void DeliveryAddressDeleteByAsync(DeliveryAddressDeleteConditionVO condition,WaitCallback callback)
        {
            // Both checks run on the caller's thread before anything is queued, so bad arguments
            // throw there and not on the pool thread.
            if (condition == null)
            {
                throw new ArgumentException("异步删除提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步删除提货地址出错，参数callback值为空");
            }

            // The state object is the only thing handed to the pool thread. It carries the
            // condition to send and the callback to run with the result.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            // Returns as soon as the work item is queued. The callback later runs on a thread pool
            // thread, not on the thread that called this method.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryAddressDeleteCallback), waitCallState);
        }

        /// <summary>
        /// 删除提货地址
        /// </summary>
        /// <param name="state">回调条件</param>
        private void DeliveryAddressDeleteCallback(object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步删除提货地址出错，参数为空");
            }

            try
            {
                // The state is the WaitCallStateVO queued by DeliveryAddressDeleteByAsync, so
                // these casts match what that method stored.
                WaitCallStateVO waitCallState = (WaitCallStateVO)state;
                DeliveryAddressDeleteConditionVO condition = (DeliveryAddressDeleteConditionVO)waitCallState.RequestCondition;
                // DeliveryAddressDeleteBySync already catches request failures, so here it yields
                // either a response or null rather than throwing.
                DeliveryAddressDefResponseVO responseDeliveryAddress = DeliveryAddressDeleteBySync(condition);
                waitCallState.CallBack.Invoke(responseDeliveryAddress);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here; a failed request reaches
                // the callback as null.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 删除提货地址
        /// </summary>
        /// <param name="condition">删除条件VO</param>
        /// <returns>删除提货地址应答包</returns>
        private DeliveryAddressDefResponseVO DeliveryAddressDelete(DeliveryAddressDeleteConditionVO condition)
        {
            // The session comes from the shared current-user data, so the call only succeeds after
            // a user has been stored. With none stored this method throws and the wrapper returns
            // null.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("删除提货地址出错，用户信息为空");
            }

            DeliveryAddressDefRequestVO request = new DeliveryAddressDefRequestVO();

            request.UserID = userInfo.UserID;
            // UserLogoedInfo is read without a check. If it is null, the resulting exception is
            // also turned into null by the wrapper.
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            request.AddressID = condition.AddressID;
            // Delete requests carry OperateType "1", while the update service sends "2" on its own
            // request type.
            request.OperateType = "1";

            // The communicator's general reply is cast to the delete reply type. A reply of
            // another type makes the cast throw, and the wrapper logs it and returns null.
            DeliveryAddressDefResponseVO defResponse = (DeliveryAddressDefResponseVO)BillMemoryData.GetInstance().BillCommunicate.
                GetRepsonseVOByRequestVO(request);

            // A null reply is only logged here and is passed on as null.
            if (defResponse == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("删除提货地址出错，返回包为空");
            }
            else if (defResponse.Result.RetCode < 0)
            {
                // For a negative RetCode, the message is replaced by the text looked up from
                // SysErrorCode under the code's string form, for example key "-5" for RetCode -5.
                // The response is still returned, so the caller must check RetCode.
                defResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(defResponse.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("删除提货地址出错:{0}({1})", defResponse.Result.RetMessage.ToString(), defResponse.Result.RetCode.ToString()));
            }

            // A zero or positive RetCode passes through unchanged as success.
            return defResponse;
        }
    }
}
