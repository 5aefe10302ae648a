/*
 * Strips every carriage return and line feed from a string, so a CR LF between a and b leaves ab.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 字符串的通用处理
    /// </summary>
    public static class String_Common
    {
        /// <summary>
        /// 去除“回车换行”
        /// </summary>
        public static string Remove_Enter_Newline(string str)
        {
            return str.Replace("\r", string.Empty).Replace("\n", string.Empty);
        }
    }
}
