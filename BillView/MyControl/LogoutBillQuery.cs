/*
 * Shows a paged, sortable grid of logout bills with a bill-number filter box. QueryLogoutBill
 * packs the current page, page size, sort field and direction into a condition object and starts
 * an asynchronous service call with FillLogoutBillCallback. That callback runs on the service's
 * thread and uses the form's synchronization context to run FillLogoutBill on the UI thread.
 * FillLogoutBill turns the returned list into a DataTable shaped by the column dictionary, filters
 * and sorts it locally, and binds it. InitLogoutBillQueryColumnInfo must run before a fill, the
 * context menu or a layout save, because all three read the column dictionary or the ini file it
 * loads.
 */
namespace BillView.MyControl
{
    using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
    using BillService;
    using BillService.Service;
    using BillService.VO;
    using BillView;
    using BillView.Library;
    using BillView.VO;
    using OwnDrawControl;
    using OwnDrawControl.Zenvovel.Control.MyButton;
    using OwnDrawControl.Zenvovel.Control.MyDataGridView;
    using OwnDrawControl.Zenvovel.Control.MyTextBox;
    using OwnDrawControl.Zenvovel.Control.MyMessageBox;
    using SYSCommon.Library;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using UtilCommon;
    using UtilFile.INI;
    using ReaderResourceObject = BillView.Library.ReaderResourceObject;

    public class LogoutBillQuery : UserControl
    {
        private BillForm billForm;
        /// <summary>
        /// Service that runs the asynchronous page query; QueryLogoutBill recreates it if it has
        /// become null.
        /// </summary>
        private LogoutBillQueryService logoutBillBillQueryService = new LogoutBillQueryService();
        /// <summary>
        /// Column definitions keyed by grid column name, loaded from LogoutBillQuery.ini. They
        /// decide which DataTable columns exist, their types, their server sort field and whether
        /// they appear in the context menu.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictLogoutBillQueryColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Direction sent to the server and used for the local sort after a header click. It is
        /// compared case-insensitively, so this initial "ASC" counts as ascending.
        /// </summary>
        private string sortDirect = "ASC";
        /// <summary>
        /// Server-side sort field; a header click replaces it with that column's SortField from the
        /// dictionary.
        /// </summary>
        private string sortField = "BII";
        /// <summary>
        /// Index of the last clicked header column; -1 means no header click yet, which makes
        /// FillLogoutBill sort locally by BillID descending.
        /// </summary>
        private int ColumnHeaderIndex = -1;
        private IniFile logoutBillBillQueryIniFile;
        private DataSet logoutBillBillDataSet;
        private long curBillID;
        /// <summary>
        /// Time of the last query started from the search button, used to throttle repeat clicks.
        /// </summary>
        private DateTime buttonLastTime = DateTime.MinValue;
        private string BillID = string.Empty;
        private string BreedName = string.Empty;
        private string WarehouseID = string.Empty;
        private IContainer components;
        private MyDataGridViewPage dgvLogoutBill;
        private ContextMenuStrip contextMenuStripLogoutBill;
        private Panel pnlFilter;
        private MyTextBox txtBillID;
        private ZenvovelButton btnQuery;
        private Label labBillID;
        private ZenvovelButton btnReset;

        /// <summary>
        /// The form supplies the synchronization context used to return results to the UI thread
        /// and the ControlsRectangle layout table. Events are wired only after InitializeComponent
        /// has created the controls.
        /// </summary>
        public LogoutBillQuery(BillForm billForm)
        {
            this.InitializeComponent();
            this.billForm = billForm;
            this.LoadLogoutDelegate();
        }

