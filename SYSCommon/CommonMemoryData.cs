/*
 * Keeps client-wide state in a single eagerly created instance: the logged-in user, system
 * configuration, a P/L calculation setting and the commodity list. Callers set and read these
 * values. The class itself only makes sure SysConfigInfo starts non-null.
 */
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using SYSCommon.VO.ProtocolVO.CommonResultCollectionVO;

namespace SYSCommon
{
    /// <summary>
    /// 客户端公共内存数据
    /// </summary>
    public class CommonMemoryData
    {
        /// <summary>
        /// Built when the class is first used, so every GetInstance call returns this same object.
        /// </summary>
        private static readonly CommonMemoryData instance = new CommonMemoryData();
        private UserInfoVO curUserInfo;

        private CommonMemoryData()
        {
            // Created here so readers can use SysConfigInfo at once. CommodityInfoList gets no
            // such default and stays null until it is assigned.
            SysConfigInfo = new SysConfigInfoVO();
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static CommonMemoryData GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 当前登录用户，未登录时为null
        /// </summary>
        public UserInfoVO GetCurUserInfo()
        {
            return curUserInfo;
        }

        /// <summary>
        /// 设置当前登录用户，null为退出登录
        /// </summary>
        public void SetCurUserInfo(UserInfoVO userInfo)
        {
            curUserInfo = userInfo;
        }

        /// <summary>
        /// 系统配置信息
        /// </summary>
        public SysConfigInfoVO SysConfigInfo { get; set; }

        /// <summary>
        /// 浮动盈亏计算方式
        /// </summary>
        public int PLCountType { get; set; }

        /// <summary>
        /// 商品信息列表
        /// </summary>
        public List<LogonRepCommodityResultCollectionVO> CommodityInfoList { get; set; }
    }
}
