/*
 * The tests seed configuration and business tables with SQL text, then call the library's static
 * configuration, permission, logging and helper classes and check the tables, lists, flags, grid
 * cells and message boxes they produce. Each test uses its own module, category and code values
 * (C1模块, C4-01 and so on), so rows left by other tests fall outside its filters. Some tests set
 * process-wide static state, the PPsc_Common_LoginInfo fields in C6 and
 * SQLServerExecute.ConnectString in C3, and those values stay set for whatever runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELBENOR.AppCommon5.Tests
{
    /// <summary>Configuration and business-table jobs C1-C10, against the SQL Server stand-in.</summary>
    public class ConfigTests
    {
        /// <summary>
        /// Callers call this straight after an insert, so the highest ID is the row just added.
        /// </summary>
        private static int LastId(string table)
        {
            return Convert.ToInt32(Ui.Rows("Select Max(ID) From [" + table + "]").Rows[0][0]);
        }

        /// <summary>
        /// Only Text is set; Get_DYN_Right receives it as the update-status choice.
        /// </summary>
        private static ComboBox Combo(string text)
        {
            return new ComboBox { Text = text };
        }

        [Fact]
        public void C1_ConfigListsDropDownsLookupsAndGridLayout()
        {
            // 甲 and 丙 are displayed ('是') and 乙 is not; the order numbers 2, 1 and 3 decide the
            // order of the results, and only 丙 has the remark 要点.
            foreach (string v in new[] { "'C1甲','是',2,''", "'C1乙','否',1,''", "'C1丙','是',3,'要点'" })
                Ui.Sql("Insert into [0C_Global_Judge_Category] (AppProgramModule,CategoryDiff,CategoryContent,IsDisplay,OrderNumber,Remark,RightDiff) Values('C1模块','C1类别'," + v + ",'公开的')");
            DataTable shown = CategoryConfigCLS.Get_CategoryConfig_Content("C1模块", "C1类别", "是", "", "", "");
            // Filtering on '是' drops 乙, and the rest come back by OrderNumber: 甲 (2), then 丙 (3).
            Assert.Equal(new[] { "C1甲", "C1丙" }, Ui.Values(shown, "CategoryContent"));
            // With '全部' the display filter is off, and the remark filter '要' matches only 丙's
            // remark 要点.
            Assert.Equal(new[] { "C1丙" }, Ui.Values(CategoryConfigCLS.Get_CategoryConfig_Content("C1模块", "C1类别", "全部", "", "要", ""), "CategoryContent"));
            // '否' keeps only the hidden row, and the content filter '乙' matches it.
            Assert.Equal(new[] { "C1乙" }, Ui.Values(CategoryConfigCLS.Get_CategoryConfig_Content("C1模块", "C1类别", "否", "乙", "", ""), "CategoryContent"));
            // A trailing comma in the ID filter is dropped, and a null filter is no ID filter.
            Assert.Equal(new[] { "C1甲" }, Ui.Values(CategoryConfigCLS.Get_CategoryConfig_Content("C1模块", "C1类别", "是", "", "", shown.Rows[0]["ID"] + ","), "CategoryContent"));
            Assert.Equal(new[] { "C1甲", "C1丙" }, Ui.Values(CategoryConfigCLS.Get_CategoryConfig_Content("C1模块", "C1类别", "是", "", "", null), "CategoryContent"));

            foreach (string v in new[] { "'C1待办','是',2", "'C1作废','否',1", "'C1完成','是',1" })
                Ui.Sql("Insert into [0C_Global_Judge_Status] (AppProgramModule,StatusDiff,StatusContent,IsDisplay,OrderNumber,StatusGroup) Values('C1模块','C1状态'," + v + ",'其他_单项')");
            // 作废 is hidden and is dropped; the other two come back by OrderNumber, 完成 (1) before
            // 待办 (2).
            Assert.Equal(new[] { "C1完成", "C1待办" }, Ui.Values(StatusConfigCLS.Get_StatusConfig_Drp_DT("C1模块", "C1状态"), "StatusContent"));

            Ui.Sql("Insert into [0C_Global_Judge_Workflow] (AppProgramModule,WorkflowDiff,WorkflowContent,IsDisplay,OrderNumber) Values('C1模块','C1流转','C1审核','是',1)");
            // The ID is taken before the second insert, so it belongs to C1审核.
            int workflowId = LastId("0C_Global_Judge_Workflow");
            Ui.Sql("Insert into [0C_Global_Judge_Workflow] (AppProgramModule,WorkflowDiff,WorkflowContent,IsDisplay,OrderNumber) Values('C1模块','C1流转','C1停用','否',2)");
            Assert.Equal(workflowId, WorkflowConfigCLS.Get_ID_By_WorkflowConfigContent("C1模块", "C1流转", "C1审核"));
            // C1停用 is stored with IsDisplay '否', and the lookup gives 0 for it instead of its ID.
            Assert.Equal(0, WorkflowConfigCLS.Get_ID_By_WorkflowConfigContent("C1模块", "C1流转", "C1停用"));

            foreach (string v in new[] { "'C1文件','二级菜单',2", "'C1编辑','三级菜单',1" })
                Ui.Sql("Insert into [全局_决策_菜单项表] (应用程序模块,菜单区分,菜单项内容,菜单级别,排序数值,是否显示) Values('C1模块','C1菜单'," + v + ",'是')");
            // Both menu rows are shown, ordered by 排序数值: 编辑 (1) before 文件 (2).
            Assert.Equal(new[] { "C1编辑", "C1文件" }, Ui.Values(MenuItemConfigCLS.Get_MenuItemConfig_Content("C1模块", "C1菜单", "全部", "", "", ""), "菜单项内容"));
            // Filtering by level '二级菜单' leaves only 文件.
            Assert.Equal(new[] { "C1文件" }, Ui.Values(MenuItemConfigCLS.Get_MenuItemConfig_Drp_DT("C1模块", "C1菜单", "二级菜单"), "菜单项内容"));

            DataGridView dgv = new DataGridView();
            CategoryConfigCLS.Create_CategoryConfig_ColumnData(dgv);
            for (int i = 0; i < shown.Rows.Count; i++)
                dgv.Rows.Add(CategoryConfigCLS.Create_CategoryConfig_RowData(shown.Rows[i], i));
            // Grid row 1 is 丙, the second displayed row.
            DataGridViewRow row = dgv.Rows[1];
            Assert.Equal(shown.Rows[1]["ID"].ToString(), row.Cells["col确定码"].Value);
            // Cells hold strings; 序号 is the row index plus one, so index 1 gives "2".
            Assert.Equal(new object[] { "2", "C1丙", "3", "是", "公开的", "要点" },
                new[] { "col序号", "col类别内容", "col排序数值", "col是否显示", "col权限区分", "col备注" }.Select(c => row.Cells[c].Value));
        }

        [Fact]
        public void C2_ParameterWriteThenReadAndPermissionFlag()
        {
            Ui.Sql("Insert into [0C_Global_Judge_Parameter] (AppProgramModule,ParamDiff,ParamContent,IsUse,OrderNumber) Values('C2模块','C2参数','旧值','是',1)");
            Ui.Sql("Insert into [0C_Global_Judge_Parameter] (AppProgramModule,ParamDiff,ParamContent,IsUse,OrderNumber) Values('C2模块','C2权限','张三','是',1)");
            // Only one row matches C2模块/C2参数, so the update reports 1.
            Assert.Equal(1, ParamConfigCLS.Update_ParamConfig_Content("C2模块", "C2参数", "新值"));
            Assert.Equal("新值", ParamConfigCLS.Get_ParamContent("C2模块", "C2参数"));
            // A parameter with no row gives an empty string, not null.
            Assert.Equal("", ParamConfigCLS.Get_ParamContent("C2模块", "C2无此参数"));
            // 张三 is the stored content of C2权限; 李四 is not.
            Assert.True(ParamConfigCLS.Get_ControlRight_Flag("C2模块", "C2权限", "张三"));
            Assert.False(ParamConfigCLS.Get_ControlRight_Flag("C2模块", "C2权限", "李四"));
        }

        [Fact]
        public void C3_NodeMonthAndYearMenuSettings()
        {
            // The asserts show the defaults leave 日 displayed; only 月 is then switched off.
            DynMenuNode_NumConfigCLS.Add_YMD_3_DefaultValue("C3模块", "C3用户");
            Ui.Sql("Update [0C_Global_Effect_DynMenu_NodeNumConfig] Set IsDisplay = '否' Where AppProgramModule = 'C3模块' AND NodeCategory = '月'");
            Assert.True(DynMenuNode_NumConfigCLS.Get_DisplayFlag("C3模块", "C3用户", "日"));
            Assert.False(DynMenuNode_NumConfigCLS.Get_DisplayFlag("C3模块", "C3用户", "月"));

            DynMenu_MonthConfigCLS.Add_Month_12_DefaultValue("C3模块", "C3用户");
            // Twelve default months, "01" to "12", zero-padded.
            Assert.Equal(Enumerable.Range(1, 12).Select(m => m.ToString("00")), Ui.Values(DynMenu_MonthConfigCLS.Get_MonthConfig_Content("C3模块", "C3用户"), "Month"));
            // Only 03 and 11 are expected back, and '倒序' puts 11 first.
            Ui.Sql("Update [0C_Global_Effect_DynMenu_MonthConfig] Set IsDisplay = '是' Where AppProgramModule = 'C3模块' AND Month in ('03','11')");
            Assert.Equal(new[] { "11", "03" }, Ui.Values(DynMenu_MonthConfigCLS.Get_JudgeMonth_DT("C3模块", "C3用户", "倒序"), "Month"));

            // Both years are stored with IsDisplay '否', yet the call below returns them, so it
            // does not filter on display.
            foreach (int y in new[] { 2025, 2026 })
                Ui.Sql("Insert into [0C_Global_Effect_DynMenu_YearConfig] (AppProgramModule,UserName,Year,IsDisplay,Remark) Values('C3模块','C3用户'," + y + ",'否','')");
            // Called first, with no connection left by an earlier call.
            SQLServerExecute.ConnectString = string.Empty;
            Assert.Equal(new[] { "2026", "2025" }, Ui.Values(DynMenu_YearConfigCLS.Get_AllYear_DT("C3模块", "C3用户", "倒序"), "Year"));
            // Cleared again so the month call also starts without a connection.
            SQLServerExecute.ConnectString = string.Empty;
            DataTable months = DynMenu_MonthConfigCLS.Get_AllMonth_DT("C3模块", "C3用户", "正序");
            // All twelve months come back in ascending order, the hidden ones included.
            Assert.Equal(12, months.Rows.Count);
            Assert.Equal("12", months.Rows[11]["Month"]);
        }

        [Fact]
        public void C4_ModulePermissionsFilteredByUpdateStatus()
        {
            // The three modules have UpdateStatus 未发布, 已部署 and empty, and c4user gets a
            // human-resource row for each.
            foreach (string[] p in new[] { new[] { "C4模块甲", "C4-01", "未发布" }, new[] { "C4模块乙", "C4-02", "已部署" }, new[] { "C4模块丙", "C4-03", "" } })
            {
                Ui.Sql("Insert into [Global_Version_ProgramModuleControl] (ProgramName,OrderCode,VersionCategory,UpdateStatus,UpdateVersion) Values('" + p[0] + "','" + p[1] + "','标准版','" + p[2] + "','1.0')");
                Ui.Sql("Insert into [Global_RES_HumanResource] (SubSys,AppProgramModule,LoginName,LoginPassword,UserStatus,UserName,HumanCategory) Values('C4分系统','" + p[0] + "','c4user','x','开启','C4人员','管理员')");
            }
            const string view = "view_0C_HumanResource_Right";
            // '未完成' matches 未发布 and the empty status, '已完成' matches 已部署, '未发布' matches only
            // itself, and '全部' returns all three.
            Assert.Equal(new[] { "C4-01", "C4-03" }, Ui.Values(DynRightCLS.Get_DYN_Right(Ui.AppKey, view, "c4user", Combo("未完成")), "ProgramCode"));
            Assert.Equal(new[] { "C4-02" }, Ui.Values(DynRightCLS.Get_DYN_Right(Ui.AppKey, view, "c4user", Combo("已完成")), "ProgramCode"));
            Assert.Equal(new[] { "C4-01" }, Ui.Values(DynRightCLS.Get_DYN_Right(Ui.AppKey, view, "c4user", Combo("未发布")), "ProgramCode"));
            Assert.Equal(3, DynRightCLS.Get_DYN_Right(Ui.AppKey, view, "c4user", Combo("全部")).Rows.Count);
            // The share-data view is keyed by the user name C4人员 and returns the code under 程序编码.
            Assert.Equal(new[] { "C4-01", "C4-02", "C4-03" }, Ui.Values(ShareDataCLS.Get_DYN_Right("C4人员", "view_ShareData_HumanResource_Right"), "程序编码"));
        }

        [Fact]
        public void C5_NoteQueriesFeedTheirRowBuilders()
        {
            // The five note tables differ only in the names of their name and text columns, so one
            // loop checks each query together with its row builder.
            var notes = new (string Table, string Name, string Text, Func<string, string, DataTable> Query, Func<DataRow, int, string[]> Row)[]
            {
                ("0C_Global_Module_BasicFuncNote", "判断的列名", "判断的说明", Module_BasicFunc_Note.Get_BasicFuncNote_Content, Module_BasicFunc_Note.Create_BasicFuncNote_RowData),
                ("0C_Global_Module_FormMenuNote", "窗体菜单名称", "说明", Module_FormMenu_FuncNote.Get_FormMenuFuncNote_Content, Module_FormMenu_FuncNote.Create_FormMenuFuncNote_RowData),
                ("0C_Global_Module_MenuFuncNote", "菜单列表名称", "说明", Module_MenuList_FuncNote.Get_MenuListFuncNote_Content, Module_MenuList_FuncNote.Create_MenuListFuncNote_RowData),
                ("0C_Global_Module_SelectItemNote", "查询项名称", "说明", Module_SelectItem_Note.Get_SelectItemNote_Content, Module_SelectItem_Note.Create_SelectItemNote_RowData),
                ("0C_Global_Module_ButtonFuncNote", "功能按钮名称", "说明", Module_FuncButton_Note.Get_FuncButtonNote_Content, Module_FuncButton_Note.Create_FuncButtonNote_RowData),
            };
            foreach (var n in notes)
            {
                // 后者 (order 2) is inserted before 前者 (order 1), so 前者 coming back first shows the
                // rows are sorted by 排序数值 and not by insertion.
                foreach (string v in new[] { "'后者','第二条',2", "'前者','第一条',1" })
                    Ui.Sql("Insert into [" + n.Table + "] (AppProgramModule,MenuItemTag," + n.Name + "," + n.Text + ",排序数值,备注) Values('C5模块','C5菜单项'," + v + ",'注')");
                DataTable dt = n.Query("C5模块", "C5菜单项");
                Assert.Equal(2, dt.Rows.Count);
                // The row builder gives the ID, the fixed text 数据库, the row index plus one, then
                // the name, text, order and remark.
                Assert.Equal(new[] { dt.Rows[0]["ID"].ToString(), "数据库", "1", "前者", "第一条", "1", "注" }, n.Row(dt.Rows[0], 0));
            }
        }

        [Fact]
        public void C6_MonitorLogAccumulatesRunTime()
        {
            // These static fields stay set for later tests in the same process.
            PPsc_Common_LoginInfo.PP_strSubSys = "C6分系统";
            PPsc_Common_LoginInfo.PP_strProgramCode = "C6-01";
            PPsc_Common_LoginInfo.PP_strAppModule = "C6模块";
            PPsc_Common_LoginInfo.PP_strUserName = "C6用户";
            PPsc_Common_LoginInfo.PP_strHumanCategory = "管理员";
            DateTime t = new DateTime(2026, 3, 2, 8, 0, 0);
            // Two sessions of 1 hour and 0.5 hour: the second row holds a total of 01:30:00, a
            // login count of 2, and its own span of 30 min = 1800000 ms.
            string id1 = MonitorWorkDataCLS.Add_AppProgramModule_CommLoginInfo(t, "00-11-22-33-44-55");
            MonitorWorkDataCLS.Update_AppProgramModule_CommCloseInfo(id1, t, t.AddHours(1));
            string id2 = MonitorWorkDataCLS.Add_AppProgramModule_CommLoginInfo(t.AddHours(2), "00-11-22-33-44-55");
            MonitorWorkDataCLS.Update_AppProgramModule_CommCloseInfo(id2, t.AddHours(2), t.AddHours(2.5));

            DataRow row = Ui.Rows("Select * From [0T_CommWork_Monitor_RunProgram_WorkData] Where ID = " + id2).Rows[0];
            Assert.NotEqual(id1, id2);
            Assert.Equal("01:30:00", row["Run_SumTime"]);
            Assert.Equal(2, Convert.ToInt32(row["Login_SumNum"]));
            Assert.Equal("1800000 毫秒", row["Run_TimeSpan"]);
        }

        [Fact]
        public void C7_PlanRunLogCountsRuns()
        {
            DateTime t = new DateTime(2026, 3, 2, 1, 0, 0);
            // Runs of 5 and 2 minutes give running counts 1 and 2 and cumulative times 00:05:00
            // and 00:07:00.
            PlanManageCLS.Record_RunPlanInfo("C7-01", "C7计划", t, t.AddMinutes(5), "完成", "自动", "成功", "");
            PlanManageCLS.Record_RunPlanInfo("C7-01", "C7计划", t.AddDays(1), t.AddDays(1).AddMinutes(2), "完成", "自动", "成功", "");
            DataTable dt = Ui.Rows("Select * From [0P_Plan_RunRecord] Where ProgramCode = 'C7-01' Order By ID");
            Assert.Equal(new[] { "1", "2" }, Ui.Values(dt, "Run_SumNum"));
            Assert.Equal(new[] { "00:05:00", "00:07:00" }, Ui.Values(dt, "Run_SumTime"));
        }

        [Fact]
        public void C8_SingleRowSettingWarnsUnlessExactlyOneRow()
        {
            string ip = null;
            Ui.Sql("Insert into [服务器IP地址配置表] (IP地址) Values('192.168.10.8')");
            // With exactly one row, no message box appears and the IP is returned.
            Assert.Empty(Ui.Boxes(() => ip = J_CommJudgeCLS.Get_ServerIP(Ui.AppKey, "basicapp", Ui.Pwd, "服务器IP地址配置表")));
            Assert.Equal("192.168.10.8", ip);

            // A second row makes the call show one warning and return an empty string.
            Ui.Sql("Insert into [服务器IP地址配置表] (IP地址) Values('192.168.10.9')");
            List<string> boxes = Ui.Boxes(() => ip = J_CommJudgeCLS.Get_ServerIP(Ui.AppKey, "basicapp", Ui.Pwd, "服务器IP地址配置表"));
            Assert.Equal(new[] { "请仅保存一条 [服务器的IP地址] 记录！" }, boxes);
            Assert.Equal("", ip);

            Ui.Sql("Insert into [Global_NumDisplayStatus] (是否显示) Values('否')");
            // The stored flag '否' is read back as it is.
            Assert.Equal("否", U_CommWorkCLS.Get_Num_DisplayStatus(Ui.AppKey, "basicapp", Ui.Pwd, "Global_NumDisplayStatus"));
            foreach (string c in new[] { "C8甲", "C8乙" })
                Ui.Sql("Insert into [Global_Diff_CleanString] (CleanString) Values('" + c + "')");
            // The clean strings come back in insertion order.
            Assert.Equal(new[] { "C8甲", "C8乙" }, M_CommManageCLS.Get_Num_DiffString(Ui.AppKey, "basicapp", Ui.Pwd, "Global_Diff_CleanString"));
        }

        [Fact]
        public void C9_RepeatCheckReturnsTheRepeatedValue()
        {
            foreach (string c in new[] { "C9甲", "C9乙" })
                Ui.Sql("Insert into [0C_Global_Judge_Category] (AppProgramModule,CategoryDiff,CategoryContent,IsDisplay,OrderNumber) Values('C9模块','C9类别','" + c + "','是',1)");
            // editedId is C9乙's ID; passed as the edited row, its stored value is left out of the
            // comparison.
            int editedId = LastId("0C_Global_Judge_Category");
            // The grid edits row C9乙 (its stored value is left out) and holds C9甲 again and a new C9丙.
            List<string> repeated = U_CommWorkCLS.Get_RepeatData_1_Column(Ui.AppKey, "basicapp", Ui.Pwd, Ui.AppKey, "basicapp", Ui.Pwd,
                "CategoryContent", "0C_Global_Judge_Category", "view_0A_AppDB_RepeatSelect", editedId.ToString(), new List<string> { "C9甲", "C9丙" });
            // 甲 is both stored and in the list, so it is a repeat; 丙 is only in the list.
            Assert.Contains("C9甲", repeated);
            Assert.DoesNotContain("C9乙", repeated);
            Assert.DoesNotContain("C9丙", repeated);
        }

        [Fact]
        public void C10_SummaryRowsForBothNumberTypes()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("列名称");
            dt.Columns.Add("合计数值");
            // '整型' rounds 12.6 to 13, and '两位小数' cuts 3.14159 to 3.14; the second argument is the
            // row position in the empty table.
            SumDataCLS.Return_SelectDataSum(dt, 0, "数量", "整型", "12.6");
            SumDataCLS.Return_SelectDataSum(dt, 1, "金额", "两位小数", "3.14159");
            Assert.Equal(new[] { "数量", "金额" }, Ui.Values(dt, "列名称"));
            Assert.Equal(new[] { "13", "3.14" }, Ui.Values(dt, "合计数值"));
        }
    }
}
