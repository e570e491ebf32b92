/*
 * Fetches commodity records from the trading server for the logged-in user, either directly or on
 * a thread-pool thread that hands the result to a callback. Both public entry points lead to
 * QueryCommodityInfo, which builds the request from the current user's ID and session plus the
 * requested commodity ID, sends it through the communicator registered as "TimebargainTrader" and
 * screens the response. A successful query also overwrites the shared
 * SYSCommon.CommonMemoryData.CommodityInfoList with ID and name pairs, so readers of that list see
 * the last successful result. Failures are logged and turned into a null or empty return instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using SYSCommon.VO.CommonVO;
using SYSCommon.VO.ProtocolVO.CommonResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainService.VO.TimebargainTradeVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 定价交易系统中商品信息的查询
    /// </summary>
    public class CommodityInfoQueryService
    {
        public CommodityInfoQueryService()
        { 
            
        }

        /// <summary>
        /// 同步方法：查询商品信息
        /// </summary>
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(
            CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            // A null condition is rejected before the try block, so it is logged and returns null
            // without contacting the server.
            if (commodityInfoQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }
            // Any exception from the query, such as a failed cast of the response or a null
            // UserLogoedInfo, is caught here; only its message is logged, and the caller gets
            // null, the same as when there is no current user.
            try
            {
                return QueryCommodityInfo(commodityInfoQueryConditionVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步方法：查询商品信息
        /// </summary>
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO,WaitCallback callback)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }
            // The condition and the callback travel together in one WaitCallStateVO because
            // QueueUserWorkItem passes a single state object to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = commodityInfoQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            // Returns as soon as the item is queued; the query and the callback later run on a
            // thread-pool thread, not the caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryCommodityInfoState), waitCallStateVO);
        }

        private void QueryCommodityInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // Going through the sync method means a null condition and query exceptions are
                // handled there, so this catch mainly sees failed casts and exceptions from the
                // callback.
                CommodityInfoQueryConditionVO commodityInfoQueryConditionVO = (CommodityInfoQueryConditionVO)waitCallStateVO.RequestCondition;
                List<CommodityResultCollectionVO> result = QueryCommodityInfoBySync(commodityInfoQueryConditionVO);
                // The callback receives either null or a list, null when the query throws. If the
                // callback throws, the error is only logged, and the callback is not called again.
                waitCallStateVO.CallBack(result);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 商品信息查询
        /// </summary>
        private List<CommodityResultCollectionVO> QueryCommodityInfo(
            CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            // Without a current user there is no UserID or SessionID to send, so the query stops
            // with null before any request is built.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }

            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = userInfoVO.UserID;
            requestVO.CommodityID = commodityInfoReqVO.CommodityID;
            // If UserLogoedInfo is null this throws, and QueryCommodityInfoBySync turns that into
            // a logged error and a null return.
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The reply is cast to CommodityQueryResponseVO; a reply of another type throws
            // InvalidCastException, which the sync wrapper turns into null.
            CommodityQueryResponseVO commodityQueryResponseVO =
                (CommodityQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(requestVO);
            List<CommodityResultCollectionVO> commodityInfoList = new List<CommodityResultCollectionVO>();
            // ResultList is checked before the return code, so a reply that carries an error code
            // but no ResultList is logged as an empty packet and its code never reaches
            // SetRetMessage; the caller gets an empty list, not null.
            if (commodityQueryResponseVO == null || commodityQueryResponseVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息查询出错：返回包为空");
                return commodityInfoList;
            }
            // A null Result counts as success here; only a negative RetCode, e.g. -1, is treated
            // as a server error, while 0 or a positive code passes.
            if (commodityQueryResponseVO.Result != null && commodityQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(commodityQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("商品信息查询错误：{0}({1})", commodityQueryResponseVO.Result.RetMessage, commodityQueryResponseVO.Result.RetCode.ToString()));
                return commodityInfoList;
            }
            // The returned list is the response's own collection; if ResultCollection is null, the
            // ForEach in SetCommodityInfoList throws and the sync caller receives null.
            commodityInfoList = commodityQueryResponseVO.ResultList.ResultCollection;
            SetCommodityInfoList(commodityInfoList);
            return commodityInfoList;
        }

        /// <summary>
        /// Replaces, rather than merges into, CommonMemoryData.CommodityInfoList with a new list
        /// holding only each record's CommodityID and CommodityName in the same order; a successful
        /// query with zero records leaves that shared list empty.
        /// </summary>
        private void SetCommodityInfoList(List<CommodityResultCollectionVO> commodityInfoList)
        {
            List<LogonRepCommodityResultCollectionVO> logonRepCommodityList = new List<LogonRepCommodityResultCollectionVO>();
            commodityInfoList.ForEach(delegate(CommodityResultCollectionVO data)
            {
                LogonRepCommodityResultCollectionVO logonRepCommodityResultCollection = new LogonRepCommodityResultCollectionVO();
                logonRepCommodityResultCollection.CommodityID = data.CommodityID;
                logonRepCommodityResultCollection.CommodityName = data.CommodityName;
                logonRepCommodityList.Add(logonRepCommodityResultCollection);
            });

            SYSCommon.CommonMemoryData.GetInstance().CommodityInfoList = logonRepCommodityList;
        }
    }
}
