/*
 * Holds numbered enums whose member names also serve as text for drop-down lists and SQL values.
 * The status and workflow classes compare input with the name of 通用选项.全部. They fill grid combo
 * boxes from 状态分组 and 是否. They filter IsDisplay on the text '是', which is what 是否.是.ToString()
 * produces. Renaming any of these members therefore changes text that is stored and matched.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 31_通用-提示信息
    /// </summary>
    public static class EnumDrp_CN_Common//枚举的类统一添加前缀Enum
    {
        #region 单一的默认选项
        /// <summary>
        /// 段-50_默认选项20200607
        /// </summary>
        public enum 单一的默认选项
        {
            请选择 = 1,
            动态选择 = 2,
        }
        #endregion

        #region 查询分类
        public enum 查询分类
        {
            当前 = 0,
            全部 = 1,
        }
        #endregion

        #region 通用状态
        /// <summary>
        /// 段-90_通用状态id20230329
        /// </summary>
        public enum 通用状态
        {
            未完成 = 1,
            已完成 = 2,
        }
        #endregion

        #region 备用的标识
        /// <summary>
        /// 段-95_备用的标识id20210205
        /// </summary>
        public enum 备用的标识
        {
            备用 = 0,
        }
        #endregion

        #region 是否_
        /// <summary>
        /// 是 and 否 become the two items of every 是否显示 combo column. Their ToString text, not the
        /// numbers 1 and 2, is what the IsDisplay filters compare.
        /// </summary>
        public enum 是否
        {
            是 = 1,
            否 = 2,
        }

        #endregion

        #region 通用选项_
        /// <summary>
        /// 通用选项 numbers its members in blocks: 101 to 106 are progress states and 201 to 202 are a
        /// same-or-different choice. The hundreds digit tells the two groups apart, so 104 / 100 =
        /// 1 and 202 / 100 = 2.
        /// </summary>
        public enum 通用选项
        {
            全部 = 101,
            未完成 = 102,
            已完成 = 103,
            暂停 = 104,
            取消 = 105,
            再启动 = 106,

            不相同 = 201,
            相同 = 202,

        }

        #endregion

        #region 运行的间隔_
        public enum 运行的间隔
        {
            每天 = 1,
            每小时 = 2,
            每分钟 = 3,
        }

        #endregion

        #region 开发人员_
        public enum 开发人员
        {
            NormeLor = 1,
            预计分配_开发人员A = 2,
            预计分配_开发人员B = 3,
            预计分配_开发人员C = 4,
        }

        #endregion


        #region 配置状态
        /// <summary>
        /// 23_通用-配置状态
        /// </summary>
        public enum 配置状态
        {
            未配置 = 1,
            已配置_未测试 = 2,
            已测试_未部署 = 3,
            已部署 = 4,
        }
        #endregion

        #region 兼容_数据库处理类型
        /// <summary>
        /// 22_通用-兼容_数据库处理类型
        /// </summary>
        public enum 兼容_数据库处理类型
        {
            只读_db_datareader = 1,
            可编辑_db_owner = 2,
        }

        #endregion

        #region 权限区分_
        public enum 权限区分
        {
            公开的 = 1,
            内部的 = 2,
        }

        #endregion

        #region 文件夹分类_
        public enum 文件夹分类
        {
            文件夹 = 0,
            常用 = 1,
            备用 = 2,
            收存 = 3,
            收集 = 4,
        }

        #endregion

        #region 状态分组_
        /// <summary>
        /// The three names are loaded, in this order, as the items of the 状态分组 combo column that
        /// StatusConfigCLS builds. A StatusGroup value stored under any other text is not among
        /// those items.
        /// </summary>
        public enum 状态分组
        {
            未完成_多项 = 1,
            已完成_单项 = 2,
            其他_单项 = 3,

        }
        #endregion

        #region 优先级_
        public enum 优先级
        {
            高 = 1,
            中 = 2,
            低 = 3,
        }

        #endregion

        #region 重要程度_
        public enum 重要程度
        {
            高 = 1,
            中 = 2,
            低 = 3,
        }

        #endregion


        #region 菜单级别_
        public enum 菜单级别
        {
            一级菜单 = 1,
            二级菜单 = 2,
            三级菜单 = 3,
        }

        #endregion

        #region 复杂程度_
        public enum 复杂程度
        {
            高 = 1,
            中 = 2,
            低 = 3,
        }
        #endregion


    }
}
