/*
 * Pairs each paged bill-list query with its protocol name and with the response object that will
 * hold the reply. Every class here derives from BillPageQueryRequestVO, so each one inherits the
 * page number, page size, sort field and sort direction. Each class supplies only two things: a
 * new empty response of the matching type from GetResponseVO, and an EProtocolName member assigned
 * to protocolName in SetProtocolName. A new tab query therefore needs a new enum member, a new
 * response class and a class shaped like these.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 已注销作废仓单查询请求
    /// </summary>
    public class LogoutBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // LogoutBillQueryResponseVO derives from ResponseVO directly, not from
            // BillListQueryResponseVO, so its records are read through LogoutBillQueryResultList
            // rather than BillListQueryResultList.
            return new LogoutBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so the protocol text is logoutbill_query, and
            // renaming the enum member changes the name that is sent.
            protocolName = EProtocolName.logoutbill_query.ToString();
        }
    }

    /// <summary>
    /// 抵顶交收仓单查询请求
    /// </summary>
    public class GageDeliveryBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // GageDeliveryBillQueryResponseVO also derives straight from ResponseVO, and its
            // records are GageDeliveryBillCollectionVO, which carry only the base bill fields.
            return new GageDeliveryBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.gagedeliverybill_query.ToString();
        }
    }

    /// <summary>
    /// 未注册仓单查询请求
    /// </summary>
    public class UnRegisterBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Returns a BillListQueryResponseVO subclass, so code that casts the reply to that
            // base type, as BillListQueryService does, can read its list.
            return new UnRegisterBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.unregisterbill_query.ToString();
        }
    }

    /// <summary>
    /// 注册仓单查询请求
    /// </summary>
    public class RegisterBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Same response base as the unregistered query, so only the protocol name tells the
            // two requests apart.
            return new RegisterBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.registerbill_query.ToString();
        }
    }

    /// <summary>
    /// 拆单查询请求
    /// </summary>
    public class SplitBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new SplitBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.splitbill_query.ToString();
        }
    }

    /// <summary>
    /// 出库申请查询请求
    /// </summary>
    public class OutBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Its reply derives from BillListQueryResponseVO, which is what the cast in
            // BillListQueryService needs.
            return new OutBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // The protocol name is outbillapply_query, which does not follow the class name the
            // way the other names in this group do.
            protocolName = EProtocolName.outbillapply_query.ToString();
        }
    }

    /// <summary>
    /// 已出库仓单查询请求
    /// </summary>
    public class AlreadOutBillQueryRequestVO : BillPageQueryRequestVO
    {
        /// <summary>
        /// 获取对应的响应VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Records arrive as LogoutBillCollectionVO, like every list read through
            // BillListQueryResponseVO.
            return new AlreadOutBillQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名字
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sent as alreadoutbill_query, spelled exactly as the enum member.
            protocolName = EProtocolName.alreadoutbill_query.ToString();
        }
    }
}
