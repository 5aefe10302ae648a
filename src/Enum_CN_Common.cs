/*
 * Groups the numbered enums shared across the application: menu, permission, module and release
 * states, user and login modes, subsystem codes, paging, dates and sorting. Callers use member
 * names as text. SumDataCLS, for example, uses the names in 数据合计 as DataTable column names and the
 * names in 数值类型 as its format selector. Renaming a member therefore changes those strings.
 */
namespace PELBENOR.AppCommon5
{
    #region 通用-项目归属
    /// <summary>
    /// 11_通用-产品标识
    /// </summary>
    public static class Enum_CN_Common//枚举的类统一添加前缀Enum
    {

        #region 一级菜单_Excel数据转化_DPS_小贷行金额根据TYPE列配置
        /// <summary>
        /// 一级菜单名_Excel数据转化
        /// </summary>
        public enum 一级菜单
        {
            备用 = 0,
            Excel数据转化 = 1,
            DPS的初期Excel数据转化 = 2,
        }
        #endregion

        #region 权限版本
        /// <summary>
        /// 权限版本
        /// </summary>
        public enum 权限版本
        {
            /// <summary>
            /// Values 1 to 5 have the same names and numbers as in 程序模块版本. The members 0, 6, 7 and
            /// 8 have no counterpart with the same name there, because 程序模块版本 calls its 0 总体版.
            /// </summary>
            全部版本 = 0,
            全局版 = 1,
            决策版 = 2,
            管理版 = 3,
            用户版 = 4,
            任务计划 = 5,
            版本更新说明 = 6,
            通用版=7,
            专用版=8,
        }
        #endregion


        #region 用户状态
        /// <summary>
        /// 用户状态
        /// </summary>
        public enum 用户状态
        {
            开启 = 1,
            停用 = 2,

        }
        #endregion

        #region 统一说明_类别配置
        public enum 统一说明
        {
            类别配置 = 1,


        }

        #endregion

        #region 程序模块版本_
        /// <summary>
        /// 程序模块版本
        /// </summary>
        public enum 程序模块版本
        {
            总体版 = 0,
            全局版 = 1,
            决策版 = 2,
            管理版 = 3,
            用户版 = 4,
            任务计划 = 5,

        }
        #endregion

        #region 更新状态
        /// <summary>
        /// 24_通用-更新状态
        /// </summary>
        public enum 更新状态
        {
            /// <summary>
            /// Runs from 1 (unpublished) to 4 (deployed). Members 3 and 4 have the same names as
            /// 配置状态 3 and 4 in EnumDrp_CN_Common, but members 1 and 2 differ.
            /// </summary>
            未发布 = 1,
            已发布_未测试 = 2,
            已测试_未部署 = 3,
            已部署 = 4,

        }
        #endregion

        #region 全部权限用户名---20210920
        /// <summary>
        /// 33_统一-全部权限用户名
        /// </summary>
        public enum 全部权限用户名
        {
            sa = 1,
            admin = 2,
            agent = 3,
        }
        #endregion

        #region 应用系统状态-关于本程序柜台式办公设备弊端的说明-com1-3---20210920
        /// <summary>
        /// 2_统一-程序状态
        /// </summary>
        public enum 应用系统状态
        {
            研究 = 1,
            研发 = 2,
            重构 = 3,
            兼容 = 4,
            当前 = 5,
            新版 = 6,
            参照 = 7,
            承接 = 8,

        }
        #endregion

        #region 项目信息
        /// <summary>
        /// 3_统一-项目信息
        /// </summary>
        public enum 项目信息
        {
            项目分析_研发与开发本地版 = 1,
        }
        #endregion

        #region 开发版本
        /// <summary>
        /// 5_统一-开发版本
        /// </summary>
        public enum 开发版本
        {
            测试版 = 1,
            正式版 = 2,
            生产版 = 3,
        }
        #endregion

        #region 产品信息_类别等
        public enum 产品信息标识
        {
            产品类别 = 1,
            产品名称 = 2,
            产品型号 = 3,
        }
        #endregion

        #region 业务版本
        /// <summary>
        /// 13_通用-业务版本
        /// </summary>
        public enum 业务版本
        {
            试用版 = 1,
            免费版 = 2,
            服务版 = 3,
        }
        #endregion

