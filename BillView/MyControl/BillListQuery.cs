/*
 * Base tab for paged bill lists. The constructor builds the pager grid and wires its buttons, and
 * InitColumnInfo reads the columns from the tab's ini. InitContextMenuStrip builds its menu from
 * those columns, so it must come after InitColumnInfo. QueryBill disables the pager and asks the
 * subclass's Query to start an asynchronous service call. The callback may arrive on another
 * thread, so FillBillCallback hands the list to FillBill on the form's UI thread, which re-enables
 * the pager, sets the total and binds the rows. Pager handlers only change PageIndex and call
 * QueryBill again.
 */
namespace BillView.MyControl
{
    using BillService;
    using BillService.VO;
    using BillView.Library;
    using BillView.VO;
    using OwnDrawControl.Zenvovel.Control.MyDataGridView;
    using OwnDrawControl.Zenvovel.Control.MyMessageBox;
    using SYSCommon.Library;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using UtilCommon;
    using UtilFile.INI;

    /// <summary>
    /// 仓单列表页签：列由本页签的ini给出，结果在界面线程填入，翻页同已注销作废仓单；查询由子类交给各自的服务
    /// </summary>
    public abstract class BillListQuery : UserControl
    {
        /// <summary>
        /// Supplies the synchronization context used to run FillBill on the UI thread.
        /// </summary>
        private readonly BillForm billForm;
        private readonly string viewName;
        private readonly MyDataGridViewPage dgvBill = new MyDataGridViewPage();
        /// <summary>
        /// Empty until InitColumnInfo fills it; a menu built before that has no show-items entries.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictBillColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Null until InitColumnInfo runs; the save-columns menu item writes through it.
        /// </summary>
        private IniFile billIniFile;

        /// <summary>
        /// 初始化，viewName为页签名，也是ini文件名和节名
        /// </summary>
        protected BillListQuery(BillForm billForm, string viewName)
        {
            this.billForm = billForm;
            this.viewName = viewName;
            this.Name = viewName;
            this.BackColor = SysColors.BackColor;
            this.dgvBill.Name = "dgvBill";
            this.dgvBill.Dock = DockStyle.Fill;
            // This page size becomes PagNum in every condition from GetCondition.
            this.dgvBill.NumPerPage = 40;
            this.dgvBill.FirstPage_Clicks += this.FirstPageClick;
            this.dgvBill.LastPage_Clicks += this.LastPageClick;
            this.dgvBill.NextPage_Clicks += this.NextPageClick;
            this.dgvBill.EndPage_Clicks += this.EndPageClick;
            this.dgvBill.Go_Clicks += this.GoClick;
            DataGridViewHandle.SetDgvStyle(this.dgvBill);
            this.Controls.Add(this.dgvBill);
        }

        /// <summary>
        /// 读本页签的ini建表格列
        /// </summary>
        protected void InitColumnInfo()
        {
            // For viewName "RegisterBillQuery" this reads
            // BillModule/Config/BillItems/RegisterBillQuery.ini, section RegisterBillQuery.
            this.billIniFile = new IniFile(EnvironmentUtil.GetFullPath("BillModule/Config/BillItems/" + this.viewName + ".ini"));
            this.dictBillColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(this.billIniFile.GetAllKeyValue(this.viewName));
            DataGridViewHandle.InitDataGridViewColumn(this.dgvBill.dgvDefine, this.dictBillColumnInfo);
        }

