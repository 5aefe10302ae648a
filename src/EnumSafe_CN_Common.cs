/*
 * Declares 版本状态, seven stages numbered 0 to 6 that end in 生产. Also declares 验证状态, a two-value pass
 * or fail result.
 */
namespace PELBENOR.AppCommon5
{
    #region 通用-版本状态
    /// <summary>
    /// 42_通用-SQL安装状态
    /// </summary>
    public static class EnumSafe_CN_Common//枚举的类统一添加前缀Enum
    {
        #region 版本状态
        /// <summary>
        /// 版本的状态
        /// </summary>
        public enum 版本状态
        {
            备用 = 0,
            展示期间 = 1,
            开发期间 = 2,
            测试期间 = 3,
            试运行期间 = 4,
            重构期间 = 5,
            生产 = 6,
        }
        #endregion

        #region 验证状态
        /// <summary>
        /// 验证的状态
        /// </summary>
        public enum 验证状态
        {
            验证通过 = 1,
            验证失败 = 2,
        }
        #endregion

    }
    #endregion

}