        #region 权利类别
        /// <summary>
        /// 14_通用-权利类别
        /// </summary>
        public enum 权利类别
        {
            /// <summary>
            /// Starts at 0 with 试用权, while 业务版本 gives its 试用版 the value 1. Members with similar
            /// names in the two enums do not share numbers.
            /// </summary>
            试用权 = 0,
            免费权 = 1,
            使用权 = 2,
            所有权 = 3,
        }
        #endregion

        #region YQ的企业名称
        /// <summary>
        /// 15_通用-YQ的企业名称
        /// </summary>
        public enum WelreTro的企业名称
        {
            云清__信息技术服务 = 0,
            北京轻云软件技术有限公司 = 1,
            廊坊市清风科技有限公司 = 2,
            廊坊市安阁房地产经纪有限公司 = 3,
        }
        #endregion

        #region YQ的企业简称
        /// <summary>
        /// The short-name values 1 to 3 line up with values 1 to 3 of the full-name enum above.
        /// Only the full-name enum has a 0 member.
        /// </summary>
        public enum WelreTro的企业简称
        {
            北京轻云软件技术 = 1,
            廊坊清风科技 = 2,
            安阁房产 = 3,
        }
        #endregion

        #region 登录方式

        /// <summary>
        /// 登录方式45_统一-程序初期验证
        /// </summary>
        public enum 登录方式
        {
            统一登录 = 1,
            单独登录 = 2,
        }
        #endregion

        #region 分系统
        /// <summary>
        /// 	21_通用-分系统
        /// </summary>
        public enum 分系统
        {
            /// <summary>
            /// Codes are grouped by hundreds. 0 is 全局, and 101–106, 201–206 and 301–303 form three
            /// blocks of six, six and three members. Dividing by 100 gives the block, for example
            /// 203 / 100 = 2.
            /// </summary>
            全局 = 0,
            财务管理 = 101,
            采购管理 = 102,
            生产管理 = 103,
            销售管理 = 104,
            会计管理 = 105,
            专用业务 = 106,
            金融管理 = 201,
            保险管理 = 202,
            税务管理 = 203,
            审计管理 = 204,
            政策管理 = 205,
            扩展业务 = 206,
            建议管理 = 301,
            反馈管理 = 302,
            改进管理 = 303,
        }
        #endregion

        #region 分页类别---20210926
        /// <summary>
        /// 97_统一-分页类别
        /// </summary>
        public enum 分页类别
        {
            单页 = 1,
            多页 = 2,
        }
        #endregion

        #region 开始或结束
        /// <summary>
        /// 98_统一-数据记录的开始或结束
        /// </summary>
        public enum 开始或结束
        {
            开始 = 1,
            结束 = 2,
        }
        #endregion

        #region 日期
        /// <summary>
        /// 99_统一-日期
        /// </summary>
        public enum 日期
        {
            年 = 1,
            月 = 2,
            日 = 3,
        }
        #endregion

        #region 数据合计---20230603
        /// <summary>
        /// 段-62_数据合计
        /// </summary>
        public enum 数据合计
        {
            /// <summary>
            /// SumDataCLS writes into DataTable columns named after these members, not their
            /// numbers. A table passed there must therefore have columns called 列名称 and 合计数值.
            /// </summary>
            列名称 = 1,
            合计数值 = 2,
        }
        #endregion

        #region 数据类别---20230603
        /// <summary>
        /// 63_统一-数据类别
        /// </summary>
        public enum 数据类别
        {
            转化数据 = 1,
            录入数据 = 2,
            更新数据 = 3,

            自动记录 = 4,
        }
        #endregion

        #region 数值类型---20230603
        /// <summary>
        /// 段-数值类型
        /// </summary>
        public enum 数值类型
        {
            /// <summary>
            /// SumDataCLS compares its type text with these names. 整型 chooses the integer
            /// conversion and 两位小数 chooses the two-decimal one. Any other text leaves the 合计数值 cell
            /// unset.
            /// </summary>
            整型 = 1,
            两位小数 = 2,
        }
        #endregion

        #region 排序
        /// <summary>
        /// 71_统一-排序
        /// </summary>
        public enum 排序
        {
            正序 = 1,
            倒序 = 2,
        }
        #endregion

        #region SQL条件类别
        /// <summary>
        /// 段-90_SQL条件类别id20170608
        /// </summary>
        public enum SQL条件类别
        {
            文字 = 1,
            数值 = 2,
        }
        #endregion
    }
    #endregion

}
