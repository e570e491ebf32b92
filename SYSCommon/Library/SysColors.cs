using System.Drawing;

namespace SYSCommon.Library
{
    /// <summary>
    /// 系统界面颜色
    /// </summary>
    public static class SysColors
    {
        /// <summary>
        /// 界面背景色
        /// </summary>
        public static Color BackColor { get; } = Color.FromArgb(245, 247, 250);

        /// <summary>
        /// 界面前景色
        /// </summary>
        public static Color ForeColor { get; } = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// 标签页头背景色
        /// </summary>
        public static Color TabHeaderBackColor { get; } = Color.FromArgb(40, 96, 160);

        /// <summary>
        /// 标签页头前景色
        /// </summary>
        public static Color TabHeaderForeColor { get; } = Color.White;

        /// <summary>
        /// 鼠标移过标签页头时的背景色
        /// </summary>
        public static Color TabHeaderMouseMoveBackColor { get; } = Color.FromArgb(60, 124, 196);

        /// <summary>
        /// 选中标签页头的背景色
        /// </summary>
        public static Color TabHeaderSelectedBackColor { get; } = Color.FromArgb(22, 64, 116);

        /// <summary>
        /// 文本框背景色
        /// </summary>
        public static Color TextBoxBackColor { get; } = Color.White;

        /// <summary>
        /// 文本框边框色
        /// </summary>
        public static Color TextBoxBorderColor { get; } = Color.FromArgb(160, 178, 200);

        /// <summary>
        /// 按钮前景色
        /// </summary>
        public static Color ButtonForeColor { get; } = Color.White;

        /// <summary>
        /// 查询按钮背景色
        /// </summary>
        public static Color SelectButtonBackColor { get; } = Color.FromArgb(40, 96, 160);

        /// <summary>
        /// 鼠标移过查询按钮时的背景色
        /// </summary>
        public static Color SelectButtonMouseMoveBackColor { get; } = Color.FromArgb(60, 124, 196);

        /// <summary>
        /// 刷新按钮背景色
        /// </summary>
        public static Color RefreshButtonBackColor { get; } = Color.FromArgb(120, 134, 150);

        /// <summary>
        /// 鼠标移过刷新按钮时的背景色
        /// </summary>
        public static Color RefreshButtonMouseMoveBackColor { get; } = Color.FromArgb(148, 162, 178);
    }
}
