/*
 * Mirrors the status configuration reader for the global judge-workflow table. Its queries filter
 * on WorkflowDiff, WorkflowContent and WorkflowGroup, escape text with Escape_SqlText, reduce ID
 * lists with Filter_SqlIdList and run through DB_SqlServer_CommSc.Execute_SQL_DT with one fixed
 * connection key and login. The grid has eight columns and no group combo, and
 * Create_WorkflowConfig_RowData returns eight strings in the same order, so the two must change
 * together. Only the text 全部 clears the IsDisplay filter here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class WorkflowConfigCLS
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
            // Each single quote is doubled so the value stays inside its SQL literal, so it's
            // becomes it''s. Null becomes empty, which makes LIKE '%%' accept every row whose
            // column is not null.
            return strValue == null ? string.Empty : strValue.Replace("'", "''");
        }

        /// <summary>
        /// ID列表只保留数字、逗号与空格
        /// </summary>
        private static string Filter_SqlIdList(string strValue)
        {
            // Null input gives an empty string, which the caller reads as having no ID filter.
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
            // Blank entries between commas are removed after the split, so ",,7, 8" comes back as
            // "7, 8". Entries that are kept are not trimmed.
            return string.Join(",", sb.ToString().Split(',').Where(strID => strID.Trim() != string.Empty));
        }

        /// <summary>
        /// 00A_实现某项功能：获取_流转的内容配置
        /// </summary>
        public static System.Data.DataTable Get_WorkflowConfig_Content(string str应用程序模块, string str流转区分, string str是否显示, string str流转内容, string str备注, string str确定码)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;
            string str条件_是否显示 = string.Empty;
            string str条件_确定码 = string.Empty;

            //条件判定
            if (str是否显示 == EnumDrp_CN_Common.通用选项.全部.ToString())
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
                // The filter runs again to build the IN list. It gives the same string that the
                // check above tested.
                str条件_确定码 = " AND ID in (" + Filter_SqlIdList(str确定码) + ") ";
            }

            // The table is named after the member Global_Judge_Workflow inside [0C_...]. For
            // example, 确定码 "5,9" adds "AND ID in (5,9)" after the two LIKE tests. A NULL
            // WorkflowContent or Remark fails its LIKE test even for empty search text.
            strSQL = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Workflow.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + str条件_是否显示
                + " AND WorkflowDiff = '" + Escape_SqlText(str流转区分) + "' AND (WorkflowContent like '%" + Escape_SqlText(str流转内容) + "%') "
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
        /// 01_获取_流转的内容配置：已设定的下拉菜单用数据表
        /// </summary>
        public static System.Data.DataTable Get_WorkflowConfig_Drp_DT(string str应用程序模块, string str流转区分)
        {
            // Returns only rows with IsDisplay '是' for one module and workflow kind, ordered by
            // OrderNumber, for use in drop-downs.
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Workflow.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + " AND WorkflowDiff = '" + Escape_SqlText(str流转区分) + "' AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            return dt;
        }

        /// <summary>
        /// 02_获取_流转的内容配置：已设定的下拉菜单用数据表
        /// </summary>
        public static System.Data.DataTable Get_WorkflowConfig_Drp_DT(string str应用程序模块, string str流转区分, string str流转分组)
        {
            // Adds an exact WorkflowGroup match to the two-argument overload. The grid built below
            // has no column for this field.
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Workflow.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(str应用程序模块) + "' "
                 + " AND WorkflowDiff = '" + Escape_SqlText(str流转区分) + "' AND WorkflowGroup = '" + Escape_SqlText(str流转分组) + "' AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            return dt;
        }

        /// <summary>
        /// 03_获取_流转的内容配置：ID
        /// </summary>
        public static int Get_ID_By_WorkflowConfigContent(
            string strAppProgramModule, string strWorkflowDiff,
            string strWorkflowContent)
        {
            // Stays 0 when no displayed row has exactly this WorkflowContent.
            int iID = 0;
            System.Data.DataTable dt = new System.Data.DataTable();

            string strSQL = string.Empty;

            strSQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Workflow.ToString()
                + "]  Where AppProgramModule = '" + Escape_SqlText(strAppProgramModule) + "' "
                + " AND WorkflowDiff = '" + Escape_SqlText(strWorkflowDiff) + "' AND WorkflowContent = '" + Escape_SqlText(strWorkflowContent) + "'"
                + " AND IsDisplay = '是' "
                 + " Order By OrderNumber ASC ";

            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd,
                strSQL);

            if (dt.Rows.Count > 0)
            {
                // The first matching row by OrderNumber wins. A DBNull ID becomes an empty string,
                // and Convert.ToInt32 then throws FormatException.
                iID = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }

            return iID;
        }



        /// <summary>
        /// 11_设置_获取_流转的内容配置：dgv的格式
        /// </summary>
        public static System.Windows.Forms.DataGridView Create_WorkflowConfig_ColumnData()
        {
            //作为函数的返回数值
            DataGridView dgv流转配置 = new DataGridView()
            { ReadOnly = false, Columns = { { "colID", "ID" } } };

            // colID already exists because of the collection initializer. It stays hidden and
            // carries the row's ID.
            dgv流转配置.Columns["colID"].Visible = false; //列标志 = 主键ID的值
            // The order must match Create_WorkflowConfig_RowData: ID, 数据流转, 确定码, 序号, 流转内容, 排序数值,
            // 是否显示, 备注. This is eight columns with no group column.
            dgv流转配置.Columns.Add("col数据流转", "数据流转\n(PG)");
            dgv流转配置.Columns["col数据流转"].Width = 100;
            // 数据流转, 确定码 and 序号 are gray and read-only because the row data fills them. The later
            // columns stay editable.
            dgv流转配置.Columns["col数据流转"].ReadOnly = true;
            dgv流转配置.Columns["col数据流转"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv流转配置.Columns["col确定码"].Width = 75;
            dgv流转配置.Columns["col确定码"].ReadOnly = true;
            dgv流转配置.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col序号", "序号\n(PG-C)");
            dgv流转配置.Columns["col序号"].Width = 60;
            dgv流转配置.Columns["col序号"].ReadOnly = true;
            dgv流转配置.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col流转内容", "流转内容\n(W*)");
            dgv流转配置.Columns["col流转内容"].Width = 85;

            dgv流转配置.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv流转配置.Columns["col排序数值"].Width = 85;

            //判定的结果
            DataGridViewComboBoxColumn dgvt是否显示 = new DataGridViewComboBoxColumn();
            // The "col是否显示" lookup relies on Init_DGV_drpList having named the combo column. Its
            // items are the two 是否 member names.
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt是否显示, "col是否显示", "是否显示\n(S*)");
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv流转配置.Columns.Add(dgvt是否显示);
            dgv流转配置.Columns["col是否显示"].Width = 75;

            dgv流转配置.Columns.Add("col备注", "备注\n(W)");
            dgv流转配置.Columns["col备注"].Width = 350;

            return dgv流转配置;
        }

        /// <summary>
        /// Adds the same eight columns to the caller's grid and returns that same instance. Unlike
        /// the status version, every width matches the parameterless overload.
        /// </summary>
        public static System.Windows.Forms.DataGridView Create_WorkflowConfig_ColumnData(System.Windows.Forms.DataGridView dgv流转配置)
        {
            //作为函数的返回数值
            dgv流转配置.ReadOnly = false; //传入的参数的类别是地址=对象，这会导致实参的值也会相应的改变

            // Added with Columns.Add because this grid has no initializer. Columns the grid
            // already had remain before it.
            dgv流转配置.Columns.Add("colID", "ID");
            dgv流转配置.Columns["colID"].Visible = false; //列标志 = 主键ID的值

            dgv流转配置.Columns.Add("col数据流转", "数据流转\n(PG)");
            dgv流转配置.Columns["col数据流转"].Width = 100;
            dgv流转配置.Columns["col数据流转"].ReadOnly = true;
            dgv流转配置.Columns["col数据流转"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv流转配置.Columns["col确定码"].Width = 75;
            dgv流转配置.Columns["col确定码"].ReadOnly = true;
            dgv流转配置.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col序号", "序号\n(PG-C)");
            dgv流转配置.Columns["col序号"].Width = 60;
            dgv流转配置.Columns["col序号"].ReadOnly = true;
            dgv流转配置.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv流转配置.Columns.Add("col流转内容", "流转内容\n(W*)");
            dgv流转配置.Columns["col流转内容"].Width = 85;

            dgv流转配置.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv流转配置.Columns["col排序数值"].Width = 85;

            //判定的结果
            DataGridViewComboBoxColumn dgvt是否显示 = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(dgvt是否显示, "col是否显示", "是否显示\n(S*)");
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            dgvt是否显示.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv流转配置.Columns.Add(dgvt是否显示);
            dgv流转配置.Columns["col是否显示"].Width = 75;

            dgv流转配置.Columns.Add("col备注", "备注\n(W)");
            dgv流转配置.Columns["col备注"].Width = 350;

            return dgv流转配置;
        }


        /// <summary>
        /// 12_设置_获取_流转的内容配置：dgv的格式
        /// </summary>
        public static string[] Create_WorkflowConfig_RowData(System.Data.DataRow dr, int i)
        {
            //作为dgv如何显示的参数
            string[] str_rowData = new string[] { dr["ID"].ToString(), EnumControl_CN_Common.数据状态.数据库.ToString(),
                dr["ID"].ToString(), (i + 1).ToString(), dr["WorkflowContent"].ToString(),
                dr["OrderNumber"].ToString(),
                dr["IsDisplay"].ToString(),
                dr["Remark"].ToString() };

            // Eight strings in column order. ID appears twice (hidden key and 确定码), followed by
            // the 数据库 state name, i + 1 as 序号 (so i = 0 gives "1"), then WorkflowContent,
            // OrderNumber, IsDisplay and Remark. A DBNull field becomes an empty string.
            return str_rowData;
        }


    }
}