        /// <summary>
        /// 表格的快捷菜单：显示项、保存列设置、导出
        /// </summary>
        protected void InitContextMenuStrip()
        {
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem showItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
            contextMenuStrip.Items.Add(showItems);
            foreach (KeyValuePair<string, ColItemInfoVO> pair in this.dictBillColumnInfo)
            {
                // Display type 2 columns get no menu entry, so the user cannot show them.
                if (pair.Value.DisplayType != 2)
                {
                    // The last argument, the column key, becomes the item's Name, which
                    // ShowDataGridViewItems uses to find the column.
                    ToolStripMenuItem item = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(pair.Key), null,
                        (s, e) => DataGridViewHandle.ShowDataGridViewItems(s, this.dictBillColumnInfo, this.dgvBill.dgvDefine), pair.Key);
                    item.Checked = pair.Value.DisplayType == 0;
                    showItems.DropDownItems.Add(item);
                }
            }
            // Passing viewName plus ".ini" makes SaveDataGridViewPlot write to the same section
            // InitColumnInfo read.
            contextMenuStrip.Items.Add(ReaderResourceObject.GetResourceString("SavePlotItem"), null,
                (s, e) => DataGridViewHandle.SaveDataGridViewPlot(this.billIniFile, this.viewName + ".ini", this.dictBillColumnInfo, this.dgvBill.dgvDefine));
            ToolStripMenuItem dataExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
            dataExport.DropDownItems.Add(ReaderResourceObject.GetResourceString("ExportToXLS"), null, (s, e) => DataGridViewHandle.DataGridViewToExcel(this.dgvBill.dgvDefine));
            contextMenuStrip.Items.Add(dataExport);
            this.dgvBill.dgvDefine.ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>
        /// 查询当前页；翻页按钮禁用到结果填入
        /// </summary>
        protected void QueryBill()
        {
            // The pager stays disabled until FillBill re-enables it when results arrive.
            this.dgvBill.DisableBtn();
            try
            {
                this.Query(this.FillBillCallback);
            }
            catch (Exception ex)
            {
                // A failure while starting the query is only logged with the tab name; no message
                // is shown to the user.
                BillMemoryData.GetInstance().BillLogger.Error(this.viewName + "查询出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 分页查询条件：当前页、每页行数，按仓单号升序
        /// </summary>
        protected T GetCondition<T>() where T : BillListConditionVO, new()
        {
            // For example, page 3 with 40 rows per page gives CurrentPag 3, PagNum 40, ascending
            // (0) by BII.
            return new T { CurrentPag = this.dgvBill.PageIndex, PagNum = this.dgvBill.NumPerPage, IsAscDesc = 0, SortFiled = "BII" };
        }

        /// <summary>
        /// 异步查询本页签的列表，结果交给callback
        /// </summary>
        protected abstract void Query(WaitCallback callback);

        /// <summary>
        /// 查询结果的总记录数
        /// </summary>
        protected abstract long GetTotalCount(IList list);

        private void FillBillCallback(object o)
        {
            // Send blocks the worker until FillBill has run on the UI thread, where grid and pager
            // changes must happen.
            this.billForm.synchronizationContest.Send(this.FillBill, o);
        }

        private void FillBill(object o)
        {
            IList list = (IList)o;
            this.dgvBill.EnableBtn();
            // Each subclass decides the total; most read a shared count, because the list holds
            // only one page.
            this.dgvBill.TotalCount = this.GetTotalCount(list);
            this.dgvBill.DataSource = list;
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            this.dgvBill.PageIndex = 1L;
            this.QueryBill();
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            // Moves back one page rather than to the last page; on page 1 it stays at 1 and
            // queries again.
            this.dgvBill.PageIndex = Math.Max(1L, this.dgvBill.PageIndex - 1L);
            this.QueryBill();
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            // At or past the last page only a reminder is shown, and no query is sent.
            if (this.dgvBill.PageIndex >= this.dgvBill.PageCount)
            {
                ShowReminder(ReaderResourceObject.GetResourceString("AlreadyMaxPage"));
                return;
            }
            this.dgvBill.PageIndex += 1L;
            this.QueryBill();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            this.dgvBill.PageIndex = this.dgvBill.PageCount;
            this.QueryBill();
        }

        private void GoClick(object sender, EventArgs e)
        {
            // With 5 pages, input 3 queries page 3, input 7 gets the max-page reminder, and
            // anything that converts to below 1 gets the number reminder.
            long pageIndex = ConvertType.StrToLong(this.dgvBill.SearchPage);
            if (pageIndex < 1L)
            {
                ShowReminder("确保输入为数字");
            }
            else if (pageIndex > this.dgvBill.PageCount)
            {
                ShowReminder(ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"));
            }
            else
            {
                this.dgvBill.PageIndex = pageIndex;
                this.QueryBill();
            }
        }

        private static void ShowReminder(string text)
        {
            // The title comes from the resource strings, and the icon from the resource object
            // named Icon.
            MyMessageBox.Show(text, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
        }
    }
}
