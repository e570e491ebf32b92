/*
 * Fetches the directfirm commodity list for the logged-in user from the trading server, either
 * synchronously or on a thread-pool thread that hands the result to a callback. The async path
 * queues QueryDirectfirmCommodityState, which calls the sync method, which wraps
 * QueryDirectfirmCommodityInfo in a try block, so failures are logged and come back as null or an
 * empty list. No query condition is sent, and the result is not copied into any shared memory
 * data.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 定价交易系统中主持交易商商品信息的查询
    /// </summary>
    public class DirectfirmCommodityQueryService
    {
        /// <summary>
        /// 同步方法：主持交易商商品查询
        /// </summary>
        public List<DirectfirmCommodityResultCollectionVO> QueryDirectfirmCommodityInfoBySync()
        {
            // Null means there was no current user or an exception was thrown; an empty list means
            // the reply was empty or carried a negative return code.
            try
            {
                return QueryDirectfirmCommodityInfo();
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步方法：主持交易商商品查询
        /// </summary>
        public void QueryDirectfirmCommodityInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息异步查询出错，参数callback值为null");
                return;
            }
            // Only the callback is stored; the request is built entirely from the current user, so
            // there is no request condition to pass along.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Returns without waiting; the query and the callback run later on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDirectfirmCommodityState), waitCallStateVO);
        }

        private void QueryDirectfirmCommodityState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // A failed query hands the callback what the sync call returns; if the callback
                // throws, the error is only logged and the callback is not called again.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<DirectfirmCommodityResultCollectionVO> result = QueryDirectfirmCommodityInfoBySync();
                waitCallStateVO.CallBack(result);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 主持交易商商品信息查询
        /// </summary>
        private List<DirectfirmCommodityResultCollectionVO> QueryDirectfirmCommodityInfo()
        {
            // Without a current user there is no UserID or SessionID to send, so the method
            // returns null before building a request.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息查询出错，用户信息为空");
                return null;
            }

            DirectfirmCommodityQueryRequestVO requestVO = new DirectfirmCommodityQueryRequestVO();
            requestVO.UserID = userInfoVO.UserID;
            // A null UserLogoedInfo throws here, and the sync wrapper turns that into a logged
            // error and a null return.
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            DirectfirmCommodityQueryResponseVO directfirmCommodityQueryResponseVO =
                (DirectfirmCommodityQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(requestVO);
            List<DirectfirmCommodityResultCollectionVO> directfirmCommodityInfoList = new List<DirectfirmCommodityResultCollectionVO>();
            // ResultList is checked before the return code, so a failing reply without a
            // ResultList is logged as empty and its code never reaches SetRetMessage.
            if (directfirmCommodityQueryResponseVO == null || directfirmCommodityQueryResponseVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息查询出错：返回包为空");
                return directfirmCommodityInfoList;
            }
            // A null Result passes as success; only a negative RetCode, e.g. -1, takes the error
            // path and returns an empty list.
            if (directfirmCommodityQueryResponseVO.Result != null && directfirmCommodityQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(directfirmCommodityQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("主持交易商商品信息查询错误：{0}({1})", directfirmCommodityQueryResponseVO.Result.RetMessage, directfirmCommodityQueryResponseVO.Result.RetCode.ToString()));
                return directfirmCommodityInfoList;
            }
            // Hands back the response's own collection; ResultCollection is not checked, so it can
            // be null here.
            directfirmCommodityInfoList = directfirmCommodityQueryResponseVO.ResultList.ResultCollection;
            return directfirmCommodityInfoList;
        }
    }
}
