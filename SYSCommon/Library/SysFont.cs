/*
 * Hands out one shared Font per device-scaled pixel size, building it on the first request and
 * reusing it afterwards. Because the object is shared, callers should not dispose what they get.
 */
using System.Collections.Generic;
using System.Drawing;
using SYSCommon.Enum;

namespace SYSCommon.Library
{
    /// <summary>
    /// 系统字体
    /// </summary>
    public static class SysFont
    {
        /// <summary>
        /// 系统字体名
        /// </summary>
        private const string FontName = "微软雅黑";

        /// <summary>
        /// 已建的字体，按像素大小；同一大小总是同一个Font对象
        /// </summary>
        private static readonly Dictionary<float, Font> fonts = new Dictionary<float, Font>();

        /// <summary>
        /// 取指定像素大小的字体，按绘图设备的DPI缩放（96 DPI时即为该像素数）
        /// </summary>
        public static Font GetFont(EFontSize fontSize, Graphics g)
        {
            // The size is scaled by DPI before the lookup. At 144 DPI, SixTeen becomes 16 * 144 /
            // 96 = 24 pixels and is cached under 24.
            float pixels = (float)fontSize * g.DpiY / 96f;
            Font font;
            if (!fonts.TryGetValue(pixels, out font))
            {
                font = new Font(FontName, pixels, FontStyle.Regular, GraphicsUnit.Pixel);
                fonts[pixels] = font;
            }
            return font;
        }
    }
}
