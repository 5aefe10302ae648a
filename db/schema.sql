-- The tables and views that the library's jobs read and write, with the seed rows a job needs to
-- start. Plain T-SQL; the SQL Server stand-in (stubs/SqlServerStandIn) runs it on a new database.

-- Configuration lists (CategoryConfigCLS, StatusConfigCLS, WorkflowConfigCLS, ParamConfigCLS, MenuItemConfigCLS)
CREATE TABLE [0C_Global_Judge_Category] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), CategoryDiff nvarchar(100),
    CategoryContent nvarchar(200), IsDisplay nvarchar(10), RightDiff nvarchar(20), OrderNumber int, Remark nvarchar(max) DEFAULT '');
GO
CREATE TABLE [0C_Global_Judge_Status] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), StatusDiff nvarchar(100),
    StatusContent nvarchar(200), StatusGroup nvarchar(20), IsDisplay nvarchar(10), OrderNumber int, Remark nvarchar(max) DEFAULT '');
GO
CREATE TABLE [0C_Global_Judge_Workflow] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), WorkflowDiff nvarchar(100),
    WorkflowContent nvarchar(200), WorkflowGroup nvarchar(20), IsDisplay nvarchar(10), OrderNumber int, Remark nvarchar(max) DEFAULT '');
GO
CREATE TABLE [0C_Global_Judge_Parameter] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), ParamDiff nvarchar(100),
    ParamContent nvarchar(max), IsUse nvarchar(10), OrderNumber int, Remark nvarchar(max) DEFAULT '');
GO
CREATE TABLE [全局_决策_菜单项表] (ID int IDENTITY(1,1) PRIMARY KEY, 应用程序模块 nvarchar(100), 菜单区分 nvarchar(100), 菜单项内容 nvarchar(200),
    菜单级别 nvarchar(20), 是否显示 nvarchar(10), 排序数值 int, 备注 nvarchar(max) DEFAULT '');
GO

-- Per-user settings (PaginationCLS_SqlServer, DynMenuNode_NumConfigCLS, DynMenu_MonthConfigCLS, DynMenu_YearConfigCLS)
CREATE TABLE [0C_Global_Effect_PaginationConfig] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), UserName nvarchar(50),
    PaginationNum int, Remark nvarchar(max));
GO
CREATE TABLE [0C_Global_Effect_DynMenu_NodeNumConfig] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), UserName nvarchar(50),
    NodeCategory nvarchar(10), IsDisplay nvarchar(10), Remark nvarchar(max));
GO
CREATE TABLE [0C_Global_Effect_DynMenu_MonthConfig] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), UserName nvarchar(50),
    Month nvarchar(2), IsDisplay nvarchar(10), Remark nvarchar(max));
GO
CREATE TABLE [0C_Global_Effect_DynMenu_YearConfig] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), UserName nvarchar(50),
    Year int, IsDisplay nvarchar(10), Remark nvarchar(max));
GO

-- Program-run monitor log (MonitorWorkDataCLS) and scheduled-task run log (PlanManageCLS)
CREATE TABLE [0T_CommWork_Monitor_RunProgram_WorkData] (ID int IDENTITY(1,1) PRIMARY KEY, SubSys nvarchar(100), ProgramCode nvarchar(50),
    AppProgramModule nvarchar(100), HumanName nvarchar(50), HumanCategory nvarchar(50), LoginTime datetime, Login_SumNum int,
    NetworkCard_MAC nvarchar(50), CloseTime datetime, Run_TimeSpan nvarchar(50), Run_SumTime nvarchar(50));
GO
CREATE TABLE [0P_Plan_RunRecord] (ID int IDENTITY(1,1) PRIMARY KEY, ProgramCode nvarchar(50), PlanName nvarchar(100), Run_BeginTime datetime,
    Run_EndTime datetime, Run_TimeSpan nvarchar(50), Run_SumNum int, Run_SumTime nvarchar(50), ProgramMessage nvarchar(max),
    RunModel nvarchar(10), RunStatus nvarchar(10), ErrorRecord nvarchar(max));
GO

-- Application database: duplicate check (U_CommWorkCLS.Get_RepeatData_*) and the licence record (Safe_Common)
CREATE TABLE [0A_AppDB_RepeatSelect] (SelectContent nvarchar(max));
GO
CREATE VIEW [view_0A_AppDB_RepeatSelect] AS
    SELECT SelectContent FROM [0A_AppDB_RepeatSelect] GROUP BY SelectContent HAVING COUNT(*) > 1;
GO
CREATE TABLE [0A_AppDB_AppToDo] (ID int IDENTITY(1,1) PRIMARY KEY, AppRecord nvarchar(max));
GO
INSERT INTO [0A_AppDB_AppToDo] (AppRecord) VALUES ('ABC');
GO

-- Programs and their update notes (Method_Common, DynRightCLS, Form_CommProgramUpdateNote)
CREATE TABLE [Global_Version_ProgramModuleControl] (ID int IDENTITY(1,1) PRIMARY KEY, ProgramName nvarchar(100), OrderCode nvarchar(50),
    VersionCategory nvarchar(50), UpdateStatus nvarchar(50), UpdateVersion nvarchar(50));
