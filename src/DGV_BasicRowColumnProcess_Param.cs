/*
 * Sets up the columns of a WinForms DataGridView for a detail table and turns one DataRow into the
 * strings for one grid row. 生成_列数据_参数配置的Excel数据转化 builds a short ten-column layout whose value
 * columns stay editable. 生成_列数据_参数配置 builds a 34-column layout in which every column from 主体企业名称
 * onward is read-only with gray text. 生成_行数据_参数配置 returns 34 strings in that same column order, so
 * array index n lands in column n of the long layout. All three methods are virtual, and neither
 * column method clears columns already on the grid.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// draw DataGridView tool
    /// DataGridView 公开绘制工具
    /// </summary>
    public class DGV_BasicRowColumnProcess_Param
    {
        /// <summary>
        /// 明细表格的标记列数据配置
        /// </summary>
        /// <param name="dgv表格列表"></param>
        public virtual void 生成_列数据_参数配置的Excel数据转化(DataGridView dgv表格列表)
        {
            //详情表格列数据配置，不可删除
            dgv表格列表.ReadOnly = false;
            // The hidden ID column comes first in both layouts, so code can read the key at index
            // 0 while users never see it.
            dgv表格列表.Columns.Add("colID", "ID");//10 ID
            dgv表格列表.Columns["colID"].Visible = false;
            // Data state and sequence number are read-only and gray here too. The grid-wide
            // ReadOnly = false set above is what lets these per-column flags decide editability
            // column by column.
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");//160 数据状态
            dgv表格列表.Columns["col数据状态"].Width = 100;
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");//60  序号
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;
            // The seven value columns from here to the end only get a width. They set no ReadOnly
            // flag, so they inherit the grid's editable state.
            dgv表格列表.Columns.Add("col状态", "状态\n(V*)");//120  状态
            dgv表格列表.Columns["col状态"].Width = 100;
            dgv表格列表.Columns.Add("col日期", "日期\n(V*)");//120  日期
            dgv表格列表.Columns["col日期"].Width = 100;
            dgv表格列表.Columns.Add("col类别", "类别\n(V*)");//120  类别
            dgv表格列表.Columns["col类别"].Width = 100;
            dgv表格列表.Columns.Add("col内容", "内容\n(V*)");//120  内容
            dgv表格列表.Columns["col内容"].Width = 100;
            dgv表格列表.Columns.Add("col整数", "整数\n(V*)");//120  整数
            dgv表格列表.Columns["col整数"].Width = 100;
            dgv表格列表.Columns.Add("col小数", "小数\n(V*)");//120  小数
            dgv表格列表.Columns["col小数"].Width = 100;
            dgv表格列表.Columns.Add("col备注", "备注\n(V)");//120  备注
            // 备注 closes the short layout at index 9. The embedded \n in each header splits it into
            // two lines when the header style wraps text.
            dgv表格列表.Columns["col备注"].Width = 100;
        }
        /// <summary>
        /// 明细表格的列数据配置（表格相关的列设置（也包括列、行头的显示设置））
        /// </summary>
        /// <param name="dgv表格列表"></param>
        public virtual void 生成_列数据_参数配置(DataGridView dgv表格列表)
        {
            //详情表格列数据配置，不可删除
            dgv表格列表.ReadOnly = false;
            // The long layout adds 34 columns. Their order must stay in step with the array built
            // by 生成_行数据_参数配置, because values are matched to columns by position only.
            dgv表格列表.Columns.Add("colID", "ID");//10 ID
            dgv表格列表.Columns["colID"].Visible = false;
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");//160 数据状态
            dgv表格列表.Columns["col数据状态"].Width = 100;
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;
            // Columns.Add(name, header) always creates a text box column, so the link column is
            // built and named by hand. Its Name must be set before adding, because the string
            // lookup below finds the column only by that name. It is column index 2 and receives
            // the ID again from row[2].
            DataGridViewLinkColumn cpy确定码 = new DataGridViewLinkColumn();//7 确定码
            cpy确定码.Name = "col确定码";
            cpy确定码.HeaderText = "确定码\n(Copy-U)";
            dgv表格列表.Columns.Add(cpy确定码);
            dgv表格列表.Columns["col确定码"].Width = 75;
            // 序号 sits at index 3 and is filled from the DataTable's RowsNumber value, not from ID.
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");//60  序号
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;
            // Every column added from here to the end of the method gets the same three settings:
            // a fixed width, ReadOnly = true and gray text. The grid is view-only for these fields
            // even though the grid itself is not read-only.
            dgv表格列表.Columns.Add("col主体企业名称", "主体企业名称\n(R-S*)");//210  主体企业名称
            dgv表格列表.Columns["col主体企业名称"].Width = 210;
            dgv表格列表.Columns["col主体企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col主体企业名称"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col客户企业名称", "客户企业名称\n(R-S*)");//210  客户企业名称
            dgv表格列表.Columns["col客户企业名称"].Width = 210;
            dgv表格列表.Columns["col客户企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col客户企业名称"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col应用程序模块", "应用程序模块\n(R-W*)[A2]");//200  应用程序模块
            dgv表格列表.Columns["col应用程序模块"].Width = 200;
            dgv表格列表.Columns["col应用程序模块"].ReadOnly = true;
            dgv表格列表.Columns["col应用程序模块"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col软件产权类别", "软件产权类别\n(R-S*)[A3]");//150  软件产权类别
            dgv表格列表.Columns["col软件产权类别"].Width = 150;
            dgv表格列表.Columns["col软件产权类别"].ReadOnly = true;
            dgv表格列表.Columns["col软件产权类别"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col优先级", "优先级\n(R-S*)");//70  优先级
            dgv表格列表.Columns["col优先级"].Width = 70;
            dgv表格列表.Columns["col优先级"].ReadOnly = true;
            dgv表格列表.Columns["col优先级"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col重要程度", "重要程度\n(R-S*)");//70  重要程度
            dgv表格列表.Columns["col重要程度"].Width = 70;
            dgv表格列表.Columns["col重要程度"].ReadOnly = true;
            dgv表格列表.Columns["col重要程度"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col复杂程度", "复杂程度\n(R-S*)");//70  复杂程度
            dgv表格列表.Columns["col复杂程度"].Width = 70;
            dgv表格列表.Columns["col复杂程度"].ReadOnly = true;
            dgv表格列表.Columns["col复杂程度"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col报价状态", "报价状态\n(R-S*)");//70  报价状态
            dgv表格列表.Columns["col报价状态"].Width = 70;
            dgv表格列表.Columns["col报价状态"].ReadOnly = true;
            dgv表格列表.Columns["col报价状态"].DefaultCellStyle.ForeColor = Color.Gray;
            // Headers with a unit in brackets use two \n breaks, so they span three lines. This is
            // why these columns are only 100 to 125 wide.
            dgv表格列表.Columns.Add("col基础功能报价_预付款", "基础功能报价\n(预付款)[元]\n(R-W*)");//115  基础功能报价(预付款)
            dgv表格列表.Columns["col基础功能报价_预付款"].Width = 115;
            dgv表格列表.Columns["col基础功能报价_预付款"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能报价_预付款"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col基础功能开发周期_预估", "基础功能开发\n周期(预估)[天]\n(R-W*)");//125  基础功能开发周期(预估)
            dgv表格列表.Columns["col基础功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col基础功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能开发周期_预估"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col动态功能报价_预估", "动态功能报价\n(预估)[元]\n(R-W*)");//110  动态功能报价(预估)
            dgv表格列表.Columns["col动态功能报价_预估"].Width = 110;
            dgv表格列表.Columns["col动态功能报价_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能报价_预估"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col动态功能开发周期_预估", "动态功能开发\n周期(预估)[天]\n(R-W*)");//125  动态功能开发周期(预估)
            dgv表格列表.Columns["col动态功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col动态功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能开发周期_预估"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col均衡报价_尾款", "均衡报价\n(尾款)[元]\n(R-W*)");//100  均衡报价(尾款)
            dgv表格列表.Columns["col均衡报价_尾款"].Width = 100;
            dgv表格列表.Columns["col均衡报价_尾款"].ReadOnly = true;
            dgv表格列表.Columns["col均衡报价_尾款"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col均衡开发周期_调整", "均衡开发周期\n(调整)[总天数]\n(R-W*)");//125  均衡开发周期(调整)
            dgv表格列表.Columns["col均衡开发周期_调整"].Width = 125;
            dgv表格列表.Columns["col均衡开发周期_调整"].ReadOnly = true;
            dgv表格列表.Columns["col均衡开发周期_调整"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col产生的经济效益_预计", "产生的经济效益\n(预计)[说明]\n(W*)");//125  产生的经济效益(预计)
            dgv表格列表.Columns["col产生的经济效益_预计"].Width = 125;
            dgv表格列表.Columns["col产生的经济效益_预计"].ReadOnly = true;
            dgv表格列表.Columns["col产生的经济效益_预计"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col客户投入的回收_预估", "客户投入的回收\n(预估)[说明]\n(W*)");//125  客户投入的回收(预估)
            dgv表格列表.Columns["col客户投入的回收_预估"].Width = 125;
            dgv表格列表.Columns["col客户投入的回收_预估"].ReadOnly = true;
            dgv表格列表.Columns["col客户投入的回收_预估"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col备注", "备注\n(W)");//200  备注
            dgv表格列表.Columns["col备注"].Width = 200;
            dgv表格列表.Columns["col备注"].ReadOnly = true;
            dgv表格列表.Columns["col备注"].DefaultCellStyle.ForeColor = Color.Gray;
            // The three separator columns carry the headers |, || and |||. They are filled from
            // DataTable columns literally named "|", "||" and "|||".
            dgv表格列表.Columns.Add("col隔线1", "|\n(R)");//30  隔线1
            dgv表格列表.Columns["col隔线1"].Width = 30;
            dgv表格列表.Columns["col隔线1"].ReadOnly = true;
            dgv表格列表.Columns["col隔线1"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col当前的用户名", "用户名\n[当前]\n(R)");//80  当前的用户名
            dgv表格列表.Columns["col当前的用户名"].Width = 80;
            dgv表格列表.Columns["col当前的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col当前的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col当前的人员类别", "人员类别\n[当前]\n(R)");//100  当前的人员类别
            dgv表格列表.Columns["col当前的人员类别"].Width = 100;
            dgv表格列表.Columns["col当前的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col当前的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col隔线2", "||\n(R)");//30  隔线2
            dgv表格列表.Columns["col隔线2"].Width = 30;
            dgv表格列表.Columns["col隔线2"].ReadOnly = true;
            dgv表格列表.Columns["col隔线2"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col前面的用户名", "用户名\n[前面]\n(R)");//80  前面的用户名
            dgv表格列表.Columns["col前面的用户名"].Width = 80;
            dgv表格列表.Columns["col前面的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col前面的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col前面的人员类别", "人员类别\n[前面]\n(R)");//100  前面的人员类别
            dgv表格列表.Columns["col前面的人员类别"].Width = 100;
            dgv表格列表.Columns["col前面的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col前面的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col隔线3", "|||\n(R)");//35  隔线3
            dgv表格列表.Columns["col隔线3"].Width = 35;
            dgv表格列表.Columns["col隔线3"].ReadOnly = true;
            dgv表格列表.Columns["col隔线3"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col最初的用户名", "用户名\n[最初]\n(R)");//80  最初的用户名
            dgv表格列表.Columns["col最初的用户名"].Width = 80;
            dgv表格列表.Columns["col最初的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col最初的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col最初的人员类别", "人员类别\n[最初]\n(R)");//100  最初的人员类别
            dgv表格列表.Columns["col最初的人员类别"].Width = 100;
            dgv表格列表.Columns["col最初的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col最初的数据类别", "数据类别\n[最初]\n(R)");//85  最初的数据类别
            dgv表格列表.Columns["col最初的数据类别"].Width = 85;
            dgv表格列表.Columns["col最初的数据类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的数据类别"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col最初的录入时间", "录入时间\n[最初]\n(R)");//100  最初的录入时间
            dgv表格列表.Columns["col最初的录入时间"].Width = 100;
            dgv表格列表.Columns["col最初的录入时间"].ReadOnly = true;
            dgv表格列表.Columns["col最初的录入时间"].DefaultCellStyle.ForeColor = Color.Gray;
            // 更新时间 and 更新次数 are the last two columns, at indices 32 and 33.
            dgv表格列表.Columns.Add("col更新时间", "更新时间\n(R)[D1]");//100  更新时间
            dgv表格列表.Columns["col更新时间"].Width = 100;
            dgv表格列表.Columns["col更新时间"].ReadOnly = true;
            dgv表格列表.Columns["col更新时间"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv表格列表.Columns.Add("col更新次数", "更新次数\n(R)");//85  更新次数
            dgv表格列表.Columns["col更新次数"].Width = 85;
            dgv表格列表.Columns["col更新次数"].ReadOnly = true;
            dgv表格列表.Columns["col更新次数"].DefaultCellStyle.ForeColor = Color.Gray;
        }
        /// <summary>
        /// 明细表格的数据显示配置（表格相关的数据显示设置）
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public virtual string[] 生成_行数据_参数配置(DataRow dr, int i)
        {
            // The length 34 is fixed and must equal the number of columns added by 生成_列数据_参数配置.
            // Adding or removing a column means changing this size and the index assignments below
            // together.
            string[] row = new string[34];

            // The DataRow string indexer throws if the table has no column with that name. A
            // DBNull value turns into an empty string through ToString, so empty database fields
            // show as blank cells.
            string str序号 = dr["RowsNumber"].ToString();

            // row[0] goes to the hidden colID column.
            row[0] = dr["ID"].ToString();
            // The data state is the same value for every row and does not come from dr.
            row[1] = EnumControl_CN_Common.数据状态.数据库.ToString();
            // The same ID is written a second time, into the link column 确定码 at index 2.
            row[2] = dr["ID"].ToString();//数据库中的顺序编号，也应该是数据序号
            row[3] = str序号;
            row[4] = dr["主体企业名称"].ToString();
            row[5] = dr["客户企业名称"].ToString();
            row[6] = dr["应用程序模块"].ToString();
            // The keys used from here on are DataTable column names with parentheses, such as
            // 基础功能报价(预付款). They differ from the grid column names, which use underscores. Renaming
            // either side breaks only that side's lookup.
            row[7] = dr["软件产权类别"].ToString();
            row[8] = dr["优先级"].ToString();
            row[9] = dr["重要程度"].ToString();
            row[10] = dr["复杂程度"].ToString();
            row[11] = dr["报价状态"].ToString();
            row[12] = dr["基础功能报价(预付款)"].ToString();
            row[13] = dr["基础功能开发周期(预估)"].ToString();
            row[14] = dr["动态功能报价(预估)"].ToString();
            row[15] = dr["动态功能开发周期(预估)"].ToString();
            row[16] = dr["均衡报价(尾款)"].ToString();
            // Index 17 reads the DataTable column 均衡开发周期(总体). The grid column at that position is
            // named col均衡开发周期_调整.
            row[17] = dr["均衡开发周期(总体)"].ToString();
            row[18] = dr["产生的经济效益(预计)"].ToString();
            row[19] = dr["客户投入的回收(预估)"].ToString();
            // The remark is the only field passed through String_Common before display. Every
            // other field is copied as its plain ToString text.
            row[20] = String_Common.Remove_Enter_Newline(dr["备注"].ToString());//去除“回車换行”
            // The separator values at indices 21, 24 and 27 come from DataTable columns named only
            // by pipe characters.
            row[21] = dr["|"].ToString();
            row[22] = dr["当前的用户名"].ToString();
            row[23] = dr["当前的人员类别"].ToString();
            row[24] = dr["||"].ToString();
            row[25] = dr["前面的用户名"].ToString();
            row[26] = dr["前面的人员类别"].ToString();
            row[27] = dr["|||"].ToString();
            row[28] = dr["最初的用户名"].ToString();
            row[29] = dr["最初的人员类别"].ToString();
            row[30] = dr["最初的数据类别"].ToString();
            row[31] = dr["最初的录入时间"].ToString();
            row[32] = dr["更新时间"].ToString();
            row[33] = dr["更新次数"].ToString();

            // The method returns strings only, without touching the grid. The caller decides where
            // the array is added, and the column order fixed above decides which cell each value
            // fills.
            return row;
        }
    }

}
