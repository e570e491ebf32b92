using System.Threading;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 异步调用的状态：回调及查询条件
    /// </summary>
    public class WaitCallStateVO
    {
        /// <summary>
        /// 回调
        /// </summary>
        public WaitCallback CallBack { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public object RequestCondition { get; set; }
    }
}
