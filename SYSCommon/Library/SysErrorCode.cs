/*
 * Maps return-code strings to local error texts. Unknown codes fall back to a generic message that
 * carries the code.
 */
using System.Collections.Generic;

namespace SYSCommon.Library
{
    /// <summary>
    /// 交易中心返回码对应的本地错误信息
    /// </summary>
    public static class SysErrorCode
    {
        private static readonly Dictionary<string, string> errorMessages = new Dictionary<string, string>
        {
            { "-1", "交易中心不支持该请求" },
            { "-2", "记录不存在" },
        };

        /// <summary>
        /// 根据返回码取错误信息
        /// </summary>
        public static string GetErrorMessageByErrorCode(string code)
        {
            string message;
            // The null check keeps TryGetValue from throwing. Keys must match exactly, so "-02"
            // counts as unknown.
            if (code != null && errorMessages.TryGetValue(code, out message))
            {
                return message;
            }
            return "未知错误，错误码：" + code;
        }
    }
}
