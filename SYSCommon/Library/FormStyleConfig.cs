/*
 * Positions a container's direct child controls from a name-to-rectangle table, scaled per axis.
 * It also centres a given height against a reference control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SYSCommon.Library
{
    /// <summary>
    /// 界面控件的尺寸位置配置
    /// </summary>
    public static class FormStyleConfig
    {
        /// <summary>
        /// 当前的控件尺寸位置表：界面名 -> 控件名 -> 矩形
        /// </summary>
        public static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// 按表设置容器内子控件的位置和尺寸，表中没有的控件不动；xScale、yScale为横纵缩放比例
        /// </summary>
        public static void SetSubControlSize(Control container, Dictionary<string, Rectangle> rectangles, float xScale, float yScale)
        {
            foreach (Control control in container.Controls)
            {
                Rectangle rect;
                if (rectangles.TryGetValue(control.Name, out rect))
                {
                    // Each value is multiplied by its scale and then truncated by the int cast.
                    // For example, rect (10, 20, 100, 30) with scales 1.25 and 1.5 becomes (12,
                    // 30, 125, 45).
                    control.Bounds = new Rectangle((int)(rect.X * xScale), (int)(rect.Y * yScale), (int)(rect.Width * xScale), (int)(rect.Height * yScale));
                }
            }
        }

        /// <summary>
        /// 高为height的控件与参照控件垂直居中时的Y坐标
        /// </summary>
        public static int CalculateY(Control reference, int height)
        {
            // Integer division drops half a pixel when the gap is odd. For example, Top 10, Height
            // 30 and height 21 give 10 + 9 / 2 = 14.
            return reference.Top + (reference.Height - height) / 2;
        }
    }
}
