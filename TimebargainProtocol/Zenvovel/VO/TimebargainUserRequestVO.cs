/*
 * Base for requests that carry a user and a session. It adds UserID as a plain string and
 * SessionID as a long kept in text form, on top of TimebargainBaseRequestVO, and it limits T to
 * ResponseVO types with a parameterless constructor.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 带用户ID和会话ID的定价请求VO基类
    /// </summary>
    public abstract class TimebargainUserRequestVO<T> : TimebargainBaseRequestVO<T> where T : ResponseVO, new()
    {
        protected string U;
        protected string SI;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // SessionID round-trips through text: setting 123 stores "123", and each read parses
            // it back to a long.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
    }
}
