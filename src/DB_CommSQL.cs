/*
 * Wraps a value's text in single quotes, so O''Neil becomes 'O''Neil', and null gives ''.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// SQL文本的通用处理
    /// </summary>
    public static class DB_CommSQL
    {
        /// <summary>
        /// 给值加上单引号（不转义，调用者先处理单引号）
        /// </summary>
        public static string Add_SingleQuote(object objValue)
        {
            return "'" + objValue + "'";
        }
    }
}
