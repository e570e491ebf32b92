/*
 * Fetches real-time data for one commodity for the current user through the "TimebargainTrader"
 * communicator, with a sync entry and a thread-pool entry. QueryCommodityDataBySync guards the
 * argument and wraps QueryCommodityDataInfo. QueryCommodityDataByAsync stores the condition and
 * callback in a WaitCallStateVO and queues QueryCommodityDataInfoState, which reuses the sync
 * method and passes its list to the callback. Unlike the async entry, a null condition on the sync
 * entry throws instead of logging. Every other failure (missing user, empty reply, negative code,
 * exception) comes back as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainService.VO.CommonVO;
using TimebargainService.VO.TimebargainTradeVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 当前商品的实时信息查询服务
    /// </summary>
    public class CommDataQueryService
    {
        /// <summary>
        /// 商品行情同步请求
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">商品行情请求参数</param>
        /// <returns>处理结果集</returns>
        public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // The throw sits outside the try, so ArgumentException reaches sync callers. The async
            // path checks for null before queuing, so it does not hit this throw.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }
            try
            {
                return QueryCommodityDataInfo(commodityDataQueryConditionVO);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
                // Exceptions inside the worker become an empty list, indistinguishable from a
                // commodity with no data except through the log.
                return new List<CommDataResultCollectionVO>();
            }
        }

        /// <summary>
        /// 商品行情异步请求
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">商品行情请求参数</param>
        /// <param name="callback">回调对象</param>
        public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
        {
            // The async entry logs and returns rather than throwing; the callback is not called
            // for either bad argument.
            if (commodityDataQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = commodityDataQueryConditionVO;
            stateVO.CallBack = callback;

            // Returns at once; the callback later runs on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCommodityDataInfoState), stateVO);
        }

        private void QueryCommodityDataInfoState(Object o)
        {
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数o值为null");
                return;

            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                CommDataQueryConditionVO commodityDataQueryConditionVO = (CommDataQueryConditionVO)stateVO.RequestCondition;

                // An exception here, including the ArgumentException from a null condition, is
                // caught below and the callback is not invoked.
                List<CommDataResultCollectionVO> commodityDataList = QueryCommodityDataBySync(commodityDataQueryConditionVO);

                // The callback is called inside the try, so its own exceptions are only logged.
                stateVO.CallBack(commodityDataList);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
            }
        }

        /// <summary>
        /// 商品行情操作
        /// </summary>
        /// <param name="commodityDataReqVO">请求参数</param>
        /// <returns>商品行情处理结果集</returns>
        private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
        {
            //获取用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // No request is sent without a current user; an empty list is returned.
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息查询出错，用户信息为空");
                return new List<CommDataResultCollectionVO>();
            }

            // Only the commodity id, user id and session id are sent; a null UserLogoedInfo throws
            // and becomes an empty list in the sync wrapper.
            CommDataQueryRequestVO commodityDataInfoRequestVO = new CommDataQueryRequestVO();
            commodityDataInfoRequestVO.UserID = userInfo.UserID;
            commodityDataInfoRequestVO.CommodityID = commodityDataReqVO.CommodityID;
            commodityDataInfoRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            //调用会员端接口
            CommDataQueryResponseVO commodityDataQueryResponseVO = (CommDataQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(commodityDataInfoRequestVO);
            //定义返回结果
            List<CommDataResultCollectionVO> commodityDataList = new List<CommDataResultCollectionVO>();
            //处理返回结果
            if (commodityDataQueryResponseVO == null || commodityDataQueryResponseVO.ResultList == null)
            {
                // A reply without ResultList is treated as empty whatever its return code, and
                // SetRetMessage is skipped.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息查询出错：返回包为空");
            }
            else if (commodityDataQueryResponseVO.Result != null && commodityDataQueryResponseVO.Result.RetCode < 0)
            {
                // A negative code is recorded in shared state and the list stays empty; a null
                // Result with a present list falls through to success.
                TimebargainMemoryData.GetInstance().SetRetMessage(commodityDataQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("商品行情信息查询出错：{0}({1})", commodityDataQueryResponseVO.Result.RetMessage, commodityDataQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                commodityDataList = commodityDataQueryResponseVO.ResultList.ResultCollection;
            }
            //返回结果集
            return commodityDataList;
        }
    }
}
