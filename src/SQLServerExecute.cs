/*
 * Runs SQL against SQL Server: the query and single-statement methods use the shared static
 * ConnectString, while the transactional batch takes its own string. Each call opens and disposes
 * its own connection, so only ConnectString is kept between calls, and it must be set before the
 * first two methods are used.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// SqlServer 执行SQL语句（使用当前的连接字符串）
    /// </summary>
    public static class SQLServerExecute
    {
        /// <summary>
        /// 当前的数据库连接字符串，在两次调用之间保留
        /// </summary>
        public static string ConnectString = string.Empty;

        /// <summary>
        /// 执行查询（可带SQL参数），返回数据表
        /// </summary>
        public static DataTable Execute_DataTable(string strSQL, params SqlParameter[] arrSqlParam)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(ConnectString))
            using (SqlDataAdapter da = new SqlDataAdapter(strSQL, conn))
            {
                da.SelectCommand.Parameters.AddRange(arrSqlParam);
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed here.
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 执行SQL语句，返回受影响的行数
        /// </summary>
        public static int Execute_NonQuery(string strSQL)
        {
            using (SqlConnection conn = new SqlConnection(ConnectString))
            using (SqlCommand cmd = new SqlCommand(strSQL, conn))
            {
                conn.Open();
                // Returns the affected row count, or -1 for statements that report none.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中依次执行全部SQL语句，出错时回滚并抛出异常
        /// </summary>
        public static void Execute_SqlTran(string strConnectString, List<string> lstSQL)
        {
            using (SqlConnection conn = new SqlConnection(strConnectString))
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    foreach (string strSQL in lstSQL)
                    {
                        using (SqlCommand cmd = new SqlCommand(strSQL, conn, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch
                {
                    // A failure at any statement rolls back every earlier one in the list, and
                    // throw; rethrows the original exception unchanged.
                    tran.Rollback();
                    throw;
                }
            }
        }
    }
}
