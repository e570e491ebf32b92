/*
 * Fetches position summary rows from the trading server and merges them into a per-user cache, on
 * the caller's thread or on a thread-pool thread that passes the result to a WaitCallback.
 * Requests carry the current user ID and session, the condition's commodity, and a fixed
 * UpdateTime of "0". Reply rows are merged into the list stored in userData.HtDataInfo, matched on
 * the pair of CommodityID and BuySell, under a lock on that hashtable. The Try variants resend
 * while accepted replies hold no rows and fall back to the cached list when none arrive.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainService.VO;
using TimebargainService.Enum;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
   /// <summary>
   /// Holds no fields; the user, session and cached summaries all come from the CommonMemoryData
   /// and TimebargainMemoryData singletons.
   /// </summary>
   public class HoldSumQueryService
    {
        /// <summary>
        /// 同步方式持仓汇总查询
        /// </summary>
        public List<HoldSumResultCollectionVO> QueryHoldSumBySync(HoldSumQueryConditionVO holdSumQueryConditionVO)
        {
            // A null condition is logged and yields null, the same result the caller gets for a
            // server failure below.
            if (holdSumQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询持仓汇总出错，参数holdQueryConditionVO值为null");
                return null;
            }
           

            // Exceptions from the query, such as a failed reply cast or a null UserLogoedInfo, are
            // logged by message and become null; on success the result is the list held in the
            // cache, shared with later merges.
            try
            {
                return QueryHoldSumInfo(holdSumQueryConditionVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询持仓汇总出错:{0}",ex.Message.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 异步方式持仓汇总查询
        /// </summary>
        public void QueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            // One check covers both arguments, so the log does not say which was null; in either
            // case no work is queued and no callback runs.
            if (holdSumQueryConditionVO == null || callback==null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            // The worker casts RequestCondition back to HoldSumQueryConditionVO, so the state must
            // be built this way.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdSumQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldSumInfoState), waitCallStateVO);
        }

        /// <summary>
        /// QueryHoldSumBySync already turns failures into null, so the callback receives the merged
        /// list or null; the catch logs failed casts or exceptions thrown by the callback.
        /// </summary>
        private void QueryHoldSumInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值o为null");
                return;
            }


            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldSumQueryConditionVO holdSumQueryConditionVO =(HoldSumQueryConditionVO)waitCallStateVO.RequestCondition;
                List<HoldSumResultCollectionVO> holdSumList = QueryHoldSumBySync(holdSumQueryConditionVO);
                waitCallStateVO.CallBack(holdSumList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sends one request and, on an accepted reply with a result list, stores its UpdateTime
        /// and merges; every other outcome returns null, including an accepted reply without a
        /// ResultList.
        /// </summary>
        private List<HoldSumResultCollectionVO> QueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //判断用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //组织请求汇总查询包
            HoldSumQueryRequestVO holdSumRequestVO = new HoldSumQueryRequestVO();
            holdSumRequestVO.UserID = userInfoVO.UserID;
            holdSumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            // The same fixed "0" is sent on every call, whatever HoldSumUpdateTime holds.
            holdSumRequestVO.UpdateTime = "0";
            holdSumRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            

            //向服务器发送汇总查询请求
            HoldSumQueryResponseVO holdSumResponseVO = (HoldSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(holdSumRequestVO);

            // A missing Result is caught here before RetCode is read; a missing ResultList is
            // handled by the last branch.
            if(holdSumResponseVO==null || holdSumResponseVO.Result==null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓查询出错：返回包为空");
               
            }
            else if (holdSumResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode passes the Result to SetRetMessage, is logged, and falls
                // through to return null.
                TimebargainMemoryData.GetInstance().SetRetMessage(holdSumResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumResponseVO.Result.RetMessage, holdSumResponseVO.Result.RetCode.ToString()));
               
            }
            else if(holdSumResponseVO.ResultList != null && holdSumResponseVO.ResultList.ResultCollection!=null)
            {
                // The timestamp is stored before the merge, so it changes even if the merge
                // throws. Queries running at the same time merge into the cache one at a time.
                lock (userData.HtDataInfo)
                {
                    userData.HoldSumUpdateTime = holdSumResponseVO.Result.UpdateTime;
                    // Returning from inside the lock statement still releases the lock.
                    return HandleHoldSumInfo(userData, holdSumResponseVO.ResultList.ResultCollection);
                }
            }

            return null;

        }


        /// <summary>
        /// Merges reply rows into the cached summary list and returns that cached list; callers
        /// hold the lock on userData.HtDataInfo because this reads, adds and replaces the entry.
        /// </summary>
        private List<HoldSumResultCollectionVO> HandleHoldSumInfo(UserDataVO userData, List<HoldSumResultCollectionVO> repHoldSumInfoList)
        {
            List<HoldSumResultCollectionVO> handledHoldSumInfo = new List<HoldSumResultCollectionVO>();
            // The entry is created on first use, so a null or empty reply returns a list, empty
            // the first time.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldSumData.ToString(), new List<HoldSumResultCollectionVO>());
            }

            handledHoldSumInfo = (List<HoldSumResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldSumData.ToString()];

            //如果没有返回持仓汇总数据，就不再處理()
            if (repHoldSumInfoList == null || repHoldSumInfoList.Count == 0)
            {
                return handledHoldSumInfo;
            }

            // Rows match on both CommodityID and BuySell, so each side of a commodity is its own
            // row. Example: cache [(A, buy), (A, sell)], reply [(A, buy)', (B, buy)] gives [(A,
            // buy)', (A, sell), (B, buy)].
            if (handledHoldSumInfo.Count > 0)
            {
                while (repHoldSumInfoList.Count > 0)
                {
                    HoldSumResultCollectionVO repHoldSumInfo = repHoldSumInfoList[0];
                    bool isHandled = false;
                    for (int i = 0; i < handledHoldSumInfo.Count; i++)
                    {
                        if (repHoldSumInfo.CommodityID == handledHoldSumInfo[i].CommodityID && repHoldSumInfo.BuySell==handledHoldSumInfo[i].BuySell)
                        {
                            handledHoldSumInfo[i] = repHoldSumInfo;
                            isHandled = true;
                            break;
                        }
                    }
                    if (!isHandled)
                    {
                        handledHoldSumInfo.Add(repHoldSumInfo);
                    }

                    // Each merged row is removed from the front, leaving the reply's list empty
                    // afterwards.
                    repHoldSumInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldSumInfoList.Count > 0)
                {
                    // With an empty cache the reply's list object itself becomes the cache entry,
                    // uncopied.
                    handledHoldSumInfo = repHoldSumInfoList;
                }
                else
                {
                    return null;
                }
                
            }

            userData.HtDataInfo[EUserDataName.HoldSumData.ToString()] = handledHoldSumInfo;

            return handledHoldSumInfo;
        }


        /// <summary>
        /// 异步方式持仓汇总查询
        /// </summary>
        public void TryQueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdSumQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryHoldSumInfoState), waitCallStateVO);
        }

        /// <summary>
        /// There is no null check on o: a null state fails at RequestCondition with a
        /// NullReferenceException that the outer catch logs, and no callback runs.
        /// </summary>
        private void TryQueryHoldSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)waitCallStateVO.RequestCondition;
                List<HoldSumResultCollectionVO> holdSumList = null;
                try
                {
                    holdSumList = TryQueryHoldSumInfo(holdSumQueryConditionVO);
                }
                catch (Exception ex)
                {
                    // A failed query still calls back, with null.
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                }
                waitCallStateVO.CallBack(holdSumList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Retrying form of QueryHoldSumInfo that always ends with the merge, so after the two user
        /// checks it returns the cached list even when every attempt failed.
        /// </summary>
        private List<HoldSumResultCollectionVO> TryQueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //判断用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //组织请求汇总查询包
            HoldSumQueryRequestVO holdSumRequestVO = new HoldSumQueryRequestVO();
            holdSumRequestVO.UserID = userInfoVO.UserID;
            holdSumRequestVO.CommodityID = holdQueryConditionVO.CommodityID;
            holdSumRequestVO.UpdateTime = "0";
            holdSumRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Stays null unless an attempt returns rows; the merge then returns the cached list as
            // it is.
            List<HoldSumResultCollectionVO> handledHoldSumInfo = null;
            //向服务器发送汇总查询请求,当查询不到数据时，重试
            for (int i = 0; i < 4; i++)
            {
                // At most four requests; an accepted empty reply sleeps 1000 ms and retries, about
                // four seconds of blocking at worst, while a null reply or collection, or a
                // negative RetCode, stops at once.
                HoldSumQueryResponseVO holdSumResponseVO = (HoldSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(holdSumRequestVO);

                if (holdSumResponseVO == null || holdSumResponseVO.ResultList==null || holdSumResponseVO.ResultList.ResultCollection==null )
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓查询出错：返回包为空");
                    break;
                }
                else if (holdSumResponseVO.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(holdSumResponseVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumResponseVO.Result.RetMessage, holdSumResponseVO.Result.RetCode.ToString()));
                    break;
                }
                else
                {
                    if (holdSumResponseVO.ResultList.ResultCollection.Count == 0)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    else
                    {
                        userData.HoldSumUpdateTime = holdSumResponseVO.Result.UpdateTime;
                        handledHoldSumInfo = holdSumResponseVO.ResultList.ResultCollection;
                        break;
                    }
                }
            }
            // Runs after failed or empty attempts as well, so callers get the previous cached
            // summaries rather than null.
            lock (userData.HtDataInfo)
            {
                handledHoldSumInfo = HandleHoldSumInfo(userData, handledHoldSumInfo);
            }
            return handledHoldSumInfo;
            
        }


    }
}
