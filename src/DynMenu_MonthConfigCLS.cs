/*
 * Seeds and reads per-user month rows in the table named by Global_Effect_DynMenu_MonthConfig,
 * with an "0C_" prefix, keyed by program module and user name. Add_Month_12_DefaultValue writes
 * twelve rows in one call. The three getters read them back, all rows or only displayed ones, with
 * the order picked by a 排序 text. The grid helpers return a new six-column grid and a six-value row
 * array in matching order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    public class DynMenu_MonthConfigCLS
    {
        public enum Enum_一级级菜单
        {
            一级级菜单 = 1
        }

        private static string Return_SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds twelve INSERT statements, one per month, each with IsDisplay '否' and an empty
        /// Remark, and sends them together to Tran_SaveData. Nothing here checks whether rows
        /// already exist for this module and user before inserting.
        /// </summary>
        public static void Add_Month_12_DefaultValue(string str程序名称, string str用户名)
        {
            string str_Insert = string.Empty;
            List<string> list = new List<string>();

            string strM = string.Empty;
            for (int i = 0; i < 12; i++)
            {
                // The loop index runs 0 to 11; i + 1 gives the months "01" to "12".
                strM = Time_Common.Return_Month_DoubleStr(i + 1);
                
                str_Insert = " Insert into [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_MonthConfig.ToString() + "] " +
                    " (AppProgramModule,UserName,Month,IsDisplay,Remark) " +
                    " Values('" + Return_SqlText(str程序名称) + "','" + Return_SqlText(str用户名) + "','" + strM + "','否','" + string.Empty + "')";
                list.Add(str_Insert);
            }

            // All twelve statements are passed as one list, so they go to the database in a single
            // Tran_SaveData call and not row by row.
            DB_SqlServer_CommScWork.Tran_SaveData(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                list);
        }


        /// <summary>
        /// Returns every month row for the module and user. Months are stored as two-digit text
        /// such as "01" or "12", so ascending order gives 01 through 12 even when the values are
        /// compared as text.
        /// </summary>
        public static DataTable Get_MonthConfig_Content(string str应用程序模块, string str用户名)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_MonthConfig.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND UserName = '" + Return_SqlText(str用户名) + "' " +
                " Order By Month ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }


        /// <summary>
        /// Returns only rows with IsDisplay '是'. str排序 picks ASC for the 正序 text and DESC for the
        /// 倒序 text. Any other value, including null, adds no ORDER BY, so the row order is left to
        /// the server.
        /// </summary>
        public static DataTable Get_JudgeMonth_DT(string str应用程序模块, string str用户名, string str排序)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_MonthConfig.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND UserName = '" + Return_SqlText(str用户名) + "' " +
                " AND IsDisplay = '是' ";

            if (str排序 == Enum_CN_Common.排序.正序.ToString())
            {
                strWhere = strWhere + " Order By Month ASC ";
            }
            else if (str排序 == Enum_CN_Common.排序.倒序.ToString())
            {
                strWhere = strWhere + " Order By Month DESC ";
            }

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }


        /// <summary>
        /// Returns every month regardless of the display flag.
        /// </summary>
        public static DataTable Get_AllMonth_DT(string str应用程序模块, string str用户名, string str排序)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_MonthConfig.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND UserName = '" + Return_SqlText(str用户名) + "'";

            // This is the same order choice as in Get_JudgeMonth_DT, where only the two 排序 texts
            // add an ORDER BY clause.
            if (str排序 == Enum_CN_Common.排序.正序.ToString())
            {
                strWhere = strWhere + " Order By Month ASC ";
            }
            else if (str排序 == Enum_CN_Common.排序.倒序.ToString())
            {
                strWhere = strWhere + " Order By Month DESC ";
            }

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }


        #region DataGridView表头固定

        /// <summary>
        /// Creates and returns a new grid instead of filling one passed in. ColID is added by the
        /// collection initializer, so it already exists when the next line hides it.
        /// </summary>
        public static DataGridView Create_MenuMonthConfig_ColumnData()
        {
            DataGridView dgvData = new DataGridView
            {
                ReadOnly = false,
                Columns = { { "colID", "ID" } }
            };

            #region 固定列头

            dgvData.Columns["colID"].Visible = false;

            dgvData.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgvData.Columns["col数据状态"].Width = 100;
            dgvData.Columns["col数据状态"].ReadOnly = true;
            dgvData.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgvData.Columns.Add("col序号", "序号\n(PG-C)");
            dgvData.Columns["col序号"].Width = 60;
            dgvData.Columns["col序号"].ReadOnly = true;
            dgvData.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            // Unlike the grey status and 序号 columns, the month column is left editable.
            dgvData.Columns.Add("col月份", "月份\n(W*)[A]");
            dgvData.Columns["col月份"].Width = 70;

            //DataGridViewComboBoxColumn
            DataGridViewComboBoxColumn colSIsDisplay = new DataGridViewComboBoxColumn();

            WinForm_CommFormAndControl.Init_DGV_drpList(colSIsDisplay, "col是否显示", "是否显示\n(S*)");
            colSIsDisplay.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            colSIsDisplay.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgvData.Columns.Add(colSIsDisplay);
            dgvData.Columns["col是否显示"].Width = 75;


            dgvData.Columns.Add("col备注", "备注\n(W)");
            dgvData.Columns["col备注"].Width = 500;

            #endregion

            return dgvData;
        }

        /// <summary>
        /// Returns six values in the column order of Create_MenuMonthConfig_ColumnData. i is
        /// zero-based, so the first row shows 1, and the state column always holds the 数据库 text.
        /// </summary>
        public static string[] Create_MenuMonthConfig_RowData(DataRow dr, int i)
        {
            string[] strRowValues =
            {
                dr["ID"].ToString(),
                EnumControl_CN_Common.数据状态.数据库.ToString(),
                (i + 1).ToString(),
                dr["Month"].ToString(),
                dr["IsDisplay"].ToString(),
                dr["Remark"].ToString()
            };

            return strRowValues;
        }

        #endregion
    }
}
