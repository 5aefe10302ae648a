/*
 * Reads status configuration rows from the global judge-status table in SQL Server and shapes them
 * for an editable DataGridView. Each query builds its SQL by concatenation, passing free text
 * through Escape_SqlText and ID lists through Filter_SqlIdList. It then runs the SQL through
 * DB_SqlServer_CommSc.Execute_SQL_DT with one fixed connection key and login.
 * Create_StatusConfig_ColumnData builds nine grid columns, and Create_StatusConfig_RowData returns
 * nine strings per DataRow in the same order, so the two must change together. The drop-down
 * lookups return only rows whose IsDisplay is '是', ordered by OrderNumber.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class StatusConfigCLS
    {
        public enum Enum_一级级菜单
        {
            一级级菜单 = 1,
        }

        /// <summary>
        /// SQL文字值中的单引号转义
        /// </summary>
        private static string Escape_SqlText(string strValue)
        {
            // Doubling each single quote keeps the value inside its SQL string literal, so it's
            // becomes it''s. Null becomes an empty string, and inside LIKE '%%' that matches every
            // row whose column is not null.
            return strValue == null ? string.Empty : strValue.Replace("'", "''");
        }

        /// <summary>
        /// ID列表只保留数字、逗号与空格
        /// </summary>
        private static string Filter_SqlIdList(string strValue)
        {
            // Null returns early as an empty string, which the caller treats as having no ID
            // filter.
            if (strValue == null)
            {
                return string.Empty;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in strValue)
            {
                // Only digits, commas and spaces pass, so "12, x5," becomes "12, 5". Any other
                // character is dropped, not rejected, and so are empty entries.
                if ((c >= '0' && c <= '9') || c == ',' || c == ' ')
                {
                    sb.Append(c);
                }
            }
            // Splitting on commas and dropping entries that are blank after trimming removes
            // leading and repeated commas, so ",,7, 8" is returned as "7, 8". Entries that are
            // kept are not trimmed.
            return string.Join(",", sb.ToString().Split(',').Where(strID => strID.Trim() != string.Empty));
        }

        /// <summary>
        /// 00A_实现某项功能：获取_状态的内容配置
        /// </summary>
        public static System.Data.DataTable Get_StatusConfig_Content(string str应用程序模块, string str状态区分, string str是否显示, string str状态内容, string str备注, string str确定码)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;
            string str条件_是否显示 = string.Empty;
            string str条件_确定码 = string.Empty;

            //条件判定
            if (str是否显示 == EnumDrp_CN_Common.通用选项.全部.ToString() || str是否显示 == string.Empty)
            {
                str条件_是否显示 = string.Empty;
            }
            else
            {
                str条件_是否显示 = " AND IsDisplay = '" + Escape_SqlText(str是否显示) + "'";
            }

            // A 确定码 that leaves no ID (empty, null, or without digits) skips the ID filter.
            // Otherwise only the filtered ID list is placed inside IN ( ).
            if (Filter_SqlIdList(str确定码) == string.Empty)
            {
                str条件_确定码 = string.Empty;
            }
            else
            {
                // Filter_SqlIdList runs a second time here instead of reusing the result of the
                // check above. It returns the same string for the same input.
                str条件_确定码 = " AND ID in (" + Filter_SqlIdList(str确定码) + ") ";
            }

            // The table name is the member name of Global_Judge_Status wrapped as [0C_...]. For
            // example, with 是否显示 "全部" and 确定码 "5,9", the WHERE clause keeps the module,
            // StatusDiff, both LIKE tests and "AND ID in (5,9)". A row whose content or remark is
            // NULL fails its LIKE test even when the search text is empty.
            strSQL = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Status.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + str条件_是否显示
                + " AND StatusDiff = '" + Escape_SqlText(str状态区分) + "' AND (StatusContent like '%" + Escape_SqlText(str状态内容) + "%') "
                + " AND (Remark like '%" + Escape_SqlText(str备注) + "%') "
                + str条件_确定码
                + " Order By OrderNumber ASC ";

            // Every query in this class uses the same connection key, login name and
            // DbAccessCLS.DB_Pwd. Errors from Execute_SQL_DT are not caught here.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            return dt;
        }

        /// <summary>
        /// 01_获取_状态的内容配置：已设定的下拉菜单用数据表
        /// </summary>
        public static System.Data.DataTable Get_StatusConfig_Drp_DT(string str应用程序模块, string str状态区分)
        {
            // Returns only displayed rows (IsDisplay = '是') for one module and status kind, in
            // OrderNumber order. No content, remark or ID filter is applied.
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Status.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + " AND StatusDiff = '" + Escape_SqlText(str状态区分) + "' AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            return dt;
        }

        /// <summary>
        /// 02_获取_状态的内容配置：已设定的下拉菜单用数据表
        /// </summary>
        public static System.Data.DataTable Get_StatusConfig_Drp_DT(string str应用程序模块, string str状态区分, string str状态分组)
        {
            // Works like the two-argument overload but adds an exact match on StatusGroup. The
            // grid's 状态分组 combo offers the same kind of text, for example 未完成_多项.
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Status.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + " AND StatusDiff = '" + Escape_SqlText(str状态区分) + "' AND StatusGroup = '" + Escape_SqlText(str状态分组) + "' AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            return dt;
        }


        /// <summary>
        /// 03_获取_状态的内容配置：ID
        /// </summary>
        public static int Get_ID_By_StatusConfigContent(
            string strAppProgramModule, string strStatusDiff,
            string strStatusContent)
        {
            // Returns 0 when no displayed row has exactly this content.
            int iID = 0;
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Status.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(strAppProgramModule) + "' "
                + " AND StatusDiff = '" + Escape_SqlText(strStatusDiff) + "' AND StatusContent = '" + Escape_SqlText(strStatusContent) + "'"
                + " AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            if (dt.Rows.Count > 0)
            {
                // When several rows match, the first by OrderNumber wins. The ID passes through
                // its string form, so a DBNull ID becomes an empty string and Convert.ToInt32
                // throws FormatException.
                iID = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }

            return iID;
        }


        /// <summary>
        /// 11_设置_获取_状态的内容配置：dgv的格式
        /// </summary>
        public static System.Windows.Forms.DataGridView Create_StatusConfig_ColumnData()
        {
            //作为函数的返回数值
            DataGridView dgv状态配置 = new DataGridView()
            { ReadOnly = false, Columns = { { "colID", "ID" } } };

            // The object initializer has already added colID through the Columns collection
            // initializer, so the name lookup here finds it. The column is hidden but carries the
            // row's ID.
            dgv状态配置.Columns["colID"].Visible = false; //列标志 = 主键ID的值
            // Columns are added in exactly the order of the strings from
            // Create_StatusConfig_RowData: ID, 数据状态, 确定码, 序号, 状态内容, 排序数值, 状态分组, 是否显示, 备注.
            // Inserting or moving a column shifts every later value.
            dgv状态配置.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv状态配置.Columns["col数据状态"].Width = 100;
            // The three gray columns are read-only and hold values filled from the row data: the
            // state text, the ID copy and the 1-based row number. The columns after them stay
            // editable because the grid itself is not read-only.
            dgv状态配置.Columns["col数据状态"].ReadOnly = true;
            dgv状态配置.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv状态配置.Columns["col确定码"].Width = 75;
            dgv状态配置.Columns["col确定码"].ReadOnly = true;
            dgv状态配置.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col序号", "序号\n(PG-C)");
            dgv状态配置.Columns["col序号"].Width = 60;
            dgv状态配置.Columns["col序号"].ReadOnly = true;
            dgv状态配置.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col状态内容", "状态内容\n(W*)");
            dgv状态配置.Columns["col状态内容"].Width = 85;

            dgv状态配置.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv状态配置.Columns["col排序数值"].Width = 85;

            //判定的结果
            DataGridViewComboBoxColumn dgvt状态分组 = new DataGridViewComboBoxColumn();
            // The lookup by "col状态分组" below depends on Init_DGV_drpList having given the combo
            // column that name before it is added to the grid.
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt状态分组, "col状态分组", "状态分组\n(S*)");
            // The items are the enum member names. A cell value that is not among these items
            // makes the grid raise its DataError event.
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.未完成_多项.ToString());
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.已完成_单项.ToString());
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.其他_单项.ToString());
            dgv状态配置.Columns.Add(dgvt状态分组);
            dgv状态配置.Columns["col状态分组"].Width = 100;

            //判定的结果
            DataGridViewComboBoxColumn dgvt是否显示 = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt是否显示, "col是否显示", "是否显示\n(S*)");
            // 是 and 否 are the two IsDisplay texts. Only rows with 是 reach the drop-down queries
            // above.
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv状态配置.Columns.Add(dgvt是否显示);
            dgv状态配置.Columns["col是否显示"].Width = 75;

            dgv状态配置.Columns.Add("col备注", "备注\n(W)");
            dgv状态配置.Columns["col备注"].Width = 350;

            return dgv状态配置;
        }

        /// <summary>
        /// Adds the same nine columns to the caller's grid instead of a new one, then changes and
        /// returns that same instance. Only 状态内容 (150) and 状态分组 (110) are wider than in the
        /// parameterless version.
        /// </summary>
        public static System.Windows.Forms.DataGridView Create_StatusConfig_ColumnData(System.Windows.Forms.DataGridView dgv状态配置)
        {
            //作为函数的返回数值
            dgv状态配置.ReadOnly = false; //传入的参数的类别是地址=对象，这会导致实参的值也会相应的改变

            // colID is added with Columns.Add here because this grid was not created with an
            // initializer. Any columns the grid already had stay ahead of it.
            dgv状态配置.Columns.Add("colID", "ID");
            dgv状态配置.Columns["colID"].Visible = false; //列标志 = 主键ID的值

            dgv状态配置.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv状态配置.Columns["col数据状态"].Width = 100;
            dgv状态配置.Columns["col数据状态"].ReadOnly = true;
            dgv状态配置.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv状态配置.Columns["col确定码"].Width = 75;
            dgv状态配置.Columns["col确定码"].ReadOnly = true;
            dgv状态配置.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col序号", "序号\n(PG-C)");
            dgv状态配置.Columns["col序号"].Width = 60;
            dgv状态配置.Columns["col序号"].ReadOnly = true;
            dgv状态配置.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv状态配置.Columns.Add("col状态内容", "状态内容\n(W*)");
            dgv状态配置.Columns["col状态内容"].Width = 150;

            dgv状态配置.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv状态配置.Columns["col排序数值"].Width = 85;

            //判定的结果
            DataGridViewComboBoxColumn dgvt状态分组 = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt状态分组, "col状态分组", "状态分组\n(S*)");
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.未完成_多项.ToString());
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.已完成_单项.ToString());
            dgvt状态分组.Items.Add(EnumDrp_CN_Common.状态分组.其他_单项.ToString());
            dgv状态配置.Columns.Add(dgvt状态分组);
            dgv状态配置.Columns["col状态分组"].Width = 110;

            //判定的结果
            DataGridViewComboBoxColumn dgvt是否显示 = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt是否显示, "col是否显示", "是否显示\n(S*)");
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv状态配置.Columns.Add(dgvt是否显示);
            dgv状态配置.Columns["col是否显示"].Width = 75;

            dgv状态配置.Columns.Add("col备注", "备注\n(W)");
            dgv状态配置.Columns["col备注"].Width = 350;

            return dgv状态配置;
        }


        /// <summary>
        /// 12_设置_获取_状态的内容配置：dgv的格式
        /// </summary>
        public static string[] Create_StatusConfig_RowData(System.Data.DataRow dr, int i)
        {
            //作为dgv如何显示的参数
            string[] str_rowData = new string[] { dr["ID"].ToString(), EnumControl_CN_Common.数据状态.数据库.ToString(),
                dr["ID"].ToString(), (i + 1).ToString(), dr["StatusContent"].ToString(),
                dr["OrderNumber"].ToString(), dr["StatusGroup"].ToString(),
                dr["IsDisplay"].ToString(),
                dr["Remark"].ToString() };

            // The array holds nine strings in grid column order. ID appears twice, as the hidden
            // key and as the visible 确定码. Next come the 数据库 state name and the 1-based row number,
            // then StatusContent, OrderNumber, StatusGroup, IsDisplay and Remark. For i = 0 the 序号
            // is "1", and any DBNull field becomes an empty string through ToString.
            return str_rowData;
        }
    }
}
