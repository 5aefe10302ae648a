/*
 * Prepares function-button notes for a DataGridView. One method builds the grid's columns. Another
 * turns a DataRow into a string array in the same column order. A third reads the note rows for an
 * application module and menu item from the global module note table. The row array's seven
 * positions line up with the seven columns the builder adds, so the two methods change together.
 * b发布状态 decides whether the four content columns are locked and grayed or left open for editing.
 * The hidden ID column and the two grayed leading columns are the same in both layouts.
 */
using System.Windows.Forms;
using System.Data;

namespace PELBENOR.AppCommon5
{
    public class Module_FuncButton_Note
    {

        public enum Enum_二级菜单_类别配置的统一说明
        {
            类别配置的统一说明 = 1
        }

        #region ================== 功能按钮说明的参数 ==================

        /// <summary>
        /// 功能按钮说明的参数
        /// </summary>
        /// <param name="b发布状态">维护状态  or  发布状态</param>
        public static DataGridView Create_FuncButtonNote_ColumnData(bool b发布状态)
        {
            // The grid is created here and returned without a parent, so the caller decides where
            // it is placed.
            DataGridView dgv = new DataGridView();

            // Editing stays on at grid level, so each column's own ReadOnly flag decides which
            // cells accept input.
            dgv.ReadOnly = false;

            // The hidden ID column comes first and holds the record key that
            // Create_FuncButtonNote_RowData puts at position 0.
            dgv.Columns.Add("colID", "ID");
            dgv.Columns["colID"].Visible = false;

            dgv.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv.Columns["col数据状态"].Width = 100;
            dgv.Columns["col数据状态"].ReadOnly = true;
            dgv.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col序号", "序号\n(PG-C)");
            dgv.Columns["col序号"].Width = 60;
            dgv.Columns["col序号"].ReadOnly = true;
            dgv.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            // When true, the four content columns are locked and grayed and their headers carry
            // (R). When false, they keep default styling and stay editable, with headers (W*) or
            // (W).
            if (b发布状态 == true)
            {
                dgv.Columns.Add("col功能按钮名称", "功能按钮名称\n(R)");
                dgv.Columns["col功能按钮名称"].Width = 160;
                dgv.Columns["col功能按钮名称"].ReadOnly = true;
                dgv.Columns["col功能按钮名称"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv.Columns.Add("col说明", "说明\n(R)");
                dgv.Columns["col说明"].Width = 400;
                dgv.Columns["col说明"].ReadOnly = true;
                dgv.Columns["col说明"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv.Columns.Add("col排序数值", "排序数值\n(R)");
                dgv.Columns["col排序数值"].Width = 85;
                dgv.Columns["col排序数值"].ReadOnly = true;
                dgv.Columns["col排序数值"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv.Columns.Add("col备注", "备注\n(R)");
                dgv.Columns["col备注"].Width = 200;
                dgv.Columns["col备注"].ReadOnly = true;
                dgv.Columns["col备注"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                dgv.Columns.Add("col功能按钮名称", "功能按钮名称\n(W*)");
                dgv.Columns["col功能按钮名称"].Width = 160;

                dgv.Columns.Add("col说明", "说明\n(W*)");
                dgv.Columns["col说明"].Width = 400;

                dgv.Columns.Add("col排序数值", "排序数值\n(W*)");
                dgv.Columns["col排序数值"].Width = 85;

                dgv.Columns.Add("col备注", "备注\n(W)");
                dgv.Columns["col备注"].Width = 200;
            }

            return dgv;
        }

        /// <summary>
        /// 功能按钮说明的参数
        /// </summary>
        public static string[] Create_FuncButtonNote_RowData(DataRow dr, int i)
        {
            // Positions follow the column order: ID, data state, running number, then 功能按钮名称, 说明,
            // 排序数值 and 备注. i is zero-based, so the first row (i = 0) shows 1. A DBNull field
            // becomes an empty string through ToString, and a column name missing from the row
            // makes the DataRow indexer throw.
            string[] strRow = new string[]{
                                          dr["ID"].ToString(),//--对应DataGridView内的列名（利用DataRow的"Dr["ID"]"内含此项）
                                          EnumControl_CN_Common.数据状态.数据库.ToString(),//--对应DataGridView内的列名
                                          (i+1).ToString(),//--对应DataGridView内的列名

                                          dr["功能按钮名称"].ToString(),
                                          dr["说明"].ToString(),
                                          dr["排序数值"].ToString(),
                                          dr["备注"].ToString()
                                          };
            return strRow;
        }

        /// <summary>
        /// 功能按钮说明内容（键盘点击、选择）
        /// </summary>
        public static DataTable Get_FuncButtonNote_Content(string str应用程序模块, string str菜单项)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            // Both filters are quoted text values; the rows come back in ascending 排序数值.
            str_SQL = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_模块_表名.Global_Module_ButtonFuncNote.ToString() + "] " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(str应用程序模块) + "' " +
                      " AND MenuItemTag = '" + DbAccessCLS.Escape_Text(str菜单项) + "' " +
                      " Order By 排序数值 ";//将记录从小到大进行排序
            // The table name is the 0C_ prefix joined to the enum member's name. The empty
            // DataTable made above is replaced by the query result.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            return dt;
        }
        #endregion
    }
}
