/*
 * Reads and writes rows of the global parameter table. Each row is keyed by application module and
 * parameter kind (ParamDiff) and carries a content value, an order number, an enabled flag and a
 * remark. Get_ParamConfig_Content is the general filtered query, and Get_ParamContent builds on it
 * to fetch one enabled value. Get_ControlRight_Flag matches ParamContent against a login name in
 * the same table. The grid builder and row converter lay out these fields for editing in matching
 * column order.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace PELBENOR.AppCommon5
{
    public class ParamConfigCLS
    {
        public enum Enum_一级级菜单
        {
            一级级菜单 = 1
        }

        #region ================== 参数配置 ==================

        /// <summary>
        /// 参数配置
        /// </summary>
        /// <param name="str确定码">确定码，用逗号分开（唯一性）</param>
        public static DataTable Get_ParamConfig_Content(
            string str应用程序模块,
            string str参数区分,
            string str是否可用,
            string str参数内容,
            string str备注,
            string str确定码)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            string str_是否可用 = string.Empty;
            string str_确定码 = string.Empty;

            //--是否可用--Start
            if (str是否可用 == EnumDrp_CN_Common.通用选项.全部.ToString())
            {
                // Passing the name of the 全部 option drops the IsUse filter, so enabled and
                // disabled rows both come back. Any other text is matched against IsUse as it
                // stands.
                str_是否可用 = string.Empty;
            }
            else
            {
                str_是否可用 = " AND IsUse = '" + DbAccessCLS.Escape_Text(str是否可用) + "'";
            }
            //--是否可用--End

            //--确定码--Start
            if (str确定码 == string.Empty)
            {
                // An empty 确定码 adds no ID filter. Otherwise the list is cut down to digits, commas
                // and spaces before it goes into IN, e.g. "12, 15a" becomes "12, 15".
                str_确定码 = string.Empty;
            }
            else
            {
                str_确定码 = " AND ID in (" + DbAccessCLS.Filter_IdList(str确定码) + ") ";
            }
            //--确定码--End

            str_SQL = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Parameter.ToString() + "] " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(str应用程序模块) + "' " +
                      str_是否可用 +
                      " AND ParamDiff = '" + DbAccessCLS.Escape_Text(str参数区分) + "' " +
                      " AND (ParamContent like '%" + DbAccessCLS.Escape_Text(str参数内容) + "%') " +
                      " AND (Remark like '%" + DbAccessCLS.Escape_Text(str备注) + "%') " +
                      str_确定码 +
                      " Order By OrderNumber ASC ";//将记录从小到大进行排序
            // Content and remark are matched with like '%text%'. Empty text therefore matches
            // every non-null value but leaves out rows whose column is NULL. Only quotes are
            // doubled here, so % and _ in the search text act as wildcards. Rows come back in
            // OrderNumber order.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey, 
                 DbAccessCLS.DB_Uid, 
                 DbAccessCLS.DB_Pwd, 
                 str_SQL);
            return dt;
        }

        /// <summary>
        /// 更新参数内容
        /// </summary>
        public static int Update_ParamConfig_Content(string str应用程序模块, string str参数区分, string str更新内容)
        {
            string str_SQL = string.Empty;
            int int受影响行数;

            // Only enabled rows (IsUse equal to the 是 option's name) are changed, and every such
            // row for the module and kind receives the same new content.
            str_SQL = " Update [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Parameter.ToString() + "] " +
                      " Set ParamContent = '" + DbAccessCLS.Escape_Text(str更新内容) + "' " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(str应用程序模块) + "' " +
                      " AND ParamDiff = '" + DbAccessCLS.Escape_Text(str参数区分) + "' " +
                      " AND IsUse = '" + EnumDrp_CN_Common.是否.是.ToString() + "' ";
            int受影响行数 = DB_SqlServer_CommSc.Execute_SQL_NonQuery(
                          DbAccessCLS.DB_AppKey, 
                          DbAccessCLS.DB_Uid, 
                          DbAccessCLS.DB_Pwd, 
                          str_SQL);
            // Hands back whatever Execute_SQL_NonQuery returns for this update.
            return int受影响行数;
        }

        /// <summary>
        /// 参数配置（检索s）
        /// </summary>
        public static DataTable Get_ParamConfig_Drp_DT(string str应用程序模块, string str参数区分)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            // The literal '是' is the same text that EnumDrp_CN_Common.是否.是.ToString() produces in
            // the other queries of this class.
            str_SQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Parameter.ToString() + "] " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(str应用程序模块) + "' " +
                      " AND ParamDiff = '" + DbAccessCLS.Escape_Text(str参数区分) + "' " +
                      " AND IsUse = '是' " +
                      " Order By OrderNumber ASC ";//将记录从小到大进行排序
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                  DbAccessCLS.DB_AppKey,
                  DbAccessCLS.DB_Uid,
                  DbAccessCLS.DB_Pwd,
                 str_SQL);
            return dt;
        }

        /// <summary>
        /// 参数配置（检索s_功能含配置序号）
        /// </summary>
        public static DataTable Get_ParamConfig_Drp_DT_Contain_OrderNum(string str应用程序模块, string str参数区分)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            // The SQL is identical to Get_ParamConfig_Drp_DT, so both methods return the same
            // enabled rows in the same OrderNumber order.
            str_SQL = " Select *  From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Parameter.ToString() + "] " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(str应用程序模块) + "' " +
                      " AND ParamDiff = '" + DbAccessCLS.Escape_Text(str参数区分) + "' " +
                      " AND IsUse = '是' " +
                      " Order By OrderNumber ASC ";//将记录从小到大进行排序
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                  DbAccessCLS.DB_AppKey,
                  DbAccessCLS.DB_Uid,
                  DbAccessCLS.DB_Pwd,
                 str_SQL);
            return dt;
        }


        /// <summary>
        /// 参数配置
        /// </summary>
        public static DataGridView Create_ParamConfig_ColumnData()
        {
            DataGridView dgv = new DataGridView();
            dgv.ReadOnly = false;
            dgv.Columns.Add("colID", "ID");
            dgv.Columns["colID"].Visible = false;

            dgv.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv.Columns["col数据状态"].Width = 100;
            dgv.Columns["col数据状态"].ReadOnly = true;
            dgv.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            // A visible, locked column that the row converter fills with the same ID as the hidden
            // colID, so the record key can be read from the grid.
            dgv.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv.Columns["col确定码"].Width = 75;
            dgv.Columns["col确定码"].ReadOnly = true;
            dgv.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col序号", "序号\n(PG-C)");
            dgv.Columns["col序号"].Width = 60;
            dgv.Columns["col序号"].ReadOnly = true;
            dgv.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col参数内容", "参数内容\n(W*)");
            dgv.Columns["col参数内容"].Width = 85;
            dgv.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv.Columns["col排序数值"].Width = 85;
            // IsUse is edited through a drop-down holding only the 是 and 否 option names. The Width
            // line below finds the column by the name col是否显示 handed to Init_DGV_drpList.
            DataGridViewComboBoxColumn colSIsUse = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(colSIsUse, "col是否显示", "是否启用\n(S*)");
            colSIsUse.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            colSIsUse.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv.Columns.Add(colSIsUse);
            dgv.Columns["col是否显示"].Width = 75;

            dgv.Columns.Add("col备注", "备注\n(W)");
            dgv.Columns["col备注"].Width = 350;

            return dgv;
        }

        /// <summary>
        /// 参数配置
        /// 参数配置（Note状态）
        /// </summary>
        public static string[] Create_ParamConfig_RowData(DataRow dr, int i)
        {
            // Eight values in column order: ID, data state, the ID again for 确定码, running number
            // i+1, then ParamContent, OrderNumber, IsUse and Remark. IsUse lands in the drop-down
            // column, so it should be one of that column's two items.
            string[] strRow = new string[]{
                                          dr["ID"].ToString(),//--对应DataGridView内的列名（利用DataRow的"Dr["ID"]"内含此项）
                                          EnumControl_CN_Common.数据状态.数据库.ToString(),//--对应DataGridView内的列名
                                          dr["ID"].ToString(),//--对应DataGridView内的列名
                                          (i+1).ToString(),//--对应DataGridView内的列名
                                          
                                          dr["ParamContent"].ToString(),
                                          dr["OrderNumber"].ToString(),
                                          dr["IsUse"].ToString(),
                                          dr["Remark"].ToString()
                                          };
            return strRow;
        }

        /// <summary>
        /// 检索常规的参数（状态）
        /// </summary>
        public static string Get_ParamContent(string str程序名称, string str参数区分)
        {
            string str参数内容 = string.Empty;
            DataTable dt = new DataTable();

            // Passes the 是 option name plus empty content, remark and 确定码, so every enabled row
            // for the program and kind comes back in OrderNumber order.
            dt = Get_ParamConfig_Content(
                str程序名称,
                str参数区分,
                EnumDrp_CN_Common.是否.是.ToString(),
                string.Empty,
                string.Empty,
                string.Empty);
            // Only the first row by OrderNumber counts. With no enabled row, the result stays an
            // empty string.
            if (dt.Rows.Count > 0)
            {
                str参数内容 = dt.Rows[0]["ParamContent"].ToString();
            }
            return str参数内容;
        }
        #endregion

        #region ================== 权限 ==================

        /// <summary>
        /// 查询人员的权限（权限配置）状态
        /// </summary>
        public static Boolean Get_ControlRight_Flag(string strAppProgramModule, string strParamDiff, string strLoginName)
        {
            Boolean b_Flag = false;
            string strSql = string.Empty;
            DataTable dt = new DataTable();

            // The login name must equal ParamContent exactly on an enabled row for the module and
            // kind. Each such row is one name for which the flag comes back true.
            strSql = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Parameter.ToString() + "] " +
                     " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(strAppProgramModule) + "' " +
                     " AND ParamDiff = '" + DbAccessCLS.Escape_Text(strParamDiff) + "' " +
                     " AND IsUse = '" + EnumDrp_CN_Common.是否.是.ToString() + "' " +
                     " AND ParamContent = '" + DbAccessCLS.Escape_Text(strLoginName) + "'";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                DbAccessCLS.DB_AppKey, 
                DbAccessCLS.DB_Uid, 
                DbAccessCLS.DB_Pwd, 
                strSql);
            // Any count above zero gives true, so duplicate rows for one name change nothing.
            if (dt.Rows.Count > 0)
            {
                b_Flag = true;
            }
            return b_Flag;
        }
        #endregion
    }
}
