/*
 * Handles per-user page-size settings and page navigation over SQL Server result sets. A page size
 * is stored for each module and user; it is seeded at 50 and read back by Get_PageCount, which
 * also falls back to 50. Load_Pagination splits a total row count into pages through
 * Set_PaginationNum and fills the page drop-down. Update_PageSeq turns a zero-based page index
 * into one-based start and end row numbers. Get_PageContent fetches exactly that range with
 * ROW_NUMBER, and Display_PageNote formats the summary. The page count and last-page size written
 * by Load_Pagination are the inputs Update_PageSeq expects.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class PaginationCLS_SqlServer
    {
        #region 0.==公有枚举==
        public enum Enum_一级级菜单
        {
            一级级菜单 =1
        }
        #endregion

        /// <summary>
        /// Builds a new five-column grid that matches Create_PageSetNum_RowData by position.
        /// </summary>
        public static DataGridView Create_PageSetNum_ColumnData()
        {

            DataGridView dgv = new DataGridView
            {
                ReadOnly = false,
                // 添加数据列

                Columns ={
                   {"colID","ID"},
                   
                }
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


            dgv.Columns.Add("col分页条数", "分页条数\n(W*)");
            dgv.Columns["col分页条数"].Width = 85;



            dgv.Columns.Add("col备注", "备注\n(W)");
            dgv.Columns["col备注"].Width = 500;

       
            
            return dgv;
        }


        /// <summary>
        /// Fills ID, status, one-based sequence, PaginationNum and Remark in grid column order.
        /// </summary>
        public static string[] Create_PageSetNum_RowData(DataRow dr, int i)
        {

            string[] strRow = {
                dr["ID"].ToString(),


                 EnumControl_CN_Common.数据状态.数据库.ToString(),
                 
                  (i + 1).ToString(),

                  dr["PaginationNum"].ToString(),

                    dr["Remark"].ToString(),

            };

            return strRow;
        }





            #region 第一次页数增加。

            /// <summary>
            /// 第一次页数增加
            /// </summary>
            public static void Add_First_PageNum_DefaultValue(string str程序名称, string str登录名)

        {
            // Inserts one row with page size 50, the same value Get_PageCount returns when no row
            // exists. Nothing here checks for an existing row.
            string strSql = string.Empty;

            //插入信息

            #region 插入一条信息

            strSql = @" Insert into " +

                                 @" [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_PaginationConfig.ToString() + @"] " +

                             "(AppProgramModule,UserName,PaginationNum,Remark)" +

                             " Values(" +
                             "'" + Get_SqlText(str程序名称) +"'," +

                             "'" + Get_SqlText(str登录名) + "'," +

                          
                             "50," +

                        @"'默认每页显示 50 条数据。'" +

                             ")";
            #endregion

            DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);
        }

        #endregion

        #region 当前的页数

        /// <summary>
        /// Uses the first row for the module and user, and falls back to 50 when there is none. A
        /// NULL PaginationNum makes Convert.ToInt32 throw InvalidCastException.
        /// </summary>
        public static int Get_PageCount(string str应用程序模块, string str用户名)
        {
            string strSql = string.Empty;

            DataTable dt = new DataTable();
            int iPageCount = 50;//默认

            //获取显示的数据
            strSql = @" Select * " +

                    @" From [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_PaginationConfig.ToString() + @"] " +

                  @" Where " +

                  @" AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                  @" AND " +
                  @" UserName = '" + Get_SqlText(str用户名) + @"' ";


            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            if (dt.Rows.Count > 0)
            {
                iPageCount = Convert.ToInt32(dt.Rows[0]["PaginationNum"]);
                
            }

            return iPageCount;
        }

        #endregion

        /// <summary>
        /// 查询分页统计表
        /// </summary>
        /// <param name="str应用程序模块"></param>
        /// <param name="str用户名"></param>
        public static DataTable Get_PageCount_Content(string str应用程序模块, string str用户名)
        {
            #region a. 变量
            // Returns the raw setting rows from the same query Get_PageCount reads.
            string strSql = string.Empty;

            //获取列表

            DataTable dt = new DataTable();

            #endregion

            //--
            strSql = @" Select * " +

                    @" From [0C_" + EnumDBSqlServer_CN_Common.全局库_效能_表名.Global_Effect_PaginationConfig.ToString() + @"] " +

                  @" Where " +

                  @" AppProgramModule = '" + Get_SqlText(str应用程序模块) + @"' " +
                  @" AND " +
                  @" UserName = '" + Get_SqlText(str用户名) + @"' ";



            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            return dt;
        }



        #region <----加载分页控件
        /// <summary>
        /// 加载分页控件
        /// </summary>
        public static void Load_Pagination(
            ComboBox drp页数
            , int i多页数据合计数
            , int i分页条数
            , ref int ref_m_i页数
            , ref int ref_m_i末页数
            )
        {
            //1.设置页数

            Set_PaginationNum(
                 i多页数据合计数
                   , i分页条数
                     , ref ref_m_i页数
                    , ref ref_m_i末页数

                );

            // Set_PaginationNum has already written the page count and last-page size back through
            // the refs. Items are one-based page numbers. When there are no rows, a single 0 item
            // is added so there is still an item to select. Setting SelectedIndex to 0 picks the
            // first page and raises the combo's SelectedIndexChanged when the selection changes.
            drp页数.Items.Clear();


            //先添加1到数据总量页
            for (int i = 1; i <= ref_m_i页数; i++)
            {
                drp页数.Items.Add(i);
            }
            if (ref_m_i页数 == 0)
            {
                drp页数.Items.Add(0);
                drp页数.SelectedIndex = 0;
            }
            else
            {
                drp页数.SelectedIndex = 0;
            }
            
        }
        #endregion

        #region <----更新页面的变量
        /// <summary>
        /// 更新页面的变量
        /// </summary>
        public static void Update_PageSeq(int iSeq, int i分页条数, int i页数, int i末页数
            , ref int ref_i当前页, ref int ref_i开始页序号, ref int ref_i结束页序号)
        {


            // 每页须显示记录的开始顺序号
            ref_i开始页序号 = iSeq * i分页条数 + 1;//从0开始，第一页数据开头。

            // iSeq is the zero-based page index, so the start is iSeq times the page size plus
            // one; with 50 per page, iSeq 2 starts at 101. No pages means start and end are both
            // 0.
            if (i页数 == 0)
            {
                ref_i开始页序号 = 0;
                ref_i结束页序号 = 0;

            }
            else if (i页数 == 1)
            {
                // With one page, the end is the last-page size. Set_PaginationNum never leaves
                // that at 0, so the i分页条数 branch only serves callers that pass 0. For 30 rows at
                // 50 per page, the end is 30.
                if (i末页数 == 0)
                {
                    ref_i结束页序号 = i分页条数;
                }
                else
                {
                    ref_i结束页序号 = i末页数;
                }

            }
            else
            {
                // 每页记录的结束顺序号
                // 如果控件不能整除页数量，每页记录的结束顺序号就必须小于或等于总记录数。

                if (iSeq + 1 == i页数)
                {

                    // On the final page, the end is the rows before that page plus the last-page
                    // size; for 120 rows at 50 per page and iSeq 2, that is 100 + 20 = 120.
                    // Earlier pages end at a full multiple, so iSeq 0 ends at 50.
                    ref_i结束页序号 = iSeq * i分页条数 + i末页数;
                }
                else
                {

                    ref_i结束页序号 = (iSeq + 1) * i分页条数;

                }
            }


            if (i页数 == 0)
            {
                ref_i当前页 = 0;
            }
            else
            {
                ref_i当前页 = iSeq + 1;
            }

        }

        #endregion

        #region <----交换页面的状态
        /// <summary>
        /// 交换页面的状态
        /// </summary>
        public static void Exchange_PageControl_Status(bool b可用开关, Button btn上一页, Button btn下一页
            , ComboBox drp页数, Label lbl转到, TextBox txt转到页数, Label lbl页, Label lbl分页说明)
        {
            // Disabling also clears the page list, so Load_Pagination has to refill it after the
            // controls are enabled again. The note label is hidden rather than disabled.
            if (b可用开关)
            {

                btn上一页.Enabled = true;
                btn下一页.Enabled = true;
                drp页数.Enabled = true;
                lbl转到.Enabled = true;
                txt转到页数.Enabled = true;
                lbl页.Enabled = true;
                lbl分页说明.Visible = true;
            }
            else
            {


                btn上一页.Enabled = false;
                btn下一页.Enabled = false;

                drp页数.Items.Clear();
                drp页数.Enabled = false;


                lbl转到.Enabled = false;
                txt转到页数.Enabled = false;


                lbl页.Enabled = false;
                lbl分页说明.Visible = false;

            }
        }

        #endregion

        #region <----显示显示内容SQL_Server分页
        /// <summary>
        /// 显示显示内容
        /// </summary>
        public static DataTable Get_PageContent(

             string strAppKey,
             string str用户名,
             string str密码,

             string str表名或视图名,
             string strOrder_子条件,
             string strWhere_子条件,

             int i开始序号
             , int i结束序号

            )
        {

            string strSql = string.Empty;

            DataTable dt = new DataTable();

            // strOrder_子条件 goes inside OVER(...) and so must be a whole Order By clause.
            // strWhere_子条件 must start with Where or be empty. Both, and the table name, are
            // inserted verbatim. Between is inclusive on the one-based row numbers from
            // Update_PageSeq, so 101 and 120 return twenty rows, while 0 and 0 return none. The
            // result carries an extra RowsNumber column ahead of the table's own columns.
            strSql = "Select * From (" +
                     "Select ROW_NUMBER() OVER(" + strOrder_子条件 + ") AS RowsNumber,*" +
                     " From [" + str表名或视图名 + "] " +
                     strWhere_子条件 +
                     ") AS T" +
                     " Where T.RowsNumber Between " + i开始序号 + " AND " + i结束序号 + "";

          dt=  DB_SqlServer_CommSc.Execute_SQL_DT(strAppKey, str用户名, str密码, strSql);

            return dt;

        }
        #endregion

        #region <----当前的页面提示
        /// <summary>
        /// 当前的页面提示
        /// </summary>
        public static string Display_PageNote(
            int m_i分页条数, int m_i页数, int m_i多页数据合计数, int i当前页,
            int i开始页序号, int i结束页序号)
        {
            string strPageNote = string.Empty;


            // {0} is the page size, although it appears last in the text. For 50, 3, 120, 3, 101,
            // 120 the note reports 3 pages, 120 rows, page 3, rows 101 to 120, and 50 per page.
            strPageNote = string.Format(

              "共计：{1} 页，{2} 条数据。 当前第 {3} 页，显示 {4} 至 {5} 条数据。 每页显示：{0} 条。"

              , m_i分页条数, m_i页数, m_i多页数据合计数, i当前页, i开始页序号, i结束页序号);

            return strPageNote;
        }
        #endregion


        /// <summary>
        /// 设置页数控件中，页的数量
        /// </summary>
        /// <param name="i多页数据合计数"> 总数据量</param>
        /// <param name="i分页条数">每页显示数量</param>
        private static void Set_PaginationNum(
            int i多页数据合计数
            , int i分页条数
            , ref int ref_m_i页数
            , ref int ref_m_i末页数
            )
        {

            int iPaginationNum = 0;

            // Integer division and remainder give the full pages and the leftover rows. 120 rows
            // at 50 gives 2 and 20, so 3 pages with 20 rows on the last. 100 rows gives 2 pages
            // with a full last page of 50. 0 rows gives 0 pages and a last-page size of 50. A page
            // size of 0 throws DivideByZeroException.
            iPaginationNum = i多页数据合计数 / i分页条数;

            ref_m_i末页数 = i多页数据合计数 % i分页条数;
            if (ref_m_i末页数 > 0)
            {
                ref_m_i页数 = iPaginationNum + 1;
            }
            else
            {
                ref_m_i页数 = iPaginationNum;
                ref_m_i末页数 = i分页条数;
            }

        }

        /// <summary>
        /// Null becomes empty and quotes are doubled so the value fits inside a quoted literal.
        /// </summary>
        private static string Get_SqlText(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }


    }
}
