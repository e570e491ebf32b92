using System.Drawing;

namespace BillView.Library
{
    /// <summary>
    /// 仓单界面字体，由仓单窗体按系统字体设置
    /// </summary>
    public static class BillFont
    {
        /// <summary>
        /// 14像素字体
        /// </summary>
        public static Font FourTeenFont { get; set; }

        /// <summary>
        /// 16像素字体
        /// </summary>
        public static Font SixTeenFont { get; set; }

        /// <summary>
        /// 18像素字体
        /// </summary>
        public static Font EighteenFont { get; set; }
    }
}
