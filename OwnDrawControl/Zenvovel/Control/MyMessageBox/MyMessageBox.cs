using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyMessageBox
{
    /// <summary>
    /// 模态消息框，窗体图标由调用者给出（可为null）
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>
        /// 显示不带提示图标的消息框
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, Icon formIcon)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, formIcon);
        }

        /// <summary>
        /// 显示消息框，返回所按按钮的结果
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, Icon formIcon)
        {
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(12);
                if (formIcon != null)
                {
                    form.Icon = formIcon;
                }
                else
                {
                    form.ShowIcon = false;
                }
                TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
                Icon image = GetIcon(icon);
                if (image != null)
                {
                    layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), Size = image.Size, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                }
                layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(360, 0), Anchor = AnchorStyles.Left }, 1, 0);
                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(0, 12, 0, 0) };
                foreach (DialogResult result in GetResults(buttons))
                {
                    Button button = new Button { Text = GetButtonText(result), DialogResult = result };
                    buttonPanel.Controls.Add(button);
                    if (form.AcceptButton == null)
                    {
                        form.AcceptButton = button;
                    }
                    form.CancelButton = button;
                }
                layout.Controls.Add(buttonPanel, 0, 1);
                layout.SetColumnSpan(buttonPanel, 2);
                form.Controls.Add(layout);
                return form.ShowDialog();
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Asterisk: return SystemIcons.Asterisk;
                case MessageBoxIcon.Hand: return SystemIcons.Hand;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "取消";
                case DialogResult.Abort: return "中止";
                case DialogResult.Retry: return "重试";
                case DialogResult.Ignore: return "忽略";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                default: return "确定";
            }
        }
    }
}
