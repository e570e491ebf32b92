/*
 * Loads one page of the logged-in user's gage delivery bills, either blocking or on a thread pool
 * thread, with paging and sort settings taken from the condition. Both routes meet in
 * QueryGageDeliveryBillInfo, which builds the request from the shared current-user session and
 * sends it through the shared bill communicator. Besides returning the page, a successful query
 * stores the server's total count as GageDeliveryBilltotalCount in the shared BillMemoryData.
 * Failures end in an empty list, never in null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 查询抵顶交收仓单
    /// </summary>
    public class GageDeliveryBillQueryService
    {
        /// <summary>
        /// 查询抵顶交收仓单
        /// </summary>
        /// <param name="gageDeliveryBillConditionVO">查询抵顶交收仓单条件</param>
        /// <returns>抵顶交收仓单列表</returns>
        public List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillBySync(GageDeliveryBillConditionVO gageDeliveryBillConditionVO)
        {
            if (gageDeliveryBillConditionVO == null)
            {
                throw new ArgumentException("同步查询抵顶交收仓单出错，参数unRegisterBillConditionVO值为空");

            }
            try
            {
                // Any exception, including a missing user or a reply of the wrong type, is logged
                // and replaced below by an empty list.
                return QueryGageDeliveryBillInfo(gageDeliveryBillConditionVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // This empty list looks the same as an empty page, so a failure shows only in the
                // log.
                return new List<GageDeliveryBillCollectionVO>();
            }
        }
        /// <summary>
        /// 查询抵顶交收仓单
        /// </summary>
        /// <param name="gageDeliveryBillConditionVO">查询抵顶交收仓单条件</param>
        /// <param name="callback">回调</param>
        public void QueryGageDeliveryBillByAsync(GageDeliveryBillConditionVO gageDeliveryBillConditionVO, WaitCallback callback)
        {
            // Arguments are validated on the caller's thread before anything is queued.
            if (gageDeliveryBillConditionVO == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数unRegisterBillConditionVO为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数callback值为空");
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = gageDeliveryBillConditionVO;
            waitCallState.CallBack = callback;
            // Returns at once; QueryGageDeliveryBillInfoState later runs on a pool thread and
            // calls the callback there.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryGageDeliveryBillInfoState), waitCallState);
        }
        /// <summary>
        /// 查询抵顶交收仓单
        /// </summary>
        /// <param name="o">回调条件</param>
        private void QueryGageDeliveryBillInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // The cast matches the condition type stored by QueryGageDeliveryBillByAsync.
                GageDeliveryBillConditionVO gageDeliveryBillConditionVO = (GageDeliveryBillConditionVO)waitCallState.RequestCondition;
                List<GageDeliveryBillCollectionVO> gageDeliveryBillList= QueryGageDeliveryBillBySync(gageDeliveryBillConditionVO);
                // The list is never null, because the sync method returns an empty one on any
                // failure.
                waitCallState.CallBack.Invoke(gageDeliveryBillList);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 查询抵顶交收仓单
        /// </summary>
        /// <param name="gageDeliveryBillConditionVO">查询抵顶交收仓单条件VO</param>
        /// <returns>抵顶交收仓单</returns>
        private List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillInfo(GageDeliveryBillConditionVO gageDeliveryBillConditionVO)
        {
            // Throws when no user is stored; the wrapper turns this into an empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询抵顶交收仓单出错，用户信息为空");
            }

            GageDeliveryBillQueryRequestVO request = new GageDeliveryBillQueryRequestVO();

            request.UserID = userInfo.UserID;
            // CurrentPag, PagNum, IsAscDesc and SortFiled are copied unchanged from the condition,
            // and no range checks are made on them here.
            request.CurrentPag = gageDeliveryBillConditionVO.CurrentPag;
            request.IsAscDesc = gageDeliveryBillConditionVO.IsAscDesc;
            request.PagNum = gageDeliveryBillConditionVO.PagNum;
            request.SortFiled = gageDeliveryBillConditionVO.SortFiled;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            GageDeliveryBillQueryResponseVO query = (GageDeliveryBillQueryResponseVO)BillMemoryData.GetInstance().
                BillCommunicate.GetRepsonseVOByRequestVO(request);

            // This empty list is the result of every branch that does not reach the success case.
            List<GageDeliveryBillCollectionVO> gageDeliveryBillList = new List<GageDeliveryBillCollectionVO>();
            if (query == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询抵顶交收仓单出错，返回包为空");
            }
            else if (query.Result.RetCode < 0)
            {
                // For a negative RetCode, the message is replaced with the SysErrorCode text for
                // the code's string form, the error is logged and an empty list is returned.
                query.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(query.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询抵顶交收仓单出错:{0}({1})", query.Result.RetMessage.ToString(), query.Result.RetCode.ToString()));
            }
            else if (query.ResultList.GageDeliveryBillInfoList != null)
            {
                // The total count is stored only on success with a non-null list. After a failure,
                // the shared value keeps whatever was stored there before.
                BillMemoryData.GetInstance().GageDeliveryBilltotalCount = query.Result.TotalCount;
                // The reply's own list instance is returned, not a copy.
                gageDeliveryBillList = query.ResultList.GageDeliveryBillInfoList;
            }

            return gageDeliveryBillList;
        }
    }
}
