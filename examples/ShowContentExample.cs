/*
 * Opens a 360 by 200 white form holding one ShowContent control, 340 wide at (10,10), whose Text
 * is a long notice, so the control's layout of long text can be seen; Application.Run blocks until
 * the form is closed.
 */
using System.Drawing;
using System.Windows.Forms;
using UserMessageView.SelfControl;

namespace Examples
{
    /// <summary>
    /// 示例：一个显示文本的ShowContent，文本自动换行，控件高度随文本增长
    /// </summary>
    public static class ShowContentExample
    {
        public static void Run()
        {
            Form form = new Form { Text = "ShowContent", ClientSize = new Size(360, 200), BackColor = Color.White };
            ShowContent showContent = new ShowContent { Location = new Point(10, 10), Width = 340, BackColor = Color.WhiteSmoke };
            showContent.Text = "交易中心通知：今日16:00起仓单注销业务暂停办理，已提交的注销申请将于下一交易日处理。";
            form.Controls.Add(showContent);
            Application.Run(form);
        }
    }
}
