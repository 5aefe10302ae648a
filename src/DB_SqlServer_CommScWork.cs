/*
 * Static counterpart of DB_SqlServer_CommDynWork with the same lookups, plus a reverse key lookup,
 * a lookup of another column by field text, and two methods that hand deletion and transactional
 * saving straight to SQLServerWork. Category rows are sorted by OrderCode or OrderNumber here
 * instead. Lookups connect as user basicapp with DbAccessCLS.DB_Pwd; those built on
 * SQLServerExecute set its shared ConnectString immediately before running, while the rest go
 * through DB_SqlServer_CommSc.Execute_SQL_DT. Each single-value lookup returns the first row's
 * value, or string.Empty when no row matches.
 */
using System;
using System.Configuration;//添加了此引用
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace PELBENOR.AppCommon5
{
    public static class DB_SqlServer_CommScWork
    {
        #region 工作库_排序方式_获取数据库
        public static DataTable Get_CategoryData(string strAppKey, string strUserName, string strPassword,
                                          string strTableName, string strCategoryField, string strCategoryQueryContent)
        {
            string strConn = string.Empty;

            StringBuilder sb = new StringBuilder();

            strConn = SQLServerBasic.Get_DBConnect(strAppKey,  strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            sb.Append(" Select * From [" + strTableName + "] " +
                      " Where 1=1 ");

            // Only string.Empty skips the filter; null becomes like '%%' and so keeps every row
            // whose category field is not NULL.
            if (strCategoryQueryContent != string.Empty)
            {
                sb.Append(" AND (" + strCategoryField + " like '%" + (strCategoryQueryContent ?? string.Empty).Replace("'", "''") + "%') ");
            }

            // OrderCode is used when the search field is the ProgramName member name of
            // 决策库_通用字段名称, OrderNumber otherwise.
            if (strCategoryField == EnumDBSqlServer_CN_Common.决策库_通用字段名称.ProgramName.ToString())
            {
                sb.Append(" Order By OrderCode ASC ");
            }
            else
            {
                sb.Append(" Order By OrderNumber ASC ");
            }

            return SQLServerExecute.Execute_DataTable(sb.ToString());
        }
        #endregion


        #region 工作库_获取最新1条记录对应的ID
        /// <summary>
        /// Largest ID by descending sort; string.Empty for an empty table.
        /// </summary>
        public static string Get_LatestID(string strAppKey, string strTableName)
        {   
            DataTable dataTable = new DataTable();
            string strSQL = string.Empty;
            string read_ID = string.Empty;

            strSQL = " Select ID From [" + strTableName + "]  Order By ID DESC";

            // Goes through DB_SqlServer_CommSc with the fixed user basicapp, so only the app key
            // comes from the caller.
            dataTable = DB_SqlServer_CommSc.Execute_SQL_DT( strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);

            if (dataTable.Rows.Count > 0)
            {
                read_ID = dataTable.Rows[0]["ID"].ToString();
            }

            return read_ID;
        }
        #endregion


        #region 获取fkID以方便调用uC_dgv_外键记录
        #region 通过pkID获取fkID
        public static string Get_fkID_By_pkID(string strAppKey, string strTableName, string str_fkFiledName, string str_pkID)
        {
            DataTable dt_Read = new DataTable();
            string strSQL = string.Empty;
            string read_fkID = string.Empty;

            // Parameterised on the key value; only the field name, passed through
            // DbAccessCLS.Escape_Name, is placed in the text.
            strSQL = " Select [" + DbAccessCLS.Escape_Name(str_fkFiledName) + "] From [" + strTableName + "]  Where ID = @ID";

            // Must precede Execute_DataTable, which reads the shared ConnectString.
            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, "basicapp", DbAccessCLS.DB_Pwd);
            dt_Read = SQLServerExecute.Execute_DataTable(strSQL, new SqlParameter("@ID", str_pkID));

            if (dt_Read.Rows.Count > 0)
            {
                read_fkID = dt_Read.Rows[0][str_fkFiledName].ToString();
            }

            return read_fkID;
        }
        #endregion


        #region 通过fkID获取pkID
        public static string Get_pkID_By_fkID(string strAppKey, string strTableName, string str_fkFiledName, string str_fkID)
        {
            DataTable dt_Read = new DataTable();
            string strSQL = string.Empty;
            string read_pkID = string.Empty;

            strSQL = " Select ID From [" + strTableName + "]  Where [" + DbAccessCLS.Escape_Name(str_fkFiledName) + "] = @fkID";

            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, "basicapp", DbAccessCLS.DB_Pwd);
            dt_Read = SQLServerExecute.Execute_DataTable(strSQL, new SqlParameter("@fkID", str_fkID));

            if (dt_Read.Rows.Count > 0)
            {
                read_pkID = dt_Read.Rows[0]["ID"].ToString();
            }

            return read_pkID;
        }
        #endregion


        #region  工作库_通过某个文本值获取ID值   --以方便调用uC_dgv_外键记录
        public static string Get_fkID_By_FieldContent(string strAppKey, string strTableName, string strFieldName,
                                               string strFieldContent)
        {
            DataTable dt_Read = new DataTable();
            string strSQL = string.Empty;
            string read_fkID = string.Empty;

            // Selects ID and the field but reads only ID; the match is exact, with single quotes
            // doubled so O'Neil matches a stored O'Neil.
            strSQL = " Select ID," + strFieldName + " From [" + strTableName + "]  Where [" + strFieldName + "] = '" + (strFieldContent ?? string.Empty).Replace("'", "''") + "'";

            dt_Read = DB_SqlServer_CommSc.Execute_SQL_DT( strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);

            if (dt_Read.Rows.Count > 0)
            {
                read_fkID = dt_Read.Rows[0]["ID"].ToString();
            }

            return read_fkID;
        }
        #endregion


        #region 工作库_通过查询字段文本获取工作名称
        public static string Get_OtherFieldContent_By_FieldContent(string strAppKey, string strTableNameOrViewName,
                                                                              string strFieldName, string strFieldContent, string strOtherFieldName)
        {
            DataTable dt_Read = new DataTable();
            string strSQL = string.Empty;
            string read_OtherFieldContent = string.Empty;

            // Finds a row by the exact text of one field and returns another field of that row;
            // the first returned row is used when several match.
            strSQL = " Select ID," + strOtherFieldName + " From [" + strTableNameOrViewName + "]  Where [" + strFieldName + "] = '" + (strFieldContent ?? string.Empty).Replace("'", "''") + "'";

            dt_Read = DB_SqlServer_CommSc.Execute_SQL_DT( strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);

            if (dt_Read.Rows.Count > 0)
            {
                read_OtherFieldContent = dt_Read.Rows[0][strOtherFieldName].ToString();
            }

            return read_OtherFieldContent;
        }
        #endregion
        #endregion


        #region 获取最小值 、最大值
        public static string Get_MinValue(string strAppKey, string strTableName, string strFieldName, string strWhere_NoWhere)
        {
            string strReadData = string.Empty;
            string strSQL = string.Empty;
            DataTable dt_Read = new DataTable();

            string strCondition = string.Empty;

            // A blank filter yields no Where; the text must not contain the keyword, and null
            // throws on Trim.
            if (strWhere_NoWhere.Trim() != string.Empty)
            {
                strCondition = " Where " + strWhere_NoWhere;
            }

            // NULLs sort first in ascending order, so they are put last: the minimum is the smallest value.
            strSQL = " Select TOP 1 [" + strFieldName + "]  From [" + strTableName + "] " +
                     strCondition +
                     " Order By CASE WHEN [" + strFieldName + "] IS NULL THEN 1 ELSE 0 END, [" + strFieldName + "] ASC ";

            dt_Read = DB_SqlServer_CommSc.Execute_SQL_DT( strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);

            if (dt_Read.Rows.Count > 0)
            {
                // DBNull converts to string.Empty, so no row and an all-NULL column give the same
                // result.
                strReadData = Convert.ToString(dt_Read.Rows[0][0]);
            }

            return strReadData;
        }

        public static string Get_MaxValue(string strAppKey, string strTableName, string strFieldName, string strWhere_NoWhere)
        {
            string strReadData = string.Empty;
            string strSQL = string.Empty;
            DataTable dt_Read = new DataTable();

            string strCondition = string.Empty;

            if (strWhere_NoWhere.Trim() != string.Empty)
            {
                strCondition = " Where " + strWhere_NoWhere;
            }

            // Descending order already puts NULLs last in SQL Server, so TOP 1 is the largest
            // non-null value, unlike Get_MinValue, which needs the CASE.
            strSQL = " Select TOP 1 [" + strFieldName + "]  From [" + strTableName + "] " +
                         strCondition +
                     " Order By [" + strFieldName + "] DESC ";

            dt_Read = DB_SqlServer_CommSc.Execute_SQL_DT( strAppKey, "basicapp", DbAccessCLS.DB_Pwd, strSQL);

            if (dt_Read.Rows.Count > 0)
            {
                strReadData = Convert.ToString(dt_Read.Rows[0][0]);
            }

            return strReadData;
        }
        #endregion


        #region 基本功能  删除数据
        /// <summary>
        /// 1-8，删除数据，既可以运用于多个ID(1,2,4,5,6)，也可以运用于1个ID(1)
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="strIDS">表名对应的ID值，如多个ID为 1,2,4,5,6    1个ID为1 </param>
        /// <returns></returns>
        public static int Delete_Data(string strAppKey, string strUserName, string strPassword, string strTableName, string strIDS)
        {
            // Forwards all arguments unchanged to SQLServerWork.Delete_Data and returns its
            // integer.
            return SQLServerWork.Delete_Data(strAppKey, strUserName, strPassword, strTableName, strIDS);
        }
        #endregion


        #region 基本功能  --执行事务处理，返回 True和False
        /// <summary>
        /// SqlServer-2008常用功能，执行事务处理，返回 True和False
        /// </summary>
        public static bool Tran_SaveData(string strAppKey, string strUserName, string strPassword, List<string> lstSQL)
        {
            // Forwards the statement list unchanged to SQLServerWork.Tran_SaveData and returns its
            // result.
            return SQLServerWork.Tran_SaveData( strAppKey, strUserName, strPassword, lstSQL);
        }
        #endregion
    }
}