GO
CREATE TABLE [Global_Version_UpdateNote] (ID int IDENTITY(1,1) PRIMARY KEY, ProgramName nvarchar(100), UpdateVersion nvarchar(50),
    UpdateContent nvarchar(max), UpdateDate datetime);
GO
INSERT INTO [Global_Version_ProgramModuleControl] (ProgramName, OrderCode, VersionCategory, UpdateStatus, UpdateVersion)
    VALUES ('示例程序', 'A-01', '标准版', '已部署', '5.0.2');
GO
INSERT INTO [Global_Version_UpdateNote] (ProgramName, UpdateVersion, UpdateContent, UpdateDate) VALUES ('示例程序', '5.0.0', '首次发布：帮助列表与更新说明。', '2026-10-01');
GO
INSERT INTO [Global_Version_UpdateNote] (ProgramName, UpdateVersion, UpdateContent, UpdateDate) VALUES ('示例程序', '5.0.1', '更新说明列表可按版本号与内容筛选。', '2026-11-02');
GO
INSERT INTO [Global_Version_UpdateNote] (ProgramName, UpdateVersion, UpdateContent, UpdateDate) VALUES ('示例程序', '5.0.2', '通用帮助可从帮助列表打开。', '2026-12-01');
GO

-- Users and their rights (Right_CommProcess.Judge_UserLoginRight, DynRightCLS)
CREATE TABLE [Global_RES_HumanResource] (ID int IDENTITY(1,1) PRIMARY KEY, SubSys nvarchar(100), AppProgramModule nvarchar(100),
    LoginName nvarchar(50), LoginPassword nvarchar(50), UserStatus nvarchar(10), UserName nvarchar(50), HumanCategory nvarchar(50));
GO
CREATE VIEW [view_union_HumanResource_Tables] AS
    SELECT AppProgramModule, LoginName, LoginPassword, UserStatus, UserName, HumanCategory FROM [Global_RES_HumanResource];
GO
CREATE VIEW [view_0C_HumanResource_Right] AS
    SELECT h.ID, h.LoginName, h.UserStatus, p.OrderCode AS ProgramCode, h.AppProgramModule, h.HumanCategory, p.VersionCategory,
           p.UpdateStatus, p.UpdateVersion AS CurrentVersion, h.SubSys
    FROM [Global_RES_HumanResource] h JOIN [Global_Version_ProgramModuleControl] p ON p.ProgramName = h.AppProgramModule;
GO

-- Help notes per module and menu item (Module_*_Note): the queries filter on AppProgramModule/MenuItemTag and
-- sort on 排序数值; the row builders read ID, the name column, 说明, 排序数值 and 备注
CREATE TABLE [0C_Global_Module_BasicFuncNote] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), MenuItemTag nvarchar(100),
    判断的列名 nvarchar(100), 判断的说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO
CREATE TABLE [0C_Global_Module_FormMenuNote] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), MenuItemTag nvarchar(100),
    窗体菜单名称 nvarchar(100), 说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO
CREATE TABLE [0C_Global_Module_MenuFuncNote] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), MenuItemTag nvarchar(100),
    菜单列表名称 nvarchar(100), 说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO
CREATE TABLE [0C_Global_Module_SelectItemNote] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), MenuItemTag nvarchar(100),
    查询项名称 nvarchar(100), 说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO
CREATE TABLE [0C_Global_Module_ButtonFuncNote] (ID int IDENTITY(1,1) PRIMARY KEY, AppProgramModule nvarchar(100), MenuItemTag nvarchar(100),
    功能按钮名称 nvarchar(100), 说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO
CREATE TABLE [全局_统一说明表] (ID int IDENTITY(1,1) PRIMARY KEY, 应用程序模块 nvarchar(100), 菜单项 nvarchar(100),
    判断的列名 nvarchar(100), 判断的说明 nvarchar(max), 排序数值 int, 备注 nvarchar(max));
GO

-- Settings tables the caller names (J_CommJudgeCLS, U_CommWorkCLS.Get_Num_DisplayStatus: one row each;
-- M_CommManageCLS.Get_Num_DiffString: a list)
CREATE TABLE [服务器IP地址配置表] (IP地址 nvarchar(50));
GO
CREATE TABLE [Global_ServerCommHelpDirConfig] (CommHelpDir nvarchar(max));
GO
CREATE TABLE [Global_NumDisplayStatus] (是否显示 nvarchar(10));
GO
CREATE TABLE [Global_Diff_CleanString] (CleanString nvarchar(max));
GO

-- The older permission view that ShareDataCLS.Get_DYN_Right reads (Chinese column names)
CREATE VIEW [view_ShareData_HumanResource_Right] AS
    SELECT h.ID, h.UserName AS 人员姓名, p.OrderCode AS 程序编码, h.AppProgramModule AS 应用程序模块, h.HumanCategory AS 人员类别
    FROM [Global_RES_HumanResource] h JOIN [Global_Version_ProgramModuleControl] p ON p.ProgramName = h.AppProgramModule;
GO
