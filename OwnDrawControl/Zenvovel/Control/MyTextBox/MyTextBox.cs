using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 可设边框色、可限定输入类型的文本框
    /// </summary>
    public class MyTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_NCPAINT = 0x0085;
        private Color borderColor = SystemColors.ActiveBorder;

        /// <summary>
        /// 边框色，BorderStyle为FixedSingle时绘制
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 允许输入的数据类型
        /// </summary>
        public DataType DataType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (DataType == DataType.Int && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_PAINT || m.Msg == WM_NCPAINT) && BorderStyle == BorderStyle.FixedSingle && IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }
    }
}
