/*
 * Fetches a user's position detail rows from the trading server and merges them into a per-user
 * cache, either on the caller's thread or on a thread-pool thread that hands the result to a
 * WaitCallback. Each request is built from the current login (user ID, session ID), the
 * condition's commodity and the detail timestamp stored in UserDataVO. Reply rows are merged by
 * HoldNo into the list kept in userData.HtDataInfo, and the reply's UpdateTime is written back so
 * the next request carries it. The Try variants resend while accepted replies hold no rows, and
 * fall back to the cached list when nothing new arrives.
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
    /// Holds no fields; the user, session and cached rows all come from the CommonMemoryData and
    /// TimebargainMemoryData singletons, and concurrent merges serialize on userData.HtDataInfo.
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// 同步方式持仓明细查询
        /// </summary>
        public List<HoldDetailResultCollectionVO> QueryHoldDetailBySync(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            // A null condition is logged and returns null without contacting the server, the same
            // value returned for any failure below, so null does not tell a bad argument from a
            // server error.
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return null;
            }
            
            // Exceptions from building or sending the request, such as a failed cast of the reply,
            // are logged by message and become null; on success the result is the list object held
            // in the cache, not a copy, so later merges change it.
            try
            {
                return QueryHoldDetailInfo(holdDetailQueryConditionVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询持仓明细出错:{0}",ex.Message.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 异步方式持仓明细查询
        /// </summary>
        public void QueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            // Both arguments are checked on the caller's thread; when either is null nothing is
            // queued and the callback is never invoked.
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }

            
            // QueryHoldDetailInfoState casts this state back, so it must be a WaitCallStateVO
            // whose RequestCondition is a HoldDetailQueryConditionVO.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdDetailQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryHoldDetailInfoState), waitCallStateVO);
        }

        private void QueryHoldDetailInfoState(object o)
        {
            if (o==null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数o值为null");
                return ;
            }
               

            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO =(HoldDetailQueryConditionVO)waitCallStateVO.RequestCondition;
                // QueryHoldDetailBySync already turns query failures into null, so the callback
                // gets the merged cache list or null; the catch below logs failed casts or
                // exceptions thrown by the callback itself.
                List<HoldDetailResultCollectionVO> holdDetailList = QueryHoldDetailBySync(holdDetailQueryConditionVO);
                waitCallStateVO.CallBack(holdDetailList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        private List<HoldDetailResultCollectionVO> QueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            //判断用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            //组织请求明细查询包
            HoldDetailQueryRequestVO holdDetailRequestVO = new HoldDetailQueryRequestVO();
            holdDetailRequestVO.UserID = userInfoVO.UserID;
            holdDetailRequestVO.CommodityID = holdDetailQueryConditionVO.CommodityID;
            // Sends the timestamp saved from the previous accepted reply; the merge step below
            // replaces it with the reply's UpdateTime.
            holdDetailRequestVO.UpdateTime =userData.HoldDetailUpdateTime;
            // UserLogoedInfo is read without a check; if it is null the NullReferenceException
            // reaches QueryHoldDetailBySync's catch and the result is null.
            holdDetailRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            

            //向服务器发送明细查询请求
            HoldDetailResponseVO holdDetailResponseVO = (HoldDetailResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(holdDetailRequestVO);

            List<HoldDetailResultCollectionVO> handledHoldDetailInfo =null;
            // A reply without a ResultList is logged and gives null, while a non-null ResultList
            // whose ResultCollection is null passes to the merge, which returns the cached list
            // unchanged.
            if(holdDetailResponseVO==null ||holdDetailResponseVO.ResultList==null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，返回包为空");
           
            }
            else if (holdDetailResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a rejected query; the Result goes to SetRetMessage, is
                // logged, and null is returned.
                TimebargainMemoryData.GetInstance().SetRetMessage(holdDetailResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓明细查询出错：{0}({1})", holdDetailResponseVO.Result.RetMessage, holdDetailResponseVO.Result.RetCode.ToString()));
                
            }
            else
            {
                // The timestamp is saved before merging, so if the merge throws, the next
                // incremental request skips these rows. Queries running at the same time merge
                // into the shared cache one at a time.
                lock (userData.HtDataInfo)
                {
                    userData.HoldDetailUpdateTime = holdDetailResponseVO.Result.UpdateTime;
                    handledHoldDetailInfo = HandleHoldDetailInfo(userData, holdDetailResponseVO.ResultList.ResultCollection);
                }
                return handledHoldDetailInfo;
            }
            return handledHoldDetailInfo;
        }


        /// <summary>
        /// Merges reply rows into the cached detail list and returns that cached list; callers hold
        /// the lock on userData.HtDataInfo because this reads, adds and replaces the cache entry.
        /// </summary>
        private List<HoldDetailResultCollectionVO> HandleHoldDetailInfo(UserDataVO userData, List<HoldDetailResultCollectionVO> repHoldDetailInfoList)
        {
            List<HoldDetailResultCollectionVO> handledHoldDetailInfo = new List<HoldDetailResultCollectionVO>();
            // The entry is created on first use, so a null or empty reply still returns a list,
            // empty the first time, rather than null.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldDetailData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldDetailData.ToString(), new List<HoldDetailResultCollectionVO>());
            }

            handledHoldDetailInfo = (List<HoldDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()];

            //如果没有返回持仓明细数据，就不再處理()
            if (repHoldDetailInfoList == null || repHoldDetailInfoList.Count == 0)
            {
                return handledHoldDetailInfo;
            }

            // With a non-empty cache each reply row replaces the cached row with the same HoldNo
            // or is appended. Example: cache [1, 2], reply [2', 3] gives [1, 2', 3]; a HoldNo
            // repeated in the reply is appended once and its later copy replaces it.
            if (handledHoldDetailInfo.Count > 0)
            {
                while (repHoldDetailInfoList.Count > 0)
                {
                    HoldDetailResultCollectionVO repHoldDetailInfo = repHoldDetailInfoList[0];
                    bool isHandled = false;
                    for (int i = 0; i < handledHoldDetailInfo.Count; i++)
                    {
                        if (repHoldDetailInfo.HoldNo == handledHoldDetailInfo[i].HoldNo)
                        {
                            handledHoldDetailInfo[i] = repHoldDetailInfo;
                            isHandled = true;
                            break;
                        }
                    }
                    if (!isHandled)
                    {
                        handledHoldDetailInfo.Add(repHoldDetailInfo);
                    }

                    // Rows are taken from the front and removed, so the reply's list is left empty
                    // after the merge.
                    repHoldDetailInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldDetailInfoList.Count > 0)
                {
                    // With an empty cache the reply's own list object becomes the cache entry,
                    // uncopied, and any duplicate HoldNo rows in it are kept.
                    handledHoldDetailInfo = repHoldDetailInfoList;
                }
                else
                {
                    return null;
                }
              
            }

            userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()] = handledHoldDetailInfo;

            return handledHoldDetailInfo;
        }







        /// <summary>
        /// 异步方式持仓明细查询
        /// </summary>
        public void TryQueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }


            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = holdDetailQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryHoldDetailInfoState), waitCallStateVO);
        }

        private void TryQueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }


            // The outer catch covers a failed cast of the state and exceptions thrown by the
            // callback; those are only logged and the callback is not retried.
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)waitCallStateVO.RequestCondition;
                List<HoldDetailResultCollectionVO> holdDetailList = null;
                try
                {
                    holdDetailList = TryQueryHoldDetailInfo(holdDetailQueryConditionVO);
                }
                catch (Exception ex)
                {
                    // A failed query still calls back, with null.
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                }
                waitCallStateVO.CallBack(holdDetailList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Like QueryHoldDetailInfo but it resends while accepted replies are empty, and it always
        /// ends with the merge, so after the two user checks it returns the cached list even when
        /// every attempt failed.
        /// </summary>
        private List<HoldDetailResultCollectionVO> TryQueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            //判断用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            //组织请求明细查询包
            HoldDetailQueryRequestVO holdDetailRequestVO = new HoldDetailQueryRequestVO();
            holdDetailRequestVO.UserID = userInfoVO.UserID;
            holdDetailRequestVO.CommodityID = holdDetailQueryConditionVO.CommodityID;
            holdDetailRequestVO.UpdateTime = userData.HoldDetailUpdateTime;
            // The same request object, with the same UpdateTime, is sent on every attempt; the
            // stored timestamp changes only when a reply carries rows.
            holdDetailRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            List<HoldDetailResultCollectionVO> handledHoldDetailInfo = null;
            //向服务器发送明细查询请求,当查询不到数据时，重试
            for (int i = 0; i < 4; i++)
            {
                // At most four requests are sent; an accepted empty reply sleeps 1000 ms and
                // retries, so a query that never gets rows holds this pool thread for about four
                // seconds, while a null reply or a negative RetCode stops at once.
                HoldDetailResponseVO holdDetailResponseVO = (HoldDetailResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(holdDetailRequestVO);

                if (holdDetailResponseVO == null || holdDetailResponseVO.ResultList == null || holdDetailResponseVO.ResultList.ResultCollection==null)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，返回包为空");
                    break;
                }
                else if (holdDetailResponseVO.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(holdDetailResponseVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓明细查询出错：{0}({1})", holdDetailResponseVO.Result.RetMessage, holdDetailResponseVO.Result.RetCode.ToString()));
                    break;
                }
                else
                {
                    if (holdDetailResponseVO.ResultList.ResultCollection.Count == 0)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    else
                    {
                        userData.HoldDetailUpdateTime = holdDetailResponseVO.Result.UpdateTime;
                        handledHoldDetailInfo = holdDetailResponseVO.ResultList.ResultCollection;
                        break;
                    }
                }
            }
            // Runs after failed or empty attempts too; the merge then receives null and returns
            // the previous cached data instead of null.
            lock (userData.HtDataInfo)
            {
                handledHoldDetailInfo = HandleHoldDetailInfo(userData, handledHoldDetailInfo);
            }
            return handledHoldDetailInfo;
        }

    }

}
