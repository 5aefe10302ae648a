/*
 * Tests the SQL Server helper library against a live database. Each test creates its own table or
 * seed rows through Ui.Sql, then calls a static (CommSc, CommScWork) or instance (CommDyn,
 * CommDynWork) entry point and checks the result, often by reading rows back through Ui.Rows.
 * Every call passes the same Key, Uid and Pwd that Ui uses, so setup, the call under test and the
 * check all reach one database. Some tests also depend on tables that must already exist, such as
 * Global_Version_ProgramModuleControl and 0C_Global_Judge_Category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PELBENOR.AppCommon5.Tests
{
    public class DbTests
    {
        /// <summary>
        /// Uid matches the login that Ui.Sql and Ui.Rows pass, so the tests see the same data as
        /// the helpers.
        /// </summary>
        private const string Key = Ui.AppKey, Uid = "basicapp", Pwd = Ui.Pwd;

        /// <summary>
        /// Creates a table whose identity ID starts at 1 and inserts one row per name in order.
        /// Even indexes get Grp 甲 and odd ones get 乙, and Num is (i + 1) * 10. For example,
        /// a,b,a,c,b gives IDs 1..5, Grp 甲,乙,甲,乙,甲 and Num 10..50. Names are pasted into the SQL as
        /// they are, so they must not contain a quote.
        /// </summary>
        private static void Table(string name, params string[] names)
        {
            Ui.Sql("CREATE TABLE [" + name + "] (ID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50), Grp nvarchar(10), Num int)");
            for (int i = 0; i < names.Length; i++)
            {
                Ui.Sql("INSERT INTO [" + name + "] (Name, Grp, Num) VALUES ('" + names[i] + "', '" + (i % 2 == 0 ? "甲" : "乙") + "', " + (i + 1) * 10 + ")");
            }
        }

        /// <summary>
        /// Returns the Name column as text, in the table's row order.
        /// </summary>
        private static List<string> Names(DataTable dt) => Ui.Values(dt, "Name");

        [Fact]
        public void D1_RunSqlTextThroughBothEntryPoints()
        {
            Table("D1表");
            Assert.Equal(1, DB_SqlServer_CommSc.Execute_SQL_NonQuery(Key, Uid, Pwd, "INSERT INTO [D1表] (Name) VALUES ('静态')"));
            DB_SqlServer_CommDyn dyn = new DB_SqlServer_CommDyn();
            Assert.Equal(1, dyn.Execute_SQL_NonQuery(Key, Uid, Pwd, "INSERT INTO [D1表] (Name) VALUES ('实例')"));
            // Both rows come back in ID order, so the static and instance entry points wrote to
            // the same table.
            Assert.Equal(new[] { "静态", "实例" }, Names(DB_SqlServer_CommSc.Execute_SQL_DT(Key, Uid, Pwd, "SELECT * FROM [D1表] ORDER BY ID")));
            DataTable dt = dyn.Execute_SQL_DT(Key, Uid, Pwd, "SELECT ID, Name FROM [D1表] WHERE Name = '实例'");
            // ID is read as a boxed int, so it must equal the int 2 rather than a string.
            Assert.Equal(2, dt.Rows[0]["ID"]);
        }

        [Fact]
        public void D2_RunStoredProcedures()
        {
            // Table gives Grp 甲, 乙, 甲 to these three names, so each name already shows its group.
            Table("D2表", "甲一", "乙一", "甲二");
            Ui.Sql("CREATE PROCEDURE D2_全部 AS SELECT * FROM [D2表] ORDER BY ID");
            Ui.Sql("CREATE PROCEDURE D2_按组 @Grp nvarchar(10) AS SELECT * FROM [D2表] WHERE Grp = @Grp ORDER BY ID");
            // D2_全部 takes no parameters and returns all three rows.
            Assert.Equal(3, DB_SqlServer_CommSc.Execute_Procedure(Key, Uid, Pwd, "D2_全部", 1).Rows.Count);
            SqlParameter[] args = { new SqlParameter("@Grp", "甲") };
            // With @Grp set to 甲, only rows 1 and 3 match, in ID order.
            Assert.Equal(new[] { "甲一", "甲二" }, Names(DB_SqlServer_CommSc.Execute_Procedure_Param(Key, Uid, Pwd, "D2_按组", args, 1)));
            SqlParameter[] args2 = { new SqlParameter("@Grp", "乙") };
            // A new parameter array with 乙, run through the instance entry point, matches only row
            // 2.
            Assert.Equal(new[] { "乙一" }, Names(new DB_SqlServer_CommDyn().Execute_Procedure_Param(Key, Uid, Pwd, "D2_按组", args2, 1)));
        }

        [Fact]
        public void D3_CountsAndGroupedSelects()
        {
            // Rows are a(10,甲), b(20,乙), a(30,甲), c(40,乙), b(50,甲).
            Table("D3表", "a", "b", "a", "c", "b");
            // Grp 甲 holds IDs 1, 3 and 5, so the count is 3.
            Assert.Equal(3, DB_SqlServer_CommSc.GetCount_TableOrView_Where(Key, Uid, Pwd, "D3表", "Grp = '甲'"));
            Assert.Equal(5, DB_SqlServer_CommSc.GetCount_TableOrView(Key, Uid, Pwd, "D3表"));
            // Num > 10 drops the first 'a'. Grouping by Name leaves a, b and c, and Name DESC
            // orders them c, b, a.
            DataTable dt = DB_SqlServer_CommSc.GetDT_GroupBy_1_Field_Where_OrderBy(Key, Uid, Pwd, "D3表", "Name", "Num > 10", "Name DESC");
            Assert.Equal(new[] { "c", "b", "a" }, Names(dt));
            // The only 'a' left after the filter is ID 3, so its group shows Num 30.
            Assert.Equal(30, dt.Rows[2]["Num"]);
            // The single quote is doubled and the text is wrapped in % for a LIKE, behind a
            // leading AND.
            Assert.Equal(" AND (Name like '%x''y%') ", DB_SqlServer_CommSc.Return_LikeCondition("Name", "x'y"));
            // With the 数值 kind, the value is written without quotes.
            Assert.Equal(" AND (Num = 2.5) ", DB_SqlServer_CommSc.Return_FixCondition("Num", "2.5", "数值"));
            // Name = 'b' matches IDs 2 and 5, and Num < 30 keeps only ID 2.
            Assert.Equal(new[] { "b" }, Names(DB_SqlServer_CommSc.GetDT_1_Field_QueryData_Where(Key, Uid, Pwd, "D3表", "Name", "b", "Num < 30", "ID")));
            // Only a leading Where, in any case, is dropped from a condition; one inside a subquery stays.
            Assert.Equal(3, DB_SqlServer_CommSc.GetCount_TableOrView_Where(Key, Uid, Pwd, "D3表", "ID in (Select ID From [D3表] where Num > 20)"));
            Assert.Equal(3, new DB_SqlServer_CommDyn().GetCount_TableOrView_Where(Key, Uid, Pwd, "D3表", "WHERE Grp = '甲'"));
        }

        [Fact]
        public void D4_Lookups()
        {
            // Gives IDs 1..3, Grp 甲,乙,甲 and Num 10,20,30. The Work lookups take only the key and
            // return text.
            Table("D4表", "一", "二", "三");
            Assert.Equal("3", DB_SqlServer_CommScWork.Get_LatestID(Key, "D4表"));
            // An empty condition covers the whole table.
            Assert.Equal("30", DB_SqlServer_CommScWork.Get_MaxValue(Key, "D4表", "Num", ""));
            // Num > 10 leaves 20 and 30, so the minimum is 20.
            Assert.Equal("20", DB_SqlServer_CommScWork.Get_MinValue(Key, "D4表", "Num", "Num > 10"));
            Assert.Equal("2", DB_SqlServer_CommScWork.Get_fkID_By_FieldContent(Key, "D4表", "Name", "二"));
            Assert.Equal("乙", DB_SqlServer_CommScWork.Get_OtherFieldContent_By_FieldContent(Key, "D4表", "Name", "二", "Grp"));
            // A value that matches no row gives an empty string, not null.
            Assert.Equal("", DB_SqlServer_CommScWork.Get_fkID_By_FieldContent(Key, "D4表", "Name", "无"));
            // Reads the Grp column of the row whose ID is 2.
            Assert.Equal("乙", new DB_SqlServer_CommDynWork().Get_fkID_By_pkID(Key, "D4表", "Grp", "2"));
            // The reverse lookup finds the ID of the one row whose Grp is 乙.
            Assert.Equal("2", DB_SqlServer_CommScWork.Get_pkID_By_fkID(Key, "D4表", "Grp", "乙"));
            // A row without a value does not make the minimum empty.
            Ui.Sql("INSERT INTO [D4表] (Name) VALUES ('空')");
            // The new row's Num is NULL, and both entry points still return 10.
            Assert.Equal("10", DB_SqlServer_CommScWork.Get_MinValue(Key, "D4表", "Num", ""));
            Assert.Equal("10", new DB_SqlServer_CommDynWork().Get_MinValue(Key, "D4表", "Num", ""));
        }

        [Fact]
        public void D5_DeleteByIdListAndSaveInOneTransaction()
        {
            // IDs 1..4 hold 一, 二, 三, 四.
            Table("D5表", "一", "二", "三", "四");
            // The ID list is comma-separated with spaces, and the return value is the number of
            // rows deleted.
            Assert.Equal(2, DB_SqlServer_CommScWork.Delete_Data(Key, Uid, Pwd, "D5表", "1, 3"));
            Assert.Equal(new[] { "二", "四" }, Names(Ui.Rows("SELECT * FROM [D5表] ORDER BY ID")));

            // Both statements succeed: 五 gets ID 5 and row 2 becomes 贰.
            Assert.True(DB_SqlServer_CommScWork.Tran_SaveData(Key, Uid, Pwd, new List<string> {
                "INSERT INTO [D5表] (Name) VALUES ('五')", "UPDATE [D5表] SET Name = '贰' WHERE ID = 2" }));
            Assert.False(DB_SqlServer_CommScWork.Tran_SaveData(Key, Uid, Pwd, new List<string> {
                "INSERT INTO [D5表] (Name) VALUES ('六')", "INSERT INTO [无此表] (Name) VALUES ('七')" }));
            Assert.Equal(new[] { "贰", "四", "五" }, Names(Ui.Rows("SELECT * FROM [D5表] ORDER BY ID")));
        }

        [Fact]
        public void D6_PageSizeAndPageContent()
        {
            // Stores the default page size for this program and user, which then reads back as 50.
            PaginationCLS_SqlServer.Add_First_PageNum_DefaultValue("D6程序", "d6用户");
            Assert.Equal(50, PaginationCLS_SqlServer.Get_PageCount("D6程序", "d6用户"));
            Table("D6表", "一", "二", "三", "四", "五");
            // Ordered by ID DESC, the rows are 五,四,三,二,一. The arguments 3 and 4 select the third
            // and fourth of these, 三 and 二. The comparison uses a set, so order within the page is
            // not checked.
            DataTable page = PaginationCLS_SqlServer.Get_PageContent(Key, Uid, Pwd, "D6表", "Order By ID DESC", " Where Num > 0", 3, 4);
            Assert.Equal(new HashSet<string> { "三", "二" }, new HashSet<string>(Names(page)));

            int pages = 0, last = 0;
            ComboBox drp = new ComboBox();
            // With 5 and 2, this gives 3 pages and a last page of 1 (5 = 2 + 2 + 1), and the combo
            // box gets one item per page.
            PaginationCLS_SqlServer.Load_Pagination(drp, 5, 2, ref pages, ref last);
            Assert.Equal(3, pages);
            Assert.Equal(1, last);
            Assert.Equal(3, drp.Items.Count);
        }

        [Fact]
        public void D7_UpdateColumnOnlyWhereItContainsTheText()
        {
            // Rows are 旧甲, 新乙 and 旧丙.
            Table("D7表", "旧甲", "新乙", "旧丙");
            // The whole cell is replaced, not just the matched text. Rows 1 and 3 become 改, and
            // the count is reported in one message box.
            List<string> boxes = Ui.Boxes(() => DgvColumns_Common.Update_ColumnData_All(Key, "D7表", "Name", "旧", "改"));
            Assert.Equal(new[] { "更新列数据：2 条。" }, boxes);
            Assert.Equal(new[] { "改", "新乙", "改" }, Names(Ui.Rows("SELECT * FROM [D7表] ORDER BY ID")));
            // % in the text is matched as itself, not as a wildcard.
            Ui.Sql("INSERT INTO [D7表] (Name) VALUES ('满5%减')");
            Ui.Sql("INSERT INTO [D7表] (Name) VALUES ('满50减')");
            // Only 满5%减 contains "5%" literally, so exactly one row changes.
            Assert.Equal(new[] { "更新列数据：1 条。" }, Ui.Boxes(() => DgvColumns_Common.Update_ColumnData_All(Key, "D7表", "Name", "5%", "折")));
            Assert.Equal(new[] { "改", "新乙", "改", "折", "满50减" }, Names(Ui.Rows("SELECT * FROM [D7表] ORDER BY ID")));

            // The grid's category column is named "col" plus the given header, and the row is
            // built from the DataRow's ID, 类别, OrderNumber and Remark fields.
            DataGridView grid = DgvColumns_Common.Columns_Category("类别");
            grid.Rows.Add(DgvDataRow_Common.Rows_Category(Ui.Rows("SELECT 7 AS ID, '类' AS 类别, 3 AS OrderNumber, '注' AS Remark").Rows[0], 0, "类别"));
            Assert.Equal("类", grid.Rows[0].Cells["col类别"].Value);
        }

        [Fact]
        public void D8_ProgramCodeAndCategoryOrderLookups()
        {
            // Seeds a program code and a category row in the shared tables for the lookups below.
            Ui.Sql("INSERT INTO [Global_Version_ProgramModuleControl] (ProgramName, OrderCode) VALUES ('D8程序', 'D-08')");
            Ui.Sql("INSERT INTO [0C_Global_Judge_Category] (AppProgramModule, CategoryDiff, CategoryContent, IsDisplay, OrderNumber) VALUES ('D8程序', '地区', '北区', '是', 3)");
            // Returns the OrderCode stored for the program, and an empty string when the program
            // is not there.
            Assert.Equal("D-08", Method_Common.获取_排序编码_程序编码("D8程序", "Global_Version_ProgramModuleControl"));
            Assert.Equal("", Method_Common.获取_排序编码_程序编码("无此程序", "Global_Version_ProgramModuleControl"));
            // Returns the category content and its OrderNumber, joined by a comma.
            Assert.Equal("北区,3", Method_Common.Get_Category_OrderCollectCode("D8程序", "地区", "北区"));

            Ui.Sql("CREATE TABLE [D8表] (ID int IDENTITY(1,1) PRIMARY KEY, 当前的用户名 nvarchar(50), 更新时间 datetime)");
            DateTime time = new DateTime(2026, 3, 6, 8, 5, 9);
            // Writes two rows for the same user, one day apart, with the time passed through
            // Time_Common's text format.
            foreach (DateTime t in new[] { time, time.AddDays(1) })
            {
                Ui.Sql("INSERT INTO [D8表] (当前的用户名, 更新时间) VALUES ('D8用户', '" + Time_Common.ChangeTo_YYYY_MM_DD_HHmmss(t.ToString()) + "')");
            }
            // Only row 1 has the exact update time, so the match depends on the time and not just
            // the user name.
            Assert.Equal("1", Method_Common.获取ID_根据_登录名与更新时间(Key, "D8表", "D8用户", time));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndBadSqlThrows()
        {
            // Judge_AccessDB reports a refused login as false instead of throwing.
            Assert.True(SQLServerBasic.Judge_AccessDB(Key, Uid, Pwd));
            Assert.False(SQLServerBasic.Judge_AccessDB(Key, Uid, "wrong"));
            // A bad query is not swallowed: the SqlException reaches the caller, and the server's
            // message names the missing table.
            SqlException ex = Assert.Throws<SqlException>(() => DB_SqlServer_CommSc.Execute_SQL_DT(Key, Uid, Pwd, "SELECT * FROM [无此表]"));
            Assert.Contains("无此表", ex.Errors[0].Message);
        }
    }
}
