namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfoVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 登录信息
        /// </summary>
        public UserLogoedInfoVO UserLogoedInfo { get; set; }
    }

    /// <summary>
    /// 用户登录信息
    /// </summary>
    public class UserLogoedInfoVO
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID { get; set; }
    }
}
