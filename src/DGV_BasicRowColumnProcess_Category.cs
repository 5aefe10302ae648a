/*
 * Builds the columns of a WinForms DataGridView for category configuration and turns one DataRow
 * into the cell texts of a grid row. 生成_列数据_类别配置的Excel数据转化 sets up a small layout of ten columns:
 * one hidden ID column, two gray read-only columns and seven editable ones. 生成_列数据_类别配置 sets up a
 * 34-column layout that is almost entirely read-only. 生成_行数据_类别配置 returns a 34-element string
 * array whose positions follow that layout's column order one for one. Both column builders only
 * add columns and never clear existing ones, so each should run once on an empty grid before any
 * row arrays are added.
 */
#region Using_引用系统命名空间
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PELBENOR.AppCommon5;
#endregion

//===================================================
//—— 名称空间 ——
namespace PELBENOR.AppCommon5
{
    //-------------------------------------------------
    //生成 类_表格化处理_基础列、行 类的文件。
    //-------------------------------------------------
    //—— 类、结构体、接口、委托、事件（枚举） ——
    /// <summary>
    ///生成 类_表格化处理_基础列、行 类的文件。
    /// </summary>
    public class DGV_BasicRowColumnProcess_Category
    {
        //——————
        //—— DataGridView表格控件配置List ——
        //——————数据表格--类别配置--Excel数据转化
        public virtual void 生成_列数据_类别配置的Excel数据转化(DataGridView dgv表格列表)//【1次】
        {
            // The grid is made editable as a whole so that the per-column ReadOnly flags decide
            // which cells can be edited; with the grid left read-only, the columns below that are
            // meant to be editable would be locked as well.
            dgv表格列表.ReadOnly = false;

            // Hidden key column at position 0; it keeps each row's ID with the row without showing
            // it to the user.
            dgv表格列表.Columns.Add("colID", "ID");
            dgv表格列表.Columns["colID"].Visible = false;


            //————
            //—— 基础配置 ——
            //————数据状态
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");
            // 数据状态 and 序号 are filled by the program, so they are locked and drawn in gray; the
            // gray foreground marks a cell the user cannot edit.
            dgv表格列表.Columns["col数据状态"].Width = 100;
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;

            //————序号（局部）
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;


            //——————
            //—— 类别配置—Excel数据转化 ——
            //————状态
            dgv表格列表.Columns.Add("col状态", "状态\n(V*)");
            // From here on the seven columns get only a width of 100 pixels and keep the default
            // ReadOnly of false, so they are the cells the user edits in this layout.
            dgv表格列表.Columns["col状态"].Width = 100;

            //————日期
            dgv表格列表.Columns.Add("col日期", "日期\n(V*)");
            dgv表格列表.Columns["col日期"].Width = 100;
            //————类别
            dgv表格列表.Columns.Add("col类别", "类别\n(V*)");
            dgv表格列表.Columns["col类别"].Width = 100;
            //————内容
            dgv表格列表.Columns.Add("col内容", "内容\n(V*)");
            dgv表格列表.Columns["col内容"].Width = 100;
            //————整数
            dgv表格列表.Columns.Add("col整数", "整数\n(V*)");
            dgv表格列表.Columns["col整数"].Width = 100;
            //————小数
            dgv表格列表.Columns.Add("col小数", "小数\n(V*)");
            dgv表格列表.Columns["col小数"].Width = 100;
            //————备注
            dgv表格列表.Columns.Add("col备注", "备注\n(V)");
            // 备注 closes the layout, giving ten columns in all: ID, the two locked base columns and
            // seven editable ones.
            dgv表格列表.Columns["col备注"].Width = 100;
            //———————————————————————————
        }



