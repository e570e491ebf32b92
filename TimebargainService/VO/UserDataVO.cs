using System.Collections;

namespace TimebargainService.VO
{
    /// <summary>
    /// 用户的定价数据：持仓缓存及其更新时间
    /// </summary>
    public class UserDataVO
    {
        /// <summary>
        /// 新建，持仓明细从头查起
        /// </summary>
        public UserDataVO()
        {
            HoldDetailUpdateTime = "0";
            HtDataInfo = new Hashtable();
        }

        /// <summary>
        /// 持仓明细的更新时间
        /// </summary>
        public string HoldDetailUpdateTime { get; set; }

        /// <summary>
        /// 持仓汇总的更新时间
        /// </summary>
        public string HoldSumUpdateTime { get; set; }

        /// <summary>
        /// 按EUserDataName名字缓存的数据
        /// </summary>
        public Hashtable HtDataInfo { get; private set; }
    }
}
