/*
 * Defines SelectKey, whose four members, numbered 1 to 4, name the parts of a SQL query: the
 * connection key, the table or view, the WHERE condition and the ORDER condition.
 */
namespace PELBENOR.AppCommon5
{
    #region 通用-数据库处理区分、数据表名与字段名
    /// <summary>
    /// 32_通用-数据库处理区分
    /// </summary>
    public static class EnumDbDicKey_EN_Common //枚举的类统一添加前缀Enum
    {
        #region 所有SQL内容的数据一时词典
        /// <summary>
        /// 段-选定
        /// </summary>
        public enum SelectKey
        {
            AppKey_Connect = 1,
            TableNameOrViewName = 2,
            Where_SubCondition = 3,
            Order_SubCondition = 4,
        }
        #endregion

    }
    #endregion

}
