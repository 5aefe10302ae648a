/*
 * Builds DataGridView column layouts for three list screens and runs a bulk update on one column.
 * Update_ColumnData_All writes one UPDATE statement and runs it through
 * DB_SqlServer_CommSc.Execute_SQL_NonQuery under the basicapp login with DbAccessCLS.DB_Pwd. It
 * then reports the affected count in a message box. Each layout starts with a hidden colID column
 * from the collection initializer, then adds read-only grey data-state and sequence columns before
 * its content columns. The string arrays from DgvDataRow_Common hold one value per column of the
 * matching layout, in the same order.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlClient;

using System.Drawing; //Color.Red

namespace PELBENOR.AppCommon5
{
    public static class DgvColumns_Common
    {
        /// <summary>
        /// Each row whose field contains strContainContent gets the whole field replaced, not just
        /// the matched part: with "c-" as the content and "new" as the update, "abc-x" becomes
        /// "new". Brackets in the table and field names are doubled, and quotes in the new value
        /// are doubled. The search text goes through DbAccessCLS.Escape_LikeText, with backslash
        /// declared as the LIKE escape character.
        /// </summary>
        public static void Update_ColumnData_All(string strAppKey, string strTableName, string strFieldName, string strContainContent, string strUpdateContent)
        {
            bool blOperateStatus = false;
            int iAffectCount = 0;

            //写SQL语句
            string strSQL = string.Empty;

            strSQL = " Update [" + (strTableName ?? string.Empty).Replace("]", "]]") + "]  Set [" + (strFieldName ?? string.Empty).Replace("]", "]]") + "]='" + (strUpdateContent ?? string.Empty).Replace("'", "''") + "' Where [" + (strFieldName ?? string.Empty).Replace("]", "]]") + "] like  '%" + DbAccessCLS.Escape_LikeText(strContainContent) + "%' ESCAPE '\\'";

            iAffectCount = DB_SqlServer_CommSc.Execute_SQL_NonQuery(strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);
            // Zero affected rows still counts as success; only a negative return leads to the
            // warning.
            if (iAffectCount >= 0)
            {
                blOperateStatus = true;
            }

            if (blOperateStatus)
            {
                MessageBox.Show("更新列数据：" + iAffectCount.ToString() + " 条。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("更新列数据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 应用模块菜单列表_适用Columns配置
        /// </summary>
        public static DataGridView Columns_AppModule()
        {

            // The initializer's nested braces call Columns.Add("colID", "ID"), so that column
            // exists before the indexer lookups below.
            DataGridView dgv_AppModule = new DataGridView()
            {
                ReadOnly = true, //设置DGV中的单元格是否允许修改
                // Columns: 获取 DataGridView 控件中的列的集合
                Columns = { { "colID", "ID" }}
            };

            //设置标题列的可见性
            dgv_AppModule.Columns["colID"].Visible = false;
            //标题列
            dgv_AppModule.Columns.Add("col数据状态", "数据状态\n" + "(" + "PG" + ")");

            //设置标题列的宽度
            dgv_AppModule.Columns["col数据状态"].Width = 100;
            dgv_AppModule.Columns["col数据状态"].ReadOnly = true;
            dgv_AppModule.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;

            // The \n in each header puts the bracketed code on a second line under the caption.
            dgv_AppModule.Columns.Add("col序号", "序号\n" + "(" + "PG-C" + ")");
            dgv_AppModule.Columns["col序号"].Width = 60;
            dgv_AppModule.Columns["col序号"].ReadOnly = true;
            dgv_AppModule.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_AppModule.Columns.Add("col程序模块名称", "程序模块名称\n" + "(" + "R" + ")");
            dgv_AppModule.Columns["col程序模块名称"].Width = 350;
            dgv_AppModule.Columns["col程序模块名称"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_AppModule.Columns.Add("col版本类别", "版本类别\n" + "(" + "R" + ")");
            dgv_AppModule.Columns["col版本类别"].Width = 85;
            dgv_AppModule.Columns["col版本类别"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_AppModule.Columns.Add("col排序编码", "排序编码\n" + "(" + "R" + ")");
            dgv_AppModule.Columns["col排序编码"].Width = 90;
            dgv_AppModule.Columns["col排序编码"].DefaultCellStyle.ForeColor = Color.Gray;

            return dgv_AppModule;
        }

        /// <summary>
        /// 分类加载_适用Columns配置
        /// </summary>
        public static DataGridView Columns_Category(string strCategoryColName)
        {

            // The grid itself is editable, so only the columns set read-only below, data state and
            // sequence, refuse typing.
            DataGridView dgv_Category = new DataGridView()
            {
                ReadOnly = false, //设置DGV中的单元格是否允许修改
                // Columns: 获取 DataGridView 控件中的列的集合
                Columns = { { "colID", "ID" }}
            };

            //设置标题列的可见性
            dgv_Category.Columns["colID"].Visible = false;
            //标题列
            dgv_Category.Columns.Add("col数据状态", "数据状态\n" + "(" + "PG" + ")");
            dgv_Category.Columns["col数据状态"].Width = 100;
            dgv_Category.Columns["col数据状态"].ReadOnly = true;
            dgv_Category.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_Category.Columns.Add("col序号", "序号\n" + "(" + "PG-C" + ")");
            dgv_Category.Columns["col序号"].Width = 60;
            dgv_Category.Columns["col序号"].ReadOnly = true;
            dgv_Category.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;

            // The column's name and caption come from strCategoryColName: "Brand" gives the name
            // colBrand and a three-line header of Brand, [内容字段] and (W*). Lookups need the same
            // "col" prefix to find it again.
            dgv_Category.Columns.Add("col" + strCategoryColName, strCategoryColName + "\n" + "[内容字段]" + "\n" + "(" + "W" + "*" + ")");
            dgv_Category.Columns["col" + strCategoryColName].Width = 150;

            //排序
            dgv_Category.Columns.Add("col排序数值", "排序数值\n" + "(" + "W" + "*" + ")" + "[A]");
            dgv_Category.Columns["col排序数值"].Width = 85;

            dgv_Category.Columns.Add("col备注", "备注\n" + "(" + "W" + ")");
            dgv_Category.Columns["col备注"].Width = 610;

            return dgv_Category;
        }

        /// <summary>
        /// 统计信息_适用Columns配置
        /// </summary>
        public static DataGridView Columns_SummaryInfo()
        {

            // The same editable layout as Columns_Category, with item-name and count columns in
            // place of a category column.
            DataGridView dgv_SummaryInfo = new DataGridView()
            {
                ReadOnly = false, //设置DGV中的单元格是否允许修改
                // Columns: 获取 DataGridView 控件中的列的集合
                Columns = { { "colID", "ID" }}
            };

            //设置标题列的可见性
            dgv_SummaryInfo.Columns["colID"].Visible = false;
            //标题列
            dgv_SummaryInfo.Columns.Add("col数据状态", "数据状态\n" + "(" + "PG" + ")");
            dgv_SummaryInfo.Columns["col数据状态"].Width = 100;
            dgv_SummaryInfo.Columns["col数据状态"].ReadOnly = true;
            dgv_SummaryInfo.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_SummaryInfo.Columns.Add("col序号", "序号\n" + "(" + "PG-C" + ")");
            dgv_SummaryInfo.Columns["col序号"].Width = 60;
            dgv_SummaryInfo.Columns["col序号"].ReadOnly = true;
            dgv_SummaryInfo.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv_SummaryInfo.Columns.Add("col事项名称", "事项名称\n" + "(" + "W" + "*" + ")");
            dgv_SummaryInfo.Columns["col事项名称"].Width = 200;

            dgv_SummaryInfo.Columns.Add("col数据条数", "数据条数\n" + "(" + "W" + "*" + ")");
            dgv_SummaryInfo.Columns["col数据条数"].Width = 85;

            return dgv_SummaryInfo;
        }
    }
}
