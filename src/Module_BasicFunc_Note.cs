/*
 * Supplies a grid layout and a row builder for per-menu explanation notes, plus two queries that
 * fetch such notes for a module and menu item. The layout switches between read-only and editable
 * columns on b发布状态 but keeps the same seven columns in the same order, which
 * Create_BasicFuncNote_RowData follows. Both queries sort ascending by 排序数值, but they read
 * different tables with different filter column names.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class Module_BasicFunc_Note
    {
        #region 0.==公有枚举==
        public enum Enum_二级菜单_类别配置的统一说明
        {
            类别配置的统一说明 =1
        }
        #endregion

        /// <summary>
        /// 获取dgv列信息
        /// </summary>
        public static DataGridView Create_BasicFuncNote_ColumnData( bool b发布状态)
        {
            
            // When b发布状态 is true, the four content columns are grey and read-only; otherwise they
            // stay editable. Names and positions are the same either way, so the row builder works
            // for both.
            DataGridView dgv= new DataGridView();

            dgv.ReadOnly = false;
            //列名显示ID
            dgv.Columns.Add("colID", "ID");
            dgv.Columns["colID"].Visible = false;

            dgv.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv.Columns["col数据状态"].Width = 100;
            dgv.Columns["col数据状态"].ReadOnly= true;
            dgv.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col序号", "序号\n(PG-C)");
            dgv.Columns["col序号"].Width = 60;
            dgv.Columns["col序号"].ReadOnly = true;
            dgv.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;




            if (b发布状态)
            {
                dgv.Columns.Add("col判断的列名", "判断的列名\n(R)");
                dgv.Columns["col判断的列名"].Width = 160;
                dgv.Columns["col判断的列名"].ReadOnly = true;
                dgv.Columns["col判断的列名"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv.Columns.Add("col判断的说明", "判断的说明\n(R)");
                dgv.Columns["col判断的说明"].Width = 400;
                dgv.Columns["col判断的说明"].ReadOnly = true;
                dgv.Columns["col判断的说明"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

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
                dgv.Columns.Add("col判断的列名", "判断的列名\n(W*)");
                dgv.Columns["col判断的列名"].Width = 160;

                dgv.Columns.Add("col判断的说明", "判断的说明\n(W*)");
                dgv.Columns["col判断的说明"].Width = 400;

                dgv.Columns.Add("col排序数值", "排序数值\n(W*)");
                dgv.Columns["col排序数值"].Width = 85;

                dgv.Columns.Add("col备注", "备注\n(W)");
                dgv.Columns["col备注"].Width = 200;
            }
            



            return dgv;
        }






        /// <summary>
        /// 获取dgv列数据，行数据
        /// </summary>
        public static string[] Create_BasicFuncNote_RowData(DataRow dr, int i)
        {
            // Reads ID, 判断的列名, 判断的说明, 排序数值 and 备注 from the row, so the row must come from a table
            // that has all of these columns; a missing one makes the indexer throw. Positions
            // match the grid columns.
            string[] strArray = {
                dr["ID"].ToString(),

                
                 EnumControl_CN_Common.数据状态.数据库.ToString(),

                  (i + 1).ToString(),
                  
                  dr["判断的列名"].ToString(),

                  dr["判断的说明"].ToString(),

                  dr["排序数值"].ToString(),
                    
                dr["备注"].ToString()
        };

            return strArray;
        }


        /// <summary>
        /// 获取统一说明表
        /// </summary>
        public static DataTable Get_PelbenorNote_Content(string str应用程序模块, string str菜单项)
        {
            #region a. 变量

            //查询表的名称
            DataTable dt = new DataTable();
            #endregion

            #region  决策-
            // Reads the 统一说明 table, whose filter columns have Chinese names and whose name has no
            // 0C_ prefix. With no direction given, Order By sorts ascending.
            string strSql =
            @" Select * " +

            @" From [" + EnumDBSqlServer_CN_Common.全局库_其他_表名.全局_统一说明表.ToString() + @"]" +

            @" Where 应用程序模块 = '" + Get_SqlText(str应用程序模块) + @"' " +
            @" AND 菜单项 = '" + Get_SqlText(str菜单项) + @"' " +

            @" Order By 排序数值 ";


            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);
            #endregion

            return dt;
        }


        /// <summary>
        /// 获取类别配置的统一说明
        /// </summary>
        public static DataTable Get_BasicFuncNote_Content(string str应用程序模块, string str菜单项)
        {
            #region a. 变量
            #region 0. 变量

            //统一的说明Sql
            DataTable dt = new DataTable();

            #endregion

            #endregion


            #region 4. 建表对象的赋值
            // This table carries the 0C_ prefix and is filtered by AppProgramModule and
            // MenuItemTag, while still sorting by 排序数值.
            string strSql = @" Select " +
                            "*" +
                            " From [0C_" + EnumDBSqlServer_CN_Common.全局库_模块_表名.Global_Module_BasicFuncNote.ToString() + @"] " +
                            @" Where AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                            @" AND MenuItemTag = '" + Get_SqlText(str菜单项) + @"' " +

            @" Order By 排序数值 ";



            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);
            #endregion

            return dt;
        }

        /// <summary>
        /// Doubles quotes and maps null to empty, so a null module or menu item matches only rows
        /// with an empty value.
        /// </summary>
        private static string Get_SqlText(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }


    }
}
