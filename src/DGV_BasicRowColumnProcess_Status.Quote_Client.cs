/*
 * Adds ten fixed columns to a DataGridView: a hidden ID column followed by nine visible text
 * columns. Each column is added by name and then looked up by that name to set its width, and for
 * two of them its read-only state and gray text. The method only appends and never clears the
 * grid, so calling it twice appends a second copy of every column.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using PELBENOR.AppCommon5;

namespace PELBENOR.AppCommon5
{
    //对DataGridView表格对象的：基础的行和列操作处理
    public partial class DGV_BasicRowColumnProcess_Status
    {
        /// <summary>
        /// 生成 列数据_客户报价的状态配置的数据转化(获取.Excel的数据）
        /// </summary>
        /// <param name="dgv表格列表"></param>
        public void 生成_列数据_客户报价的状态配置的Excel数据转化(DataGridView dgv表格列表)
        {
            // Clearing the grid-level flag lets each column decide for itself. Only col数据状态 and
            // col序号 are locked, so the six V*-tagged columns and col备注 stay editable.
            dgv表格列表.ReadOnly = false;
            //
            dgv表格列表.Columns.Add("colID", "ID");
            dgv表格列表.Columns["colID"].Visible = false;   // 设置列不可见
            //
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv表格列表.Columns["col数据状态"].Width = 100;
            // Locked and grayed together. The same three settings are repeated for col序号 below.
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            //
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            //
            dgv表格列表.Columns.Add("col状态", "状态\n(V*)");
            dgv表格列表.Columns["col状态"].Width = 100;
            //
            dgv表格列表.Columns.Add("col日期", "日期\n(V*)");
            dgv表格列表.Columns["col日期"].Width = 100;
            //
            dgv表格列表.Columns.Add("col类别", "类别\n(V*)");
            dgv表格列表.Columns["col类别"].Width = 100;
            //
            dgv表格列表.Columns.Add("col内容", "内容\n(V*)");
            dgv表格列表.Columns["col内容"].Width = 100;
            //
            dgv表格列表.Columns.Add("col整数", "整数\n(V*)");
            dgv表格列表.Columns["col整数"].Width = 100;
            //
            dgv表格列表.Columns.Add("col小数", "小数\n(V*)");
            dgv表格列表.Columns["col小数"].Width = 100;
            //
            dgv表格列表.Columns.Add("col备注", "备注\n(V)");
            dgv表格列表.Columns["col备注"].Width = 100;
        }
    }
}
