using System;
using System.Text;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 数据库访问的公共参数与SQL文本处理
    /// </summary>
    internal static class DbAccessCLS
    {
        /// <summary>
        /// The three constants are passed together to every database call in this library.
        /// </summary>
        internal const string DB_AppKey = "AppKey_SomeDB_Connect_CBEMS_AppService";
        internal const string DB_Uid = "basicapp";
        internal const string DB_Pwd = "YOUR_DB_PASSWORD";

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
