/*
 * Fetches the total fund summary for the logged-in user from the trading server, either
 * synchronously or on a thread-pool thread that hands the result to a callback. The async method
 * queues QueryFirmSumInfoState, which calls QueryFirmSumInfoBySync, which wraps QueryFirmSumInfo
 * in a try block, so failures are logged and become null. The response's Result field carries both
 * the return code and the summary data, and on success that same object is returned.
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
    /// 定价交易系统中总资金信息查询
    /// </summary>
    public class FirmSumInfoQueryService
    {
        /// <summary>
        /// 同步方法：总资金信息查询
        /// </summary>
        public FirmSumInfoResultVO QueryFirmSumInfoBySync()
        {
            // Null covers every failure, whether no current user, an empty reply, a negative code
            // or an exception, so the return value alone does not say which one occurred.
            try
            {
                return QueryFirmSumInfo();
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步方法：总资金信息查询
        /// </summary>
        public void QueryFirmSumInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("会员总资金信息异步查询出错，参数callback值为null");
                return;
            }
            // Only the callback goes into the state object, since the request needs nothing beyond
            // the current user.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Returns without waiting; the query and the callback run later on a thread-pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryFirmSumInfoState), waitCallStateVO);
        }

        private void QueryFirmSumInfoState(object o)
        {
            // Unlike the other state methods in this namespace, this one does not check o for
            // null; a null state makes the CallBack call throw NullReferenceException, which lands
            // in this catch and is only logged.
            try
            {
                // A failed query hands the callback what the sync call returns; an exception from
                // the cast or the callback is only logged, and the callback is not called again.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FirmSumInfoResultVO result = QueryFirmSumInfoBySync();
                waitCallStateVO.CallBack(result);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 总资金信息查询
        /// </summary>
        private FirmSumInfoResultVO QueryFirmSumInfo()
        {
            // Without a current user there is no UserID or SessionID to send, so the query returns
            // null before building a request.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("总资金信息查询出错，用户信息为空");
                return null;
            }

            FirmSumInfoRequestVO requestVO = new FirmSumInfoRequestVO();
            requestVO.UserID = userInfoVO.UserID;
            // A null UserLogoedInfo throws here, and the sync wrapper turns that into a logged
            // error and a null return.
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            FirmSumInfoResponseVO firmSumInfoQueryResponseVO =
                (FirmSumInfoResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(requestVO);

            FirmSumInfoResultVO firmSumInfoResultVO = null;
            // A reply without a Result is logged as an empty packet and yields null.
            if (firmSumInfoQueryResponseVO == null || firmSumInfoQueryResponseVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("总资金信息查询出错：返回包为空");
                return firmSumInfoResultVO;
            }
            // A negative RetCode, e.g. -1, is passed to SetRetMessage and yields null; 0 or above
            // is treated as success.
            if (firmSumInfoQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(firmSumInfoQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("总资金信息查询出错：{0}({1})", firmSumInfoQueryResponseVO.Result.RetMessage, firmSumInfoQueryResponseVO.Result.RetCode.ToString()));
                return firmSumInfoResultVO;
            }
            // Returns the response's Result object itself, so callers also receive its RetCode and
            // RetMessage.
            firmSumInfoResultVO = firmSumInfoQueryResponseVO.Result;
            return firmSumInfoResultVO;
        }
    }
}
