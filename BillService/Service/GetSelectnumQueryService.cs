/*
 * Asks the server for the selected number of one bill, identified by the condition's BilID, for
 * the logged-in user, either blocking or on a thread pool thread. Both routes run through
 * GetSelectnum, which builds the request from the shared current-user data, sends it through the
 * shared bill communicator and returns the reply's Result object. Even on a negative RetCode the
 * caller gets that result object, with its message rewritten. A null result therefore only means a
 * null reply or an exception.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;

namespace BillService.Service
{
    /// <summary>
    /// 查询所选号
    /// </summary>
    public class GetSelectnumQueryService
    {
        /// <summary>
        /// 查询所选号
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询所选号条件</param>
        /// <returns>所选号</returns>
        public GetSelectnumQueryResultVO GetSelectnumBySync(GetSelectnumConditionVO getSelectnumConditionVO)
        {
            // A null condition throws before the try rather than returning null.
            if (getSelectnumConditionVO == null)
            {
                throw new ArgumentException("同步查询所选号出错，参数getSelectnumConditionVO值为空");

            }
            try
            {
                // Exceptions inside are logged and turned into null, as for a null reply.
                return GetSelectnum(getSelectnumConditionVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // A null return covers both a missing reply and any exception, such as having no
                // stored user or a null UserLogoedInfo.
                return null;
            }
        }
        /// <summary>
        /// 查询所选号
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询所选号条件</param>
        /// <param name="callback">回调</param>
        public void GetSelectnumByAsync(GetSelectnumConditionVO getSelectnumConditionVO, WaitCallback callback)
        {
            // Checks run on the caller's thread before queuing, so these exceptions reach the
            // caller directly.
            if (getSelectnumConditionVO == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数getSelectnumConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数callback值为空");
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = getSelectnumConditionVO;
            // Returns immediately; GetSelectnumInfoState runs later on a pool thread and calls the
            // callback there.
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetSelectnumInfoState), waitCallState);
        }
        /// <summary>
        /// 查询所选号
        /// </summary>
        /// <param name="o">回调条件</param>
        private void GetSelectnumInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // The cast relies on GetSelectnumByAsync having stored a GetSelectnumConditionVO
                // as the condition.
                GetSelectnumConditionVO getSelectnumConditionVO = (GetSelectnumConditionVO)waitCallState.RequestCondition;
                GetSelectnumQueryResultVO resultVO= GetSelectnumBySync(getSelectnumConditionVO);
                // The callback can receive null when the reply was null or the lookup threw, or a
                // result whose RetCode is negative.
                waitCallState.CallBack.Invoke(resultVO);
            }
            catch (Exception ex)
            {
                // Only an exception from the callback itself ends here.
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 查询所选号
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询所选号VO</param>
        /// <returns>所选号</returns>
        private GetSelectnumQueryResultVO GetSelectnum(GetSelectnumConditionVO getSelectnumConditionVO)
        {
            // Throws when no user is stored; the sync wrapper logs this and returns null.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询所选号出错，用户信息为空");
            }

            GetSelectnumQueryRequestVO request = new GetSelectnumQueryRequestVO();

            request.UserID = userInfo.UserID;
            // Only BilID comes from the condition; the user and session come from the shared user
            // data.
            request.BilID = getSelectnumConditionVO.BilID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // A reply of another type makes this cast throw, which the wrapper turns into null.
            GetSelectnumQueryResponsetVO query = (GetSelectnumQueryResponsetVO)BillMemoryData.GetInstance().
                BillCommunicate.GetRepsonseVOByRequestVO(request);

            // This null stays the result only when the reply is null.
            GetSelectnumQueryResultVO  selectnumResult =null;
            if (query == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询所选号出错，返回包为空");
            }
            else if (query.Result.RetCode < 0)
            {
                // The message is replaced with the SysErrorCode text looked up under the code as a
                // string, for example key "-1" for RetCode -1, before the result is handed back.
                query.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(query.Result.RetCode.ToString());
                // The error result is returned rather than null, so callers must check RetCode to
                // detect a failure.
                selectnumResult = query.Result;
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询所选号出错:{0}({1})", query.Result.RetMessage.ToString(), query.Result.RetCode.ToString()));
            }
            else
            {
                // On a non-negative RetCode, the server's Result object is returned as is.
                selectnumResult = query.Result;
            }
            return selectnumResult;
        }
    }
}
