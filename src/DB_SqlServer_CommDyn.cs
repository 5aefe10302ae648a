/*
 * Gives callers one-call access to a SQL Server database chosen per call by an app key, user name
 * and password. Each method first turns those three into a connection string with
 * SQLServerBasic.Get_DBConnect and stores it in the shared SQLServerExecute.ConnectString. Most
 * methods then assemble a SELECT from table, field, filter and ordering fragments and run it
 * through SQLServerExecute.Execute_DataTable, which reads that shared setting, so the assignment
 * has to come first. The stored-procedure methods and the plain count open their own SqlConnection
 * instead. Separate helpers build AND fragments for filters and swap quote characters in text.
 */
using System;
using System.Configuration;//添加了此引用
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace PELBENOR.AppCommon5
{
    public class DB_SqlServer_CommDyn
    {
        #region 执行SQL语句
        /// <summary>
        /// Runs caller-built SQL text unchanged and returns the DataTable that
        /// SQLServerExecute.Execute_DataTable produces for it.
        /// </summary>
        public DataTable Execute_SQL_DT(string strAppKey, string strUserName, string strPassword, string strSQL)
        {
            string strConn = string.Empty;
            DataTable dataTable = new DataTable();

            strConn = SQLServerBasic.Get_DBConnect(strAppKey,  strUserName, strPassword);
            // Must be set before Execute_DataTable, which runs against whatever connection string
            // is stored here.
            SQLServerExecute.ConnectString = strConn;
            dataTable = SQLServerExecute.Execute_DataTable(strSQL);

            return dataTable;
        }

        /// <summary>
        /// Same connection setup as Execute_SQL_DT, but returns the integer that Execute_NonQuery
        /// gives back.
        /// </summary>
        public int Execute_SQL_NonQuery(string strAppKey, string strUserName, string strPassword, string strSQL)
        {
            string strConn = string.Empty;
            int iAffectedRow = 0;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;
            iAffectedRow = SQLServerExecute.Execute_NonQuery(strSQL);

            return iAffectedRow;
        }
        #endregion


        #region 操作Procedure
        /// <summary>
        /// Calls a stored procedure with no parameters on a new SqlConnection opened here and fills
        /// a DataTable from its first result set; the shared ConnectString is updated too, though
        /// this method does not read it.
        /// </summary>
        public DataTable Execute_Procedure(string strAppKey, string strUserName, string strPassword, string strProcedureName, int iTimeoutHour)
        {
            string strConn = string.Empty;
            DataTable dataTable = new DataTable();

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            using (SqlConnection sqlConnection = new SqlConnection(strConn))
            {
                SqlCommand sqlCommand = new SqlCommand(strProcedureName, sqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // CommandTimeout is in seconds, so hours are scaled by 3600: iTimeoutHour 2 gives
                // 7200 seconds, and 0 gives 0, which ADO.NET treats as no time limit.
                sqlCommand.CommandTimeout = 3600 * iTimeoutHour;

                sqlConnection.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataTable);
                sqlConnection.Close();
            }

            return dataTable;
        }

        /// <summary>
        /// Like Execute_Procedure, but attaches the caller's parameters to the command before
        /// running it.
        /// </summary>
        public DataTable Execute_Procedure_Param(string strAppKey, string strUserName, string strPassword, string strProcedureName, SqlParameter[] arrSqlParam, int iTimeoutHour)
        {
            string strConn = string.Empty;
            DataTable dataTable = new DataTable();

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            using (SqlConnection sqlConnection = new SqlConnection(strConn))
            {
                SqlCommand sqlCommand = new SqlCommand(strProcedureName, sqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                // A null array throws here and an empty one runs the procedure with no parameters;
                // an SqlParameter can belong to only one command, so an instance still attached
                // elsewhere makes Add throw.
                foreach (SqlParameter sqlParameter in arrSqlParam)
                {
                    sqlCommand.Parameters.Add(sqlParameter);
                }

                sqlCommand.CommandTimeout = 3600 * iTimeoutHour;
                sqlConnection.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataTable);
                sqlConnection.Close();
            }
            return dataTable;
        }
        #endregion


        #region 基本功能    获取Select记录数
        /// <summary>
        /// Counts all rows of one table or view on its own connection with a one-hour timeout;
        /// COUNT(*) always yields exactly one row, so Rows[0] exists and an empty table gives 0.
        /// </summary>
        public int GetCount_TableOrView(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName)
        {
            string strConn = string.Empty;
            DataTable dataTable = new DataTable();
            string strSQL = string.Empty;
            int iTimeoutHour = 1;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            // The name is bracketed as a single identifier, so dbo.T is looked up as one name
            // containing a dot, not as schema dbo and table T.
            strSQL = " Select COUNT(*) AS 计数 From [" + strTableNameOrViewName + "]";

            using (SqlConnection sqlConnection = new SqlConnection(strConn))
            {
                SqlCommand sqlCommand = new SqlCommand(strSQL, sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandTimeout = 3600 * iTimeoutHour;

                sqlConnection.Open();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataTable);
                sqlConnection.Close();
            }
            return Convert.ToInt32(dataTable.Rows[0]["计数"]);
        }

        /// <summary>
        /// Counts rows matching a caller-supplied filter through the shared SQLServerExecute rather
        /// than a private connection.
        /// </summary>
        public int GetCount_TableOrView_Where(string strAppKey, string strUserName, string strPassword, string strTableNameOrViewName, string strWhere)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            // The filter is passed through DbAccessCLS.Remove_WhereKeyword before the prefix
            // checks below decide whether Where still has to be added.
            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            // Ordinal match, so only the exact spellings 'Where ' or ' Where' at the start count
            // as already carrying the keyword, and both branches append the text unchanged.
            // Otherwise the keyword is inserted: 'Qty > 5' becomes Select COUNT(*) AS 计数 From [T]
            // Where Qty > 5.
            if (strWhere.StartsWith("Where ", StringComparison.Ordinal))
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + strTableNameOrViewName + "] " + strWhere;
            }
            else if (strWhere.StartsWith(" Where", StringComparison.Ordinal))
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + strTableNameOrViewName + "] " + strWhere;
            }
            else
            {
                strSQL = " Select COUNT(*) AS 计数 From [" + strTableNameOrViewName + "]  Where " + strWhere;
            }

            return Convert.ToInt32(SQLServerExecute.Execute_DataTable(strSQL).Rows[0]["计数"]);
        }
        #endregion


        #region 查询工作表返回DataTable -- Where
        /// <summary>
        /// Returns all columns of rows matching strWhere; Where is always emitted, so strWhere must
        /// hold a non-empty condition.
        /// </summary>
        public DataTable GetDT_TableOrView_Where(string strAppKey, string strUserName, string strPassword,
                                                 string strTableNameOrViewName, string strWhere)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            strSQL = " Select * From [" + strTableNameOrViewName + "] " + " Where " + strWhere;

            return SQLServerExecute.Execute_DataTable(strSQL);
        }

        /// <summary>
        /// Adds an Order By to GetDT_TableOrView_Where; strOrderBy is inserted verbatim, so it may
        /// list several columns with ASC or DESC.
        /// </summary>
        public DataTable GetDT_TableOrView_Where_OrderBy(string strAppKey, string strUserName, string strPassword,
                                                         string strTableNameOrViewName, string strWhere, string strOrderBy)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            strSQL = " Select * From [" + strTableNameOrViewName + "] " + " Where " + strWhere + " Order By " + strOrderBy;

            return SQLServerExecute.Execute_DataTable(strSQL);
        }
        #endregion


        #region 查询工作表_1个字段分组  --获取记录数
        /// <summary>
        /// Counts distinct values of one field by taking, for each group, the row with the smallest
        /// ID and counting the field over those rows; the table must have an ID column.
        /// </summary>
        public int GetCount_GroupBy_1_Field(string strAppKey, string strUserName, string strPassword,
                                            string strTableNameOrViewName, string strGroupBy_1)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            // Example: rows ID 1 A, 2 A, 3 B, 4 NULL give group minima 1, 3 and 4; COUNT of the
            // field skips the NULL, so the result is 2.
            strSQL = " Select COUNT(" + strGroupBy_1 + ") AS 计数 From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "] " +
                     " Group By " + strGroupBy_1 + ")";

            return Convert.ToInt32(SQLServerExecute.Execute_DataTable(strSQL).Rows[0]["计数"]);
        }

        public int GetCount_GroupBy_1_Field_Where(string strAppKey, string strUserName, string strPassword,
                                                  string strTableNameOrViewName, string strGroupBy_1, string strWhere)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            // The filter sits inside the subquery, so each representative is the smallest ID among
            // matching rows and the outer query needs no filter of its own.
            strSQL = " Select COUNT(" + strGroupBy_1 + ") AS 计数 From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "]  Where " + strWhere +
                     " Group By " + strGroupBy_1 + ")";

            return Convert.ToInt32(SQLServerExecute.Execute_DataTable(strSQL).Rows[0]["计数"]);
        }
        #endregion


        #region 查询工作表_1个字段分组  --返回DataTable
        /// <summary>
        /// Returns one whole row per distinct value of strGroupBy_1, the one with the smallest ID
        /// in its group, in no guaranteed order.
        /// </summary>
        public DataTable GetDT_GroupBy_1_Field(string strAppKey, string strUserName, string strPassword,
                                               string strTableNameOrViewName, string strGroupBy_1)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strSQL = " Select * From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "] " +
                     " Group By " + strGroupBy_1 + ")";

            return SQLServerExecute.Execute_DataTable(strSQL);
        }

        /// <summary>
        /// Groups are formed only from rows matching strWhere.
        /// </summary>
        public DataTable GetDT_GroupBy_1_Field_Where(string strAppKey, string strUserName, string strPassword,
                                                     string strTableNameOrViewName, string strGroupBy_1, string strWhere)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            strSQL = " Select * From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "]  Where " + strWhere +
                     " Group By " + strGroupBy_1 + ")";

            return SQLServerExecute.Execute_DataTable(strSQL);
        }

        /// <summary>
        /// Ordering applies to the representative rows after the subquery has picked them.
        /// </summary>
        public DataTable GetDT_GroupBy_1_Field_OrderBy(string strAppKey, string strUserName, string strPassword,
                                                       string strTableNameOrViewName, string strGroupBy_1, string strOrderBy)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strSQL = " Select * From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "] " +
                     " Group By " + strGroupBy_1 + ") Order By " + strOrderBy;

            return SQLServerExecute.Execute_DataTable(strSQL);
        }

        public DataTable GetDT_GroupBy_1_Field_Where_OrderBy(string strAppKey, string strUserName, string strPassword,
                                                             string strTableNameOrViewName, string strGroupBy_1,
                                                             string strWhere, string strOrderBy)
        {
            string strConn = string.Empty;
            string strSQL = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            strSQL = " Select * From [" + strTableNameOrViewName + "] " +
                     " Where ID in  (Select MIN(ID) AS ID From [" + strTableNameOrViewName + "]  Where " + strWhere +
                     " Group By " + strGroupBy_1 + ") Order By " + strOrderBy;

            return SQLServerExecute.Execute_DataTable(strSQL);
        }
        #endregion


        #region 查询工作表  公共方法

        /// <summary>
        ///  WinForm,查询数据 （1个字段）
        /// </summary>
        public DataTable GetDT_1_Field_QueryData(string strAppKey, string strUserName, string strPassword, string strTableName,
                                                 string strField_1, string strQueryContent, string strOrderBy)
        {
            string strConn = string.Empty;

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            StringBuilder sb = new StringBuilder();

            // Where 1=1 is always true and gives the optional AND clause something to attach to,
            // so the text stays valid with or without a search term.
            sb.Append(" Select * From [" + strTableName + "] " +
                      " Where 1=1 ");

            // Only string.Empty skips the search; null passes this test and is then replaced by an
            // empty string, giving like '%%', which matches every non-null value of the field.
            if (strQueryContent != string.Empty)
            {
                // Single quotes are doubled, so O'Neil is sent as 'O''Neil' inside the literal;
                // the % on both sides makes it a contains match.
                sb.Append(" AND (" + strField_1 + " like '%" + (strQueryContent ?? string.Empty).Replace("'", "''") + "%') ");
            }

            // Order By is always added, so strOrderBy must be a non-empty column list.
            sb.Append(" Order By " + strOrderBy);

            return SQLServerExecute.Execute_DataTable(sb.ToString());
        }

        /// <summary>
        /// Same search as GetDT_1_Field_QueryData, but starting from the caller's filter instead of
        /// 1=1, so strWhere must be a non-empty condition for the appended AND to follow.
        /// </summary>
        public DataTable GetDT_1_Field_QueryData_Where(string strAppKey, string strUserName, string strPassword, string strTableName,
                                                       string strField_1, string strQueryContent, string strWhere, string strOrderBy)
        {
            string strConn = string.Empty;

            StringBuilder sb = new StringBuilder();

            strConn = SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword);
            SQLServerExecute.ConnectString = strConn;

            strWhere = DbAccessCLS.Remove_WhereKeyword(strWhere);

            sb.Append(" Select * From [" + strTableName + "] " +
                      " Where " + strWhere);

            if (strQueryContent != string.Empty)
            {
                sb.Append(" AND (" + strField_1 + " like '%" + (strQueryContent ?? string.Empty).Replace("'", "''") + "%') ");
            }

            sb.Append(" Order By " + strOrderBy);

            return SQLServerExecute.Execute_DataTable(sb.ToString());
        }
        #endregion


        #region 查询条件
        /// <summary>
        /// Builds the contains fragment the query methods use; it begins with AND, so it can only
        /// follow an existing condition such as Where 1=1.
        /// </summary>
        public string Return_LikeCondition(string strFieldName, string strQueryCondition)
        {
            string strCondition = string.Empty;

            strCondition = " AND (" + strFieldName + " like '%" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "%') ";

            return strCondition;
        }

        /// <summary>
        /// Picks quoting by comparing strSQLConditionType with the enum member names as strings;
        /// any other type string returns an empty fragment, adding no condition.
        /// </summary>
        public string Return_FixCondition(string strFieldName, string strQueryCondition, string strSQLConditionType)
        {
            string strCondition = string.Empty;

            if (strSQLConditionType == Enum_CN_Common.SQL条件类别.文字.ToString())
            {
                strCondition = " AND (" + strFieldName + " = '" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "') ";
            }
            else if (strSQLConditionType == Enum_CN_Common.SQL条件类别.数值.ToString())
            {
                decimal dValue;
                // Parsed with the invariant culture and Float style, so ' 12.5 ' is written
                // unquoted as 12.5, while '1,234' fails because thousands separators are not
                // allowed and falls back to the quoted form.
                if (decimal.TryParse(strQueryCondition, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                {
                    strCondition = " AND (" + strFieldName + " = " + dValue.ToString(CultureInfo.InvariantCulture) + ") ";
                }
                else
                {
                    strCondition = " AND (" + strFieldName + " = '" + (strQueryCondition ?? string.Empty).Replace("'", "''") + "') ";
                }
            }

            return strCondition;
        }
        #endregion


        #region 替换
        /// <summary>
        /// 替换单引号为双引号
        /// </summary>
        public string Replace_SingleQuote_To_DoubleQuote_EN(string strSrcContent)
        {
            string strDstContent = string.Empty;

            // Every ASCII apostrophe becomes an ASCII double quote; a null input throws because
            // Replace is called on it directly.
            strDstContent = strSrcContent.Replace("'", "\"");

            return strDstContent;
        }

        /// <summary>
        /// 替换单引号为双引号
        /// </summary>
        public string Replace_SingleQuote_To_DoubleQuote_CN(string strSrcContent)
        {
            string strDstContent = string.Empty;

            // Full-width marks are swapped in two passes, left then right: ‘a’ becomes “a”; the
            // passes touch different characters, so their order does not change the result.
            strSrcContent = strSrcContent.Replace("‘", "“");

            strDstContent = strSrcContent.Replace("’", "”");

            return strDstContent;
        }
        #endregion
    }
}
