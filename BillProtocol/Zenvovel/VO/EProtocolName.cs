/*
 * Lists the bill module's protocol names. Request classes send each member's ToString text
 * unchanged.
 */
namespace BillProtocol.Zenvovel.VO
{
    /// <summary>
    /// 仓单协议名字
    /// </summary>
    public enum EProtocolName
    {
        alreadoutbill_query,
        deliveryaddress_def,
        deliveryaddress_query,
        gagedeliverybill_query,
        logoutbill_query,
        /// <summary>
        /// Used by OutBillQueryRequestVO even though the names differ.
        /// </summary>
        outbillapply_query,
        registerbill_query,
        selectnum_query,
        splitbill_query,
        systime_query,
        unregisterbill_query
    }
}
