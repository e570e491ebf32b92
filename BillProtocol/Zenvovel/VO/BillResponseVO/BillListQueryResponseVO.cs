using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 仓单页签列表查询响应VO基类（字段为protected，子类反射时可见）
    /// </summary>
    public abstract class BillListQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        protected ResultVO RESULT;
        /// <summary>
        /// 返回记录集合
        /// </summary>
        protected BillListQueryResultList RESULTLIST;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 返回记录集合
        /// </summary>
        public BillListQueryResultList ResultList
        {
            get { return RESULTLIST; }
        }
    }

    /// <summary>
    /// 仓单页签列表记录集合
    /// </summary>
    public class BillListQueryResultList
    {
        private List<LogoutBillCollectionVO> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<LogoutBillCollectionVO> BillInfoList
        {
            get { return REC; }
        }
    }

    /// <summary>
    /// 未注册仓单查询响应VO
    /// </summary>
    public class UnRegisterBillQueryResponseVO : BillListQueryResponseVO
    {
    }

    /// <summary>
    /// 注册仓单查询响应VO
    /// </summary>
    public class RegisterBillQueryResponseVO : BillListQueryResponseVO
    {
    }

    /// <summary>
    /// 拆单查询响应VO
    /// </summary>
    public class SplitBillQueryResponseVO : BillListQueryResponseVO
    {
    }

    /// <summary>
    /// 出库申请查询响应VO
    /// </summary>
    public class OutBillQueryResponseVO : BillListQueryResponseVO
    {
    }

    /// <summary>
    /// 已出库仓单查询响应VO
    /// </summary>
    public class AlreadOutBillQueryResponseVO : BillListQueryResponseVO
    {
    }
}