        /// <summary>
        /// Throttles the search button. The timestamp moves only when a query actually starts, so a
        /// rejected click does not extend the wait. For example, if ButtonRefreshTime were 2000, a
        /// click 1500 ms after the last accepted one shows the message and queries nothing.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if ((DateTime.Now - this.buttonLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                this.QueryLogoutBill();
                this.buttonLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this.billForm.Icon);
            }
        }

        /// <summary>
        /// Does nothing when the box is already empty. Otherwise it clears the box and requeries,
        /// keeping the current page and sort order.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtBillID.Text))
            {
                this.txtBillID.Text = string.Empty;
                this.QueryLogoutBill();
            }
        }

        /// <summary>
        /// The last two grid columns act as clickable cells. Leaving one of their data cells
        /// restores the arrow; header cells have RowIndex -1 and are ignored.
        /// </summary>
        private void dgvLogoutBill_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (((e.ColumnIndex == (this.dgvLogoutBill.dgvDefine.Columns.Count - 1)) && (e.RowIndex >= 0)) ||
                ((e.ColumnIndex == (this.dgvLogoutBill.dgvDefine.Columns.Count - 2)) && (e.RowIndex >= 0)))
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Shows a hand over data cells of the last two columns and an arrow everywhere else,
        /// headers included.
        /// </summary>
        private void dgvLogoutBill_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (((e.ColumnIndex == (this.dgvLogoutBill.dgvDefine.Columns.Count - 1)) && (e.RowIndex >= 0)) ||
                ((e.ColumnIndex == (this.dgvLogoutBill.dgvDefine.Columns.Count - 2)) && (e.RowIndex >= 0)))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The direction toggles on every header click, whatever the column. Starting from "ASC",
        /// the first click sends "desc", and a click on another column then sends "asc". The query
        /// is asynchronous, so the arrows are drawn before the new rows arrive. FillLogoutBill
        /// reads ColumnHeaderIndex and sortDirect again when the results come in.
        /// </summary>
        private void dgvLogoutBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.ColumnHeaderIndex = e.ColumnIndex;
            this.sortField = this.GetSortColumnName(this.dgvLogoutBill.dgvDefine.Columns[e.ColumnIndex].Name);
            this.sortDirect = (this.sortDirect.ToLowerInvariant() == "asc") ? "desc" : "asc";
            this.QueryLogoutBill();
            DataGridViewHandle.SortArrows(this.dgvLogoutBill, this.ColumnHeaderIndex, this.sortDirect);
        }

        /// <summary>
        /// Runs on the UI thread through FillLogoutBillCallback. A null result leaves the grid as
        /// it was. A non-list argument or a conversion error is caught and logged, and in both
        /// cases EnableBtn is not reached.
        /// </summary>
        public void FillLogoutBill(object o)
        {
            BillMemoryData.GetInstance().BillLogger.Error("FillLogoutBill：");
            if (o != null)
            {
                try
                {
                    List<LogoutBillCollectionVO> logoutBillBillInfoList = (List<LogoutBillCollectionVO>)o;
                    BillMemoryData.GetInstance().BillLogger.Error("FillLogoutBillcount：" + logoutBillBillInfoList.Count);
                    this.logoutBillBillDataSet = this.GetLogoutBillDataSet(logoutBillBillInfoList, this.dictLogoutBillQueryColumnInfo);
                    if (this.logoutBillBillDataSet != null)
                    {
                        this.dgvLogoutBill.EnableBtn();
                        string filter = this.GetLogoutBillSql();
                        // The receipt-number filter and the order are applied locally, to the
                        // rows of the page just fetched: BillID descending until a column header
                        // is clicked, then that column in the direction sent to the server.
                        string sortColumn = this.ColumnHeaderIndex < 0 ? "BillID" : this.dgvLogoutBill.dgvDefine.Columns[this.ColumnHeaderIndex].Name;
                        DataTable logoutBillDataTable = DataGridViewHandle.DataTableSort(this.logoutBillBillDataSet.Tables["LogoutBillTable"], filter, sortColumn, this.ColumnHeaderIndex < 0 ? "Desc" : this.sortDirect);
                        // The total row count is read from shared memory data rather than from the
                        // result list, which holds only one page.
                        this.dgvLogoutBill.TotalCount = BillMemoryData.GetInstance().LogoutBillTotalCount;
                        // Binding the DefaultView of the sorted, filtered table replaces whatever
                        // page was shown before.
                        this.dgvLogoutBill.DataSource = logoutBillDataTable.DefaultView;
                    }
                }
                catch (Exception exception)
                {
                    BillMemoryData.GetInstance().BillLogger.Error("填充已注销仓单datagrideview出错，错误原因：" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Send blocks the calling worker thread until FillLogoutBill has finished on the UI
        /// thread, so the grid is touched only from the thread that owns it.
        /// </summary>
        private void FillLogoutBillCallback(object o)
        {
            this.billForm.synchronizationContest.Send(this.FillLogoutBill, o);
        }

        /// <summary>
        /// Jumps to page 1 and requeries with the current sort.
        /// </summary>
        private void FirstPageClick(object sender, EventArgs e)
        {
            this.dgvLogoutBill.PageIndex = 1L;
            this.QueryLogoutBill();
        }

        /// <summary>
        /// Builds one table, "LogoutBillTable", with a column for each dictionary entry in the
        /// dictionary's enumeration order, typed from its DataType. A field is copied only if a
        /// column of that name exists, so the ini file decides what appears. A dictionary column
        /// with no mapping below stays DBNull. On any exception it logs and returns null, and the
        /// caller then skips binding.
        /// </summary>
        private DataSet GetLogoutBillDataSet(List<LogoutBillCollectionVO> logoutBillBillInfoList, Dictionary<string, ColItemInfoVO> dictColumnInfo)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable("LogoutBillTable");
            try
            {
                foreach (KeyValuePair<string, ColItemInfoVO> pair in dictColumnInfo)
                {
                    Type type = DataGridViewHandle.GetColumnType(pair.Value.DataType);
                    DataColumn column = new DataColumn(pair.Key, type);
                    table.Columns.Add(column);
                }
                dataSet.Tables.Add(table);
                for (int i = 0; i < logoutBillBillInfoList.Count; i++)
                {
                    LogoutBillCollectionVO logoutBillBillInfo = logoutBillBillInfoList[i];
                    DataRow row = table.NewRow();
                    if (table.Columns.Contains("BillID"))
                    {
                        row["BillID"] = logoutBillBillInfo.BillID;
                    }
                    if (table.Columns.Contains("BreedName"))
                    {
                        row["BreedName"] = logoutBillBillInfo.BreedName;
                    }
                    if (table.Columns.Contains("WarehouseID"))
                    {
                        row["WarehouseID"] = logoutBillBillInfo.WarehouseID;
                    }
                    if (table.Columns.Contains("CommodityQty"))
                    {
                        row["CommodityQty"] = logoutBillBillInfo.CommodityQty;
                    }
                    if (table.Columns.Contains("Unit"))
                    {
                        // The grid's "Unit" column takes the VO's CommodityUnit.
                        row["Unit"] = logoutBillBillInfo.CommodityUnit;
                    }
                    if (table.Columns.Contains("LastAlertTime"))
                    {
                        // "LastAlertTime" is filled from the VO's UpdateTime.
                        row["LastAlertTime"] = logoutBillBillInfo.UpdateTime;
                    }
                    if (table.Columns.Contains("CreateTime"))
                    {
                        row["CreateTime"] = logoutBillBillInfo.CreateTime;
                    }
                    if (table.Columns.Contains("BillStyle"))
                    {
                        // The display text comes from a resource key built from the type. For
                        // example, BillType 3 looks up "BillStyle3"; BillStyleValue keeps the raw
                        // number.
                        row["BillStyle"] = ReaderResourceObject.GetResourceString(string.Format("BillStyle{0}", logoutBillBillInfo.BillType));
                    }
                    if (table.Columns.Contains("BillStyleValue"))
                    {
                        row["BillStyleValue"] = logoutBillBillInfo.BillType;
                    }
                    table.Rows.Add(row);
                }
                return dataSet;
            }
            catch (Exception exception)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取已注销仓单dataset出错，错误原因：" + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a DataTable filter expression for the local filter, not a server query. The " 1=1
        /// " start keeps the expression valid when no condition follows. The emptiness check uses
        /// the trimmed text, but the expression uses the text as typed, with single quotes doubled.
        /// For example, 123 gives " 1=1  and BillID ='123'".
        /// </summary>
        private string GetLogoutBillSql()
        {
            string str = " 1=1 ";
            if (!string.IsNullOrEmpty(this.txtBillID.Text.Trim()))
            {
                str = str + " and BillID ='" + this.txtBillID.Text.Replace("'", "''") + "'";
            }
            return str;
        }

        /// <summary>
        /// Maps a grid column name to the field the server sorts by. An unknown name makes the
        /// dictionary indexer throw; that is caught, logged and turned into "", which is then sent
        /// as the sort field.
        /// </summary>
        protected string GetSortColumnName(string columnName)
        {
            try
            {
                return dictLogoutBillQueryColumnInfo[columnName].SortField;
            }
            catch (Exception)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取排序列出错：" + this.Name);
                return "";
            }
        }

        /// <summary>
        /// Opens BillModule/Config/BillItems/LogoutBillQuery.ini under the application base
        /// directory and reads every key in its LogoutBillQuery section. It replaces the column
        /// dictionary and builds the grid columns from it. The opened file is kept for later layout
        /// saves.
        /// </summary>
        internal void InitLogoutBillQueryColumnInfo()
        {
            this.logoutBillBillQueryIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"BillModule/Config/BillItems/", "LogoutBillQuery.ini"));
            Dictionary<string, string> keyValues = this.logoutBillBillQueryIniFile.GetAllKeyValue("LogoutBillQuery");
            this.dictLogoutBillQueryColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(keyValues);
            DataGridViewHandle.InitDataGridViewColumn(this.dgvLogoutBill.dgvDefine, this.dictLogoutBillQueryColumnInfo);
        }

        /// <summary>
        /// Builds the right-click menu from the column dictionary, so it must follow
        /// InitLogoutBillQueryColumnInfo. DisplayType 2 columns get no entry; DisplayType 0 starts
        /// checked and any other value unchecked. Each item is named after its column key, and the
        /// show/hide handler receives it as the sender. Each call appends a fresh set of items.
        /// </summary>
        public void InitLogoutBillContextMenuStrip()
        {
            try
            {
                ToolStripMenuItem showItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                this.contextMenuStripLogoutBill.Items.Add(showItems);
                foreach (KeyValuePair<string, ColItemInfoVO> pair in this.dictLogoutBillQueryColumnInfo)
                {
                    ColItemInfoVO colItem = this.dictLogoutBillQueryColumnInfo[pair.Key];
                    if (colItem.DisplayType != 2)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(pair.Key), null, null, pair.Key);
                        showItems.DropDownItems.Add(item);
                        if (colItem.DisplayType == 0)
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                        item.Click += new EventHandler(this.LogoutBillStripMenuItems_Click);
                    }
                }
                ToolStripMenuItem savePlotItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.contextMenuStripLogoutBill.Items.Add(savePlotItem);
                savePlotItem.Click += new EventHandler(this.SaveLogoutBillPlotF5_Click);
                ToolStripMenuItem dataExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.contextMenuStripLogoutBill.Items.Add(dataExport);
                ToolStripMenuItem exportToXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                dataExport.DropDownItems.Add(exportToXls);
                exportToXls.Click += new EventHandler(this.LogoutBillExport_Click);
            }
            catch (Exception exception)
            {
                BillMemoryData.GetInstance().BillLogger.Error("初始化已注销仓单快捷菜单出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// Designer layout. Load later overrides some of these values: NumPerPage 10 becomes 40,
        /// the label and search-button texts come from resources, and positions come from
        /// ControlsRectangle where entries exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogoutBillQuery));
            this.dgvLogoutBill = new MyDataGridViewPage();
            this.contextMenuStripLogoutBill = new ContextMenuStrip(this.components);
            this.pnlFilter = new Panel();
            this.btnReset = new ZenvovelButton();
            this.txtBillID = new MyTextBox();
            this.btnQuery = new ZenvovelButton();
            this.labBillID = new Label();
            this.pnlFilter.SuspendLayout();
            base.SuspendLayout();
            this.dgvLogoutBill.BtnMouseOverColor = Color.Black;
            this.dgvLogoutBill.DataSource = null;
            this.dgvLogoutBill.Dock = DockStyle.Fill;
            this.dgvLogoutBill.Location = new Point(0, 39);
            this.dgvLogoutBill.Margin = new Padding(0, 3, 0, 0);
            this.dgvLogoutBill.Name = "dgvLogoutBill";
            this.dgvLogoutBill.NumPerPage = 10;
            this.dgvLogoutBill.Size = new Size(626, 290);
            this.dgvLogoutBill.TabIndex = 2;
            this.contextMenuStripLogoutBill.Name = "contextMenuStripLogoutBill";
            this.contextMenuStripLogoutBill.Size = new Size(61, 4);
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.txtBillID);
            this.pnlFilter.Controls.Add(this.btnQuery);
            this.pnlFilter.Controls.Add(this.labBillID);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Location = new Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(626, 39);
            this.pnlFilter.TabIndex = 7;
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = SystemColors.AppWorkspace;
            this.btnReset.BackgroundImage = (Image)resources.GetObject("btnReset.BackgroundImage");
            this.btnReset.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReset.BrushColorBottom = Color.Empty;
            this.btnReset.BrushColorTop = Color.Blue;
            this.btnReset.FilletBackColor = SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnReset.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.ForeColor = Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new Point(284, 8);
            this.btnReset.Margin = new Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(58, 23);
            this.btnReset.Style = ControlStyleEnum.Style2;
            this.btnReset.TabIndex = 141;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            this.txtBillID.BorderColor = SystemColors.ActiveBorder;
            this.txtBillID.BorderStyle = BorderStyle.FixedSingle;
            this.txtBillID.DataType = DataType.Int;
            this.txtBillID.Location = new Point(62, 8);
            this.txtBillID.Name = "txtBillID";
            this.txtBillID.Size = new Size(118, 21);
            this.txtBillID.TabIndex = 9;
            this.txtBillID.KeyPress += new KeyPressEventHandler(this.txtBillID_KeyPress);
            this.btnQuery.Angle = 0;
            this.btnQuery.BrushColorBottom = Color.Empty;
            this.btnQuery.BrushColorTop = Color.Blue;
            this.btnQuery.FilletBackColor = SystemColors.Control;
            this.btnQuery.FilletRadius = 2;
            this.btnQuery.IsSpecialBackColor = false;
            this.btnQuery.Location = new Point(200, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.Style = ControlStyleEnum.Style2;
            this.btnQuery.TabIndex = 8;
            this.btnQuery.Text = "立即搜索";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.labBillID.AutoSize = true;
            this.labBillID.Location = new Point(4, 8);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new Size(53, 12);
            this.labBillID.TabIndex = 7;
            this.labBillID.Text = "仓单号：";
            this.labBillID.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dgvLogoutBill);
            base.Controls.Add(this.pnlFilter);
            base.Name = "LogoutBillQuery";
            base.Size = new Size(626, 329);
            base.Load += new EventHandler(this.LogoutBillQuery_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Moves back one page. At page 1 the index is clamped and page 1 is queried again.
        /// </summary>
        private void LastPageClick(object sender, EventArgs e)
        {
            this.dgvLogoutBill.PageIndex--;
            if (this.dgvLogoutBill.PageIndex <= 0L)
            {
                this.dgvLogoutBill.PageIndex = 1L;
            }
            this.QueryLogoutBill();
        }

        /// <summary>
        /// Hooks the pager buttons and grid mouse events of the composite grid control. It runs
        /// once from the constructor, so each handler is attached exactly once.
        /// </summary>
        private void LoadLogoutDelegate()
        {
            this.dgvLogoutBill.dgvDefine.ContextMenuStrip = this.contextMenuStripLogoutBill;
            this.dgvLogoutBill.FirstPage_Clicks += new MyDataGridViewPage.FirstPage_Click(this.FirstPageClick);
            this.dgvLogoutBill.LastPage_Clicks += new MyDataGridViewPage.LastPage_Click(this.LastPageClick);
            this.dgvLogoutBill.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(this.NextPageClick);
            this.dgvLogoutBill.EndPage_Clicks += new MyDataGridViewPage.EndPage_Click(this.EndPageClick);
            this.dgvLogoutBill.Go_Clicks += new MyDataGridViewPage.Go_Click(this.GoClick);
            this.dgvLogoutBill.dgvDefine.CellMouseLeave += new DataGridViewCellEventHandler(this.dgvLogoutBill_CellMouseLeave);
            this.dgvLogoutBill.dgvDefine.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgvLogoutBill_CellMouseMove);
            this.dgvLogoutBill.dgvDefine.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvLogoutBill_ColumnHeaderMouseClick);
        }

        /// <summary>
        /// Exports what the inner grid currently holds, which is the page on screen.
        /// </summary>
        private void LogoutBillExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(this.dgvLogoutBill.dgvDefine);
        }

        /// <summary>
        /// The page size of 40 set here applies to every later query, because QueryLogoutBill reads
        /// NumPerPage each time.
        /// </summary>
        private void LogoutBillQuery_Load(object sender, EventArgs e)
        {
            this.dgvLogoutBill.NumPerPage = 40;
            this.SetControlText();
            this.SetColor();
            this.SetFont();
            this.SetLocation();
            DataGridViewHandle.SetDgvStyle(this.dgvLogoutBill);
        }

        /// <summary>
        /// Shows or hides the column named by the clicked menu item, using the dictionary.
        /// </summary>
        private void LogoutBillStripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, this.dictLogoutBillQueryColumnInfo, this.dgvLogoutBill.dgvDefine);
        }

        /// <summary>
        /// Advances one page. If that passes PageCount, the index is put back and a message is
        /// shown instead of querying.
        /// </summary>
        private void NextPageClick(object sender, EventArgs e)
        {
            this.dgvLogoutBill.PageIndex += 1L;
            if (this.dgvLogoutBill.PageIndex > this.dgvLogoutBill.PageCount)
            {
                this.dgvLogoutBill.PageIndex -= 1L;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("AlreadyMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
            }
            else
            {
                this.QueryLogoutBill();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disables the pager buttons, then starts the asynchronous query; the buttons are
        /// re-enabled in FillLogoutBill once a table is built. If starting the call throws, the
        /// error is only logged.
        /// </summary>
        public void QueryLogoutBill()
        {
            BillMemoryData.GetInstance().BillLogger.Error("开始查询：");
            this.dgvLogoutBill.DisableBtn();
            WaitCallback callback = new WaitCallback(this.FillLogoutBillCallback);
            LogoutBillListConditionVO logoutBillLogListCondition = new LogoutBillListConditionVO();
            // The server receives the current page index and page size and returns only that page.
            logoutBillLogListCondition.CurrentPag = this.dgvLogoutBill.PageIndex;
            // The server flag is 1 for descending and 0 for anything else, so the initial "ASC"
            // sends 0.
            if ("desc".Equals(this.sortDirect.ToLowerInvariant()))
            {
                logoutBillLogListCondition.IsAscDesc = 1;
            }
            else
            {
                logoutBillLogListCondition.IsAscDesc = 0;
            }
            logoutBillLogListCondition.PagNum = this.dgvLogoutBill.NumPerPage;
            logoutBillLogListCondition.SortFiled = this.sortField;
            if (this.logoutBillBillQueryService == null)
            {
                this.logoutBillBillQueryService = new LogoutBillQueryService();
            }
            try
            {
                BillMemoryData.GetInstance().BillLogger.Error("开始查询：");
                this.logoutBillBillQueryService.QueryLogoutBillByAsync(logoutBillLogListCondition, callback);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询已注销仓单出错，错误原因为：" + ex.Message);
            }
        }
        #region 设置控件的字体大小位置颜色等信息

        private void SetColor()
        {
            this.txtBillID.BackColor = SysColors.TextBoxBackColor;
            this.txtBillID.ForeColor = SysColors.ForeColor;
            this.txtBillID.BorderColor = SysColors.TextBoxBorderColor;
            this.btnQuery.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            this.btnQuery.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            this.btnQuery.BackColor = SysColors.SelectButtonBackColor;
            this.btnQuery.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

            this.BackColor = SysColors.BackColor;
            this.ForeColor = SysColors.ForeColor;
        }
        private void SetControlText()
        {
            this.labBillID.Text = ReaderResourceObject.GetResourceString("BillID");
            this.btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }
        private void SetFont()
        {
            this.labBillID.Font = BillFont.SixTeenFont;
            this.txtBillID.Font = BillFont.SixTeenFont;
            this.btnQuery.Font = BillFont.FourTeenFont;
            this.btnReset.Font = BillFont.FourTeenFont;
        }
        /// <summary>
        /// Copies the position and size recorded for this control under the "LogoutBillQuery" key
        /// of the form's layout table. If either key is missing, the designer values stay.
        /// </summary>
        private void SetControl(Control control)
        {
            if (this.billForm.ControlsRectangle.ContainsKey("LogoutBillQuery") && this.billForm.ControlsRectangle["LogoutBillQuery"].ContainsKey(control.Name))
            {
                control.Location = new Point(this.billForm.ControlsRectangle["LogoutBillQuery"][control.Name].X, this.billForm.ControlsRectangle["LogoutBillQuery"][control.Name].Y);
                control.Size = new Size(this.billForm.ControlsRectangle["LogoutBillQuery"][control.Name].Width, this.billForm.ControlsRectangle["LogoutBillQuery"][control.Name].Height);
            }
        }

        /// <summary>
        /// Places the filter controls from the layout table, then recomputes the Y of the box and
        /// both buttons from the label so they line up with it. Unlike SetControl, the grid's entry
        /// is read without a check, so the table must contain "dgvLogoutBill".
        /// </summary>
        private void SetLocation()
        {
            this.SetControl(this.labBillID);
            this.SetControl(this.txtBillID);
            this.SetControl(this.btnQuery);
            this.SetControl(this.pnlFilter);
            this.SetControl(this.btnReset);
            this.txtBillID.Location = new Point(this.txtBillID.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.txtBillID.Height));
            this.btnQuery.Location = new Point(this.btnQuery.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnQuery.Height));
            this.btnReset.Location = new Point(this.btnReset.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnReset.Height));
            this.dgvLogoutBill.Location = new Point(this.billForm.ControlsRectangle["LogoutBillQuery"]["dgvLogoutBill"].X, this.billForm.ControlsRectangle["LogoutBillQuery"]["dgvLogoutBill"].Y);
        }
        #endregion

        /// <summary>
        /// Lets only the digits 0-9 and backspace through; every other key is marked handled and
        /// dropped.
        /// </summary>
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Jumps to PageCount and requeries.
        /// </summary>
        private void EndPageClick(object sender, EventArgs e)
        {
            this.dgvLogoutBill.PageIndex = this.dgvLogoutBill.PageCount;
            this.QueryLogoutBill();
        }
        private void GoClick(object sender, EventArgs e)
        {
            // A value of -1 from StrToLong is treated as non-numeric input. For example, "abc"
            // shows the message and leaves the page unchanged.
            if (ConvertType.StrToLong(this.dgvLogoutBill.SearchPage) == -1L)
            {
                MyMessageBox.Show("确保输入为数字",ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            // The old index is kept so an out-of-range entry can be undone. With PageCount 3,
            // entering 5 or 0 restores it and shows a message; entering 2 queries page 2.
            long curPageIndex = this.dgvLogoutBill.PageIndex;
            this.dgvLogoutBill.PageIndex=ConvertType.StrToLong(this.dgvLogoutBill.SearchPage);
            if(this.dgvLogoutBill.PageIndex > this.dgvLogoutBill.PageCount || this.dgvLogoutBill.PageIndex < 1L)
            {
                this.dgvLogoutBill.PageIndex=curPageIndex;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            this.QueryLogoutBill();
        }

        /// <summary>
        /// Writes the current column layout back through the ini file opened in
        /// InitLogoutBillQueryColumnInfo, so that method must have run first.
        /// </summary>
        private void SaveLogoutBillPlotF5_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(this.logoutBillBillQueryIniFile, "LogoutBillQuery.ini", this.dictLogoutBillQueryColumnInfo, this.dgvLogoutBill.dgvDefine);
        }

    }
}
