/*
 * Static helpers that read lookup data from SQL Server and hand it back to the caller as lists,
 * strings or DataTables. The three Get_RepeatData methods share one pipeline. They build two
 * connection strings, read the chosen columns of a table in the saved database for rows whose ID
 * is not in a given list, and queue a truncate of [0A_AppDB_RepeatSelect] followed by one insert
 * per value (database rows first, then the caller's grid items). They send that batch to the
 * application database through Execute_SqlTran and read SelectContent back from a caller-named
 * view. Several methods set the static SQLServerExecute.ConnectString before calling
 * Execute_DataTable, so each such call must follow the assignment that targets the right database.
 * The other methods read a single-row display flag, dropdown rows ordered by a sort column, and
 * year configuration rows, and map the "全部" option to an empty condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 通用的程序调用DLL
    /// </summary>
    public class U_CommWorkCLS
    {
        #region 方法：组合的数据交换方法
        /// <summary>
        /// 获取去重的列表数据（返回列表）【只有1个列】（建立在应用库中取数，保存DB在AppService中）
        /// </summary>
        /// <param name="strAppKey_应用库"></param>
        /// <param name="str用户名_应用库"></param>
        /// <param name="str密码_应用库"></param>
        /// <param name="strAppKey_保存的数据库"></param>
        /// <param name="str用户名_保存的数据库"></param>
        /// <param name="str密码_保存的数据库"></param>
        /// <param name="str列名"></param>
        /// <param name="str表名"></param>
        /// <param name="str视图名"></param>
        /// <param name="strIDS"></param>
        /// <param name="lst表格列表项"></param>
        /// <returns></returns>
        public static List<string> Get_RepeatData_1_Column(string strAppKey_应用库, string str用户名_应用库, string str密码_应用库, string strAppKey_保存的数据库, string str用户名_保存的数据库, string str密码_保存的数据库, string str列名, string str表名, string str视图名, string strIDS, List<string> lst表格列表项)
        {
            // Stays empty and is returned empty if the view yields no rows.
            List<string> lstSelectContent = new List<string>();

            #region 变量集
            string strDBConnect_UsedApp = string.Empty;             //应用库：执行查找操作
            string strDBConnect_SaveDB = string.Empty;              //应用DB库：临时数据库/也可以直接额归类到应用程序本身（数据库连接的字符串）

            string strSql = string.Empty;                           //Sql语句

            List<string> lst保存的表指定列的数据 = new List<string>();              //从数据库获取的列表数据
            List<string> lstSql = new List<string>();                               //SQL语句的执行集
            #endregion 变量集

            #region 初始化处理
            // Two separate connections are needed: the ID lookup runs against the saved database,
            // while the scratch table and the result view live in the application database.
            strDBConnect_UsedApp = SQLServerBasic.Get_DBConnect(strAppKey_应用库, str用户名_应用库, str密码_应用库);
            strDBConnect_SaveDB = SQLServerBasic.Get_DBConnect(strAppKey_保存的数据库, str用户名_保存的数据库, str密码_保存的数据库);


            //清空数据
            strSql = " Truncate Table [0A_AppDB_RepeatSelect] ";
            // The truncate is queued first, so the inserts that follow start from an empty scratch
            // table and values from a previous call are not mixed in.
            lstSql.Add(strSql);
            #endregion 初始化处理

            #region 更改处理：获取DT项目数据
            // Only an exactly empty string skips the lookup. In that case the scratch table
            // receives nothing but the grid items, and an empty grid list leaves it empty.
            if (strIDS != string.Empty)
            {
                // Must be set here because Execute_DataTable below uses the shared static
                // connection rather than a connection passed to it.
                SQLServerExecute.ConnectString = strDBConnect_SaveDB;
                SqlParameter[] arrID = DbAccessCLS.Get_IdListParams(strIDS);
                // The excluded IDs travel as SqlParameters whose names are joined into the NOT IN
                // list. The table name is placed inside square brackets as given.
                strSql = " Select * From [" + str表名 + "] Where ID not in (" + DbAccessCLS.Join_ParamNames(arrID) + ")";
                foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql, arrID).Rows)
                {
                    // A DBNull cell turns into an empty string through ToString, so a null column
                    // still produces one entry.
                    lst保存的表指定列的数据.Add(dr[str列名].ToString());
                }
            }

            // Each database value becomes its own INSERT statement in lstSql, so a table with N
            // matching rows adds N statements after the truncate.
            foreach (string str in lst保存的表指定列的数据)
            {
                // Doubling single quotes keeps the value inside the SQL literal, so O'Neil is
                // written as 'O''Neil'. A null entry is stored as an empty string.
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);

            }
            #endregion 更改处理：获取DT项目数据

            #region 更改处理：获取当前表格数据
            //获取从表格中的数据信息
            foreach (string str in lst表格列表项)
            {
                // Grid items go into the same SelectContent column as the database values and use
                // the same quoting. They are queued after the database values.
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);
            }
            #endregion 更改处理：获取当前表格数据

            #region 返还处理
            // The whole statement list runs on the application database, with the truncate first
            // and every insert after it, in the order they were added.
            SQLServerExecute.Execute_SqlTran(strDBConnect_UsedApp, lstSql);      //执行一个SQL语句事务

            //返还数据
            SQLServerExecute.ConnectString = strDBConnect_UsedApp;
            // ConnectString is pointed back at the application database just before this, because
            // it may still target the saved database from the lookup step. The view must expose a
            // column named SelectContent, or the indexer in the loop below throws.
            strSql = " Select * From [" + str视图名 + "]";
            foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql).Rows)
            {
                lstSelectContent.Add(dr["SelectContent"].ToString());
            }
            #endregion 返还处理

            return lstSelectContent;
        }

        /// <summary>
        /// 获取去重的列表数据（返回列表）【只有2个列】（建立在应用库中取数，保存DB在AppService中）
        /// </summary>
        /// <param name="strAppKey_应用库"></param>
        /// <param name="str用户名_应用库"></param>
        /// <param name="str密码_应用库"></param>
        /// <param name="strAppKey_保存的数据库"></param>
        /// <param name="str用户名_保存的数据库"></param>
        /// <param name="str密码_保存的数据库"></param>
        /// <param name="str列名1"></param>
        /// <param name="str列名2"></param>
        /// <param name="str表名"></param>
        /// <param name="str视图名"></param>
        /// <param name="strIDS"></param>
        /// <param name="lst表格列表项"></param>
        /// <returns></returns>
        public static List<string> Get_RepeatData_2_Column(string strAppKey_应用库, string str用户名_应用库, string str密码_应用库, string strAppKey_保存的数据库, string str用户名_保存的数据库, string str密码_保存的数据库, string str列名1, string str列名2, string str表名, string str视图名, string strIDS, List<string> lst表格列表项)
        {
            // Same pipeline as the one-column version, except that each database row is reduced to
            // two column values joined into one string.
            List<string> lstSelectContent = new List<string>();

            #region 变量集
            string strDBConnect_UsedApp = string.Empty;             //应用库：执行查找操作
            string strDBConnect_SaveDB = string.Empty;              //应用DB库：临时数据库/也可以直接额归类到应用程序本身（数据库连接的字符串）

            string strSql = string.Empty;                           //Sql语句

            List<string> lst保存的表指定列的数据 = new List<string>();              //从数据库获取的列表数据
            List<string> lstSql = new List<string>();                               //SQL语句的执行集
            #endregion 变量集

            #region 初始化处理
            strDBConnect_UsedApp = SQLServerBasic.Get_DBConnect(strAppKey_应用库, str用户名_应用库, str密码_应用库);
            strDBConnect_SaveDB = SQLServerBasic.Get_DBConnect(strAppKey_保存的数据库, str用户名_保存的数据库, str密码_保存的数据库);


            //清空数据
            strSql = " Truncate Table [0A_AppDB_RepeatSelect] ";
            lstSql.Add(strSql);
            #endregion 初始化处理

            #region 更改处理：获取DT项目数据
            // An empty ID string skips the lookup, leaving only the grid items in the scratch
            // table.
            if (strIDS != string.Empty)
            {
                // Switches the shared connection to the saved database for the lookup only. It is
                // switched back before the view is read.
                SQLServerExecute.ConnectString = strDBConnect_SaveDB;
                SqlParameter[] arrID = DbAccessCLS.Get_IdListParams(strIDS);
                // Same parameterized NOT IN filter as in the one-column method. Only the two named
                // columns are used from the selected rows.
                strSql = " Select * From [" + str表名 + "] Where ID not in (" + DbAccessCLS.Join_ParamNames(arrID) + ")";
                foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql, arrID).Rows)
                {
                    // The values are joined with a full-width comma "，", so columns holding A and
                    // B give "A，B". Grid items are inserted verbatim, so they share this format
                    // only if the caller builds them the same way.
                    lst保存的表指定列的数据.Add(dr[str列名1].ToString() + "，" + dr[str列名2].ToString());
                }
            }


            // One INSERT per joined string, queued after the truncate and before the grid items.
            foreach (string str in lst保存的表指定列的数据)
            {
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);

            }
            #endregion 更改处理：获取DT项目数据

            #region 更改处理：获取当前表格数据
            //获取从表格中的数据信息
            foreach (string str in lst表格列表项)
            {
                // Grid items are quoted and null-guarded exactly like the database values.
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);
            }
            #endregion 更改处理：获取当前表格数据

            #region 返还处理
            // Sent as one batch to the application database, where the scratch table lives.
            SQLServerExecute.Execute_SqlTran(strDBConnect_UsedApp, lstSql);      //执行一个SQL语句事务

            //返还数据
            SQLServerExecute.ConnectString = strDBConnect_UsedApp;
            // Reads back through the caller's view on the application database. Row order is
            // whatever the view returns.
            strSql = " Select * From [" + str视图名 + "]";
            foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql).Rows)
            {
                lstSelectContent.Add(dr["SelectContent"].ToString());
            }
            #endregion 返还处理

            return lstSelectContent;
        }

        /// <summary>
        /// 获取去重的列表数据（返回列表）【只有5个列】（建立在应用库中取数，保存DB在AppService中）
        /// </summary>
        /// <param name="strAppKey_应用库"></param>
        /// <param name="str用户名_应用库"></param>
        /// <param name="str密码_应用库"></param>
        /// <param name="strAppKey_保存的数据库"></param>
        /// <param name="str用户名_保存的数据库"></param>
        /// <param name="str密码_保存的数据库"></param>
        /// <param name="str列名1"></param>
        /// <param name="str列名2"></param>
        /// <param name="str列名3"></param>
        /// <param name="str列名4"></param>
        /// <param name="str列名5"></param>
        /// <param name="str表名"></param>
        /// <param name="str视图名"></param>
        /// <param name="strIDS"></param>
        /// <param name="lst表格列表项"></param>
        /// <returns></returns>
        public static List<string> Get_RepeatData_5_Column(string strAppKey_应用库, string str用户名_应用库, string str密码_应用库, string strAppKey_保存的数据库, string str用户名_保存的数据库, string str密码_保存的数据库, string str列名1, string str列名2, string str列名3, string str列名4, string str列名5, string str表名, string str视图名, string strIDS, List<string> lst表格列表项)
        {
            // Same pipeline again, with five columns per row joined into one string.
            List<string> lstSelectContent = new List<string>();

            #region 变量集
            string strDBConnect_UsedApp = string.Empty;             //应用库：执行查找操作
            string strDBConnect_SaveDB = string.Empty;              //应用DB库：临时数据库/也可以直接额归类到应用程序本身（数据库连接的字符串）

            string strSql = string.Empty;                           //Sql语句

            List<string> lst保存的表指定列的数据 = new List<string>();              //从数据库获取的列表数据
            List<string> lstSql = new List<string>();                               //SQL语句的执行集
            #endregion 变量集

            #region 初始化处理
            strDBConnect_UsedApp = SQLServerBasic.Get_DBConnect(strAppKey_应用库, str用户名_应用库, str密码_应用库);
            strDBConnect_SaveDB = SQLServerBasic.Get_DBConnect(strAppKey_保存的数据库, str用户名_保存的数据库, str密码_保存的数据库);


            //清空数据
            strSql = " Truncate Table [0A_AppDB_RepeatSelect] ";
            lstSql.Add(strSql);
            #endregion 初始化处理

            #region 更改处理：获取DT项目数据
            // As in the other variants, only an exactly empty ID string bypasses the
            // saved-database query.
            if (strIDS != string.Empty)
            {
                SQLServerExecute.ConnectString = strDBConnect_SaveDB;
                SqlParameter[] arrID = DbAccessCLS.Get_IdListParams(strIDS);
                strSql = " Select * From [" + str表名 + "] Where ID not in (" + DbAccessCLS.Join_ParamNames(arrID) + ")";
                foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql, arrID).Rows)
                {
                    // Five values separated by "，" give, for example, "a，b，c，d，e". A DBNull in the
                    // third column yields "a，b，，d，e", so the separator count stays fixed at four.
                    lst保存的表指定列的数据.Add(dr[str列名1].ToString() + "，" + dr[str列名2].ToString() + "，" + dr[str列名3].ToString() + "，" + dr[str列名4].ToString() + "，" + dr[str列名5].ToString());
                }
            }


            foreach (string str in lst保存的表指定列的数据)
            {
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);

            }
            #endregion 更改处理：获取DT项目数据

            #region 更改处理：获取当前表格数据
            //获取从表格中的数据信息
            foreach (string str in lst表格列表项)
            {
                strSql = " Insert into [0A_AppDB_RepeatSelect] (SelectContent) Values('" + (str ?? string.Empty).Replace("'", "''") + "')";
                lstSql.Add(strSql);
            }
            #endregion 更改处理：获取当前表格数据

            #region 返还处理
            // Runs the truncate plus all queued inserts against the application database before
            // the view is queried.
            SQLServerExecute.Execute_SqlTran(strDBConnect_UsedApp, lstSql);      //执行一个SQL语句事务

            //返还数据
            SQLServerExecute.ConnectString = strDBConnect_UsedApp;
            // Selects every column of the view, but only SelectContent is copied into the result.
            strSql = " Select * From [" + str视图名 + "]";
            foreach (DataRow dr in SQLServerExecute.Execute_DataTable(strSql).Rows)
            {
                lstSelectContent.Add(dr["SelectContent"].ToString());
            }
            #endregion 返还处理

            // Holds one string per row of the view, and is empty when the view returns nothing.
            return lstSelectContent;
        }
        #endregion 方法：组合的数据交换方法

        #region 方法：显示在主界面的测试数据条数的状态值
        /// <summary>
        /// 返回数据库中的数据状态值信息
        /// </summary>
        /// <param name="strAppKey"></param>
        /// <param name="str用户名"></param>
        /// <param name="str密码"></param>
        /// <param name="str表名"></param>
        /// <returns></returns>
        public static string Get_Num_DisplayStatus(string strAppKey, string str用户名, string str密码, string str表名)
        {
            // Returned unchanged as an empty string whenever the table does not hold exactly one
            // row.
            string strTemp = string.Empty;

            string strDBConnect = string.Empty;                         //数据库连接的字符串
            string strSql = string.Empty;                               //Sql语句
            DataTable dt = new DataTable();                             //表格数据集


            //初始化处理
            strDBConnect = SQLServerBasic.Get_DBConnect(strAppKey, str用户名, str密码);
            // Sets the shared static connection that the following Execute_DataTable call uses.
            SQLServerExecute.ConnectString = strDBConnect;

            //获取数据库中的状态信息
            strSql = " Select * From [" + str表名 + "]";
            // Reads the whole table. It is expected to act as a single-row settings record.
            dt = SQLServerExecute.Execute_DataTable(strSql);

            // Only exactly one row is accepted. Both zero rows and two or more rows fall through
            // to the message.
            if (dt.Rows.Count == 1)
            {
                strTemp = dt.Rows[0]["是否显示"].ToString();
            }
            else
            {
                // Shows the "only one record" message naming this setting. The caller then
                // receives an empty string rather than an exception.
                MsgExecute_CN_Common.Show_SaveOnlyOne_RecordIno("条数显示的状态");
            }

            // Holds the text of the 是否显示 column from the single row, or an empty string.
            return strTemp;
        }
        #endregion 方法：显示在主界面的测试数据条数的状态值

        #region 方法：只允许一条数据的提示
        /// <summary>
        /// MessageBox提示信息（这条配置数据仅仅能有一条数据）
        /// </summary>
        /// <param name="dt数据表"></param>
        /// <param name="str提示项"></param>
        public static void Show_SaveOnlyOne_RecordIno(DataTable dt数据表, string str提示项)
        {
            // Shows the message when the table has zero rows or more than one. A null table throws
            // here, because Rows is read directly.
            if (dt数据表.Rows.Count != 1)
            {
                MsgExecute_CN_Common.Show_SaveOnlyOne_RecordIno(str提示项);
            }
        }
        #endregion 方法：只允许一条数据的提示

        #region 获取Drp项目的数据（为了获取结算单的年度、主任、雷达主任、副主任）
        /// <summary>
        /// 返回sql Tab的列数据集合（必须这3列数据：排序数值、IsDisplay、选项内容）
        /// </summary>
        /// <param name="strAppKey"></param>
        /// <param name="str用户名"></param>
        /// <param name="str密码"></param>
        /// <param name="str表名"></param>
        /// <param name="str列名称"></param>
        /// <returns></returns>
        public static DataTable Compatible_GetDB_Drp_DT(string strAppKey, string str用户名, string str密码, string str表名, string str列名称)
        {
            string strDBConnect = string.Empty;                         //数据库连接的字符串
            string strSql = string.Empty;                               //Sql语句


            //获取数据
            strDBConnect = SQLServerBasic.Get_DBConnect(strAppKey, str用户名, str密码);
            // Sets the shared static connection that Execute_DataTable reads when it runs below.
            SQLServerExecute.ConnectString = strDBConnect;
            // str列名称 is inserted without brackets, so it can carry a comma-separated column list.
            // The table must contain a 排序数值 column, because the ORDER BY uses it even when it is
            // not selected.
            strSql = " Select " + str列名称 + " From [" + str表名 + "]  Order By 排序数值 ASC ";

            // Rows come back in ascending 排序数值 order.
            return SQLServerExecute.Execute_DataTable(strSql);
        }
        #endregion 获取Drp项目的数据（为了获取结算单的年度、主任、雷达主任、副主任）

        #region 详细操作-表DB_Sql 获取下拉框数据
        /// <summary>
        /// 给下拉框赋值（判断管理）：技术责任人、审核人、主管主任等
        /// </summary>
        /// <param name="str应用程序模块"></param>
        /// <param name="str类别区分"></param>
        /// <returns></returns>
        public static DataTable GetDB_Drp_DT(string str应用程序模块, string str类别区分)
        {
            string strSql = string.Empty;							//Sql语句
            // Overwritten by the query result below.
            DataTable dt = new DataTable();				//数据集表格


            //获取数据
            strSql = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "]  Where AppProgramModule = '" + (str应用程序模块 ?? string.Empty).Replace("'", "''") + "'  AND CategoryDiff = '" + (str类别区分 ?? string.Empty).Replace("'", "''") + "' AND IsDisplay = '是'  Order By OrderNumber ASC ";
            // Uses a fixed application-service key and the basicapp user, not the caller's
            // connection. Only rows whose module and category match and whose IsDisplay is '是' are
            // returned, sorted by OrderNumber.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(EnumAppBasicConfig_DB_CBEMS_BasicApp.AppKey_SomeDB_Connect_CBEMS_AppService.ToString(), Enum_DBUser_CBEMS.basicapp.ToString(), DbAccessCLS.DB_Pwd, strSql);

            return dt;
        }
        #endregion 详细操作-表DB_Sql 获取下拉框数据

        #region 静态方法：返还下拉框查询条件（如果是全部，返还空值字符串）
        /// <summary>
        ///  返还下拉框查询条件（如果是全部，返还空值字符串）
        /// </summary>
        /// <param name="str选项内容"></param>
        /// <returns></returns>
        public static string Return_DrpAllOption_Condition(string str选项内容)
        {
            string strTemp = string.Empty;

            #region 语句处理：全部选项
            // Compares against the name of the 全部 enum member. A match returns an empty string, so
            // the caller can treat "all" as no condition.
            if (str选项内容 == EnumDrp_CN_Common.通用选项.全部.ToString())
            {
                strTemp = string.Empty;
            }
            #endregion 语句处理：全部选项

            #region 语句处理：正常
            else
            {
                // Any other value passes through unchanged, and a null input comes back as null.
                strTemp = str选项内容;
            }
            #endregion 语句处理：正常

            return strTemp;
        }
        #endregion 静态方法：返还下拉框查询条件（如果是全部，返还空值字符串）

        #region 获取决策年度配置信息
        /// <summary>
        ///  返回决策年度的数据（决策年度数据：Year、Remark、IsDisplay、OrderNumber；）（根据年度排序）【因为每年显示不同，获取数据后，需要重组用户配置文件】
        /// </summary>
        /// <param name="strAppKey"></param>
        /// <param name="str表名"></param>
        /// <returns></returns>
        public static DataTable Compatible_Get_JudgeYearData(string strAppKey, string str表名, string str排序)
        {
            string strSql = string.Empty;                               //Sql语句

            // Only rows flagged IsDisplay = '是' are kept. The table name is bracketed but
            // otherwise used as given.
            strSql = " Select * From [" + str表名 + "]  Where IsDisplay = '是' ";


            // The sort text is matched against the enum names 正序 (ascending) and 倒序 (descending).
            if (str排序 == Enum_CN_Common.排序.正序.ToString())
            {
                strSql = strSql + " Order By Year ASC ";
            }

            // Checked on its own rather than as an else-branch. If str排序 matches neither name, no
            // ORDER BY is added and row order is unspecified.
            if (str排序 == Enum_CN_Common.排序.倒序.ToString())
            {
                strSql = strSql + " Order By Year DESC ";
            }

            // Always connects as the basicapp user. Only the application key comes from the
            // caller.
            return DB_SqlServer_CommSc.Execute_SQL_DT(strAppKey, Enum_DBUser_CBEMS.basicapp.ToString(), DbAccessCLS.DB_Pwd, strSql);
        }

        /// <summary>
        /// 返回决策年度的数据（决策年度数据：Year、Remark、IsDisplay、OrderNumber；）（根据年度排序）【因为每年显示不同，获取数据后，需要重组用户配置文件】
        /// </summary>
        /// <param name="strAppKey"></param>
        /// <param name="str表名"></param>
        /// <returns></returns>
        public static DataTable Compatible_Get_YearConfigContent(string strAppKey, string str表名)
        {
            string strSql = string.Empty;                               //Sql语句

            // Unlike Compatible_Get_JudgeYearData, rows are not filtered by IsDisplay and are
            // always sorted by ascending Year.
            strSql = " Select * From [" + str表名 + "]  Order By Year ASC ";
            // Uses the same basicapp user for the connection as the filtered year query.
            return DB_SqlServer_CommSc.Execute_SQL_DT(strAppKey, Enum_DBUser_CBEMS.basicapp.ToString(), DbAccessCLS.DB_Pwd, strSql);
        }
        #endregion 获取决策年度配置信息
    }
}
