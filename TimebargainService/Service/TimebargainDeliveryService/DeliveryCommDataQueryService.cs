/*
 * Queries delivery market data for one commodity from the delivery server for the logged-in user.
 * It can run synchronously, or on a thread-pool thread that hands the result to a caller-supplied
 * callback. The async path packs the condition and callback into a WaitCallStateVO, and the worker
 * unpacks it and calls the same sync method, so both paths share the same logging and empty-list
 * fallback. The shared state used is the singletons: the current user's ID and session, the
 * communicator registered under the delivery product type, and the return-message holder that
 * failures are written into.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using TimebargainService.VO.TimebargainDeliveryVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SYSCommon.Enum.CommonEnum;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class DeliveryCommDataQueryService
    {
        /// <summary>
        /// 交收行情信息同步查询
        /// </summary>
        /// <param name="commodityDataQueryConditionVO"></param>
        /// <returns></returns>
        public List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataBySync(DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // A null condition is thrown to the caller, unlike the other failures here, because
            // this check sits outside the try block.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("交收行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }

            // Any exception from building, sending or casting the reply, such as a missing
            // communicator key or a null UserLogoedInfo, is logged and turned into an empty list,
            // so a failure reaches the caller as an empty list rather than an exception.
            try
            {
                return QueryDeliveryCommodityDataInfo(commodityDataQueryConditionVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<DeliveryCommDataResultCollectionVO>();
            }
        }

        /// <summary>
        /// 交收行情信息异步查询
        /// </summary>
        /// <param name="commodityDataQueryConditionVO"></param>
        /// <param name="callback"></param>
        public void QueryDeliveryCommodityDataByAsync(DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
        {
            // Invalid arguments are only logged: nothing is queued and the callback is not
            // invoked, so a caller waiting on it gets no signal.
            if (commodityDataQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数callback值为null");
                return;
            }
            
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = commodityDataQueryConditionVO;
            stateVO.CallBack = callback;
            // Returns at once; the query and the callback both run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryCommodityDataInfoState), stateVO);
        }

        /// <summary>
        /// 交收行情信息异步查询状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryCommodityDataInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数o值为null");
                return;
            }

            try
            {   
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO = (DeliveryCommDataQueryConditionVO)stateVO.RequestCondition;

                // Reusing the sync method means a failed query still reaches the callback, as an
                // empty list.
                List<DeliveryCommDataResultCollectionVO> commDataList = QueryDeliveryCommodityDataBySync(commodityDataQueryConditionVO);
                // The callback receives the list as a plain object and must cast it back to
                // List<DeliveryCommDataResultCollectionVO>; an exception thrown inside the
                // callback is caught and logged below.
                stateVO.CallBack(commDataList);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 交收行情信息查询
        /// </summary>
        /// <param name="commodityDataReqVO"></param>
        /// <returns></returns>
        private List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataInfo(DeliveryCommDataQueryConditionVO commodityDataReqVO)
        {
            // Without a logged-in user there is no user ID or session to send, so an empty list is
            // returned without contacting the server.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息查询出错，用户信息为空");
                return new List<DeliveryCommDataResultCollectionVO>();
            }

            //拼装请求包
            DeliveryCommDataQueryRequestVO commodityDataReqPacket = new DeliveryCommDataQueryRequestVO();
            commodityDataReqPacket.UserID = userInfoVO.UserID;
            commodityDataReqPacket.CommodityID = commodityDataReqVO.CommodityID;
            commodityDataReqPacket.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //发送到服务器端
            DeliveryCommDataQueryResponseVO commodityDataResPacket = (DeliveryCommDataQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[ProductTypeEnum.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(commodityDataReqPacket);

            // Starts empty so that both failure branches below return an empty list, not null.
            List<DeliveryCommDataResultCollectionVO> commodityDataResVOList = new List<DeliveryCommDataResultCollectionVO>();
            // A reply with a list but no Result carries no failure code, so its list is kept.
            if (commodityDataResPacket == null || commodityDataResPacket.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息查询出错：返回包为空");
            }
            else if (commodityDataResPacket.Result != null && commodityDataResPacket.Result.RetCode < 0)
            {
                // A negative RetCode marks failure: RetCode -1 lands here, while 0 falls through
                // to the success branch. The Result is stored through SetRetMessage before it is
                // logged.
                TimebargainMemoryData.GetInstance().SetRetMessage(commodityDataResPacket.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收行情信息查询出错：{0}({1})", commodityDataResPacket.Result.RetMessage, commodityDataResPacket.Result.RetCode.ToString()));
            }
            else
            {
                // The reply's own collection object is returned to the caller.
                commodityDataResVOList = commodityDataResPacket.ResultList.ResultCollection;
            }
            return commodityDataResVOList;
        }
    }
}
