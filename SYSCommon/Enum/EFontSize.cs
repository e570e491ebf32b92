namespace SYSCommon.Enum
{
    /// <summary>
    /// 字体大小，值为像素数
    /// </summary>
    public enum EFontSize
    {
        /// <summary>
        /// 14像素
        /// </summary>
        FourTeen = 14,

        /// <summary>
        /// 16像素
        /// </summary>
        SixTeen = 16,

        /// <summary>
        /// 18像素
        /// </summary>
        Eighteen = 18
    }
}
