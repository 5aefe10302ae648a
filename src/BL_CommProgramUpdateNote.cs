/*
 * Queries update notes for one program from a table named by the caller and returns them as a
 * DataTable. The program name always filters, version and content add LIKE filters only when they
 * are non-empty, and rows come highest ID first.
 */
using System.Data;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 业务类：程序更新说明
    /// </summary>
    public class BL_CommProgramUpdateNote
    {
        /// <summary>
        /// 获取程序的版本更新说明列表，版本号与更新内容不为空时按其筛选
        /// </summary>
        public DataTable 获取_版本更新说明列表(string strAppKey, string strUserName, string strPassword, string strTableName, string str程序名称, string str版本号, string str更新内容)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(SQLServerBasic.Get_DBConnect(strAppKey, strUserName, strPassword)))
            using (SqlCommand cmd = new SqlCommand())
            {
                // The table name cannot be a SQL parameter, so it goes through
                // DbAccessCLS.Escape_Name and is bracketed; every value goes in as a parameter
                // instead.
                string strSQL = " Select ID, UpdateVersion, UpdateContent, UpdateDate From [" + DbAccessCLS.Escape_Name(strTableName) + "] " +
                                " Where ProgramName = @ProgramName";
                cmd.Parameters.AddWithValue("@ProgramName", str程序名称);
                if (str版本号 != string.Empty)
                {
                    strSQL += " AND UpdateVersion like @UpdateVersion";
                    // Wrapped in % for a contains match: "5.0" becomes %5.0% and matches version
                    // 5.0.2.
                    cmd.Parameters.AddWithValue("@UpdateVersion", "%" + str版本号 + "%");
                }
                if (str更新内容 != string.Empty)
                {
                    strSQL += " AND UpdateContent like @UpdateContent";
                    cmd.Parameters.AddWithValue("@UpdateContent", "%" + str更新内容 + "%");
                }
                cmd.CommandText = strSQL + " Order By ID DESC";
                cmd.Connection = conn;
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
