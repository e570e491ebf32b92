/*
 * Draws wrapped text on a filled background and grows its height to fit, with a light gray
 * placeholder when Text is empty. OnPaint measures the text and stores _RectContext, and both
 * OnPaint and OnResize draw through CustomPaint using that stored rectangle.
 */
using System;
using SYSCommon.Enum;
using SYSCommon.Library;
using System.Windows.Forms;
using System.Drawing;

namespace UserMessageView.SelfControl
{
    public class ShowContent : Control
    {
        #region Private Field

        private Rectangle _RectContext;
        private StringFormat format = new StringFormat();
        private Color _BorderColor = SystemColors.GradientInactiveCaption;
        #endregion
        #region Constructor
        public ShowContent()
        {
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
        }
        #endregion

        #region Protected Property

        protected Rectangle RectContext { get { return _RectContext; } }
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                if (_BorderColor != value)
                {
                    _BorderColor = value;
                    this.Invalidate();
                }
            }
        }
        protected Rectangle BodyBounds
        {
            get { return this.ClientRectangle; }
        }
       
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Repaints only when the value actually changes.
                if (base.Text != value)
                {
                    base.Text = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Protected Method
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            this.Font = SysFont.GetFont(EFontSize.SixTeen, pe.Graphics);
            // Text is wrapped to the body width less 10; an empty Text measures the placeholder
            // instead.
            SizeF size = pe.Graphics.MeasureString(this.Text.Length < 1 ? "请输入要显示文本" : this.Text, this.Font, BodyBounds.Width - 10);
            // A measured 180 by 40 gives a 190 by 40 rectangle at (3, 5).
            _RectContext = new Rectangle(this.BodyBounds.X+3, this.BodyBounds.Y+5, (int)size.Width+10, (int)size.Height);
            // 40-high text makes the control 60 high; a changed Height raises a resize that
            // repaints through OnResize.
            this.Height = this._RectContext.Height + 20;
            this.CustomPaint(pe.Graphics);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Draws at once on the window handle using the _RectContext from the last OnPaint,
            // which is empty before the first paint.
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                this.CustomPaint(g);
            }
        }

        private void CustomPaint(Graphics g)
        {
            // Drawing exceptions are swallowed so none escapes the paint or resize handler.
            try
            {
                OnPaintBody(g);
            }
            catch
            { }
        }
        protected void OnPaintBody(Graphics g)
        {
            this.Font = SysFont.GetFont(EFontSize.SixTeen, g);
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(backBrush, this.BodyBounds);
            }
            if (this.Text.Length < 1)
            {
                g.DrawString("请输入要显示文本", this.Font, Brushes.LightGray, _RectContext, format);
                return;
            }
            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
            {
                g.DrawString(this.Text, this.Font, foreBrush, _RectContext, format);
            }
        }
        #endregion
    }
}
