using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 数据库访问的公共参数与SQL文本处理
    /// </summary>
    internal static class DbAccessCLS
    {
        /// <summary>
        /// The three values are passed together to every database call in this library; the
        /// password is read from the caller's App.config (appSettings key AppKey_SomeDB_Password_CBEMS_AppService).
        /// </summary>
        internal const string DB_AppKey = "AppKey_SomeDB_Connect_CBEMS_AppService";
        internal const string DB_Uid = "basicapp";
        internal static readonly string DB_Pwd = Config_Common.Get_KeyValue("AppKey_SomeDB_Password_CBEMS_AppService");

        /// <summary>
        /// 处理SQL字符串值中的单引号
        /// </summary>
        internal static string Escape_Text(string str)
        {
            // A null value becomes an empty string, so the literal built from it is always ''.
            if (str == null)
            {
                return string.Empty;
            }
            // Doubling each quote keeps it inside a single-quoted literal, e.g. O'Neil becomes
            // O''Neil.
            return str.Replace("'", "''");
        }

        /// <summary>
        /// 处理 LIKE 匹配文本：单引号加倍，通配符 % _ [ 与转义符 \ 前加 \，与 ESCAPE '\' 一起按原文匹配
        /// </summary>
        internal static string Escape_LikeText(string str)
        {
            // e.g. 5%_O'Neil becomes 5\%\_O''Neil, which like '%5\%\_O''Neil%' ESCAPE '\' matches
            // only where the text itself stands.
            return Escape_Text(str).Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace("[", "\\[");
        }

        /// <summary>
        /// ID列表 "1,2,4" 转为整数SQL参数 @id0,@id1,@id2
        /// </summary>
        internal static SqlParameter[] Get_IdListParams(string strIDS)
        {
            return strIDS.Split(',').Select((strID, i) => new SqlParameter("@id" + i, int.Parse(strID.Trim()))).ToArray();
        }

        /// <summary>
        /// SQL参数名以逗号相连，用于 IN ( )
        /// </summary>
        internal static string Join_ParamNames(SqlParameter[] arrSqlParam)
        {
            return string.Join(",", arrSqlParam.Select(p => p.ParameterName));
        }

        /// <summary>
        /// 去掉条件开头的 Where 关键字（不分大小写）
        /// </summary>
        internal static string Remove_WhereKeyword(string strWhere)
        {
            // Only the leading keyword goes, so "where" inside a name, a value or a subquery stays.
            return Regex.Replace(strWhere, @"^\s*where\b", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 处理SQL对象名称中的右方括号
        /// </summary>
        internal static string Escape_Name(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            // Doubling the closing bracket keeps it inside a bracketed name, e.g. a]b becomes
            // a]]b.
            return str.Replace("]", "]]");
        }

        /// <summary>
        /// 确定码只保留数字、逗号与空格
        /// </summary>
        internal static string Filter_IdList(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            // Any other character is dropped, so "1, 2;x" becomes "1, 2" and an input with no
            // digits becomes empty.
            StringBuilder sb = new StringBuilder();
            foreach (char ch in str)
            {
                if ((ch >= '0' && ch <= '9') || ch == ',' || ch == ' ')
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
    }
}
