/*
 * Keeps the pricing module's shared state in one process-wide object: a logger, the communicators,
 * the last sell commodity count, and a UserDataVO for each user ID. Callers reach it only through
 * GetInstance. GetUserDataInfo takes the current user from CommonMemoryData and returns that
 * user's entry, creating it the first time. The communicator properties stay null and
 * SellCommodityCount stays 0 until a caller sets them.
 */
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using TimebargainService.VO;
using UtilLog.Enum;
using UtilLog.Log;

namespace TimebargainService
{
    /// <summary>
    /// 定价模块的内存数据
    /// </summary>
    public class TimebargainMemoryData
    {
        /// <summary>
        /// The instance is created eagerly by the static initializer, so every GetInstance call
        /// returns this same object.
        /// </summary>
        private static readonly TimebargainMemoryData instance = new TimebargainMemoryData();
        /// <summary>
        /// Keyed by UserID; nothing in this class removes entries, so each one lives as long as the
        /// instance.
        /// </summary>
        private readonly Dictionary<string, UserDataVO> userDataInfos = new Dictionary<string, UserDataVO>();

        private TimebargainMemoryData()
        {
            TimebargainLogger = new Logger(ELogIdentify.Timebargain);
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static TimebargainMemoryData GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 定价模块日志
        /// </summary>
        public Logger TimebargainLogger { get; private set; }

        /// <summary>
        /// 定价模块与交易中心的通讯
        /// </summary>
        public ICommunicate TimebargainCommunicate { get; set; }

        /// <summary>
        /// 按连接名（TimebargainTrader、TimebargainDelivery）取的通讯
        /// </summary>
        public Dictionary<string, ICommunicate> TimebargainCommunicates { get; set; }

        /// <summary>
        /// 出售商品查询上次返回的计数
        /// </summary>
        public int SellCommodityCount { get; set; }

        /// <summary>
        /// 按返回码设置本地错误信息
        /// </summary>
        public void SetRetMessage(ResultVO result)
        {
            // Replaces any text that came with the result by the local message for its code,
            // looked up by the code's string form, so a RetCode of -1 is looked up as "-1".
            result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
        }

        /// <summary>
        /// 当前用户的数据，首次取时新建；未登录时为null
        /// </summary>
        public UserDataVO GetUserDataInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                return null;
            }
            // The lookup and the insert run under one lock, so two first calls for the same user
            // still share a single UserDataVO.
            lock (userDataInfos)
            {
                UserDataVO userData;
                if (!userDataInfos.TryGetValue(userInfo.UserID, out userData))
                {
                    userData = new UserDataVO();
                    userDataInfos.Add(userInfo.UserID, userData);
                }
                return userData;
            }
        }
    }
}
