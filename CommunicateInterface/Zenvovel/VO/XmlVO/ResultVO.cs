using UtilCommon;

namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// 响应包的返回结果
    /// </summary>
    public class ResultVO
    {
        /// <summary>
        /// 返回码
        /// </summary>
        protected string RETCODE;
        /// <summary>
        /// 返回信息
        /// </summary>
        protected string MESSAGE;
        /// <summary>
        /// 总记录数
        /// </summary>
        protected string TTLREC;

        /// <summary>
        /// 返回码，小于0为失败
        /// </summary>
        public long RetCode
        {
            get { return ConvertType.StrToLong(RETCODE); }
        }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string RetMessage
        {
            get { return MESSAGE; }
            set { MESSAGE = value; }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalCount
        {
            get { return ConvertType.StrToLong(TTLREC); }
        }
    }
}
