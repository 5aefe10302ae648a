/*
 * Supplies dynamic-rights data. One method reads one user's rows from a view named by the caller.
 * A grid builder and a row converter show those rows in read-only columns, and the converter fills
 * the columns in the order the builder adds them.
 */
using System.Windows.Forms;
using System.Data;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 这是用来为程序提供公共数据支持的类
    /// </summary>
    public class ShareDataCLS
    {
        public enum Enum_二级菜单_应用程序的帮助说明
        {
            表格列头的标识符说明_提示 = 1
        }

        #region ================== 动态权限 ==================

        /// <summary>
        /// 动态权限
        /// </summary>
        public static DataTable Get_DYN_Right(string str用户名, string strViewName)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            // The view name is bracketed with any ] doubled, e.g. a]b becomes [a]]b], so the name
            // stays one identifier. Rows are filtered on 人员姓名 and sorted by 程序编码.
            str_SQL = " Select * From [" + DbAccessCLS.Escape_Name(strViewName) + "] " +
                      " Where 人员姓名 = '" + DbAccessCLS.Escape_Text(str用户名) + "' " +
                      " Order By 程序编码 ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            return dt;
        }


        public static DataGridView Create_DynRight_ColumnData()
        {
            DataGridView dgv = new DataGridView();
            // Every visible column below is locked and grayed, so nothing in this grid can be
            // edited even though grid-level editing is on.
            dgv.ReadOnly = false;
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

            dgv.Columns.Add("col模块编码", "模块编码\n(R)[A]");
            dgv.Columns["col模块编码"].Width = 85;
            dgv.Columns["col模块编码"].ReadOnly = true;
            dgv.Columns["col模块编码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col应用程序模块", "应用程序模块\n(R)");
            dgv.Columns["col应用程序模块"].Width = 200;
            dgv.Columns["col应用程序模块"].ReadOnly = true;
            dgv.Columns["col应用程序模块"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col人员类别", "人员类别\n(R)");
            dgv.Columns["col人员类别"].Width = 150;
            dgv.Columns["col人员类别"].ReadOnly = true;
            dgv.Columns["col人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            return dgv;
        }

        public static string[] Create_DynRight_RowData(DataRow dr, int i)
        {
            // Six values matching the six columns: ID, data state, running number i+1, then 程序编码
            // under the 模块编码 header, 应用程序模块 and 人员类别.
            string[] strRow = new string[]{
                                          dr["ID"].ToString(),//--对应DataGridView内的列名（利用DataRow的"Dr["ID"]"内含此项）
                                          EnumControl_CN_Common.数据状态.数据库.ToString(),//--对应DataGridView内的列名
                                          (i+1).ToString(),//--对应DataGridView内的列名

                                          dr["程序编码"].ToString(), 
                                          dr["应用程序模块"].ToString(), 
                                          dr["人员类别"].ToString()    //--只读
                                          };
            return strRow;
        }
        #endregion
    }
}
