using UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// 窗体间传递的消息
    /// </summary>
    public class MessageInfoVO
    {
        /// <summary>
        /// 发送消息的窗体
        /// </summary>
        public EFormName SendFormName { get; set; }

        /// <summary>
        /// 接收消息的窗体
        /// </summary>
        public EFormName FormName { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public int MessageType { get; set; }

        /// <summary>
        /// 消息内容的格式
        /// </summary>
        public EMessageFormat MessageFormat { get; set; }

        /// <summary>
        /// 消息内容，类型由MessageFormat指明
        /// </summary>
        public object MessageContent { get; set; }
    }
}
