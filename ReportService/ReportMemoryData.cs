/*
 * Holds the report module's process-wide state in one eagerly created instance. That state is a
 * logger built at construction, a settable communication object, and a helper that replaces a
 * result's message with the local text for its return code.
 */
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.Library;
using UtilLog.Enum;
using UtilLog.Log;

namespace ReportService
{
    /// <summary>
    /// 报表模块的内存数据
    /// </summary>
    public class ReportMemoryData
    {
        private static readonly ReportMemoryData instance = new ReportMemoryData();

        private ReportMemoryData()
        {
            ReportLogger = new Logger(ELogIdentify.Report);
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static ReportMemoryData GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 报表模块日志
        /// </summary>
        public Logger ReportLogger { get; private set; }

        /// <summary>
        /// 报表模块与交易中心的通讯
        /// </summary>
        public ICommunicate ReportCommunicate { get; set; }

        /// <summary>
        /// 按返回码设置本地错误信息
        /// </summary>
        public void SetRetMessage(string module, ResultVO result)
        {
            // Overwrites any RetMessage already present with the SysErrorCode lookup of RetCode's
            // string form. For example, a code printing as "-2" gives "记录不存在".
            result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
        }
    }
}
