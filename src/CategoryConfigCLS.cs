/*
 * Reads category rows from the table named by Global_Judge_Category with an "0C_" prefix and
 * shapes them for WinForms grids. Each query method builds one SELECT string, puts text arguments
 * through Return_SqlText, and passes the string to DB_SqlServer_CommSc.Execute_SQL_DT with the
 * same connection key, user and DbAccessCLS.DB_Pwd. Each method returns either the DataTable or
 * one field from its first row. Create_CategoryConfig_ColumnData adds nine grid columns, and
 * Create_CategoryConfig_RowData returns nine strings in that same order, so the two must change
 * together. Return_AllOption_Flag checks a row set for an empty field.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class CategoryConfigCLS
    {
        public enum Enum_一级级菜单
        {
            一级级菜单 = 1
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside a '...' SQL literal, so a'b becomes
        /// a''b. Null stays null, and C# concatenation turns null into empty text, so callers then
        /// compare against ''.
        /// </summary>
        private static string Return_SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits and commas and drops empty entries, so "3, 7;x9," becomes "3,79". The
        /// result goes straight into an IN list. A value with no digits leaves the list empty.
        /// </summary>
        private static string Return_IdList(string strValue)
        {
            // Null returns null rather than an empty list, and the caller's IsNullOrEmpty check
            // treats both the same way.
            if (strValue == null)
            {
                return null;
            }
            return string.Join(",", new string(strValue.Where(ch => char.IsDigit(ch) || ch == ',').ToArray()).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Module and category must match exactly, while content and remark are LIKE '%value%'
        /// matches. An empty or null content or remark gives '%%', which matches any non-null
        /// column value but not NULL. The IsDisplay and ID conditions are added only when their
        /// inputs call for them.
        /// </summary>
        public static DataTable Get_CategoryConfig_Content(
            string str应用程序模块,
            string str类别区分,
            string str是否显示, 
            string str类别内容,
            string str备注,
            string str确定码)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strWhere2 = string.Empty;
            string strWhere3 = string.Empty;
            // Only the exact text of the 全部 option drops the IsDisplay filter. Any other value,
            // including empty or null, is matched with equality, so empty gives IsDisplay = ''.
            if (str是否显示 == EnumDrp_CN_Common.通用选项.全部.ToString())
            {
                strWhere2 = string.Empty;
            }
            else
            {
                strWhere2 = " AND IsDisplay = '" + Return_SqlText(str是否显示) + "'";
            }

            // A 确定码 that leaves no ID (empty, null, or without digits) skips the ID filter.
            if (string.IsNullOrEmpty(Return_IdList(str确定码)))
            {
                strWhere3 = string.Empty;
            }
            else
            {
                // The cleaned list goes in without quotes. For example, "12,15" gives " AND ID in
                // (12,15) ". Return_IdList is called again here and returns the same text as in
                // the check above.
                strWhere3 = " AND ID in (" + Return_IdList(str确定码) + ") ";
            }

            strWhere = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " + strWhere2 +
                " AND CategoryDiff = '" + Return_SqlText(str类别区分) + "' " +
                " AND (CategoryContent like '%" + Return_SqlText(str类别内容) + "%') " +
                " AND (Remark like '%" + Return_SqlText(str备注) + "%') " +
                strWhere3 +
                " Order By OrderNumber ASC ";
            // Every query in this class uses this connection key, the "basicapp" user and
            // DbAccessCLS.DB_Pwd, so changing one call alone splits where the data is read from.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Returns only rows whose IsDisplay is '是' for one module and category, in OrderNumber
        /// order. It builds the same SQL as Get_CategoryConfig_Drp_DT_Contain_OrderNum.
        /// </summary>
        public static DataTable Get_CategoryConfig_Drp_DT(string str应用程序模块, string str类别区分)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " + 
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND CategoryDiff = '" + Return_SqlText(str类别区分) + "' AND IsDisplay = '是' " +
                " Order By OrderNumber ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Same query as the two-argument overload plus an optional RightDiff equality. Any value
        /// other than the 全部 text adds the filter, so null gives RightDiff = '' and matches only
        /// blank rows.
        /// </summary>
        public static DataTable Get_CategoryConfig_Drp_DT(
            string str应用程序模块, 
            string str类别区分,
            string strRightDiff)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strWhere2 = string.Empty;
            if (strRightDiff != EnumDrp_CN_Common.通用选项.全部.ToString())
            {
                strWhere2 = " AND RightDiff = '" + Return_SqlText(strRightDiff) + "' ";
            }

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " + 
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND CategoryDiff = '" + Return_SqlText(str类别区分) + "' AND IsDisplay = '是' " +
                strWhere2 +
                " Order By OrderNumber ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Looks for an exact CategoryContent match among displayed rows. If several rows match,
        /// the one with the lowest OrderNumber wins. The method returns 0 when nothing matches, so
        /// callers cannot tell "not found" apart from a row whose ID is 0.
        /// </summary>
        public static int Get_ID_By_CategoryConfigContent(string strAppProgramModule, string strCategoryDiff, string strCategoryContent)
        {
            int iSelectResult = 0;
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(strAppProgramModule) + "' " +
                " AND CategoryDiff = '" + Return_SqlText(strCategoryDiff) + "' " +
                " AND CategoryContent = '" + Return_SqlText(strCategoryContent) + "' " +
                " AND IsDisplay = '是' " +
                " Order By OrderNumber ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);

            if (dt.Rows.Count > 0)
            {
                // ID is read back through its text form. A DBNull ID becomes "" and
                // Convert.ToInt32 throws FormatException on it.
                iSelectResult = Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }

            return iSelectResult;
        }

        /// <summary>
        /// The int ID is concatenated directly, without quotes. No IsDisplay filter is applied, so
        /// hidden rows are found too. The method returns "" when no row has that ID.
        /// </summary>
        public static string Get_CategoryContent_By_ID(int iID)
        {
            string strSelectResult = string.Empty;
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " +
                " Where ID = " + iID .ToString()+ " " + 
                " Order By OrderNumber ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);

            if (dt.Rows.Count > 0)
            {
                strSelectResult = dt.Rows[0]["CategoryContent"].ToString();
            }

            return strSelectResult;
        }

        /// <summary>
        /// Builds the same SQL as the two-argument Get_CategoryConfig_Drp_DT, so both return the
        /// same rows in OrderNumber order.
        /// </summary>
        public static DataTable Get_CategoryConfig_Drp_DT_Contain_OrderNum(string str应用程序模块, string str类别区分)
        {
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "] " +
                " Where AppProgramModule = '" + Return_SqlText(str应用程序模块) + "' " +
                " AND CategoryDiff = '" + Return_SqlText(str类别区分) + "' AND IsDisplay = '是' " +
                " Order By OrderNumber ASC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                "AppKey_SomeDB_Connect_CBEMS_AppService",
                "basicapp",
                DbAccessCLS.DB_Pwd, strWhere);
            return dt;
        }

        /// <summary>
        /// Returns true as soon as one row's field converts to empty text; DBNull counts too,
        /// because its ToString() is "". It returns false for an empty collection or when no such
        /// row exists. A column name that is not in the rows makes the DataRow indexer throw.
        /// </summary>
        public static bool Return_AllOption_Flag(DataRowCollection drcRow, string strFieldName)
        {
            bool bFlag = false;

            foreach (DataRow dr in drcRow)
            {
                if (dr[strFieldName].ToString() == string.Empty)
                {
                    bFlag = true;
                    break;
                }
                else
                {
                    continue;
                }
            }
            return bFlag;
        }

        #region DataGridView表头固定

        /// <summary>
        /// Adds columns to the caller's grid, so it is meant for a grid that has no columns yet.
        /// The order of the Add calls here fixes the index each value from
        /// Create_CategoryConfig_RowData lands in.
        /// </summary>
        public static void Create_CategoryConfig_ColumnData(DataGridView dgvData)
        {
            dgvData.ReadOnly = false;

            #region 固定列头

            // The ID stays on each row for later lookups but is hidden. Col确定码 shows the same
            // value in grey.
            dgvData.Columns.Add("colID", "ID");
            dgvData.Columns["colID"].Visible = false;

            dgvData.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgvData.Columns["col数据状态"].Width = 100;
            dgvData.Columns["col数据状态"].ReadOnly = true;
            dgvData.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgvData.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgvData.Columns["col确定码"].Width = 75;
            dgvData.Columns["col确定码"].ReadOnly = true;
            dgvData.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgvData.Columns.Add("col序号", "序号\n(PG-C)");
            dgvData.Columns["col序号"].Width = 60;
            dgvData.Columns["col序号"].ReadOnly = true;
            dgvData.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgvData.Columns.Add("col类别内容", "类别内容\n(W*)");
            dgvData.Columns["col类别内容"].Width = 200;

            dgvData.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgvData.Columns["col排序数值"].Width = 85;

            //DataGridViewComboBoxColumn
            DataGridViewComboBoxColumn colSIsDisplay = new DataGridViewComboBoxColumn();

            // Init_DGV_drpList gives the combo column the name col是否显示, and the Width line after
            // Add indexes it by that name. The two items added here are the only choices the cell
            // offers.
            WinForm_CommFormAndControl.Init_DGV_drpList(colSIsDisplay, "col是否显示", "是否显示\n(S*)");
            colSIsDisplay.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            colSIsDisplay.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgvData.Columns.Add(colSIsDisplay);
            dgvData.Columns["col是否显示"].Width = 75;

            DataGridViewComboBoxColumn colSRightDiff = new DataGridViewComboBoxColumn();
            // Works like the display column above. The two 权限区分 texts are the choices, and they
            // are the values stored in RightDiff.
            WinForm_CommFormAndControl.Init_DGV_drpList(colSRightDiff, "col权限区分", "参数流转权限\n(S*)");
            colSRightDiff.Items.Add(EnumDrp_CN_Common.权限区分.公开的.ToString());
            colSRightDiff.Items.Add(EnumDrp_CN_Common.权限区分.内部的.ToString());
            dgvData.Columns.Add(colSRightDiff);
            dgvData.Columns["col权限区分"].Width = 100;

            dgvData.Columns.Add("col备注", "备注\n(W)");
            dgvData.Columns["col备注"].Width = 314;

            #endregion
        }

        /// <summary>
        /// Produces one value per column, in the order set by Create_CategoryConfig_ColumnData. ID
        /// appears twice, once for the hidden colID and once for col确定码. i is the zero-based row
        /// position, so row 0 shows 序号 1. The state column is always filled with the 数据库 text.
        /// </summary>
        public static string[] Create_CategoryConfig_RowData(DataRow dr, int i)
        {
            string[] strRowValues =
            {
                dr["ID"].ToString(),
                EnumControl_CN_Common.数据状态.数据库.ToString(),
                dr["ID"].ToString(),
                (i + 1).ToString(),
                dr["CategoryContent"].ToString(),
                dr["OrderNumber"].ToString(),
                dr["IsDisplay"].ToString(),
                dr["RightDiff"].ToString(),
                dr["Remark"].ToString()
            };

            return strRowValues;
        }

        #endregion
    }
}
