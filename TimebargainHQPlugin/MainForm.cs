/*
 * Hosts an existing form as a borderless, fill-docked child of an 800 by 600 window.
 */
using System.Windows.Forms;
using HQClient.zenvovel.View;

namespace TimebargainHQ
{
    /// <summary>
    /// 订单行情窗体，内嵌行情客户端窗口
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// 以登录状态和行情窗口初始化
        /// </summary>
        public MainForm(bool isLogoned, MainWindow hqForm)
        {
            Text = "订单行情";
            Width = 800;
            Height = 600;
            // A form must stop being top-level before it can be added to another control's
            // Controls.
            hqForm.TopLevel = false;
            hqForm.FormBorderStyle = FormBorderStyle.None;
            hqForm.Dock = DockStyle.Fill;
            Controls.Add(hqForm);
            hqForm.Show();
        }
    }
}
