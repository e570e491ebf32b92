/*
 * Sends an edit of one delivery address for the logged-in user and returns the server's reply,
 * through either a blocking or a thread-pool entry point. Both routes pass through
 * DeliveryAddressUpdateBySync to DeliveryAddressUpdate. That method merges the session from the
 * shared current-user data with the address fields of the condition and sends the request through
 * the shared bill communicator. A null result means there was no reply or an exception was thrown.
 * A reply with a negative RetCode is returned with its message replaced.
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
    /// 更新提货地址
    /// </summary>
    public class DeliveryAddressUpdateService
    {
        /// <summary>
        /// 更新提货地址
        /// </summary>
        /// <param name="condition">更新提货地址条件</param>
        /// <returns>更新提货地址应答包</returns>
        public DeliveryAddressUpdateResponseVO DeliveryAddressUpdateBySync(DeliveryAddressUpdateConditionVO condition)
        {
            if (condition == null)
            {
                throw new ArgumentException("同步更新提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            try
            {
                // Exceptions inside are logged and turned into null, as for a null reply.
                return DeliveryAddressUpdate(condition);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // Exceptions and null replies both end as null. Only a returned object with a
                // negative RetCode can show a server-side failure.
                return null;
            }
        }

        /// <summary>
        /// 更新提货地址
        /// </summary>
        /// <param name="condition">更新提货地址条件</param>
        /// <param name="callback">回调</param>
        public void DeliveryAddressUpdateByAsync(DeliveryAddressUpdateConditionVO condition, WaitCallback callback)
        {
            // Checked on the caller's thread before queuing, so a bad argument throws at once and
            // not on the pool thread.
            if (condition == null)
            {
                throw new ArgumentException("异步添更新提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步更新提货地址出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            // Returns right after queuing. The callback runs later on a pool thread and receives
            // the update reply or null.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryAddressUpdateCallback), waitCallState);
        }

        /// <summary>
        /// 更新提货地址
        /// </summary>
        /// <param name="state">回调条件</param>
        private void DeliveryAddressUpdateCallback(object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步更新提货地址出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)state;
                // The cast assumes the state came from DeliveryAddressUpdateByAsync, which stores
                // a DeliveryAddressUpdateConditionVO.
                DeliveryAddressUpdateConditionVO condition = (DeliveryAddressUpdateConditionVO)waitCallState.RequestCondition;
                DeliveryAddressUpdateResponseVO responseDeliveryAddress = DeliveryAddressUpdateBySync(condition);
                waitCallState.CallBack.Invoke(responseDeliveryAddress);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here; a failed update reaches
                // the callback as null.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 更新提货地址
        /// </summary>
        /// <param name="condition">更改条件VO</param>
        /// <returns>更改提货地址应答包</returns>
        private DeliveryAddressUpdateResponseVO DeliveryAddressUpdate(DeliveryAddressUpdateConditionVO condition)
        {
            // With no stored user this throws; the wrapper logs the message and returns null.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("更新提货地址出错，用户信息为空");
            }

            DeliveryAddressUpdateRequestVO request = new DeliveryAddressUpdateRequestVO();

            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Updates use OperateType "2", whereas the delete service sends "1".
            request.OperateType = "2";
            request.AddressID = condition.AddressID;
            request.ReceiveName = condition.ReceiveName;
            // The request field ReceiverID is filled from the condition's ReceiveID; the two types
            // name this field differently.
            request.ReceiverID = condition.ReceiveID;
            request.ReceivePhone = condition.ReceivePhone;
            request.ReceivePost = condition.ReceivePost;
            // Each field is copied as is, with no check for null or empty values, so the server
            // receives whatever the condition holds.
            request.ReceiveAddress = condition.ReceiveAddress;

            // A reply of another type makes this cast throw, which ends as null through the
            // wrapper.
            DeliveryAddressUpdateResponseVO updateResponse = (DeliveryAddressUpdateResponseVO)BillMemoryData.GetInstance().BillCommunicate.
                GetRepsonseVOByRequestVO(request);

            if (updateResponse == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("更新提货地址出错，返回包为空");
            }
            else if (updateResponse.Result.RetCode < 0)
            {
                // For a negative RetCode the message is looked up from SysErrorCode by the code's
                // text, for example key "-2" for RetCode -2. The reply is still returned to the
                // caller.
                updateResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(updateResponse.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("更新提货地址出错:{0}({1})", updateResponse.Result.RetMessage.ToString(), updateResponse.Result.RetCode.ToString()));
            }

            // Replies with a non-negative RetCode are returned untouched.
            return updateResponse;
        }
    }
}
