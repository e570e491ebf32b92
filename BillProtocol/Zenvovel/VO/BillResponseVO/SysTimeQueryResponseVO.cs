/*
 * Holds the system time reply; the date and time text are read from Result.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 系统时间查询响应VO
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The subclass keeps the date as yyyyMMdd and the time as HH:mm:ss in separate strings,
        /// and both are returned unparsed.
        /// </summary>
        private SysTimeQueryResultVO RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public SysTimeQueryResultVO Result
        {
            get { return RESULT; }
        }
    }
}
