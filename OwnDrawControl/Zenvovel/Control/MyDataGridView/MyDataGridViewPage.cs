using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带翻页栏的表格：翻页按钮只发出事件，由使用者查询并填充数据
    /// </summary>
    public class MyDataGridViewPage : UserControl
    {
        /// <summary>
        /// 首页按钮单击
        /// </summary>
        public delegate void FirstPage_Click(object sender, EventArgs e);

        /// <summary>
        /// 上一页按钮单击
        /// </summary>
        public delegate void LastPage_Click(object sender, EventArgs e);

        /// <summary>
        /// 下一页按钮单击
        /// </summary>
        public delegate void NextPage_Click(object sender, EventArgs e);

        /// <summary>
        /// 尾页按钮单击
        /// </summary>
        public delegate void EndPage_Click(object sender, EventArgs e);

        /// <summary>
        /// 跳转按钮单击
        /// </summary>
        public delegate void Go_Click(object sender, EventArgs e);

        /// <summary>
        /// 首页
        /// </summary>
        public event FirstPage_Click FirstPage_Clicks;

        /// <summary>
        /// 上一页
        /// </summary>
        public event LastPage_Click LastPage_Clicks;

        /// <summary>
        /// 下一页
        /// </summary>
        public event NextPage_Click NextPage_Clicks;

        /// <summary>
        /// 尾页
        /// </summary>
        public event EndPage_Click EndPage_Clicks;

        /// <summary>
        /// 跳转到页码框中的页
        /// </summary>
        public event Go_Click Go_Clicks;

        /// <summary>
        /// 表格
        /// </summary>
        public DataGridView dgvDefine = new DataGridView();

        private readonly FlowLayoutPanel pnlPage = new FlowLayoutPanel();
        private readonly Label labPage = new Label();
        private readonly TextBox txtPage = new TextBox();
        private readonly Button[] buttons;
        private long pageIndex = 1;
        private long totalCount;
        private int numPerPage = 10;

        public MyDataGridViewPage()
        {
            dgvDefine.Name = "dgvDefine";
            dgvDefine.Dock = DockStyle.Fill;
            dgvDefine.AllowUserToAddRows = false;
            dgvDefine.ReadOnly = true;
            buttons = new[]
            {
                NewButton("btnFirstPage", "首页", (s, e) => FirstPage_Clicks?.Invoke(this, e)),
                NewButton("btnLastPage", "上一页", (s, e) => LastPage_Clicks?.Invoke(this, e)),
                NewButton("btnNextPage", "下一页", (s, e) => NextPage_Clicks?.Invoke(this, e)),
                NewButton("btnEndPage", "尾页", (s, e) => EndPage_Clicks?.Invoke(this, e)),
                NewButton("btnGo", "跳转", (s, e) => Go_Clicks?.Invoke(this, e)),
            };
            txtPage.Name = "txtPage";
            txtPage.Width = 40;
            labPage.Name = "labPage";
            labPage.AutoSize = true;
            labPage.Anchor = AnchorStyles.Left;
            pnlPage.Dock = DockStyle.Bottom;
            pnlPage.Height = 30;
            pnlPage.Controls.AddRange(new System.Windows.Forms.Control[] { buttons[0], buttons[1], buttons[2], buttons[3], txtPage, buttons[4], labPage });
            Controls.Add(dgvDefine);
            Controls.Add(pnlPage);
            ShowPage();
        }

        /// <summary>
        /// 表格数据源
        /// </summary>
        public object DataSource
        {
            get { return dgvDefine.DataSource; }
            set { dgvDefine.DataSource = value; }
        }

        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public long PageIndex
        {
            get { return pageIndex; }
            set
            {
                pageIndex = value;
                ShowPage();
            }
        }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int NumPerPage
        {
            get { return numPerPage; }
            set
            {
                numPerPage = value;
                ShowPage();
            }
        }

        /// <summary>
        /// 总行数，决定总页数
        /// </summary>
        public long TotalCount
        {
            get { return totalCount; }
            set
            {
                totalCount = value;
                ShowPage();
            }
        }

        /// <summary>
        /// 总页数，至少为1
        /// </summary>
        public long PageCount
        {
            get { return Math.Max(1, (totalCount + numPerPage - 1) / numPerPage); }
        }

        /// <summary>
        /// 页码框中的文字
        /// </summary>
        public string SearchPage
        {
            get { return txtPage.Text; }
        }

        /// <summary>
        /// 鼠标移过翻页按钮时的背景色
        /// </summary>
        public Color BtnMouseOverColor
        {
            get { return buttons[0].FlatAppearance.MouseOverBackColor; }
            set
            {
                foreach (Button button in buttons)
                {
                    button.FlatAppearance.MouseOverBackColor = value;
                }
            }
        }

        /// <summary>
        /// 启用翻页按钮
        /// </summary>
        public void EnableBtn()
        {
            SetButtonsEnabled(true);
        }

        /// <summary>
        /// 禁用翻页按钮，查询期间用
        /// </summary>
        public void DisableBtn()
        {
            SetButtonsEnabled(false);
        }

        private void SetButtonsEnabled(bool enabled)
        {
            foreach (Button button in buttons)
            {
                button.Enabled = enabled;
            }
        }

        private void ShowPage()
        {
            labPage.Text = string.Format("第{0}页/共{1}页  共{2}条", pageIndex, PageCount, totalCount);
        }

        private static Button NewButton(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true, FlatStyle = FlatStyle.Flat };
            button.Click += click;
            return button;
        }
    }
}
