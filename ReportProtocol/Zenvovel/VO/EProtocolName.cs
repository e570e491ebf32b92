namespace ReportProtocol.Zenvovel.VO
{
    /// <summary>
    /// 报表协议名字
    /// </summary>
    public enum EProtocolName
    {
        /// <summary>
        /// Each member's name is its protocol text as returned by ToString(), so renaming a member
        /// changes that text.
        /// </summary>
        directsellorder_report_query,
        fundspool_info_query,
        react_delivery_report_query,
        react_fundsinfo_report_query,
        react_holddetail_report_query,
        react_trade_report_query,
        timebargainhold_report_query,
        timebargainholddetail_report_query,
        timebargainorder_report_query,
        timebargaintrade_contract_file,
        timebargaintrade_contract_query,
        timebargaintradedetail_report_query,
        timebargaintrade_report_query,
        trusteeship_report_query
    }
}
