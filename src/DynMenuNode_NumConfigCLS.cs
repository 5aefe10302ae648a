/*
 * Keeps node-category display settings for each application module and user in the dynamic-menu
 * node config table, and shows them in an editable grid. Add_YMD_3_DefaultValue seeds three rows.
 * Get_DynMenuNode_NumConfigContent reads them all back in ID order, and Get_DisplayFlag answers
 * for one category. Create_DisplayNumConfig_ColumnData builds the grid, and
 * Create_DisplayNumConfig_RowData turns each row that was read into cell values in the same column
 * order. Every statement is built as text, and each caller value passes through Get_SqlText first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class DynMenuNode_NumConfigCLS
    {
        public enum Enum_一级级菜单
        {
            一级级菜单 =1
        }


        /// <summary>
        /// Inserts three rows for the module and user, one each for the categories 年, 月 and 日, all
        /// with IsDisplay set to '是'. Only the 日 row gets a remark text. Nothing in this method
        /// checks for existing rows, so calling it twice for the same module and user stores each
        /// category twice.
        /// </summary>
        public static void Add_YMD_3_DefaultValue(string str程序名称, string str登录名)
        {
            string strSql = string.Empty;

            //插入信息

            strSql = @" Insert into " +

                                 @" [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_NodeNumConfig.ToString() + @"] " +

                             "(AppProgramModule,UserName,NodeCategory,IsDisplay,Remark)" +

                             " Values(" +

                             "'" + Get_SqlText(str程序名称) +"'," +

                             "'" + Get_SqlText(str登录名) + "'," +

                             "'年'," +
                             
                             "'是'," +

                             "''" +

                             ")";

            DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);
            
            //插入信息

            strSql = @" Insert into " +

                      @" [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_NodeNumConfig.ToString() + @"] " +

                     "(AppProgramModule,UserName,NodeCategory,IsDisplay,Remark)" +

                     " Values(" +

                     "'" + Get_SqlText(str程序名称) + "'," +

                     "'" + Get_SqlText(str登录名) + "'," +

                     "'月'," +

                     "'是'," +

                     "''" +

                     ")";

            DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            //插入信息

            strSql = @" Insert into " +

                      @" [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_NodeNumConfig.ToString() + @"] " +

                     "(AppProgramModule,UserName,NodeCategory,IsDisplay,Remark)" +

                     " Values(" +

                     "'" + Get_SqlText(str程序名称) + "'," +

                     "'" + Get_SqlText(str登录名) + "'," +

                     "'日'," +

                      "'是'," +

                     "'为了加快显示的速度，记录条数多的时候，可以关闭此选项。'" +

                     ")";

            DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);


        }



        /// <summary>
        /// Returns every row for the module and user ordered by ID, so seeded rows come back as 年,
        /// 月, 日 when IDs grow with insertion order. A module and user pair with no rows gives an
        /// empty table.
        /// </summary>
        public static DataTable Get_DynMenuNode_NumConfigContent(string str应用程序模块, string str用户名)
        {
            string strSql = string.Empty;

            DataTable dt = new DataTable();

            //----------获取显示的数据
            strSql = @" Select * " +

                    @" From " +

                   @"  [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_NodeNumConfig.ToString() + @"]  " +

                  @" Where " +

                  @" AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                  @" AND " +
                  @" UserName = '" + Get_SqlText(str用户名) + @"' " +
                  @" Order By ID ASC ";


            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            return dt;
        }

        /// <summary>
        /// 节点类别是否显示
        /// </summary>
        public static bool Get_DisplayFlag(string str应用程序模块, string str用户名, string str节点类别)
        {
            string strSql = string.Empty;

            DataTable dt = new DataTable();

            bool bFlag = false;

            //获取设置
            strSql = @" Select IsDisplay " +

                     @" From " +

                  @"  [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_DynMenu_NodeNumConfig.ToString() + @"]  " +

                  @" Where " +

                  @" AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                  @" AND " +
                  @" UserName = '" + Get_SqlText(str用户名) + @"' " +
                   @" AND " +
                   @" NodeCategory = '" + Get_SqlText(str节点类别) + @"' ";


            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            // No matching row means false. With duplicate rows, only the first row returned
            // decides. The stored text must equal the enum member name 是 exactly, so any other
            // value, including 否 or padded text, gives false.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["IsDisplay"].ToString() == EnumDrp_CN_Common.是否.是.ToString())
                {
                    bFlag = true;
                }
                else
                {
                    bFlag = false;
                }
                
            }
            else
            {
                bFlag = false;
            }

            return bFlag;
        }


        /// <summary>
        /// Builds a new grid with six columns that line up by position with the arrays from
        /// Create_DisplayNumConfig_RowData: hidden ID, grey read-only status and sequence,
        /// category, a yes/no drop-down, and remark.
        /// </summary>
        public static DataGridView Create_DisplayNumConfig_ColumnData()
        {

            DataGridView dgv = new DataGridView
            {
                ReadOnly = false,
                // 添加数据列

                Columns ={
                   {"colID","ID"},
                },
            };


            dgv.Columns["colID"].Visible = false;



            dgv.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv.Columns["col数据状态"].Width = 100;
            dgv.Columns["col数据状态"].ReadOnly = true;
            dgv.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv.Columns.Add("col序号", "序号\n(PG-C)");
            dgv.Columns["col序号"].Width = 60;
            dgv.Columns["col序号"].ReadOnly = true;
            dgv.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;


            dgv.Columns.Add("col节点类别", "节点类别\n(W*)");
            dgv.Columns["col节点类别"].Width = 85;


            //------创建 一个DataGridViewComboBoxColumn
            DataGridViewComboBoxColumn comColumnData = new DataGridViewComboBoxColumn();

            // The lookup by "col是否显示" below depends on this call giving the column that name. A
            // stored value other than the two items added here can't be shown by a combo cell, and
            // the grid raises its DataError event.
            WinForm_CommFormAndControl.Init_DGV_drpList(comColumnData, "col是否显示", "是否显示\n(S*)");
            comColumnData.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            comColumnData.Items.Add(EnumDrp_CN_Common.是否.否.ToString());

            dgv.Columns.Add(comColumnData);
            dgv.Columns["col是否显示"].Width = 75;


            dgv.Columns.Add("col备注", "备注\n(W)");
            dgv.Columns["col备注"].Width = 500;

        
            return dgv;
        }



        public static string[] Create_DisplayNumConfig_RowData(DataRow dr, int i)
        {
           
            // The order must match the grid columns. The status cell is always the 数据库 member
            // name, and the sequence is the zero-based i plus one, so i = 0 shows 1.
            string[] strRowValues = {   
                dr["ID"].ToString(),


                 EnumControl_CN_Common.数据状态.数据库.ToString(),
                 
                  (i + 1).ToString(),

                  dr["NodeCategory"].ToString(),

                  dr["IsDisplay"].ToString(),

                    dr["Remark"].ToString(),

            };

            return strRowValues;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string Get_SqlText(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }
        
    }
}
