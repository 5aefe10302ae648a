/*
 * Loads module rows for a dynamic-rights grid from a caller-named view or table, using a
 * connection key the caller passes in. The view overload filters by login, user state and update
 * status. The two table overloads alias their columns to ProgramCode, AppProgramModule,
 * HumanCategory, VersionCategory, UpdateStatus, CurrentVersion and SubSys. Create_DynRight_RowData
 * reads exactly those names. Get_UpdateStatus_SQL turns a ComboBox's text into an AND clause
 * shared by two overloads, and the two Create_DynRight_ColumnData versions build the same ten
 * columns in one order.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class DynRightCLS
    {
        public enum Enum_二级菜单_应用程序的帮助说明
        {
            表格列头的标识符说明_提示 = 1
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a '...' literal, so a'b becomes a''b. Null
        /// stays null and concatenates as empty text.
        /// </summary>
        private static string Return_SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Doubles ']' so a view or table name fits inside [...] brackets, so a]b is written as
        /// [a]]b].
        /// </summary>
        private static string Return_SqlName(string strValue)
        {
            return strValue == null ? null : strValue.Replace("]", "]]");
        }

        /// <summary>
        /// Selects from the view named by strViewName with SELECT *, so the view itself must supply
        /// the column names that Create_DynRight_RowData reads. It keeps rows for one login whose
        /// UserStatus is the 开启 text and drops ProgramCode '0-Right'. The update-status clause from
        /// the ComboBox is then appended.
        /// </summary>
        public static DataTable Get_DYN_Right(
            string strAppKeyConnect, 
            string strViewName,
            string str登录名,
            ComboBox drp更新状态)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strWhere2 = string.Empty;

            // Reads drp更新状态.Text, so the ComboBox must not be null.
            strWhere2 = Get_UpdateStatus_SQL(drp更新状态);

            strWhere =
                " Select *" + 
                " From [" + Return_SqlName(strViewName) + "] " +
                " Where LoginName = " + DB_CommSQL.Add_SingleQuote(str登录名) + 
                " AND UserStatus = " + DB_CommSQL.Add_SingleQuote(Enum_CN_Common.用户状态.开启) + 
                " AND ProgramCode != '0-Right' " +
                strWhere2 + 
                " Order By ProgramCode ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                strAppKeyConnect,
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Renames the table's columns to the names the row builder expects: OrderCode becomes
        /// ProgramCode, ProgramName becomes AppProgramModule and UpdateVersion becomes
        /// CurrentVersion. HumanCategory comes back blank, and every row gets str分系统名称 as its
        /// SubSys.
        /// </summary>
        public static DataTable Get_DYN_Right(
            string strAppKeyConnect,
            string strTableName,
            ComboBox drp更新状态,
            string str分系统名称)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strWhere2 = string.Empty;

            strWhere2 = Get_UpdateStatus_SQL(drp更新状态);

            strWhere =
                " Select ID, OrderCode AS 'ProgramCode', ProgramName AS 'AppProgramModule', '' AS 'HumanCategory', " +
                " VersionCategory, UpdateStatus, UpdateVersion AS 'CurrentVersion', '" + Return_SqlText(str分系统名称) + "' AS 'SubSys' " +
                " From [" + Return_SqlName(strTableName) + "] " +
                " Where 1 = '" + 1 + "' " +
                " AND OrderCode != '0-Right' " +
                strWhere2 + 
                " Order By OrderCode ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                strAppKeyConnect,
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Uses the table's own column names, with no update-status filter and no '0-Right'
        /// exclusion, so every row comes back in ProgramCode order with a constant SubSys.
        /// </summary>
        public static DataTable Get_DYN_Right(
            string strAppKeyConnect,
            string strTableName,
            string str分系统名称)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            
            strWhere =
                " Select ID, ProgramCode AS 'ProgramCode', AppProgramModule AS 'AppProgramModule', '' AS 'HumanCategory', " +
                " VersionCategory, UpdateStatus, CurrentVersion AS 'CurrentVersion', '" + Return_SqlText(str分系统名称) + "' AS 'SubSys' " +
                " From [" + Return_SqlName(strTableName) + "] " +
                " Where 1 = '" + 1 + "' " +
                " Order By ProgramCode ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                strAppKeyConnect,
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }


        /// <summary>
        /// Turns the ComboBox text into a WHERE fragment that starts with AND. The 全部 text gives an
        /// empty string, the 未完成 text gives a fixed IN list of unfinished states, and the 已完成 text
        /// gives 已部署 only. Any other text is passed to Return_FixCondition as a 文字 condition on
        /// UpdateStatus.
        /// </summary>
        public static string Get_UpdateStatus_SQL(ComboBox drp更新状态)
        {
            string strWhere2 = string.Empty;
            if (drp更新状态.Text != EnumDrp_CN_Common.通用选项.全部.ToString() 
                    && drp更新状态.Text != EnumDrp_CN_Common.通用选项.未完成.ToString()
                    && drp更新状态.Text != EnumDrp_CN_Common.通用选项.已完成.ToString())
            {
                strWhere2 = DB_SqlServer_CommSc.Return_FixCondition(
                    "UpdateStatus", drp更新状态.Text, Enum_CN_Common.SQL条件类别.文字.ToString());
            }
            else
            {
                if (drp更新状态.Text == EnumDrp_CN_Common.通用选项.未完成.ToString())
                {
                    // The list includes '', so rows with a blank UpdateStatus count as unfinished.
                    // NULL values do not match IN.
                    strWhere2 = " AND (UpdateStatus in ('','未发布','已发布_未测试','已测试_未部署') ) ";
                }
                else if (drp更新状态.Text == EnumDrp_CN_Common.通用选项.已完成.ToString())
                {
                    strWhere2 = " AND (UpdateStatus in ('已部署') ) ";
                }
            }

            return strWhere2;
        }


        #region DataGridView表头固定

        /// <summary>
        /// 获取自有数据库的动态权限表头
        /// </summary>
        public static void Create_DynRight_ColumnData(DataGridView dgv动态权限)
        {
            #region 固定列头

            // Adds ten columns to the caller's grid. Their order must match the ten values from
            // Create_DynRight_RowData.
            dgv动态权限.ReadOnly = false;

            dgv动态权限.Columns.Add("colID", "ID");
            dgv动态权限.Columns["colID"].Visible = false;

            dgv动态权限.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv动态权限.Columns["col数据状态"].Width = 100;
            dgv动态权限.Columns["col数据状态"].ReadOnly = true;
            dgv动态权限.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col序号", "序号\n(PG-C)");
            dgv动态权限.Columns["col序号"].Width = 60;
            dgv动态权限.Columns["col序号"].ReadOnly = true;
            dgv动态权限.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col模块编码", "模块编码\n(R)[A1/1]");
            dgv动态权限.Columns["col模块编码"].Width = 95;
            dgv动态权限.Columns["col模块编码"].ReadOnly = true;
            dgv动态权限.Columns["col模块编码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            // Only the module-name column is a link column, and it is the only column here not set
            // to ReadOnly.
            DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
            linkColumn.Name = "col应用程序模块";
            linkColumn.HeaderText = "应用程序模块\n(R-Link)";
            dgv动态权限.Columns.Add(linkColumn);
            dgv动态权限.Columns["col应用程序模块"].Width = 235;

            dgv动态权限.Columns.Add("col人员类别", "人员类别\n(R)");
            dgv动态权限.Columns["col人员类别"].Width = 135;
            dgv动态权限.Columns["col人员类别"].ReadOnly = true;
            dgv动态权限.Columns["col人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col版本类别", "版本类别\n(R)");
            dgv动态权限.Columns["col版本类别"].Width = 85;
            dgv动态权限.Columns["col版本类别"].ReadOnly = true;
            dgv动态权限.Columns["col版本类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col更新状态", "更新状态\n(R)");
            dgv动态权限.Columns["col更新状态"].Width = 100;
            dgv动态权限.Columns["col更新状态"].ReadOnly = true;
            dgv动态权限.Columns["col更新状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col当前版本", "当前版本\n(R)");
            dgv动态权限.Columns["col当前版本"].Width = 85;
            dgv动态权限.Columns["col当前版本"].ReadOnly = true;
            dgv动态权限.Columns["col当前版本"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col分系统", "分系统\n(R)");
            dgv动态权限.Columns["col分系统"].Width = 110;
            dgv动态权限.Columns["col分系统"].ReadOnly = true;
            dgv动态权限.Columns["col分系统"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            #endregion
        }




        /// <summary>
        /// 获取自有数据库的动态权限表头
        /// </summary>
        public static DataGridView Create_DynRight_ColumnData()
        {
            #region 固定列头

            // Builds the same ten columns as the overload that fills an existing grid, but returns
            // a new grid, with slightly different widths and a different 模块编码 header.
            DataGridView dgv动态权限 = new DataGridView
            {
                ReadOnly = false,
                Columns = { { "colID", "ID" } }
            };

            dgv动态权限.Columns["colID"].Visible = false;

            dgv动态权限.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv动态权限.Columns["col数据状态"].Width = 100;
            dgv动态权限.Columns["col数据状态"].ReadOnly = true;
            dgv动态权限.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col序号", "序号\n(PG-C)");
            dgv动态权限.Columns["col序号"].Width = 60;
            dgv动态权限.Columns["col序号"].ReadOnly = true;
            dgv动态权限.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col模块编码", "模块编码\n(R)[A1e]");
            dgv动态权限.Columns["col模块编码"].Width = 85;
            dgv动态权限.Columns["col模块编码"].ReadOnly = true;
            dgv动态权限.Columns["col模块编码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
            linkColumn.Name = "col应用程序模块";
            linkColumn.HeaderText = "应用程序模块\n(R-Link)";
            dgv动态权限.Columns.Add(linkColumn);
            dgv动态权限.Columns["col应用程序模块"].Width = 200;            

            dgv动态权限.Columns.Add("col人员类别", "人员类别\n(R)");
            dgv动态权限.Columns["col人员类别"].Width = 150;
            dgv动态权限.Columns["col人员类别"].ReadOnly = true;
            dgv动态权限.Columns["col人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col版本类别", "版本类别\n(R)");
            dgv动态权限.Columns["col版本类别"].Width = 85;
            dgv动态权限.Columns["col版本类别"].ReadOnly = true;
            dgv动态权限.Columns["col版本类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col更新状态", "更新状态\n(R)");
            dgv动态权限.Columns["col更新状态"].Width = 120;
            dgv动态权限.Columns["col更新状态"].ReadOnly = true;
            dgv动态权限.Columns["col更新状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col当前版本", "当前版本\n(R)");
            dgv动态权限.Columns["col当前版本"].Width = 85;
            dgv动态权限.Columns["col当前版本"].ReadOnly = true;
            dgv动态权限.Columns["col当前版本"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv动态权限.Columns.Add("col分系统", "分系统\n(R)");
            dgv动态权限.Columns["col分系统"].Width = 120;
            dgv动态权限.Columns["col分系统"].ReadOnly = true;
            dgv动态权限.Columns["col分系统"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            #endregion

            return dgv动态权限;
        }

        /// <summary>
        /// Returns ten values in column order. The HumanCategory, VersionCategory, UpdateStatus,
        /// CurrentVersion and SubSys names must exist in the row's table, or the indexer throws. i
        /// is zero-based, so the first row shows 1.
        /// </summary>
        public static string[] Create_DynRight_RowData(DataRow dr, int i, bool bSysRight)
        {
            string[] strRowValues =
            {
                dr["ID"].ToString(),
                EnumControl_CN_Common.数据状态.数据库.ToString(),
                (i + 1).ToString(),
                dr["ProgramCode"].ToString(),
                dr["AppProgramModule"].ToString(),
                dr["HumanCategory"].ToString(),
                dr["VersionCategory"].ToString(),
                dr["UpdateStatus"].ToString(),
                dr["CurrentVersion"].ToString(),
                dr["SubSys"].ToString()
            };

            return strRowValues;
        }

        #endregion
    }
}
