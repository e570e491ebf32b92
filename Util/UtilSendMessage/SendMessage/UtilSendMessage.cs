/*
 * Delivers MessageInfoVO objects within the process to one handler per target form, held in a
 * static dictionary keyed by EFormName. Forms register a handler with RegisterReceiver, and any
 * code can call SendMessage, which looks up the handler for the message's FormName.
 */
using System;
using System.Collections.Generic;
using UtilSendMessage.Enum;

namespace UtilSendMessage.SendMessage
{
    /// <summary>
    /// 在本进程内把消息交给接收窗体登记的处理方法
    /// </summary>
    public static class UtilSendMessage
    {
        private static readonly Dictionary<EFormName, Action<MessageInfoVO>> receivers = new Dictionary<EFormName, Action<MessageInfoVO>>();

        /// <summary>
        /// 登记窗体的消息处理方法，替换已登记的；null为取消登记
        /// </summary>
        public static void RegisterReceiver(EFormName formName, Action<MessageInfoVO> receiver)
        {
            // The dictionary itself serves as the lock, so registering and looking up from
            // different threads cannot corrupt it.
            lock (receivers)
            {
                if (receiver == null)
                {
                    receivers.Remove(formName);
                }
                else
                {
                    receivers[formName] = receiver;
                }
            }
        }

        /// <summary>
        /// 发送消息给FormName登记的处理方法，在调用线程上执行；未登记时丢弃
        /// </summary>
        public static void SendMessage(MessageInfoVO messageInfo)
        {
            Action<MessageInfoVO> receiver;
            lock (receivers)
            {
                // The handler is taken out under the lock and called outside it, so a handler that
                // sends or registers again does not deadlock. It runs on the sender's thread, not
                // necessarily the form's.
                receivers.TryGetValue(messageInfo.FormName, out receiver);
            }
            if (receiver != null)
            {
                receiver(messageInfo);
            }
        }
    }
}
