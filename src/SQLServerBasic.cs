/*
 * Builds a SQL Server connection string from a configured base string plus a login name and
 * password, and tests that login by opening a connection with it.
 */
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// SqlServer 数据库连接的基础处理
    /// </summary>
    public static class SQLServerBasic
    {
        /// <summary>
        /// 获取数据库连接字符串：配置文件中 AppKey 的连接，加上登录名与密码
        /// </summary>
        public static string Get_DBConnect(string strAppKey, string strUserName, string strPassword)
        {
            // A missing config value gives an empty builder, so the result then holds only the
            // login and password.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Config_Common.Get_KeyValue(strAppKey) ?? string.Empty);
            builder.UserID = strUserName;
            builder.Password = strPassword;
            return builder.ConnectionString;
        }

        /// <summary>
        /// 判断能否用此登录名与密码打开数据库连接
        /// </summary>
        public static bool Judge_AccessDB(string strAppKey, string strUserName, string strPassword)
        {
            // Only SqlException counts as a failed login; other exceptions from building or
            // opening the connection still propagate.
            try
            {
                using (SqlConnection conn = new SqlConnection(Get_DBConnect(strAppKey, strUserName, strPassword)))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }
    }
}
