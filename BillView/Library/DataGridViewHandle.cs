/*
 * Static helpers that turn a tab's ini section into grid columns and keep the grid and that
 * section in step. Each ini value holds four comma-separated fields: data type, display type, sort
 * field and width. Display type 0 shows a column and 1 hides it. Type 2 hides it, keeps it out of
 * the show-items menu and is never overwritten on save. The context menu toggles visibility on the
 * grid, and SaveDataGridViewPlot reads visibility and widths back into the same map and ini
 * section. The other helpers style the grid, filter and sort a DataTable, mark the sorted header
 * and export the visible cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BillView.VO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace BillView.Library
{
    /// <summary>
    /// 仓单表格的列、样式、排序、列设置保存和导出
    /// </summary>
    public static class DataGridViewHandle
    {
        /// <summary>
        /// ini中的数据类型对应的列类型，未知的为字符串
        /// </summary>
        public static Type GetColumnType(string dataType)
        {
            // For example "Int64" gives System.Int64, while a name such as "Money" finds no type,
            // and the resulting null falls back to string.
            return Type.GetType("System." + dataType) ?? typeof(string);
        }

        /// <summary>
        /// 由ini一节的键值读出各列信息，保持键的顺序
        /// </summary>
        public static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> keyValues)
        {
            Dictionary<string, ColItemInfoVO> columnInfo = new Dictionary<string, ColItemInfoVO>();
            foreach (KeyValuePair<string, string> pair in keyValues)
            {
                // A value such as "String,0,BII,120" gives DataType String, DisplayType 0,
                // SortField BII and Width 120; a value with fewer than four fields throws
                // IndexOutOfRangeException.
                string[] values = pair.Value.Split(',');
                columnInfo[pair.Key] = new ColItemInfoVO
                {
                    DataType = values[0].Trim(),
                    DisplayType = ConvertType.StrToInt(values[1].Trim()),
                    SortField = values[2].Trim(),
                    Width = ConvertType.StrToInt(values[3].Trim())
                };
            }
            return columnInfo;
        }

        /// <summary>
        /// 按列信息建表格列：列名和绑定字段为键，标题为键的资源字符串
        /// </summary>
        public static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, ColItemInfoVO> columnInfo)
        {
            // Turned off so that binding a list adds no extra columns; each column below binds by
            // DataPropertyName to the property named like its ini key.
            dgv.AutoGenerateColumns = false;
            foreach (KeyValuePair<string, ColItemInfoVO> pair in columnInfo)
            {
                // Only DisplayType 0 starts visible. Programmatic sort mode stops a header click
                // from sorting by itself and leaves ordering to DataTableSort and the arrow to
                // SortArrows.
                dgv.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = pair.Key,
                    DataPropertyName = pair.Key,
                    HeaderText = ReaderResourceObject.GetResourceString(pair.Key),
                    Width = pair.Value.Width,
                    Visible = pair.Value.DisplayType == 0,
                    SortMode = DataGridViewColumnSortMode.Programmatic
                });
            }
        }

        /// <summary>
        /// 按条件筛选、按列排序（direction为Asc或Desc），得到新表
        /// </summary>
        public static DataTable DataTableSort(DataTable table, string filter, string sortColumn, string direction)
        {
            // The sort string is the column, a space and the direction, for example "BII Desc";
            // ToTable copies the filtered, sorted view, so the source table keeps its order.
            return new DataView(table, filter, sortColumn + " " + direction, DataViewRowState.CurrentRows).ToTable();
        }

        /// <summary>
        /// 只在所点列的标题上显示排序箭头
        /// </summary>
        public static void SortArrows(MyDataGridViewPage dgv, int columnIndex, string direction)
        {
            foreach (DataGridViewColumn column in dgv.dgvDefine.Columns)
            {
                // Every arrow is cleared first, so only the clicked column keeps one.
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            // Any direction other than "asc", in any letter case, shows a descending arrow.
            dgv.dgvDefine.Columns[columnIndex].HeaderCell.SortGlyphDirection = direction.ToLowerInvariant() == "asc" ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// 设置表格的颜色字体：整行选中，无行标题
        /// </summary>
        public static void SetDgvStyle(MyDataGridViewPage dgv)
        {
            DataGridView grid = dgv.dgvDefine;
            grid.BackgroundColor = SysColors.BackColor;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToResizeRows = false;
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = SysColors.TabHeaderBackColor;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = SysColors.TabHeaderForeColor;
            // Fonts are copied from BillFont when this runs, so later changes to BillFont do not
            // reach grids that are already styled.
            grid.ColumnHeadersDefaultCellStyle.Font = BillFont.SixTeenFont;
            grid.DefaultCellStyle.Font = BillFont.FourTeenFont;
            grid.DefaultCellStyle.ForeColor = SysColors.ForeColor;
        }

        /// <summary>
        /// 显示项菜单：切换菜单项（名为列名）的勾选和该列的显示
        /// </summary>
        public static void ShowDataGridViewItems(object sender, Dictionary<string, ColItemInfoVO> columnInfo, DataGridView dgv)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The menu item's Name is the column name, so the flipped check mark drives that
            // column. The column map is not touched until SaveDataGridViewPlot reads the grid
            // back.
            item.Checked = !item.Checked;
            dgv.Columns[item.Name].Visible = item.Checked;
        }

        /// <summary>
        /// 把各列的显示和列宽写回ini，节名为ini文件名去掉扩展名
        /// </summary>
        public static void SaveDataGridViewPlot(IniFile iniFile, string iniFileName, Dictionary<string, ColItemInfoVO> columnInfo, DataGridView dgv)
        {
            // For "RegisterBillQuery.ini" the section is "RegisterBillQuery", the same section
            // BillListQuery reads at setup.
            string section = Path.GetFileNameWithoutExtension(iniFileName);
            foreach (KeyValuePair<string, ColItemInfoVO> pair in columnInfo)
            {
                ColItemInfoVO colItem = pair.Value;
                // Display type 2 is kept as it is; otherwise the grid's visibility decides between
                // 0 and 1.
                if (colItem.DisplayType != 2)
                {
                    colItem.DisplayType = dgv.Columns[pair.Key].Visible ? 0 : 1;
                }
                colItem.Width = dgv.Columns[pair.Key].Width;
                // The dictionary entry is updated too, and the fields are written back in the
                // order they were read, so a hidden 95-pixel column becomes "String,1,BII,95".
                iniFile.WriteValue(section, pair.Key, string.Join(",", colItem.DataType, colItem.DisplayType, colItem.SortField, colItem.Width));
            }
        }

        /// <summary>
        /// 导出：询问文件名，把显示的列和各行写成制表符分隔的文本
        /// </summary>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            // Cancelling the dialog returns without writing anything.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel(*.xls)|*.xls", DefaultExt = "xls" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Visible columns in on-screen order, so a column the user dragged is exported
                // where it appears.
                List<DataGridViewColumn> columns = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                StringBuilder text = new StringBuilder();
                text.AppendLine(string.Join("\t", columns.Select(c => c.HeaderText)));
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // FormattedValue gives the text as displayed, and Convert.ToString turns a
                    // null value into an empty string.
                    text.AppendLine(string.Join("\t", columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))));
                }
                // The file is tab-separated UTF-16 text, whatever its extension.
                File.WriteAllText(dialog.FileName, text.ToString(), Encoding.Unicode);
            }
        }
    }
}
