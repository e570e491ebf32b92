/*
 * Builds a lookup from form name to control name to bounds. It reads every Form element directly
 * under the layout file's root and every Control element inside each form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using UtilCommon;

namespace SYSCommon.Library
{
    /// <summary>
    /// 读取界面布局文件，格式：
    /// &lt;Controls&gt;&lt;Form Name="界面名"&gt;&lt;Control Name="控件名" X="0" Y="0" Width="100" Height="20" /&gt;&lt;/Form&gt;&lt;/Controls&gt;
    /// </summary>
    public static class ControlsConfig
    {
        /// <summary>
        /// 读取程序目录下的布局文件：界面名 -> 控件名 -> 矩形，缺省的坐标尺寸为0
        /// </summary>
        public static Dictionary<string, Dictionary<string, Rectangle>> GetControlInfo(string relativePath)
        {
            Dictionary<string, Dictionary<string, Rectangle>> controlInfo = new Dictionary<string, Dictionary<string, Rectangle>>();
            XElement root = XElement.Load(EnvironmentUtil.GetFullPath(relativePath));
            foreach (XElement form in root.Elements("Form"))
            {
                Dictionary<string, Rectangle> rectangles = new Dictionary<string, Rectangle>();
                foreach (XElement control in form.Elements("Control"))
                {
                    // A missing X, Y, Width or Height becomes 0 through the nullable cast. For
                    // example, a Control with Name "a", X "10" and Width "80" yields (10, 0, 80,
                    // 0). A repeated control Name overwrites the earlier entry.
                    rectangles[(string)control.Attribute("Name")] = new Rectangle(
                        (int?)control.Attribute("X") ?? 0, (int?)control.Attribute("Y") ?? 0,
                        (int?)control.Attribute("Width") ?? 0, (int?)control.Attribute("Height") ?? 0);
                }
                // A repeated form Name replaces the earlier form's whole table.
                controlInfo[(string)form.Attribute("Name")] = rectangles;
            }
            return controlInfo;
        }
    }
}
