/*
 * Defines the layout and row content of a 34-column status grid. 生成_列数据_状态配置 appends the columns
 * in a fixed order, and 生成_行数据_状态配置 turns one DataRow into a 34-element string array whose index i
 * holds the value for the column added at position i. The two methods must therefore stay in step:
 * adding, removing or reordering a column in one needs the same change in the other. The row
 * method reads each field by its source column name, fills the status cell with a constant, and
 * copies the ID into two cells. Both methods are virtual, so a derived class can replace either
 * one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PELBENOR.AppCommon5;

namespace PELBENOR.AppCommon5
{
    //对DataGridView表格对象的：基础的行和列操作处理
    public partial class DGV_BasicRowColumnProcess_Status
    {
        /// <summary>
        /// 生成 列数据_状态配置
        /// </summary>
        /// <param name="dgv表格列表"></param>
        public virtual void 生成_列数据_状态配置(DataGridView dgv表格列表)
        {
            // Clearing the grid-level flag lets per-column ReadOnly decide. Every column below
            // except the hidden colID and the col确定码 link column is set read-only, so col确定码 is
            // the only visible column not locked.
            dgv表格列表.ReadOnly = false;
            //
            dgv表格列表.Columns.Add("colID", "ID");
            // Kept at position 0 though hidden, so each row still carries its record ID, which the
            // row method writes to index 0.
            dgv表格列表.Columns["colID"].Visible = false;   // 设置列不可见
            //
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv表格列表.Columns["col数据状态"].Width = 100;
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            // Throughout this method, gray text is set on every column that is also set read-only.
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            System.Windows.Forms.DataGridViewLinkColumn csColumnLinkData = new System.Windows.Forms.DataGridViewLinkColumn();
            // Built as a DataGridViewLinkColumn because Columns.Add(name, header) would create a
            // plain text box column. Link cells show their value as a clickable link and raise the
            // grid's CellContentClick event. The column sits at position 2, which the row method
            // fills with the same ID as the hidden column 0.
            csColumnLinkData.Name = "col确定码";
            csColumnLinkData.HeaderText = "确定码\n(Copy-U)";
            dgv表格列表.Columns.Add(csColumnLinkData);
            dgv表格列表.Columns["col确定码"].Width = 75;
            //
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");
            // Position 3 receives the RowsNumber field of the data row, not a count kept by the
            // grid.
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col主体企业名称", "主体企业名称\n(R-S*)");
            dgv表格列表.Columns["col主体企业名称"].Width = 210;
            dgv表格列表.Columns["col主体企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col主体企业名称"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col客户企业名称", "客户企业名称\n(R-S*)");
            dgv表格列表.Columns["col客户企业名称"].Width = 210;
            dgv表格列表.Columns["col客户企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col客户企业名称"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col应用程序模块", "应用程序模块\n(R-W*)[A2]");
            // Bracketed tags such as [A2] are part of the header display text only. Lookups always
            // use the col-prefixed Name.
            dgv表格列表.Columns["col应用程序模块"].Width = 200;
            dgv表格列表.Columns["col应用程序模块"].ReadOnly = true;
            dgv表格列表.Columns["col应用程序模块"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col软件产权类别", "软件产权类别\n(R-S*)[A3]");
            dgv表格列表.Columns["col软件产权类别"].Width = 150;
            dgv表格列表.Columns["col软件产权类别"].ReadOnly = true;
            dgv表格列表.Columns["col软件产权类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col优先级", "优先级\n(R-S*)");
            dgv表格列表.Columns["col优先级"].Width = 70;
            dgv表格列表.Columns["col优先级"].ReadOnly = true;
            dgv表格列表.Columns["col优先级"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col重要程度", "重要程度\n(R-S*)");
            dgv表格列表.Columns["col重要程度"].Width = 70;
            dgv表格列表.Columns["col重要程度"].ReadOnly = true;
            dgv表格列表.Columns["col重要程度"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col复杂程度", "复杂程度\n(R-S*)");
            dgv表格列表.Columns["col复杂程度"].Width = 70;
            dgv表格列表.Columns["col复杂程度"].ReadOnly = true;
            dgv表格列表.Columns["col复杂程度"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col报价状态", "报价状态\n(R-S*)");
            dgv表格列表.Columns["col报价状态"].Width = 70;
            dgv表格列表.Columns["col报价状态"].ReadOnly = true;
            dgv表格列表.Columns["col报价状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col基础功能报价_预付款", "基础功能报价\n(预付款)[元]\n(R-W*)");
            // Indices 12 to 17 hold price and period figures, but the row method fills them with
            // ToString text, so the grid gets strings in whatever format the source value's type
            // produces.
            dgv表格列表.Columns["col基础功能报价_预付款"].Width = 115;
            dgv表格列表.Columns["col基础功能报价_预付款"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能报价_预付款"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col基础功能开发周期_预估", "基础功能开发\n周期(预估)[天]\n(R-W*)");
            dgv表格列表.Columns["col基础功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col基础功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能开发周期_预估"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  


            dgv表格列表.Columns.Add("col动态功能报价_预估", "动态功能报价\n(预估)[元]\n(R-W*)");
            dgv表格列表.Columns["col动态功能报价_预估"].Width = 110;
            dgv表格列表.Columns["col动态功能报价_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能报价_预估"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col动态功能开发周期_预估", "动态功能开发\n周期(预估)[天]\n(R-W*)");
            dgv表格列表.Columns["col动态功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col动态功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能开发周期_预估"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col均衡报价_尾款", "均衡报价\n(尾款)[元]\n(R-W*)");
            dgv表格列表.Columns["col均衡报价_尾款"].Width = 100;
            dgv表格列表.Columns["col均衡报价_尾款"].ReadOnly = true;
            dgv表格列表.Columns["col均衡报价_尾款"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  


            dgv表格列表.Columns.Add("col均衡开发周期_调整", "均衡开发周期\n(调整)[总天数]\n(R-W*)");
            dgv表格列表.Columns["col均衡开发周期_调整"].Width = 125;
            dgv表格列表.Columns["col均衡开发周期_调整"].ReadOnly = true;
            dgv表格列表.Columns["col均衡开发周期_调整"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  

            //
            dgv表格列表.Columns.Add("col产生的经济效益_预计", "产生的经济效益\n(预计)[说明]\n(W*)");
            dgv表格列表.Columns["col产生的经济效益_预计"].Width = 125;
            dgv表格列表.Columns["col产生的经济效益_预计"].ReadOnly = true;
            dgv表格列表.Columns["col产生的经济效益_预计"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col客户投入的回收_预估", "客户投入的回收\n(预估)[说明]\n(W*)");
            dgv表格列表.Columns["col客户投入的回收_预估"].Width = 125;
            dgv表格列表.Columns["col客户投入的回收_预估"].ReadOnly = true;
            dgv表格列表.Columns["col客户投入的回收_预估"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col备注", "备注\n(W)");
            dgv表格列表.Columns["col备注"].Width = 200;
            dgv表格列表.Columns["col备注"].ReadOnly = true;
            dgv表格列表.Columns["col备注"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col隔线1", "|\n(R)");
            dgv表格列表.Columns["col隔线1"].Width = 30;
            dgv表格列表.Columns["col隔线1"].ReadOnly = true;
            dgv表格列表.Columns["col隔线1"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col当前的用户名", "用户名\n[当前]\n(R)");
            dgv表格列表.Columns["col当前的用户名"].Width = 80;
            dgv表格列表.Columns["col当前的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col当前的用户名"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col当前的人员类别", "人员类别\n[当前]\n(R)");
            dgv表格列表.Columns["col当前的人员类别"].Width = 100;
            dgv表格列表.Columns["col当前的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col当前的人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col隔线2", "||\n(R)");
            dgv表格列表.Columns["col隔线2"].Width = 30;
            dgv表格列表.Columns["col隔线2"].ReadOnly = true;
            dgv表格列表.Columns["col隔线2"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col前面的用户名", "用户名\n[前面]\n(R)");
            dgv表格列表.Columns["col前面的用户名"].Width = 80;
            dgv表格列表.Columns["col前面的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col前面的用户名"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col前面的人员类别", "人员类别\n[前面]\n(R)");
            dgv表格列表.Columns["col前面的人员类别"].Width = 100;
            dgv表格列表.Columns["col前面的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col前面的人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col隔线3", "|||\n(R)");
            dgv表格列表.Columns["col隔线3"].Width = 35;
            dgv表格列表.Columns["col隔线3"].ReadOnly = true;
            dgv表格列表.Columns["col隔线3"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col最初的用户名", "用户名\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的用户名"].Width = 80;
            dgv表格列表.Columns["col最初的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col最初的用户名"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col最初的人员类别", "人员类别\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的人员类别"].Width = 100;
            dgv表格列表.Columns["col最初的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的人员类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col最初的数据类别", "数据类别\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的数据类别"].Width = 85;
            dgv表格列表.Columns["col最初的数据类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的数据类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col最初的录入时间", "录入时间\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的录入时间"].Width = 100;
            dgv表格列表.Columns["col最初的录入时间"].ReadOnly = true;
            dgv表格列表.Columns["col最初的录入时间"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col更新时间", "更新时间\n(R)[D1]");
            dgv表格列表.Columns["col更新时间"].Width = 100;
            dgv表格列表.Columns["col更新时间"].ReadOnly = true;
            dgv表格列表.Columns["col更新时间"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
            //
            dgv表格列表.Columns.Add("col更新次数", "更新次数\n(R)");
            dgv表格列表.Columns["col更新次数"].Width = 85;
            dgv表格列表.Columns["col更新次数"].ReadOnly = true;
            dgv表格列表.Columns["col更新次数"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray; // 设置文本的颜色  
        }
        /// <summary>
        /// 生成 行数据_状态配置
        /// </summary>
        /// <param name="dr"></param>
        public virtual string[] 生成_行数据_状态配置(DataRow dr, Int32 i)
        {
            // Length 34 matches the column count built by 生成_列数据_状态配置. Every index from 0 to 33 is
            // assigned below, so no element stays null.
            string[] row = new string[34];
            // A column name missing from the DataRow, here or below, makes the indexer throw
            // ArgumentException. A DBNull value becomes an empty string through ToString.
            string svalue_序号 = dr["RowsNumber"].ToString();
            //
            row[0] = dr["ID"].ToString();
            // The status cell is never read from the row. Each row built here gets the ToString
            // text of EnumControl_CN_Common.数据状态.数据库.
            row[1] = EnumControl_CN_Common.数据状态.数据库.ToString();
            //
            row[2] = dr["ID"].ToString();
            // Index 2 just above repeats dr["ID"] for the col确定码 link column, so the hidden column
            // 0 and the visible link show the same value. Index 3 takes the RowsNumber text read
            // earlier.
            row[3] = svalue_序号;
            // From here on, the source field names drop the col prefix and use parentheses where
            // the grid names use underscores. For example, col基础功能报价_预付款 is filled from
            // 基础功能报价(预付款).
            row[4] = dr["主体企业名称"].ToString();
            row[5] = dr["客户企业名称"].ToString();
            row[6] = dr["应用程序模块"].ToString();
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
            // Index 17 feeds col均衡开发周期_调整 from the source field 均衡开发周期(总体). The two names differ,
            // so renaming either side needs a matching edit on the other.
            row[17] = dr["均衡开发周期(总体)"].ToString();
            row[18] = dr["产生的经济效益(预计)"].ToString();
            row[19] = dr["客户投入的回收(预估)"].ToString();
            // Only the remark is passed through String_Common.Remove_Enter_Newline before storing.
            // Every other field is copied as its plain ToString text.
            row[20] = String_Common.Remove_Enter_Newline(dr["备注"].ToString());
            // Separator cells read source columns literally named |, || and |||, so the DataRow
            // passed in must carry fields with those exact names.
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
            // Index 33 lines up with the last column, col更新次数. Appending a column means growing
            // the array and adding an index here.
            row[33] = dr["更新次数"].ToString();
            //
            return row;
        }
    }
}
