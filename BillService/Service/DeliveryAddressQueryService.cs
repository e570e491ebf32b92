/*
 * Fetches the logged-in user's delivery addresses from the server, with the condition's
 * QueryDefault flag passed along to select which ones. Calls go from QueryDeliveryAddressBySync,
 * or from the thread-pool path, through QueryDeliveryAddressInfo. That method reads the session
 * from the shared current-user data and sends one request through the shared bill communicator.
 * Failures never surface as null here: every error path, whether a null reply, a negative RetCode
 * or an exception, ends in an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 查询默认、全部提货地址
    /// </summary>
    public class DeliveryAddressQueryService
    {
        /// <summary>
        /// 查询默认、全部提货地址
        /// </summary>
        /// <param name="condition">查询默认、全部提货地址条件</param>
        /// <returns>默认、全部提货地址列表</returns>
        public List<DeliveryAddressQueryCollectionVO> QueryDeliveryAddressBySync(DeliveryAddressQueryConditionVO condition)
        {
            if (condition == null)
            {
                throw new ArgumentException("同步查询默认、全部提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            try
            {
                return QueryDeliveryAddressInfo(condition);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // Callers see an empty list both when there are no addresses and when the query
                // failed; only the log tells them apart.
                return new List<DeliveryAddressQueryCollectionVO>();
            }
        }

        /// <summary>
        /// 查询默认、全部提货地址
        /// </summary>
        /// <param name="condition">查询默认、全部提货地址条件</param>
        /// <param name="callback">回调</param>
        public void QueryDeliveryAddressByAsync(DeliveryAddressQueryConditionVO condition, WaitCallback callback)
        {
            // Arguments are checked on the caller's thread before queuing, so these exceptions
            // reach the caller directly.
            if (condition == null)
            {
                throw new ArgumentException("异步查询默认、全部提货地址出错，参数DeliveryAddressQueryConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询默认、全部提货地址出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;
            // Returns immediately. QueryDeliveryAddressInfoState runs later on a pool thread and
            // invokes the callback there with the list.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryAddressInfoState), waitCallState);
        }

        /// <summary>
        /// 查询默认、全部提货地址
        /// </summary>
        /// <param name="state">回调条件</param>
        private void QueryDeliveryAddressInfoState(object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步查询默认、全部提货地址出错，参数为空");
            }

            try
            {
                // The casts rely on the state having been built by QueryDeliveryAddressByAsync
                // with a DeliveryAddressQueryConditionVO as its condition.
                WaitCallStateVO waitCallState = (WaitCallStateVO)state;
                DeliveryAddressQueryConditionVO condition = (DeliveryAddressQueryConditionVO)waitCallState.RequestCondition;
                List<DeliveryAddressQueryCollectionVO> deliveryAddressList = QueryDeliveryAddressBySync(condition);
                // The callback gets a list that is never null; it is empty on a null reply, a
                // server error or an exception.
                waitCallState.CallBack.Invoke(deliveryAddressList);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询默认、全部提货地址
        /// </summary>
        /// <param name="condition">查询条件VO</param>
        /// <returns>查询默认、全部提货地址</returns>
        private List<DeliveryAddressQueryCollectionVO> QueryDeliveryAddressInfo(DeliveryAddressQueryConditionVO condition)
        {
            // With no stored user this throws, and the sync wrapper turns the exception into an
            // empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询查询默认、全部提货地址出错，用户信息为空");
            }

            DeliveryAddressQueryRequestVO request = new DeliveryAddressQueryRequestVO();

            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            // QueryDefault is copied unchanged and is the only field taken from the condition.
            request.QueryDefault = condition.QueryDefault;

            DeliveryAddressQueryResponseVO response = (DeliveryAddressQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.
                GetRepsonseVOByRequestVO(request);

            // Starting with an empty list lets every failure branch below fall through and return
            // it.
            List<DeliveryAddressQueryCollectionVO> deliveryAddressList=new List<DeliveryAddressQueryCollectionVO>();

            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询查询默认、全部提货地址出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // A negative RetCode has its message replaced from SysErrorCode, keyed by the code
                // as a string, for example "-4" for RetCode -4. The response itself is then
                // dropped and an empty list returned.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询查询默认、全部提货地址出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            else if (response.ResultList.AddressResultList != null)
            {
                // The reply's own list instance is returned, not a copy. If ResultList itself is
                // null, the check above throws and the wrapper returns an empty list.
                deliveryAddressList = response.ResultList.AddressResultList;
            }

            return deliveryAddressList;
        }
    }
}
