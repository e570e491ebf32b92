namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 文本框允许输入的数据类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 任意文本
        /// </summary>
        String,

        /// <summary>
        /// 整数，只能输入数字
        /// </summary>
        Int
    }
}