        //——————
        //—— 类别配置 ——
        //——————数据表格--类别配置
        public virtual void 生成_列数据_类别配置(DataGridView dgv表格列表)//【1次】
        {
            // Same pattern as the Excel layout: the grid is editable, but every visible column
            // below except the 确定码 link column is locked and grayed, so in practice only that link
            // column stays interactive.
            dgv表格列表.ReadOnly = false;

            // Position 0 of the 34-column layout; 生成_行数据_类别配置 writes the row's ID into index 0 to
            // match.
            dgv表格列表.Columns.Add("colID", "ID");
            dgv表格列表.Columns["colID"].Visible = false;


            //————
            //—— 基础配置 ——
            //————数据状态
            dgv表格列表.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv表格列表.Columns["col数据状态"].Width = 100;
            dgv表格列表.Columns["col数据状态"].ReadOnly = true;
            dgv表格列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;


            //————确定码_自定义
            DataGridViewLinkColumn dgv链接列表0 = new DataGridViewLinkColumn();
            // 确定码 is a link column rather than a text column, so its cells show as clickable
            // links; it sits at index 2, where the row builder puts the row's ID again.
            dgv链接列表0.Name = "col确定码";
            dgv链接列表0.HeaderText = "确定码\n(Copy-U)";
            dgv表格列表.Columns.Add(dgv链接列表0);
            // Width is set after the column is added because it is looked up by name in the grid's
            // Columns collection. This column's ReadOnly and colour are left at their defaults,
            // unlike its neighbours.
            dgv表格列表.Columns["col确定码"].Width = 75;


            //————序号（局部）
            dgv表格列表.Columns.Add("col序号", "序号\n(PG-C)");
            dgv表格列表.Columns["col序号"].Width = 60;
            dgv表格列表.Columns["col序号"].ReadOnly = true;
            dgv表格列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;


            //————主体企业名称
            dgv表格列表.Columns.Add("col主体企业名称", "主体企业名称\n(R-S*)");
            // The business columns that follow (indexes 4 to 19) are all locked and grayed. Their
            // widths vary from 70 to 210 pixels to fit the content, and several header texts
            // contain "\n" to break the header over two or three lines.
            dgv表格列表.Columns["col主体企业名称"].Width = 210;
            dgv表格列表.Columns["col主体企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col主体企业名称"].DefaultCellStyle.ForeColor = Color.Gray;


            //————客户企业名称
            dgv表格列表.Columns.Add("col客户企业名称", "客户企业名称\n(R-S*)");
            dgv表格列表.Columns["col客户企业名称"].Width = 210;
            dgv表格列表.Columns["col客户企业名称"].ReadOnly = true;
            dgv表格列表.Columns["col客户企业名称"].DefaultCellStyle.ForeColor = Color.Gray;

            //————应用程序模块
            dgv表格列表.Columns.Add("col应用程序模块", "应用程序模块\n(R-W*)[A2]");
            dgv表格列表.Columns["col应用程序模块"].Width = 200;
            dgv表格列表.Columns["col应用程序模块"].ReadOnly = true;
            dgv表格列表.Columns["col应用程序模块"].DefaultCellStyle.ForeColor = Color.Gray;

            //————软件产权类别
            dgv表格列表.Columns.Add("col软件产权类别", "软件产权类别\n(R-S*)[A3]");
            dgv表格列表.Columns["col软件产权类别"].Width = 150;
            dgv表格列表.Columns["col软件产权类别"].ReadOnly = true;
            dgv表格列表.Columns["col软件产权类别"].DefaultCellStyle.ForeColor = Color.Gray;

            //————优先级
            dgv表格列表.Columns.Add("col优先级", "优先级\n(R-S*)");
            dgv表格列表.Columns["col优先级"].Width = 70;
            dgv表格列表.Columns["col优先级"].ReadOnly = true;
            dgv表格列表.Columns["col优先级"].DefaultCellStyle.ForeColor = Color.Gray;

            //————重要程度
            dgv表格列表.Columns.Add("col重要程度", "重要程度\n(R-S*)");
            dgv表格列表.Columns["col重要程度"].Width = 70;
            dgv表格列表.Columns["col重要程度"].ReadOnly = true;
            dgv表格列表.Columns["col重要程度"].DefaultCellStyle.ForeColor = Color.Gray;

            //————复杂程度
            dgv表格列表.Columns.Add("col复杂程度", "复杂程度\n(R-S*)");
            dgv表格列表.Columns["col复杂程度"].Width = 70;
            dgv表格列表.Columns["col复杂程度"].ReadOnly = true;
            dgv表格列表.Columns["col复杂程度"].DefaultCellStyle.ForeColor = Color.Gray;

            //————报价状态
            dgv表格列表.Columns.Add("col报价状态", "报价状态\n(R-S*)");
            dgv表格列表.Columns["col报价状态"].Width = 70;
            dgv表格列表.Columns["col报价状态"].ReadOnly = true;
            dgv表格列表.Columns["col报价状态"].DefaultCellStyle.ForeColor = Color.Gray;

            //————基础功能报价(预付款)
            dgv表格列表.Columns.Add("col基础功能报价_预付款", "基础功能报价\n(预付款)[元]\n(R-W*)");
            dgv表格列表.Columns["col基础功能报价_预付款"].Width = 115;
            dgv表格列表.Columns["col基础功能报价_预付款"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能报价_预付款"].DefaultCellStyle.ForeColor = Color.Gray;
            //————基础功能开发周期(预估)
            dgv表格列表.Columns.Add("col基础功能开发周期_预估", "基础功能开发\n周期(预估)[天]\n(R-W*)");
            dgv表格列表.Columns["col基础功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col基础功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col基础功能开发周期_预估"].DefaultCellStyle.ForeColor = Color.Gray;

            //————动态功能报价(预估)
            dgv表格列表.Columns.Add("col动态功能报价_预估", "动态功能报价\n(预估)[元]\n(R-W*)");
            dgv表格列表.Columns["col动态功能报价_预估"].Width = 110;
            dgv表格列表.Columns["col动态功能报价_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能报价_预估"].DefaultCellStyle.ForeColor = Color.Gray;
            //————动态功能开发周期(预估)
            dgv表格列表.Columns.Add("col动态功能开发周期_预估", "动态功能开发\n周期(预估)[天]\n(R-W*)");
            dgv表格列表.Columns["col动态功能开发周期_预估"].Width = 125;
            dgv表格列表.Columns["col动态功能开发周期_预估"].ReadOnly = true;
            dgv表格列表.Columns["col动态功能开发周期_预估"].DefaultCellStyle.ForeColor = Color.Gray;


            //————均衡报价(尾款)
            dgv表格列表.Columns.Add("col均衡报价_尾款", "均衡报价\n(尾款)[元]\n(R-W*)");
            dgv表格列表.Columns["col均衡报价_尾款"].Width = 100;
            dgv表格列表.Columns["col均衡报价_尾款"].ReadOnly = true;
            dgv表格列表.Columns["col均衡报价_尾款"].DefaultCellStyle.ForeColor = Color.Gray;
            //————均衡开发周期(总体)
            dgv表格列表.Columns.Add("col均衡开发周期_调整", "均衡开发周期\n(调整)[总天数]\n(R-W*)");
            dgv表格列表.Columns["col均衡开发周期_调整"].Width = 125;
            dgv表格列表.Columns["col均衡开发周期_调整"].ReadOnly = true;
            dgv表格列表.Columns["col均衡开发周期_调整"].DefaultCellStyle.ForeColor = Color.Gray;

            //————产生的经济效益(预计)
            dgv表格列表.Columns.Add("col产生的经济效益_预计", "产生的经济效益\n(预计)[说明]\n(W*)");
            dgv表格列表.Columns["col产生的经济效益_预计"].Width = 125;
            dgv表格列表.Columns["col产生的经济效益_预计"].ReadOnly = true;
            dgv表格列表.Columns["col产生的经济效益_预计"].DefaultCellStyle.ForeColor = Color.Gray;
            //————客户投入的回收(预估)
            dgv表格列表.Columns.Add("col客户投入的回收_预估", "客户投入的回收\n(预估)[说明]\n(W*)");
            dgv表格列表.Columns["col客户投入的回收_预估"].Width = 125;
            dgv表格列表.Columns["col客户投入的回收_预估"].ReadOnly = true;
            dgv表格列表.Columns["col客户投入的回收_预估"].DefaultCellStyle.ForeColor = Color.Gray;

            //————备注
            dgv表格列表.Columns.Add("col备注", "备注\n(W)");
            // 备注 is index 20. In the row builder it is the only field passed through
            // String_Common.Remove_Enter_Newline before it is stored.
            dgv表格列表.Columns["col备注"].Width = 200;
            dgv表格列表.Columns["col备注"].ReadOnly = true;
            dgv表格列表.Columns["col备注"].DefaultCellStyle.ForeColor = Color.Gray;

            //————隔线1
            dgv表格列表.Columns.Add("col隔线1", "|\n(R)");
            // The three 隔线 columns (indexes 21, 24 and 27) have headers "|", "||" and "|||". They
            // divide the current, previous and initial user groups, and the row builder fills them
            // from DataRow columns with those same names.
            dgv表格列表.Columns["col隔线1"].Width = 30;
            dgv表格列表.Columns["col隔线1"].ReadOnly = true;
            dgv表格列表.Columns["col隔线1"].DefaultCellStyle.ForeColor = Color.Gray;


            //————当前的用户名
            dgv表格列表.Columns.Add("col当前的用户名", "用户名\n[当前]\n(R)");
            dgv表格列表.Columns["col当前的用户名"].Width = 80;
            dgv表格列表.Columns["col当前的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col当前的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            //————当前的人员类别
            dgv表格列表.Columns.Add("col当前的人员类别", "人员类别\n[当前]\n(R)");
            dgv表格列表.Columns["col当前的人员类别"].Width = 100;
            dgv表格列表.Columns["col当前的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col当前的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            //————隔线2
            dgv表格列表.Columns.Add("col隔线2", "||\n(R)");
            dgv表格列表.Columns["col隔线2"].Width = 30;
            dgv表格列表.Columns["col隔线2"].ReadOnly = true;
            dgv表格列表.Columns["col隔线2"].DefaultCellStyle.ForeColor = Color.Gray;


            //————前面的用户名
            dgv表格列表.Columns.Add("col前面的用户名", "用户名\n[前面]\n(R)");
            dgv表格列表.Columns["col前面的用户名"].Width = 80;
            dgv表格列表.Columns["col前面的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col前面的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            //————前面的人员类别
            dgv表格列表.Columns.Add("col前面的人员类别", "人员类别\n[前面]\n(R)");
            dgv表格列表.Columns["col前面的人员类别"].Width = 100;
            dgv表格列表.Columns["col前面的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col前面的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            //————隔线3
            dgv表格列表.Columns.Add("col隔线3", "|||\n(R)");
            dgv表格列表.Columns["col隔线3"].Width = 35;
            dgv表格列表.Columns["col隔线3"].ReadOnly = true;
            dgv表格列表.Columns["col隔线3"].DefaultCellStyle.ForeColor = Color.Gray;


            //————最初的用户名
            dgv表格列表.Columns.Add("col最初的用户名", "用户名\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的用户名"].Width = 80;
            dgv表格列表.Columns["col最初的用户名"].ReadOnly = true;
            dgv表格列表.Columns["col最初的用户名"].DefaultCellStyle.ForeColor = Color.Gray;
            //————最初的人员类别
            dgv表格列表.Columns.Add("col最初的人员类别", "人员类别\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的人员类别"].Width = 100;
            dgv表格列表.Columns["col最初的人员类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的人员类别"].DefaultCellStyle.ForeColor = Color.Gray;
            //————最初的数据类别
            dgv表格列表.Columns.Add("col最初的数据类别", "数据类别\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的数据类别"].Width = 85;
            dgv表格列表.Columns["col最初的数据类别"].ReadOnly = true;
            dgv表格列表.Columns["col最初的数据类别"].DefaultCellStyle.ForeColor = Color.Gray;
            //————最初的录入时间
            dgv表格列表.Columns.Add("col最初的录入时间", "录入时间\n[最初]\n(R)");
            dgv表格列表.Columns["col最初的录入时间"].Width = 100;
            dgv表格列表.Columns["col最初的录入时间"].ReadOnly = true;
            dgv表格列表.Columns["col最初的录入时间"].DefaultCellStyle.ForeColor = Color.Gray;


            //————更新时间
            dgv表格列表.Columns.Add("col更新时间", "更新时间\n(R)[D1]");
            // 更新时间 and 更新次数 are the last two columns, at indexes 32 and 33. This brings the layout
            // to 34 columns, matching the size of the array built by 生成_行数据_类别配置.
            dgv表格列表.Columns["col更新时间"].Width = 100;
            dgv表格列表.Columns["col更新时间"].ReadOnly = true;
            dgv表格列表.Columns["col更新时间"].DefaultCellStyle.ForeColor = Color.Gray;
            //————更新次数
            dgv表格列表.Columns.Add("col更新次数", "更新次数\n(R)");
            dgv表格列表.Columns["col更新次数"].Width = 85;
            dgv表格列表.Columns["col更新次数"].ReadOnly = true;
            dgv表格列表.Columns["col更新次数"].DefaultCellStyle.ForeColor = Color.Gray;
            //———————————————————————————
        }
        //——————
        //—— 数据行配置 ——
        public virtual string[] 生成_行数据_类别配置(DataRow dr, int i)//【1次】
        {
            // 34 slots, one per column added by 生成_列数据_类别配置. Index i here is the text for the grid
            // column at display position i, so adding or reordering a column there requires the
            // same change here.
            string[] str_value = new string[34];

            // The DataRow's table must contain a RowsNumber column. Reading a column name that is
            // not present throws ArgumentException, and a DBNull value becomes an empty string
            // through ToString.
            string str序号 = dr["RowsNumber"].ToString();            
            // The ID goes to index 0, the hidden colID column. It is written again at index 2 so
            // that the 确定码 link column displays it.
            str_value[0] = dr["ID"].ToString();
          
            //————
            //—— 基础项目 ——
            str_value[1] = EnumControl_CN_Common.数据状态.数据库.ToString();
            // Index 1 is not read from the row: every row built here gets the text of
            // EnumControl_CN_Common.数据状态.数据库 in the 数据状态 column. Indexes 2 and 3 then hold the ID
            // and the RowsNumber value read above.
            str_value[2] = dr["ID"].ToString();
            str_value[3] = str序号;
            // From here the mapping is by position, not by name. The DataRow column names differ
            // from the grid's column names; for example "基础功能报价(预付款)" lands in col基础功能报价_预付款, and
            // "均衡开发周期(总体)" at index 17 lands in col均衡开发周期_调整.
            str_value[4] = dr["主体企业名称"].ToString();
            str_value[5] = dr["客户企业名称"].ToString();
            str_value[6] = dr["应用程序模块"].ToString();
            str_value[7] = dr["软件产权类别"].ToString();
            str_value[8] = dr["优先级"].ToString();
            str_value[9] = dr["重要程度"].ToString();
            str_value[10] = dr["复杂程度"].ToString();
            str_value[11] = dr["报价状态"].ToString();
            // Indexes 12 to 17 carry amounts and day counts as strings produced by ToString on the
            // stored values, so their formatting comes from the data type and current culture
            // rather than from the grid.
            str_value[12] = dr["基础功能报价(预付款)"].ToString();
            str_value[13] = dr["基础功能开发周期(预估)"].ToString();
            str_value[14] = dr["动态功能报价(预估)"].ToString();
            str_value[15] = dr["动态功能开发周期(预估)"].ToString();
            str_value[16] = dr["均衡报价(尾款)"].ToString();
            str_value[17] = dr["均衡开发周期(总体)"].ToString();
            str_value[18] = dr["产生的经济效益(预计)"].ToString();
            str_value[19] = dr["客户投入的回收(预估)"].ToString();
            // 备注 is cleaned by String_Common.Remove_Enter_Newline before display; all other fields
            // are copied with ToString only.
            str_value[20] = String_Common.Remove_Enter_Newline(dr["备注"].ToString());
            // The separator columns are read from DataRow columns literally named "|", "||" and
            // "|||", so the source table must contain those names.
            str_value[21] = dr["|"].ToString();
            str_value[22] = dr["当前的用户名"].ToString();
            str_value[23] = dr["当前的人员类别"].ToString();
            str_value[24] = dr["||"].ToString();
            str_value[25] = dr["前面的用户名"].ToString();
            str_value[26] = dr["前面的人员类别"].ToString();
            str_value[27] = dr["|||"].ToString();
            str_value[28] = dr["最初的用户名"].ToString();
            str_value[29] = dr["最初的人员类别"].ToString();
            str_value[30] = dr["最初的数据类别"].ToString();
            str_value[31] = dr["最初的录入时间"].ToString();
            str_value[32] = dr["更新时间"].ToString();
            str_value[33] = dr["更新次数"].ToString();

            // The caller gets the filled array. Every slot from 0 to 33 is assigned above, so no
            // element is left null.
            return str_value;
        }
    }

}
