using System.IO;

namespace CommunicateInterface.Zenvovel.VO.BinaryVO
{
    /// <summary>
    /// 二进制响应包基类
    /// </summary>
    public abstract class BinaryResponseVO
    {
        /// <summary>
        /// 从回报流读取自身的值
        /// </summary>
        public abstract void SetValue(BinaryReader reader);
    }
}
