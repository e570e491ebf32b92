/*
 * Fetches a trader's fund details for the logged-in user from the trading server, either
 * synchronously or on a thread-pool thread that hands the result to a callback. The async method
 * queues QueryFirmInfoState, which calls QueryFirmInfoBySync, which wraps QueryFirmInfo in a try
 * block, so failures are logged and become null. The response's Result field is both the status
 * and the payload: its RetCode decides success, and on success that same object is returned.
 */
using System;
using System.Threading;

using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 定价交易系统中交易商资金明细的查询
    /// </summary>
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 同步方法：交易商资金明细查询
        /// </summary>
        public FirmInfoResultVO QueryFirmInfoBySync()
        {
            // Null covers every failure, whether no current user, an empty reply, a negative code
            // or an exception, so callers cannot tell these apart from the return value.
            try
            {
                return QueryFirmInfo();
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步方法：交易商资金明细查询
        /// </summary>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细异步查询出错，参数callback值为null");
                return;
            }
            // Only the callback is stored, because the request is built from the current user
            // alone.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Returns without waiting; the query and the callback run later on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmInfoState), waitCallStateVO);
        }

        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // A failed query hands the callback what the sync call returns; if the callback
                // throws, the error is logged and the callback is not called again.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FirmInfoResultVO result = QueryFirmInfoBySync();
                waitCallStateVO.CallBack(result);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 交易商资金明细查询
        /// </summary>
        private FirmInfoResultVO QueryFirmInfo()
        {
            // Without a current user there is no UserID or SessionID to send, so the query returns
            // null before building a request.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细查询出错，用户信息为空");
                return null;
            }

            FirmInfoRequestVO requestVO = new FirmInfoRequestVO();
            requestVO.UserID = userInfoVO.UserID;
            // A null UserLogoedInfo throws here and ends as a logged error and a null return from
            // the sync wrapper.
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            FirmInfoResponseVO firmInfoQueryResponseVO =
                (FirmInfoResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(requestVO);

            FirmInfoResultVO firmInfoResultVO = null;
            // Here Result, not a result list, is the required part of the reply; a reply without
            // it is logged as empty.
            if (firmInfoQueryResponseVO == null || firmInfoQueryResponseVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细查询出错：返回包为空");
                return firmInfoResultVO;
            }
            // A negative RetCode, e.g. -1, is passed to SetRetMessage and yields null; 0 or above
            // counts as success.
            if (firmInfoQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(firmInfoQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交易商资金明细查询出错：{0}({1})", firmInfoQueryResponseVO.Result.RetMessage, firmInfoQueryResponseVO.Result.RetCode.ToString()));
                return firmInfoResultVO;
            }
            // Returns the response's Result object itself, including its RetCode and RetMessage
            // fields.
            firmInfoResultVO = firmInfoQueryResponseVO.Result;
            return firmInfoResultVO;
        }
    }
}
