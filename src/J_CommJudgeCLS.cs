/*
 * Both methods read one settings row from a SQL Server table named by the caller. Each first sets
 * the static SQLServerExecute.ConnectString from the app key and credentials, replacing it for
 * later SQLServerExecute calls, then selects every row. If exactly one row exists, it returns one
 * column's text; otherwise it shows a message and returns an empty string.
 */
using System;

namespace PELBENOR.AppCommon5
{
    public class J_CommJudgeCLS
    {
        /// <summary>
        /// 获取系统默认的服务器端的IP地址
        /// </summary>
        /// <param name="strAppKey">应用的标识串</param>
        /// <param name="str用户名">默认的用户名</param>
        /// <param name="str密码">默认的密码</param>
        /// <param name="str表名">目标表名</param>
        /// <returns>返回系统默认的服务器端</returns>
        public static string Get_ServerIP(string strAppKey, string str用户名, string str密码, string str表名)
        {
            string str返回的字符串 = string.Empty;
            System.Data.DataTable dt中间表 = new System.Data.DataTable();
            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, str用户名, str密码);
            // Closing brackets are doubled so the name stays one bracketed identifier, e.g. "a]b"
            // becomes "[a]]b]"; a null name gives "[]".
            dt中间表 = SQLServerExecute.Execute_DataTable(" Select * From [" + (str表名 ?? string.Empty).Replace("]", "]]") + "]");
            // Both zero and several rows show the message instead of picking a row.
            if (dt中间表.Rows.Count == 1)
            {
                str返回的字符串 = dt中间表.Rows[0]["IP地址"].ToString();
            }
            else
            {
                MsgExecute_CN_Common.Show_SaveOnlyOne_RecordIno("服务器的IP地址");
            }

            return str返回的字符串;
        }

        public static string Get_Server_CommHelpDir(string strAppKey, string str用户名, string str密码, string str表名)
        {
            string str返回的字符串 = string.Empty;
            System.Data.DataTable dt中间表 = new System.Data.DataTable();

            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, str用户名, str密码);
            dt中间表 = SQLServerExecute.Execute_DataTable(" Select * From [" + (str表名 ?? string.Empty).Replace("]", "]]") + "]");

            if (dt中间表.Rows.Count == 1)
            {
                str返回的字符串 = dt中间表.Rows[0]["CommHelpDir"].ToString();
            }
            else
            {
                MsgExecute_CN_Common.Show_SaveOnlyOne_RecordIno("服务器的通用帮助目录");
            }

            return str返回的字符串;
        }
    }
}
