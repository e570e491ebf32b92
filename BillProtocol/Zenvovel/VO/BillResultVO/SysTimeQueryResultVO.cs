using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 系统时间查询结果
    /// </summary>
    public class SysTimeQueryResultVO : ResultVO
    {
        /// <summary>
        /// 日期yyyyMMdd
        /// </summary>
        private string CD;
        /// <summary>
        /// 时间HH:mm:ss
        /// </summary>
        private string CT;

        /// <summary>
        /// 日期yyyyMMdd
        /// </summary>
        public string CurrentDate
        {
            get { return CD; }
        }

        /// <summary>
        /// 时间HH:mm:ss
        /// </summary>
        public string CurrentTime
        {
            get { return CT; }
        }
    }
}
