/*
 * Deletes rows by an ID list and saves a list of SQL statements in one transaction, both building
 * their connection string from the app key, login name and password through SQLServerBasic.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// SqlServer 常用的数据操作：删除、事务保存
    /// </summary>
    public static class SQLServerWork
    {
        /// <summary>
        /// 按ID列表删除数据，如 "1,2,4"，返回删除的行数
        /// </summary>
        public static int Delete_Data(string strAppKey, string strUserName, string strPassword, string strTableName, string strIDS)
        {
            using (SqlConnection conn = new SqlConnection(SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword)))
            using (SqlCommand cmd = new SqlCommand())
            {
                SqlParameter[] arrID = DbAccessCLS.Get_IdListParams(strIDS);
                cmd.Parameters.AddRange(arrID);
                // The ID values reach SQL only as the parameters added above, with the IN list
                // holding their names; the table name is passed through Escape_Name and bracketed.
                cmd.CommandText = " Delete From [" + DbAccessCLS.Escape_Name(strTableName) + "] Where ID in (" + DbAccessCLS.Join_ParamNames(arrID) + ")";
                cmd.Connection = conn;
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中保存全部SQL语句：提交返回 True，出错回滚返回 False
        /// </summary>
        public static bool Tran_SaveData(string strAppKey, string strUserName, string strPassword, List<string> lstSQL)
        {
            try
            {
                SQLServerExecute.Execute_SqlTran(SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword), lstSQL);
                return true;
            }
            catch (SqlException)
            {
                // Only SqlException is turned into False; any other exception still propagates to
                // the caller.
                return false;
            }
        }
    }
}
