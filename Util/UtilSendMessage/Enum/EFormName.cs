namespace UtilSendMessage.Enum
{
    /// <summary>
    /// 收发消息的窗体名
    /// </summary>
    public enum EFormName
    {
        /// <summary>
        /// 仓单窗体
        /// </summary>
        BillForm,

        /// <summary>
        /// 客户端的公共消息窗体
        /// </summary>
        CommonMessageForm
    }
}
