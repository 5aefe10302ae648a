/*
 * Static helpers that build SQL Server query text from table names, WHERE and ORDER BY fragments,
 * run it, and return a DataTable, a row count or an affected-row count. Each method that queries
 * first resolves a connection string from the app key, user name and password through
 * SQLServerBasic.Get_DBConnect and assigns it to the static SQLServerExecute.ConnectString. That
 * shared value is therefore set by whichever call ran last. Most methods then pass the finished
 * text to SQLServerExecute, while the stored-procedure and plain-count methods open their own
 * SqlConnection with a timeout given in hours.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public static class DB_SqlServer_CommSc
    {
        #region "9. 直接使用SQL语句 执行的方法"
        //9. 直接使用SQL语句 执行
        /// <summary>
        /// 较新_SQL语句存储过程_查询数据_返回结果为：DataTable
        /// </summary>
        public static DataTable Execute_SQL_DT(string strAppKey, string strUserName, string strPassword, string strSQL)
        {
            DataTable dtResult = new DataTable();

            //取数据库连接语句
            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        /// <summary>
        /// 较新_SQL语句存储过程_查询数据_返回结果为：Int
        /// </summary>
        public static int Execute_SQL_NonQuery(string strAppKey, string strUserName, string strPassword, string strSQL)
        {
            int iAffectCount = 0;

            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);

            // Returns Execute_NonQuery's result unchanged; DgvColumns_Common.Update_ColumnData_All
            // treats a negative value from here as a failed update.
            iAffectCount = SQLServerExecute.Execute_NonQuery(strSQL);

            return iAffectCount;
        }

        /// <summary>
        /// Runs a stored procedure without parameters on its own connection and fills its first
        /// result set into a DataTable. iTimeoutHour is turned into seconds: 2 gives 7200, and 0
        /// gives a CommandTimeout of 0, which ADO.NET treats as no limit. A negative value makes
        /// the CommandTimeout setter throw. SQLServerExecute.ConnectString is still assigned,
        /// although this method reads only its local copy.
        /// </summary>
        public static DataTable Execute_Procedure(string strAppKey, string strUserName, string strPassword, string strProcedureName, int iTimeoutHour)
        {
            DataTable dtResult = new DataTable();

            string strSQLConnect = string.Empty;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            using (SqlConnection currentConnection = new SqlConnection(strSQLConnect))
            {
                SqlCommand cmd = new SqlCommand(strProcedureName, currentConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // In the default unchecked context, values above 596523 hours overflow int and
                // wrap around.
                cmd.CommandTimeout = 3600 * iTimeoutHour;

                currentConnection.Open();

                SqlDataAdapter ada = new SqlDataAdapter(cmd);
                // The connection is already open before Fill, so the adapter leaves it open and
                // the explicit Close follows; if Fill throws, the using block still disposes the
                // connection.
                ada.Fill(dtResult);

                currentConnection.Close();
            }

            return dtResult;
        }

        /// <summary>
        /// Works like Execute_Procedure, but first adds each SqlParameter from arrSqlParam to the
        /// command. A null array throws in the foreach, and an empty array runs the procedure with
        /// no parameters.
        /// </summary>
        public static DataTable Execute_Procedure_Param(string strAppKey, string strUserName, string strPassword, string strProcedureName, SqlParameter[] arrSqlParam, int iTimeoutHour)
        {
            DataTable dtResult = new DataTable();

            string strSQLConnect = string.Empty;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            using (SqlConnection currentConnection = new SqlConnection(strSQLConnect))
            {
                SqlCommand cmd = new SqlCommand(strProcedureName, currentConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                //添加存储过程参数
                foreach (SqlParameter sqlParam in arrSqlParam)
                {
                    // Add attaches the parameter to this command's collection, which is never
                    // cleared, so passing the same SqlParameter objects to another call makes Add
                    // throw an ArgumentException.
                    cmd.Parameters.Add(sqlParam);
                }

                cmd.CommandTimeout = 3600 * iTimeoutHour;

                currentConnection.Open();

                SqlDataAdapter ada = new SqlDataAdapter(cmd);
                ada.Fill(dtResult);

                currentConnection.Close();
            }

            return dtResult;
        }

        /// <summary>
        /// 获取指定的数据表（或视图）中的全部记录数
        /// </summary>
        public static int GetCount_TableOrView(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName)
        {
            string strSQLConnect = string.Empty;

            DataTable dtResult = new DataTable();
            // Fixed at one hour, so the timeout below comes to 3600 seconds.
            int iQueryTimeoutLastHour = 1;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            //获取数据集信息
            string strSQL = " Select COUNT(*) AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "]";

            // Escape_BracketName doubles any ']' before the name is wrapped in brackets, so A]B
            // becomes [A]]B]. A dotted name such as dbo.T becomes one identifier, [dbo.T], and is
            // not read as schema and table.
            using (SqlConnection currentConnection = new SqlConnection(strSQLConnect))
            {
                SqlCommand cmd = new SqlCommand(strSQL, currentConnection);
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 3600 * (iQueryTimeoutLastHour);

                currentConnection.Open();

                SqlDataAdapter ada = new SqlDataAdapter(cmd);
                ada.Fill(dtResult);

                currentConnection.Close();
            }

            // COUNT(*) returns exactly one row, which is read back through the 计数 alias written
            // into the query text.
            return Convert.ToInt32(dtResult.Rows[0]["计数"]);
        }

        /// <summary>
        /// Counts the rows that match strWhere. After DbAccessCLS.Remove_WhereKeyword, a fragment
        /// that still starts with "Where " or " Where" is appended as it is; any other fragment
        /// gets " Where " in front. These checks are case-sensitive, so a fragment starting with
        /// lowercase "where" takes the last branch. This count runs through SQLServerExecute and
        /// sets no timeout of its own.
        /// </summary>
        public static int GetCount_TableOrView_Where(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strWhere)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //获取数据集信息
            if (strWhere.StartsWith("Where "))
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "] " + strWhere;
            }
            else if (strWhere.StartsWith(" Where"))
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "] " + strWhere;
            }
            else
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere;
            }

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return Convert.ToInt32(dtResult.Rows[0]["计数"]);
        }

        /// <summary>
        /// Returns all columns of the rows that match. The cleaned strWhere always follows an added
        /// " Where ", so it has to be a bare condition such as Qty &gt; 0.
        /// </summary>
        public static DataTable GetDT_TableOrView_Where(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strWhere)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //获取数据集信息
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere;

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        /// <summary>
        /// strOrderBy is appended verbatim after Order By, so it may list several columns with ASC
        /// or DESC.
        /// </summary>
        public static DataTable GetDT_TableOrView_Where_OrderBy(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strWhere, string strOrderBy)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //获取数据集信息
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere + " Order By " + strOrderBy;

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        /// <summary>
        /// Counts the distinct groups of strGroupBy_1. The subquery picks the smallest ID of each
        /// group, and the outer query counts the rows whose ID is in that set, so the table needs
        /// an ID column. Example: rows (1, A), (2, A), (3, B) give the set {1, 3} and a count of 2.
        /// COUNT on the grouping column skips NULL, so a group whose key is NULL is not counted.
        /// </summary>
        public static int GetCount_GroupBy_1_Field(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            //写SQL语句
            strSQL = " Select COUNT(" + strGroupBy_1 + ") AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Group By " + strGroupBy_1 + ")";

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return Convert.ToInt32(dtResult.Rows[0]["计数"]);
        }

        /// <summary>
        /// The filter sits only inside the subquery; the outer query keeps just the IDs that the
        /// filtered grouping returned, so it needs no copy of the filter.
        /// </summary>
        public static int GetCount_GroupBy_1_Field_Where(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1, string strWhere)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //写SQL语句
            strSQL = " Select COUNT(" + strGroupBy_1 + ") AS 计数 From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere + " Group By " + strGroupBy_1 + ")";

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return Convert.ToInt32(dtResult.Rows[0]["计数"]);
        }

        /// <summary>
        /// Returns one whole row per group, the row with the smallest ID. There is no Order By, so
        /// the row order is not fixed.
        /// </summary>
        public static DataTable GetDT_GroupBy_1_Field(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            //写SQL语句
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Group By " + strGroupBy_1 + ")";

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        public static DataTable GetDT_GroupBy_1_Field_Where(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1, string strWhere)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //写SQL语句
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere + " Group By " + strGroupBy_1 + ")";

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        /// <summary>
        /// The ordering applies to the outer query, so it sorts the chosen rows and may use any
        /// column of the table, not only the grouping column.
        /// </summary>
        public static DataTable GetDT_GroupBy_1_Field_OrderBy(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1, string strOrderBy)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            //写SQL语句
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Group By " + strGroupBy_1 + ") Order By " + strOrderBy;

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        public static DataTable GetDT_GroupBy_1_Field_Where_OrderBy(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strGroupBy_1, string strWhere, string strOrderBy)
        {
            DataTable dtResult = new DataTable();
            string strSQLConnect = string.Empty;
            string strSQL = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            //写SQL语句
            strSQL = " Select * From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where ID in  (Select MIN(ID) AS ID From [" + Escape_BracketName(strTableNameOrViewName) + "]  Where " + strWhere + " Group By " + strGroupBy_1 + ") Order By " + strOrderBy;

            dtResult = SQLServerExecute.Execute_DataTable(strSQL);

            return dtResult;
        }

        /// <summary>
        /// Searches one column for rows containing strQueryContent, sorted by strOrderBy. The fixed
        /// 1=1 gives the optional AND clause a condition to follow. An empty string adds no filter.
        /// Null passes the check and becomes an empty pattern, so LIKE '%%' keeps every row whose
        /// field is not NULL.
        /// </summary>
        public static DataTable GetDT_1_Field_QueryData(string strAppKey, string strUserName, string strPassword, string strTableName, string strField_1, string strQueryContent, string strOrderBy)
        {
            DataTable dtSQL = new DataTable();
            StringBuilder strbSQL = new StringBuilder();

            string strSQLConnect = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strbSQL.Append (" Select * From [" + Escape_BracketName(strTableName) + "]  Where 1=1 ");
            if (strQueryContent != string.Empty)
            {
                // Single quotes are doubled, so O'Brien becomes O''Brien inside the literal; %, _
                // and [ are not escaped and keep their LIKE meaning.
                strbSQL.Append(" AND (" + strField_1 + " like '%" + (strQueryContent ?? string.Empty).Replace("'", "''") + "%') ");
            }
            strbSQL.Append(" Order By " + strOrderBy);

            dtSQL = SQLServerExecute.Execute_DataTable(strbSQL.ToString());

            return dtSQL;
        }

        /// <summary>
        /// The cleaned strWhere takes the place of 1=1, so it must be a non-empty condition for the
        /// appended AND to follow.
        /// </summary>
        public static DataTable GetDT_1_Field_QueryData_Where(string strAppKey, string strUserName, string strPassword, string strTableName, string strField_1, string strQueryContent, string strWhere, string strOrderBy)
        {
            DataTable dtSQL = new DataTable();
            StringBuilder strbSQL = new StringBuilder();

            string strSQLConnect = string.Empty;

            //取数据库连接语句
            strSQLConnect = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strSQLConnect;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            strbSQL.Append(" Select * From [" + Escape_BracketName(strTableName) + "]  Where " + strWhere);
            if (strQueryContent != string.Empty)
            {
                strbSQL.Append(" AND (" + strField_1 + " like '%" + (strQueryContent ?? string.Empty).Replace("'", "''") + "%') ");
            }
            strbSQL.Append(" Order By " + strOrderBy);

            dtSQL = SQLServerExecute.Execute_DataTable(strbSQL.ToString());

            return dtSQL;
        }

        /// <summary>
        /// Builds the same LIKE fragment that the two search methods above append. It begins with
        /// AND, so it has to follow an existing condition. Null input gives '%%'.
        /// </summary>
        public static string Return_LikeCondition(string strFieldName, string strQueryCondition)
        {
            string str = string.Empty;

            str = " AND (" + strFieldName + " like '%" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "%') ";

            return str;
        }

        /// <summary>
        /// Builds an equality fragment for the type named by strSQLConditionType, compared with the
        /// member names of Enum_CN_Common.SQL条件类别. For 文字, the value is quoted, with its single
        /// quotes doubled. For 数值, a value that parses as an invariant-culture decimal is written
        /// without quotes: "2.5" gives = 2.5. "1,000" fails, because NumberStyles.Float allows no
        /// group separators, and falls back to the quoted form. Any other type name returns an
        /// empty string.
        /// </summary>
        public static string Return_FixCondition(string strFieldName, string strQueryCondition, string strSQLConditionType)
        {
            string str = string.Empty;

            if (strSQLConditionType == Enum_CN_Common.SQL条件类别.文字.ToString())
            {
                str = " AND (" + strFieldName + " = '" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "') ";
            }
            else if (strSQLConditionType == Enum_CN_Common.SQL条件类别.数值.ToString())
            {
                decimal dValue;
                if (decimal.TryParse(strQueryCondition, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                {
                    str = " AND (" + strFieldName + " = " + dValue.ToString(CultureInfo.InvariantCulture) + ") ";
                }
                else
                {
                    str = " AND (" + strFieldName + " = '" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "') ";
                }
            }

            return str;
        }

        /// <summary>
        /// Doubles each closing bracket so that a ']' in the name is read as part of it inside [ ];
        /// null gives an empty name.
        /// </summary>
        private static string Escape_BracketName(string strName)
        {
            return (strName ?? string.Empty).Replace("]", "]]");
        }

        #endregion


        #region "字符串中 单引号''''被替换为 “中文双引号” "
        /// <summary>
        /// 字符串中 单引号 被替换为 英文双引号: ➲后续用于SQL语句中的字符串的引号
        /// </summary>
        public static string Replace_SingleQuote_To_DoubleQuote_EN(string strSrcContent)
        {
            string str = string.Empty;

            // Replaces each ASCII single quote with an ASCII double quote, so O'Brien becomes
            // O"Brien; a null argument throws because Replace is called on it.
            str = strSrcContent.Replace("'", "\"");

            return str;
        }

        /// <summary>
        /// 字符串中 单引号 被替换为 “中文双引号”: ➲后续用于SQL语句中的字符串的引号
        /// </summary>
        public static string Replace_SingleQuote_To_DoubleQuote_CN(string strSrcContent)
        {
            string str = string.Empty;

            // Only the curly single quotes ‘ and ’ are mapped, to “ and ” in turn; an ASCII ' is
            // left as it is, and null throws as in the EN method.
            str = strSrcContent.Replace("‘", "“");
            str = str.Replace("’", "”");

            return str;
        }
        #endregion
    }
}
