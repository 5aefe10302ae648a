/*
 * Drives the dialogs the way a user would: each test shows a form, sets its controls, clicks its
 * buttons, links or menu items, then checks grids, labels, the clipboard or the database. Ui.Boxes
 * runs each step and collects the message boxes it raised. Through onModal, it also lets a test
 * read and close a modal form. Reflection reaches what a user triggers but code cannot call
 * directly: protected On* methods and private menu-item fields. The column-update tests build
 * their own table with MakeFruitTable and read it back with Items. The update-note checks rely on
 * three notes for 示例程序 that already exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PELBENOR.AppCommon5.Tests
{
    /// <summary>F1-F5, F7: the dialogs, driven through their own controls under Xvfb.</summary>
    public class DialogTests
    {
        private static T Find<T>(Control form, string name) where T : Control => FormsOpenTests.Find<T>(form, name);

        /// <summary>Raises a control's event the way a user's action does (OnLinkClicked, OnKeyPress, OnKeyUp).</summary>
        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Walks up the base types until one declares a non-public instance method with this
            // name that takes exactly the runtime type of e, then invokes it on the control.
            Type t = control.GetType();
            while (t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null) == null) t = t.BaseType;
            t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private static void ClickLink(Form form, string name)
        {
            LinkLabel link = Find<LinkLabel>(form, name);
            // The event args carry the label's first link, the one a user's click would hit.
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        /// <summary>
        /// Reads the form's private ToolStripMenuItem field by its exact name and clicks it.
        /// </summary>
        private static void ClickMenu(Form form, string field)
        {
            ((ToolStripMenuItem)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            // Skips the new-row placeholder at the end of the grid. Every other row must have a
            // value in the column.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value.ToString()).ToList();
        }

        private static List<string> Show(Form form)
        {
            // DoEvents lets the Load handlers run inside Boxes, so any box they show is captured.
            return Ui.Boxes(() => { form.Show(); Application.DoEvents(); });
        }

        /// <summary>A table for the column-update dialogs, with three rows, two of them containing 苹果.</summary>
        private static string MakeFruitTable(string name)
        {
            Ui.Sql("CREATE TABLE [" + name + "] (ID int IDENTITY(1,1) PRIMARY KEY, Item nvarchar(100), Note nvarchar(100))");
            Ui.Sql("INSERT INTO [" + name + "] (Item, Note) VALUES ('红苹果', 'a')");
            Ui.Sql("INSERT INTO [" + name + "] (Item, Note) VALUES ('香蕉', 'b')");
            Ui.Sql("INSERT INTO [" + name + "] (Item, Note) VALUES ('青苹果', 'c')");
            return name;
        }

        private static List<string> Items(string table)
        {
            // Reads the Item column in ID order, so the order matches the insert order of
            // MakeFruitTable.
            return Ui.Values(Ui.Rows("Select Item From [" + table + "] Order By ID"), "Item");
        }

        [Fact]
        public void F1_UpdateNotesAreListedFilteredAndCopied()
        {
            Form form = new Form_CommProgramUpdateNote(Ui.AppKey, "basicapp", Ui.Pwd, "示例程序");
            // Loading the notes shows no message box.
            Assert.Empty(Show(form));
            DataGridView grid = Find<DataGridView>(form, "dgv程序更新说明列表");
            // Notes are listed newest version first.
            Assert.Equal(new[] { "5.0.2", "5.0.1", "5.0.0" }, Column(grid, "col版本号"));

            Find<TextBox>(form, "txt版本号").Text = "5.0.1";
            // The version filter leaves one note, and the total label counts the rows shown.
            Find<Button>(form, "btn查询").PerformClick();
            Assert.Equal(new[] { "更新说明列表可按版本号与内容筛选。" }, Column(grid, "col更新内容"));
            Assert.Equal("单页数据条数：1 条", Find<Label>(form, "lblTotal").Text);

            Find<TextBox>(form, "txt版本号").Text = "";
            Find<TextBox>(form, "txt更新内容").Text = "帮助";
            // Enter in the content box runs the same query. The version box is cleared first so
            // only 帮助 filters, which matches 5.0.2 and 5.0.0.
            Raise(Find<TextBox>(form, "txt更新内容"), "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "5.0.2", "5.0.0" }, Column(grid, "col版本号"));

            // The refresh button clears the filter box and lists all three notes again.
            Find<Button>(form, "btn刷新列表").PerformClick();
            Assert.Equal("", Find<TextBox>(form, "txt更新内容").Text);
            Assert.Equal(3, Column(grid, "col版本号").Count);

            List<string> boxes = Ui.Boxes(() => ClickMenu(form, "rsm复制_向Excel类型粘贴"));
            Assert.Single(boxes);
            string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("序号\t更新版本\t更新内容\t更新日期", lines[0]);
            Assert.StartsWith("3\t5.0.0\t首次发布：帮助列表与更新说明。\t", lines[3]);
            form.Close();
        }

        [Fact]
        public void F2_EachHelpLinkOpensItsFormOrBox()
        {
            // Builds a help list in which only the rights text varies.
            Func<string, Form> helpList = rights => new Form_CommHelpList(rights, "示例程序", "标准版", "5.0.2", "使用公司", "支持公司", "所有公司",
                "srv\\help", Ui.AppKey, "basicapp", Ui.Pwd, "示例程序");
            Form owned = helpList("所有权"), used = helpList("使用权");
            Show(owned);
            Show(used);

            List<string> boxes = Ui.Boxes(() => { ClickLink(owned, "link版权说明"); ClickLink(used, "link版权说明"); });
            Assert.Equal(2, boxes.Count);
            Assert.Contains("所有权：所有公司", boxes[0]);
            Assert.DoesNotContain("使用权：", boxes[0]);
            Assert.Contains("使用权：使用公司", boxes[1]);

            string notesTitle = null;
            // The update-notes link opens its form modally. onModal records the title and closes
            // the form so the click can return.
            Ui.Boxes(() => ClickLink(owned, "link程序更新说明"), onModal: f => { notesTitle = (f as Form_CommProgramUpdateNote)?.Text; f.Close(); });
            Assert.Equal("[ 示例程序 ] 的程序更新说明列表", notesTitle);

            // The general-help link opens its form without blocking, so it is found among the open
            // forms, exactly once.
            ClickLink(owned, "link通用帮助");
            Form help = Application.OpenForms.Cast<Form>().OfType<Form_CommFuncHelp>().Single();
            Assert.True(help.Visible);
            help.Close();
            owned.Close();
            used.Close();
        }

        [Fact]
        public void F3_ColumnUpdateChangesOnlyMatchingRows()
        {
            string table = MakeFruitTable("Dialog_F3_Fruit");
            Form form = new Form_CommUpdateColumnData(Ui.AppKey, table, new List<string> { "品名", "备注" }, new List<string> { "Item", "Note" });
            Show(form);
            Find<ComboBox>(form, "drp列名称").SelectedIndex = 1;
            Find<TextBox>(form, "txt列中包含的内容").Text = "苹果";
            Find<TextBox>(form, "txt修改成的列内容").Text = "梨";

            List<string> preview = null;
            string label = null;
            Form confirm = null;
            // The confirmation question is answered Yes. The preview form opened by the click is
            // read inside onModal, and its confirm button is clicked through BeginInvoke, so the
            // click runs after onModal returns.
            List<string> boxes = Ui.Boxes(() => Find<Button>(form, "btn修改").PerformClick(), DialogResult.Yes, f =>
            {
                confirm = f;
                preview = Column(Find<DataGridView>(f, "dgv列数据修改的列表"), "col列数据");
                label = Find<Label>(f, "lbl列数据条数").Text;
                f.BeginInvoke((Action)(() => Find<Button>(f, "btn确认修改").PerformClick()));
            });
            Assert.Equal(new[] { "红苹果", "青苹果" }, preview);
            // The label puts a line break before the new value and quotes it.
            Assert.Equal("列数据条数：2 条，\n修改成的内容为：“梨”。", label);
            Assert.Equal(new[] { "确定要修改列数据吗？", "更新列数据：2 条。" }, boxes);
            // Rows 1 and 3 are set wholly to 梨, and 香蕉 is left as it is.
            Assert.Equal(new[] { "梨", "香蕉", "梨" }, Items(table));
            // Mono's Form.WmClose ignores Close() on a form disabled by a modal dialog, so the caller form stays open here.
            Assert.False(confirm.Visible);
            form.Close();
        }

        [Fact]
        public void F3_EmptyChoicesAreRefusedAndBracesInTheNewValueAreShown()
        {
            // The table is never created, and each refusal below is shown before it would be
            // needed.
            Form form = new Form_CommUpdateColumnData(Ui.AppKey, "Dialog_F3_None", new List<string> { "品名" }, new List<string> { "Item" });
            Show(form);
            Button update = Find<Button>(form, "btn修改");
            // The column is not chosen yet.
            Assert.Equal(new[] { "请选择类别！" }, Ui.Boxes(() => update.PerformClick()));
            Find<ComboBox>(form, "drp列名称").SelectedIndex = 1;
            // A column is chosen but the contains-text is empty.
            Assert.Equal(new[] { "内容不能为空！" }, Ui.Boxes(() => update.PerformClick()));
            Find<TextBox>(form, "txt列中包含的内容").Text = "苹果";
            // The contains-text is set but the new value is still empty, and the same message is
            // shown.
            Assert.Equal(new[] { "内容不能为空！" }, Ui.Boxes(() => update.PerformClick()));
            form.Close();

            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Item");
            dt.Rows.Add("1", "红苹果");
            // Built directly from a one-row table. The label shows the braces in the new value as
            // written.
            Form confirm = new Form_CommConfirmUpdateData(Ui.AppKey, "Dialog_F3_None", dt, "Item", "品名", "苹果", "{梨}");
            Assert.Empty(Show(confirm));
            Assert.Equal("列数据条数：1 条，\n修改成的内容为：“{梨}”。", Find<Label>(confirm, "lbl列数据条数").Text);
            confirm.Close();
        }

        [Fact]
        public void F4_BasicQueryFillsTheTableAndConfirmUpdatesTheColumn()
        {
            string table = MakeFruitTable("Dialog_F4_Fruit");
            // Takes only the column names, with no display names.
            Form_BasicUpdateColumnData form = new Form_BasicUpdateColumnData(Ui.AppKey, table, new List<string> { "Item", "Note" });
            Show(form);
            Find<ComboBox>(form, "drp列名称").SelectedIndex = 1;
            Find<TextBox>(form, "txt列中包含的内容").Text = "苹果";
            Find<TextBox>(form, "txt修改成的列内容").Text = "梨";
            // The click shows no box and leaves the matching rows in the public p_dt列数据表, which
            // the confirm form below is given.
            Assert.Empty(Ui.Boxes(() => Find<Button>(form, "btn修改").PerformClick()));
            Assert.Equal(new[] { "红苹果", "青苹果" }, form.p_dt列数据表.Rows.Cast<DataRow>().Select(r => r["Item"].ToString()));

            Form confirm = new Form_BasicConfirmUpdateData(Ui.AppKey, table, form.p_dt列数据表, "Item", "苹果", "梨");
            Show(confirm);
            Assert.Equal(new[] { "红苹果", "青苹果" }, Column(Find<DataGridView>(confirm, "dgv列数据修改的列表"), "col列数据"));
            // The question is answered Yes, then the result count is shown.
            List<string> boxes = Ui.Boxes(() => Find<Button>(confirm, "btn确认修改").PerformClick(), DialogResult.Yes);
            Assert.Equal(new[] { "确定要修改列数据吗？", "更新列数据：2 条。" }, boxes);
            Assert.Equal(new[] { "梨", "香蕉", "梨" }, Items(table));
            confirm.Close();
            // Closing is run through Boxes with Yes as the answer, so any box it raises does not
            // block.
            Ui.Boxes(() => form.Close(), DialogResult.Yes);
        }

        [Fact]
        public void F5_EditorCountsLinesCharactersAndCursor()
        {
            // The content has 2 lines and 9 characters (3, the newline, then 5), so the newline is
            // counted.
            Form form = new Form_BasicEditContent("说明", "第一行\n第二行ab");
            Assert.Empty(Show(form));
            Assert.Equal("共计：2 整行", Find<Label>(form, "lbl共计整行数").Text);
            Assert.Equal("总计：9 个字", Find<Label>(form, "lblTotal").Text);
            Assert.Equal("当前：1行，1列", Find<Label>(form, "lbl当前行列值").Text);

            RichTextBox text = Find<RichTextBox>(form, "rtxtContent");
            text.Select(7, 0);
            Raise(text, "OnKeyUp", new KeyEventArgs(Keys.Right));
            Assert.Equal("当前：2行，4列", Find<Label>(form, "lbl当前行列值").Text);

            ClickMenu(form, "rsm复制_双横线与日期");
            // The menu copies 106 '=' characters, a newline, and today's date with a weekday
            // character taken from 日一二三四五六 by DayOfWeek, where Sunday is 0.
            Assert.Equal(new string('=', 106) + "\n" + DateTime.Now.ToString("yyyy-MM-dd") + "[星期" + "日一二三四五六"[(int)DateTime.Now.DayOfWeek] + "]", Clipboard.GetText());
            Ui.Boxes(() => form.Close(), DialogResult.Yes);
        }

        [Fact]
        public void F7_CategoryLayoutIsFilledFromADataRow()
        {
            DGV_BasicRowColumnProcess_Category layout = new DGV_BasicRowColumnProcess_Category();
            DataGridView grid = new DataGridView();
            // Columns are built on an empty grid before the row is added.
            layout.生成_列数据_类别配置(grid);

            string[] fields = { "ID", "RowsNumber", "主体企业名称", "客户企业名称", "应用程序模块", "软件产权类别", "优先级", "重要程度", "复杂程度", "报价状态",
                "基础功能报价(预付款)", "基础功能开发周期(预估)", "动态功能报价(预估)", "动态功能开发周期(预估)", "均衡报价(尾款)", "均衡开发周期(总体)",
                "产生的经济效益(预计)", "客户投入的回收(预估)", "备注", "|", "当前的用户名", "当前的人员类别", "||", "前面的用户名", "前面的人员类别", "|||",
                "最初的用户名", "最初的人员类别", "最初的数据类别", "最初的录入时间", "更新时间", "更新次数" };
            DataTable dt = new DataTable();
            foreach (string f in fields) dt.Columns.Add(f);
            // Each cell holds "v-" plus its own field name, so each assertion shows which field
            // fed the cell.
            dt.Rows.Add(fields.Select(f => (object)("v-" + f)).ToArray());
            dt.Rows[0]["备注"] = "第一行\r\n第二行";
            grid.Rows.Add(layout.生成_行数据_类别配置(dt.Rows[0], 0));

            // The table has 32 fields but the grid has 34 columns, so columns and fields do not
            // map one to one.
            Assert.Equal(34, grid.Columns.Count);
            DataGridViewRow row = grid.Rows[0];
            Assert.Equal("v-ID", row.Cells["colID"].Value);
            // col确定码 repeats the ID, and col数据状态 is the fixed text 数据库.
            Assert.Equal("v-ID", row.Cells["col确定码"].Value);
            Assert.Equal("数据库", row.Cells["col数据状态"].Value);
            Assert.Equal("v-RowsNumber", row.Cells["col序号"].Value);
            // The adjusted-period column is filled from 均衡开发周期(总体).
            Assert.Equal("v-均衡开发周期(总体)", row.Cells["col均衡开发周期_调整"].Value);
            // The CR LF in the remark is removed.
            Assert.Equal("第一行第二行", row.Cells["col备注"].Value);
            Assert.Equal("v-更新次数", row.Cells["col更新次数"].Value);
        }
    }
}
