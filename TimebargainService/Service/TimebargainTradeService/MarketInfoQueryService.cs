/*
 * Asks the trading server for market information with the current user's ID and session, either
 * synchronously or on a thread-pool thread that passes the reply to a WaitCallback. An accepted
 * reply's PLCountType is copied into CommonMemoryData before the whole response object is
 * returned; every failure gives null.
 */
using System;
using TimebargainService.VO.TimebargainTradeVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using System.Threading;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 市场信息查询服务
    /// </summary>
    public class MarketInfoQueryService
    {
        /// <summary>
        /// 同步查询市场信息
        /// </summary>
        public MarketInfoQueryResponseVO MarketInfoQueryBySync()
        {
           
            // Exceptions from sending the request or casting the reply are logged and give null,
            // the same value as the checked failures.
            try
            {
                return MarketInfoQuery();
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询市场信息失败：{0}",ex.Message.ToString()));
                return null ;
            }
        }


        /// <summary>
        /// 异步查询市场信息
        /// </summary>

        public void MarketInfoQueryByAsync(WaitCallback waitCallback)
        {
            // A null callback is rejected before anything is queued.
            if (waitCallback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询市场信息出错,参数为空");
                return;
            }
       
            // Only CallBack is assigned; this query takes no condition, so RequestCondition is
            // left as constructed.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = waitCallback;
            
            ThreadPool.QueueUserWorkItem(new WaitCallback(MarketInfoQueryCallback), waitCallStateVO);
        }

        /// <summary>
        /// 异步查询市场信息回调函数
        /// </summary>
        /// <param name="o"></param>
        private void MarketInfoQueryCallback(object o)
        {
            // The as cast gives null for any other state type, and the resulting
            // NullReferenceException is caught and logged; exceptions thrown by the callback are
            // logged the same way.
            try
            {
              
                (o as WaitCallStateVO).CallBack(MarketInfoQueryBySync());
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 查询市场信息收发包处理函数
        /// </summary>
        private MarketInfoQueryResponseVO MarketInfoQuery()
        {
            //判断用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息出错,用户信息为空");
                return null;
            }

            // The user data is only required to exist; nothing from it goes into the request.
            if (TimebargainMemoryData.GetInstance().GetUserDataInfo() == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息出错，内存中没有用户数据");
                return null;
            }

            MarketInfoQueryRequestVO marketInfoQueryRequestVO = new MarketInfoQueryRequestVO();
            marketInfoQueryRequestVO.UserID = userInfoVO.UserID;
            marketInfoQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            MarketInfoQueryResponseVO marketInfoQueryResponseVO = (MarketInfoQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(marketInfoQueryRequestVO);

            if (marketInfoQueryResponseVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息失败,返回的信息为空");
                return null;
            }

            // A negative RetCode passes the Result to SetRetMessage, is logged, and returns null.
            if (marketInfoQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(marketInfoQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询市场信息出错：{0}",marketInfoQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }

            // PLCountType is updated in the shared CommonMemoryData only on an accepted reply, so
            // a failed query keeps the previous value.
            CommonMemoryData.GetInstance().PLCountType = marketInfoQueryResponseVO.Result.PLCountType;
            return marketInfoQueryResponseVO;

        }

    }
}
