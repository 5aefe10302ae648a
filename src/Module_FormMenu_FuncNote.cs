/*
 * Follows the same pattern for form-menu notes: a seven-column grid that is read-only or editable
 * depending on b发布状态, a row builder that fills it by position, and a query over the form-menu note
 * table for one module and menu item.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class Module_FormMenu_FuncNote
    {
        #region 0.==公有枚举==
        public enum Enum_二级菜单_类别配置的统一说明
        {
            类别配置的统一说明 =1
        }
        #endregion

        #region 2.==方法==


        /// <summary>
        /// Returns a new grid. In published state the 窗体菜单名称, 说明, 排序数值 and 备注 columns are grey and
        /// read-only; otherwise they are editable. Names and order are the same in both cases.
        /// </summary>
        public static DataGridView Create_FormMenuFuncNote_ColumnData(
          bool b发布状态
            )
        {
            
            DataGridView dgv = new DataGridView();

            dgv.ReadOnly = false;
            //列名显示ID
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


            if (b发布状态)
            {
                dgv.Columns.Add("col窗体菜单名称", "窗体菜单名称\n(R)");
                dgv.Columns["col窗体菜单名称"].Width = 160;
                dgv.Columns["col窗体菜单名称"].ReadOnly = true;
                dgv.Columns["col窗体菜单名称"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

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
                dgv.Columns.Add("col窗体菜单名称", "窗体菜单名称\n(W*)");
                dgv.Columns["col窗体菜单名称"].Width = 160;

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
        /// Array positions match the grid: hidden ID, status as the 数据库 member name, one-based
        /// sequence from i, then the row's 窗体菜单名称, 说明, 排序数值 and 备注, each of which must exist in the
        /// row.
        /// </summary>
        public static string[] Create_FormMenuFuncNote_RowData(DataRow dr, int i)
        {
            string[] strArray = {
                dr["ID"].ToString(),

                 
                 EnumControl_CN_Common.数据状态.数据库.ToString(),

                  (i + 1).ToString(),

                  dr["窗体菜单名称"].ToString(),
                  
                  dr["说明"].ToString(),

                  dr["排序数值"].ToString(),
                    
                dr["备注"].ToString()
        };

            return strArray;
        }


        /// <summary>
        /// 获取配置的统一说明
        /// </summary>
        public static DataTable Get_FormMenuFuncNote_Content(string str应用程序模块, string str菜单项)
        {
            #region a. 变量
            #region 0. 变量

            //统一的说明Sql
            string strSql = string.Empty;

            //返回
            DataTable dt = new DataTable();

            #endregion

            #endregion


            #region 4. 建表对象的赋值
            // Filters the 0C_-prefixed form-menu note table on AppProgramModule and MenuItemTag
            // and sorts ascending by 排序数值. A module and item pair with no rows gives an empty
            // table.
            strSql = @" Select " +
                            "*" +
                            " From [0C_" + EnumDBSqlServer_CN_Common.全局库_模块_表名.Global_Module_FormMenuNote.ToString() + @"] " +
                            @" Where AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                            @" AND MenuItemTag = '" + Get_SqlText(str菜单项) + @"' " +

            @" Order By 排序数值 ";


            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);
            #endregion

            return dt;


        }

        /// <summary>
        /// Null becomes empty and single quotes are doubled before the value is placed inside
        /// quotes.
        /// </summary>
        private static string Get_SqlText(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }



        #endregion
    }
}
