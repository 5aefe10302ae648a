/*
 * Groups named constants for SQL Server table, view and field names, backup and run settings, and
 * paging actions, nested inside holder classes. Member names mix Chinese and Latin text. ToString
 * on a value returns that name exactly, so renaming a member changes any string built from it.
 * Values are explicit and often jump in blocks rather than counting up by one.
 */
using System;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 通用的数据库（SQL Server）的枚举类
    /// </summary>
    public class EnumDBSqlServer_CN_Common
    {
        public enum 业务数据监控_通用版_表名
        {
            CommWork_Monitor_RunProgram_WorkData = 1,
        }

        public enum 应用库_视图
        {
            view_0A_AppDB_RepeatSelect = 1
        }

        /// <summary>
        /// Numbering starts at 1 and leaves 0 unnamed, so default(全局库_其他_表名).ToString() returns
        /// "0".
        /// </summary>
        public enum 全局库_其他_表名
        {
            服务器IP地址配置表 = 1,
            Global_ServerCommHelpDirConfig = 2,
            全局_统一说明表 = 3,
        }

        public enum 全局库_统一_表名
        {
            /// <summary>
            /// 备用 takes 0, so a field of this type that was never assigned equals 备用 rather than an
            /// unnamed value.
            /// </summary>
            备用 = 0,
            全局_统一_应用系统配置表 = 1,
            全局_统一_应用系统说明表 = 2,
        }

        public enum 全局库_决策_表名
        {
            Global_Judge_Category = 1,
            Global_Judge_Status = 2,
            Global_Judge_Workflow = 3,
            Global_Judge_Parameter = 4,
            全局_决策_菜单项表 = 5,
        }

        /// <summary>
        /// 应用系统决策表等都用到字段ProgramName
        /// </summary>
        public enum 决策库_通用字段名称
        {
            ProgramName = 1,
        }

        ///(1) ★全局库_效能统计：yyyyMM：年月表的菜单配置
        public enum 全局库_效能_表名
        {
            //效能统计_年份配置之外的其他年统计菜单
            Global_Effect_DynMenu_YearConfig = 1,
            //效能统计_月份配置之外的其他月统计菜单
            Global_Effect_DynMenu_MonthConfig = 2,
            Global_Effect_DynMenu_NodeNumConfig = 3,
            //效能统计界面的分页统计条数的配置
            Global_Effect_PaginationConfig = 4,
        }

        public enum 全局库_区分_表名
        {
            Global_Diff_CleanString = 1,
        }

        //★版本控制库：通用  [表]的名字
        public enum 版本控制库_通用表名
        {
            /// <summary>
            /// Each module prefix has a ProgramModuleControl member ending in 01 and an UpdateNote
            /// member ending in 02, so the pair for one module always differs by exactly 1.
            /// </summary>
            Global_Version_ProgramModuleControl = 1,
            Global_Version_UpdateNote = 2,
            JC_A1_CW00_FinanceManage_Version_ProgramModuleControl = 1101,
            JC_A1_CW00_FinanceManage_Version_UpdateNote = 1102,
            JC_A2_CG00_MakeManage_Version_ProgramModuleControl = 1201,
            JC_A2_CG00_MakeManage_Version_UpdateNote = 1202,
            JC_A3_SC00_CreateManage_Version_ProgramModuleControl = 1301,
            JC_A3_SC00_CreateManage_Version_UpdateNote = 1302,
            JC_A4_XS00_SaleManage_Version_ProgramModuleControl = 1401,
            JC_A4_XS00_SaleManage_Version_UpdateNote = 1402,
            JC_A5_KJ00_AccountManage_Version_ProgramModuleControl = 1501,
            JC_A5_KJ00_AccountManage_Version_UpdateNote = 1502,
            JF_ZY00_SpecialWork_Version_ProgramModuleControl = 1601,
            JF_ZY00_SpecialWork_Version_UpdateNote = 1602,
            KZ_01_JR00_BankManage_Version_ProgramModuleControl = 2101,
            KZ_01_JR00_BankManage_Version_UpdateNote = 2102,
            KZ_02_BX00_SafeManage_Version_ProgramModuleControl = 2201,
            KZ_02_BX00_SafeManage_Version_UpdateNote = 2202,
            KZ_03_SW00_TaxManage_Version_ProgramModuleControl = 2301,
            KZ_03_SW00_TaxManage_Version_UpdateNote = 2302,
            KZ_04_SJ00_AuditManage_Version_ProgramModuleControl = 2401,
            KZ_04_SJ00_AuditManage_Version_UpdateNote = 2402,
            KZ_05_ZC00_PolicyManage_Version_ProgramModuleControl = 2501,
            KZ_05_ZC00_PolicyManage_Version_UpdateNote = 2502,
            KZ_EXT00_ExtendWork_Version_ProgramModuleControl = 2601,
            KZ_EXT00_ExtendWork_Version_UpdateNote = 2602,
            TS_01_JY00_AdviseManage_Version_ProgramModuleControl = 3101,
            TS_01_JY00_AdviseManage_Version_UpdateNote = 3102,
            TS_02_FK00_TickManage_Version_ProgramModuleControl = 3201,
            TS_02_FK00_TickManage_Version_UpdateNote = 3202,
            TS_03_GJ00_ImproveManage_Version_ProgramModuleControl = 3301,
            TS_03_GJ00_ImproveManage_Version_UpdateNote = 3302,
        }

        public enum 任务计划管理_表名
        {
            /// <summary>
            /// Values start at 101 here, so casting 1 or 2 to this type gives an unnamed value.
            /// </summary>
            Plan_ConfigNote = 101,
            Plan_RunRecord = 102,
        }

        //返回的通用资源管控的联合视图
        public enum 生产资源分配_联合视图名
        {
            view_union_HumanResource_Tables = 1
        }

        public enum 生产资源分配_通用表名
        {
            /// <summary>
            /// Each module prefix carries the same number here as in 生产资源分配_通用视图名, such as
            /// JC_A1_CW01 at 101 in both. Casting a value from one enum to the other therefore
            /// lands on the member with the same prefix. Global_RES_HumanResource and
            /// view_0C_HumanResource_Right both take 1.
            /// </summary>
            Global_RES_HumanResource = 1,
            JC_A1_CW01_FinanceManage_RES_HumanResource = 101,
            JC_A2_CG01_MakeManage_RES_HumanResource = 102,
            JC_A3_SC01_CreateManage_RES_HumanResource = 103,
            JC_A4_XS01_SaleManage_RES_HumanResource = 104,
            JC_A5_KJ01_AccountManage_RES_HumanResource = 105,
            JF_ZY01_SpecialWork_RES_HumanResource = 106,
            KZ_01_JR01_BankManage_RES_HumanResource = 201,
            KZ_02_BX01_SafeManage_RES_HumanResource = 202,
            KZ_03_SW01_TaxManage_RES_HumanResource = 203,
            KZ_04_SJ01_AuditManage_RES_HumanResource = 204,
            KZ_05_ZC01_PolicyManage_RES_HumanResource = 205,
            KZ_EXT01_ExtendWork_RES_HumanResource = 206,
            TS_01_JY01_AdviseManage_RES_HumanResource = 301,
            TS_02_FK01_TickManage_RES_HumanResource = 302,
            TS_03_GJ01_ImproveManage_RES_HumanResource = 303,
        }

        public enum 生产资源分配_通用视图名
        {
            /// <summary>
            /// The commas on their own lines are plain separators that split the list into blocks;
            /// they change no value.
            /// </summary>
            view_0C_HumanResource_Right = 1
        ,
            view_JC_A1_CW01_HumanResource_Right = 101,
            view_JC_A2_CG01_HumanResource_Right = 102,
            view_JC_A3_SC01_HumanResource_Right = 103,
            view_JC_A4_XS01_HumanResource_Right = 104,
            view_JC_A5_KJ01_HumanResource_Right = 105,
            view_JF_ZY01_HumanResource_Right = 106
        ,
            view_KZ_01_JR01_HumanResource_Right = 201,
            view_KZ_02_BX01_HumanResource_Right = 202,
            view_KZ_03_SW01_HumanResource_Right = 203,
            view_KZ_04_SJ01_HumanResource_Right = 204,
            view_KZ_05_ZC01_HumanResource_Right = 205,
            view_KZ_EXT01_HumanResource_Right = 206
        ,
            view_TS_01_JY01_HumanResource_Right = 301,
            view_TS_02_FK01_HumanResource_Right = 302,
            view_TS_03_GJ01_HumanResource_Right = 303
        }

        public enum 备份数据库类别
        {
            手工 = 1, 自动 = 2
        }

        //字段需保持一致：用于作为var变量使用：两个表中的字段保持相同即可
        public enum 数据库_字段名称
        {
            DB_Bak_Dir = 1, DB_Name = 2, Days = 3
        }

        public enum 数据库_表名
        {
            /// <summary>
            /// DbBak_MenuYearConfig takes 0 and so is the default of this type; the other four
            /// count up from 1 on one line.
            /// </summary>
            DbBak_MenuYearConfig = 0,
            DbBak_Directory = 1, DbBak_DbName = 2, DbBak_SaveDays = 3, DbBak_Log = 4
        }

        //《基础功能目录》
        public enum 全局库_模块_表名
        {
            Global_Module_BasicFuncNote = 1,
            Global_Module_FormMenuNote = 2,
            Global_Module_MenuFuncNote = 3,
            Global_Module_SelectItemNote = 4,
            Global_Module_ButtonFuncNote = 5
        }
    }

    public class EnumProgram_CN_Common
    {
        public enum 运行模式
        {
            /// <summary>
            /// The numbering here is the reverse of 备份数据库类别, where 手工 is 1 and 自动 is 2. Converting
            /// between the two by number swaps the meaning, while converting by name keeps it.
            /// </summary>
            自动 = 1, 手工 = 2
        }

        public enum 运行状态
        {
            成功 = 1, 数据异常 = 2, 失败 = 3
        }
    }

    public class EnumRe_CN_Common
    {
        public enum 多页状态
        {
            下拉框选择 = 1, 转到 = 2, 按钮_上一页 = 3, 按钮_下一页 = 4
        }
    }

    public class Enum_CommProcess
    {
        public static System.Collections.Generic.List<int> 获取_枚举中的值(Enum enumObj)
        {
            var enumList = new System.Collections.Generic.List<int>();

            return enumList;
        }

        public static System.Collections.Generic.List<string> 获取_枚举中的名称(Enum enumObj)
        {
            var enumList = new System.Collections.Generic.List<string>();

            return enumList;
        }
    }
}
