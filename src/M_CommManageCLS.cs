/*
 * Sets the static SQLServerExecute connection string from the app key and credentials, selects
 * every row of the caller-named table, and returns each row's CleanString as text in the order the
 * rows come back; an empty table gives an empty list.
 */
using System;
using System.Collections.Generic;


namespace PELBENOR.AppCommon5
{
    public class M_CommManageCLS
    {
        /// <summary>
        /// 获取当前应用的区别字符串
        /// </summary>
        /// <param name="strAppKey">应用的标识串</param>
        /// <param name="str用户名">默认的用户名</param>
        /// <param name="str密码">默认的密码</param>
        /// <param name="str表名">目标表名</param>
        public static List<string> Get_Num_DiffString(string strAppKey, string str用户名, string str密码, string str表名)
        {
            List<string> list区分字符 = new List<string>();
           
            System.Data.DataTable dt中间表 = new System.Data.DataTable();
            SQLServerExecute.ConnectString = SQLServerBasic.Get_DBConnect(strAppKey, str用户名, str密码);
            dt中间表 = SQLServerExecute.Execute_DataTable(" Select * From [" + (str表名 ?? string.Empty).Replace("]", "]]") + "]");
            foreach (System.Data.DataRow dr in dt中间表.Rows)
            {
                // One entry per row, duplicates kept; a DBNull value becomes an empty string.
                list区分字符.Add(dr["CleanString"].ToString());
            }
            return list区分字符;
        }
    }
}
