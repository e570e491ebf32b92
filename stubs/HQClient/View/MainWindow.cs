// Stand-in for the quote client's window; the quote client is another program. It only shows the
// server and name it was opened with and connects nowhere.
using System.Drawing;
using System.Windows.Forms;
using HQClient.zenvovel.VO;

namespace HQClient.zenvovel.View
{
    /// <summary>
    /// 行情窗口
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// 以行情服务器参数和名字打开
        /// </summary>
        public MainWindow(ParameterInfoVO parameterInfo, string name)
        {
            ParameterInfo = parameterInfo;
            Text = name;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = string.Format("{0}\r\n行情服务器 {1}:{2} (HTTP {3})", name, parameterInfo.IPAddress, parameterInfo.Port, parameterInfo.HttpPort),
            });
        }

        /// <summary>
        /// 启动参数
        /// </summary>
        public ParameterInfoVO ParameterInfo { get; private set; }
    }
}
