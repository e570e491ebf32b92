namespace UtilSendMessage.Enum
{
    /// <summary>
    /// 消息内容的格式
    /// </summary>
    public enum EMessageFormat
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String
    }
}
