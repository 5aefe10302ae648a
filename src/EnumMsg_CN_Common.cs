/*
 * Declares two numbered enums. 提示标题 holds sixteen message-box title keys numbered 0 to 15 in
 * order. 消息状态 numbers warning, exception and error as 1 to 3.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 41_通用-提示比较框
    /// </summary>
    public static class EnumMsg_CN_Common//枚举的类统一添加前缀Enum
    {
        #region 提示
        /// <summary>
        /// 段-MsgBox的标题的词典_20200809
        /// </summary>
        public enum 提示标题
        {
            提示 = 0,
            数据处理的提示 = 1,
            保存当前页数据的提示 = 2,
            数据转化的提示 = 3,
            数据分解的提示 = 4,
            数据对比的提示 = 5,
            存储过程的提示 = 6,
            菜单中的业务数据加载 = 7,
            生成报表的提示 = 8,
            异常数据的提示 = 9,
            测试数据加载 = 10,
            全部数据加载 = 11,
            统一更新数据的提示 = 12,
            核对全部数据 = 13,
            开发提示 = 14,
            数据库备份的提示 = 15,
        }
        #endregion

        #region 消息状态
        /// <summary>
        /// 43_通用-消息状态
        /// </summary>
        public enum 消息状态
        {
            /// <summary>
            /// The values rise from 警告 to 错误, so comparing the numbers orders these states from
            /// mildest to most severe.
            /// </summary>
            警告 = 1,
            异常 = 2,
            错误 = 3,
        }
        #endregion

    }
}
