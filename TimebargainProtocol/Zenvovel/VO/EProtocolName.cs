/*
 * Lists protocol names. Each request VO sets protocolName from a member's ToString(), so the
 * identifier spelling is the protocol name string and renaming a member changes it.
 */
namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 定价交易及交收协议名字
    /// </summary>
    public enum EProtocolName
    {
        timebargain_commdata_query,
        timebargain_commodity_query,
        timebargain_directfirmcommodity_query,
        timebargain_firminfo_query,
        timebargain_firmsuminfo_query,
        timebargain_holddetail_query,
        timebargain_holdsum_query,
        timebargain_marketinfo_query,
        timebargain_pendingorder_query,
        timebargain_sellcommodity_query,
        /// <summary>
        /// Members from here on are the ones the delivery request VOs set.
        /// </summary>
        timebargain_deliverycommdata_query,
        timebargain_deliverynodetime_query,
        timebargain_deliveryorder_query,
        timebargain_deliverystatus_query,
        timebargain_deliverywithdraw,
        timebargain_gagebillqty_query,
        timebargain_orderdelivery,
        timebargain_orderdeliveryprop_query
    }
}
