/*
 * Queries pending-order details through the "TimebargainTrader" communicator, using the commodity,
 * side, StartNO, EndNO and SnapshotsTime from the condition. Unlike the other services, it neither
 * reads the current user nor sends a user id or session id. PendingOrderQuerySync returns the
 * reply, or null on a null argument, empty reply, negative code or exception, so null is its
 * single failure signal. PendingOrderQueryAsync checks both arguments together, wraps them in a
 * WaitCallStateVO and queues PendingOrderCallback, which passes the sync result to the callback.
 */
using System;
using SYSCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainService.VO.CommonVO;
using SYSCommon.VO.CommonVO;
using TimebargainService.VO.TimebargainTradeVO;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 挂单详情查询服务
    /// </summary>
    public class PendingOrderQueryServiece
    {
        /// <summary>
        /// 同步方式挂单详情
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">查询条件</param>
        /// <returns>挂单详情</returns>
        public PendingOrderQueryResponseVO PendingOrderQuerySync(PendingOrderQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            if (orderBuySellQtyQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询挂单详细出错,参数为空");
                return null;
            }
            try
            {
                return PendingOrderQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询挂单详细失败：{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步方式挂单查询
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">查询条件</param>
        /// <param name="waitCallback">回调对象</param>
        public void PendingOrderQueryAsync(PendingOrderQueryConditionVO orderBuySellQtyQueryConditionVO, WaitCallback waitCallback)
        {
            // One test covers both arguments, so the log does not say which one was null, and the
            // callback is not invoked.
            if (orderBuySellQtyQueryConditionVO == null || waitCallback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询挂单详细出错,参数为空");
                return;
            }
           
            WaitCallStateVO waitCallStatVO = new WaitCallStateVO();
            waitCallStatVO.CallBack = waitCallback;
            waitCallStatVO.RequestCondition = orderBuySellQtyQueryConditionVO;

            // Returns at once; the query and the callback run later on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(PendingOrderCallback), waitCallStatVO);
        }

        private void PendingOrderCallback(Object o)
        {
            try
            {
                // The as-cast yields null for a wrong-typed or null o. The next line then throws
                // NullReferenceException, which is caught and logged without a callback.
                WaitCallStateVO waitCallStatVO = o as WaitCallStateVO;
                PendingOrderQueryConditionVO queryConditionVO = (PendingOrderQueryConditionVO)waitCallStatVO.RequestCondition;

                // The callback receives null on any failure. Exceptions it throws are caught and
                // logged below.
                waitCallStatVO.CallBack(PendingOrderQuerySync(queryConditionVO));
            }
            catch (Exception ee)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ee.Message);
            }
        }

        private PendingOrderQueryResponseVO PendingOrderQuery(PendingOrderQueryConditionVO orderBuySellQtyQueryConditionVO)
        {

            // Five condition fields are copied; new condition fields must be added here to be
            // sent.
            PendingOrderQueryRequestVO pendingOrderQueryRequestVO = new PendingOrderQueryRequestVO();
            pendingOrderQueryRequestVO.EndNO = orderBuySellQtyQueryConditionVO.EndNO;
            pendingOrderQueryRequestVO.StartNO = orderBuySellQtyQueryConditionVO.StartNO;
            pendingOrderQueryRequestVO.BuySell = orderBuySellQtyQueryConditionVO.BuySell;
            pendingOrderQueryRequestVO.CommodityID = orderBuySellQtyQueryConditionVO.CommodityID;
            pendingOrderQueryRequestVO.SnapshotsTime = orderBuySellQtyQueryConditionVO.SnapshotsTime;
            //调用会员端接口查询
            PendingOrderQueryResponseVO pendingOrderQueryResponseVO = TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(pendingOrderQueryRequestVO) as PendingOrderQueryResponseVO;

            // The as-cast above turns a reply of the wrong type into null, so it lands in this
            // branch instead of throwing.
            if (pendingOrderQueryResponseVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询挂单详细失败,返回的信息为空");
                return null;
            }

            // Result is read without a null check. A reply with a null Result throws here, and the
            // sync wrapper turns that into null.
            if (pendingOrderQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(pendingOrderQueryResponseVO.Result);

                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                    string.Format("查询挂单详细出错：{0}", pendingOrderQueryResponseVO.Result.RetMessage.ToString())
                    );

                // A rejected reply is recorded with SetRetMessage but discarded, unlike
                // OrderDelivery, which returns rejected replies.
                return null;
            }

            return pendingOrderQueryResponseVO;//返回查询到的数据
        }


    }
}
