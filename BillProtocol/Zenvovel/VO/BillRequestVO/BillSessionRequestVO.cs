/*
 * Holds the user ID and session ID carried by bill requests. Both are kept as text in protected
 * fields so derived requests inherit them, while typed properties convert on access.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 仓单请求包基类：用户ID和会话ID（字段为protected，子类反射时可见）
    /// </summary>
    public abstract class BillSessionRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        protected string U;
        /// <summary>
        /// 会话ID
        /// </summary>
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
            // The session ID round-trips as text: setting 12345 stores "12345", and reading parses
            // it back through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 是否合法的通讯服务地址
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true for every bill request unless a subclass overrides it.
            return true;
        }
    }
}
