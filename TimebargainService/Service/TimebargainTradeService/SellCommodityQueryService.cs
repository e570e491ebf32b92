/*
 * Queries the commodities for sale through the "TimebargainTrader" communicator, with no condition
 * argument and no user or session. The request sends SellCommodityCount from shared
 * TimebargainMemoryData; on a successful reply, Result.Count is written back there. Each success
 * therefore changes what the next request sends, and all callers share that value. The reply is
 * returned even when ResultList is missing or the code is negative; null comes back when the reply
 * itself is null or an exception occurs. The async entry queues QuerySellCommodityState, which
 * calls the sync method and hands the reply to the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 出售商品查询服务
    /// </summary>
    public class SellCommodityQueryService
    {
        /// <summary>
        /// 商品报价同步请求
        /// </summary>
        /// <returns>出售商品查询结果</returns>
        public SellCommodityQueryResponseVO QuerySellCommodityBySync()
        {
            try
            {
                return QuerySellCommodity();
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
                // Any exception, including an invalid reply cast or a null Result, is logged and
                // reported as null.
                return null;
            }
        }

        /// <summary>
        /// 商品报价异步请求
        /// </summary>
        /// <param name="callback">回调对象</param>
        public void QuerySellCommodityByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品报价异步查询出错，参数callback值为null");
                return;
            }

            // Only CallBack is set; RequestCondition stays unset because the query takes no
            // condition.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;

            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySellCommodityState), stateVO);
        }

        /// <summary>
        /// The callback receives the sync result, which is null on failure. Exceptions thrown by
        /// the callback are caught and logged.
        /// </summary>
        private void QuerySellCommodityState(Object o)
        {
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品报价异步查询出错，参数o值为null");
                return;

            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;

                SellCommodityQueryResponseVO sellCommodityQueryResponseVO = QuerySellCommodityBySync();

                stateVO.CallBack(sellCommodityQueryResponseVO);
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message.ToString());
            }
        }

        /// <summary>
        /// 商品报价操作
        /// </summary>
        /// <returns>出售商品查询结果</returns>
        private SellCommodityQueryResponseVO QuerySellCommodity()
        {
            SellCommodityQueryRequestVO sellCommodityQueryRequestVO = new SellCommodityQueryRequestVO();
            // The counter is read from shared state at send time. Concurrent calls may therefore
            // send the same value before either writes back.
            sellCommodityQueryRequestVO.Count = TimebargainMemoryData.GetInstance().SellCommodityCount;
            //调用会员端接口
            SellCommodityQueryResponseVO SellCommodityQueryResponseVO = (SellCommodityQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(sellCommodityQueryRequestVO);
            //处理返回结果
            if (SellCommodityQueryResponseVO == null || SellCommodityQueryResponseVO.ResultList == null)
            {
                // An empty reply leaves SellCommodityCount unchanged and is still returned.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品报价查询出错：返回包为空");
            }
            else if (SellCommodityQueryResponseVO.Result.RetCode < 0)
            {
                // A negative code is recorded in shared state; the counter is not advanced.
                TimebargainMemoryData.GetInstance().SetRetMessage(SellCommodityQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("商品报价查询错误：{0}({1})", SellCommodityQueryResponseVO.Result.RetMessage, SellCommodityQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // For example, a stored count of 0 and a reply whose Result.Count is 25 make the
                // next request send 25. A null Result reaching this point throws, and
                // QuerySellCommodityBySync returns null.
                TimebargainMemoryData.GetInstance().SellCommodityCount = SellCommodityQueryResponseVO.Result.Count;
            }
            //返回结果集

            return SellCommodityQueryResponseVO;
        }
    }
}
