/*
 * Defines DataGridView column layouts for two grids and converts a DataRow into a string array for
 * one of them. A caller first runs a column method on an empty grid, then adds one row per record
 * from 生成_行数据_流转配置. Cells are matched to columns by position, not by name, so the add order in
 * 生成_列数据_流转配置 and the array indices in 生成_行数据_流转配置 must change together. No state is kept between
 * calls; each method works only on the grid or row it is given.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace PELBENOR.AppCommon5
{
   /// <summary>
   /// Holds no fields, so one instance can set up any number of grids, and the virtual members let
   /// a derived class substitute its own layout.
   /// </summary>
   public class DGV_BasicRowColumnProcess_Workflow
   {

        /// <summary>
        /// Adds ten columns to the grid: a hidden ID, two gray read-only columns (数据状态 and 序号), and
        /// seven columns left editable. Because the grid is made writable first and only those two
        /// columns are locked, users can type into every visible column from 状态 to 备注. It only
        /// appends columns; it neither clears existing ones nor adds rows.
        /// </summary>
        public void 生成_列数据_客户报价的状态配置的Excel数据转化( DataGridView dgv表格列表 )
        {
            // The grid-level flag has to be false, or the per-column ReadOnly settings below could
            // not leave any column editable.
            dgv表格列表.ReadOnly = false;

            // The ID column stays hidden but still takes index 0, so any row array filled by
            // position must put the ID first.
            dgv表格列表.Columns.Add( "colID", "ID" );
            dgv表格列表.Columns[ "colID" ].Visible = false;

            // The "\n" in the header text splits each label into two lines; the bracketed tag is
            // part of the header text and is not read anywhere else here.
            dgv表格列表.Columns.Add( "col数据状态" , "数据状态\n(PG)" );
            dgv表格列表.Columns[ "col数据状态" ].Width = 100;
            dgv表格列表.Columns[ "col数据状态" ].ReadOnly = true;
            dgv表格列表.Columns[ "col数据状态" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col序号" , "序号\n(PG-C)" );
            dgv表格列表.Columns[ "col序号" ].Width = 60;
            dgv表格列表.Columns[ "col序号" ].ReadOnly = true;
            dgv表格列表.Columns[ "col序号" ].DefaultCellStyle.ForeColor = Color.Gray;


            // No ReadOnly or colour is set from here to the end of this method, so these columns
            // inherit the writable grid setting and the default text colour.
            dgv表格列表.Columns.Add( "col状态" , "状态\n(V*)" );
            dgv表格列表.Columns[ "col状态" ].Width = 100;

            dgv表格列表.Columns.Add( "col日期" , "日期\n(V*)" );
            dgv表格列表.Columns[ "col日期" ].Width = 100;

            dgv表格列表.Columns.Add( "col类别" , "类别\n(V*)" );
            dgv表格列表.Columns[ "col类别" ].Width = 100;

            dgv表格列表.Columns.Add( "col内容" , "内容\n(V*)" );
            dgv表格列表.Columns[ "col内容" ].Width = 100;

            dgv表格列表.Columns.Add( "col整数" , "整数\n(V*)" );
            dgv表格列表.Columns[ "col整数" ].Width = 100;

            dgv表格列表.Columns.Add( "col小数" , "小数\n(V*)" );
            dgv表格列表.Columns[ "col小数" ].Width = 100;


            dgv表格列表.Columns.Add( "col备注" , "备注\n(V)" );
            dgv表格列表.Columns[ "col备注" ].Width = 100;
        }


        /// <summary>
        /// Builds the 34-column workflow layout, from index 0 (colID) to index 33 (col更新次数). The
        /// grid is writable, but every column except the hidden ID and the 确定码 link column is set
        /// read-only and drawn in gray. Overriding this method also means overriding 生成_行数据_流转配置,
        /// because that method fills cells by these indices.
        /// </summary>
        public virtual void 生成_列数据_流转配置( DataGridView dgv表格列表 )
        {
            dgv表格列表.ReadOnly = false;

            dgv表格列表.Columns.Add( "colID" , "ID" );
            dgv表格列表.Columns[ "colID" ].Visible = false;

            dgv表格列表.Columns.Add( "col数据状态" , "数据状态\n(PG)" );
            dgv表格列表.Columns[ "col数据状态" ].Width = 100;
            dgv表格列表.Columns[ "col数据状态" ].ReadOnly = true;
            dgv表格列表.Columns[ "col数据状态" ].DefaultCellStyle.ForeColor = Color.Gray;

            // This is the only column not built by the name/header overload of Columns.Add; as a
            // DataGridViewLinkColumn it shows its cell text as a clickable link.
            DataGridViewLinkColumn link确定码 = new DataGridViewLinkColumn();

            link确定码.Name = "col确定码";
            link确定码.HeaderText = "确定码\n(Copy-U)";

            // The link column is added after col数据状态 and before col序号, so it sits at index 2,
            // where the row builder places the ID a second time.
            dgv表格列表.Columns.Add( link确定码 );
            dgv表格列表.Columns[ "col确定码" ].Width = 75;


            dgv表格列表.Columns.Add( "col序号" , "序号\n(PG-C)" );
            dgv表格列表.Columns[ "col序号" ].Width = 60;
            dgv表格列表.Columns[ "col序号" ].ReadOnly = true;
            dgv表格列表.Columns[ "col序号" ].DefaultCellStyle.ForeColor = Color.Gray;


            // Columns from index 4 through 20 carry the record's business values, and each one
            // repeats the same four settings: name and header, width in pixels, read-only, and
            // gray text.
            dgv表格列表.Columns.Add( "col主体企业名称" , "主体企业名称\n(R-S*)" );
            dgv表格列表.Columns[ "col主体企业名称" ].Width = 210;
            dgv表格列表.Columns[ "col主体企业名称" ].ReadOnly = true;
            dgv表格列表.Columns[ "col主体企业名称" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col客户企业名称" , "客户企业名称\n(R-S*)" );
            dgv表格列表.Columns[ "col客户企业名称" ].Width = 210;
            dgv表格列表.Columns[ "col客户企业名称" ].ReadOnly = true;
            dgv表格列表.Columns[ "col客户企业名称" ].DefaultCellStyle.ForeColor = Color.Gray;

            // The header text here holds three lines of label and tag; widths differ per column to
            // fit the longest header line.
            dgv表格列表.Columns.Add( "col应用程序模块" , "应用程序模块\n(R-W*)[A2]" );
            dgv表格列表.Columns[ "col应用程序模块" ].Width = 200;
            dgv表格列表.Columns[ "col应用程序模块" ].ReadOnly = true;
            dgv表格列表.Columns[ "col应用程序模块" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col软件产权类别" , "软件产权类别\n(R-S*)[A3]" );
            dgv表格列表.Columns[ "col软件产权类别" ].Width = 150;
            dgv表格列表.Columns[ "col软件产权类别" ].ReadOnly = true;
            dgv表格列表.Columns[ "col软件产权类别" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col优先级" , "优先级\n(R-S*)" );
            dgv表格列表.Columns[ "col优先级" ].Width = 70;
            dgv表格列表.Columns[ "col优先级" ].ReadOnly = true;
            dgv表格列表.Columns[ "col优先级" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col重要程度" , "重要程度\n(R-S*)");
            dgv表格列表.Columns[ "col重要程度" ].Width = 70;
            dgv表格列表.Columns[ "col重要程度" ].ReadOnly = true;
            dgv表格列表.Columns[ "col重要程度" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col复杂程度" , "复杂程度\n(R-S*)");
            dgv表格列表.Columns[ "col复杂程度" ].Width = 70;
            dgv表格列表.Columns[ "col复杂程度" ].ReadOnly = true;
            dgv表格列表.Columns[ "col复杂程度" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col报价状态" , "报价状态\n(R-S*)" );
            dgv表格列表.Columns[ "col报价状态" ].Width = 70;
            dgv表格列表.Columns[ "col报价状态" ].ReadOnly = true;
            dgv表格列表.Columns[ "col报价状态" ].DefaultCellStyle.ForeColor = Color.Gray;

            // The column names use underscores while the DataRow fields read in 生成_行数据_流转配置 use
            // parentheses, such as "基础功能报价(预付款)"; the two are linked only by position.
            dgv表格列表.Columns.Add( "col基础功能报价_预付款" , "基础功能报价\n(预付款)[元]\n(R-W*)" );
            dgv表格列表.Columns[ "col基础功能报价_预付款" ].Width = 115;
            dgv表格列表.Columns[ "col基础功能报价_预付款" ].ReadOnly = true;
            dgv表格列表.Columns[ "col基础功能报价_预付款" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col基础功能开发周期_预估" , "基础功能开发\n周期(预估)[天]\n(R-W*)" );
            dgv表格列表.Columns[ "col基础功能开发周期_预估" ].Width = 125;
            dgv表格列表.Columns[ "col基础功能开发周期_预估" ].ReadOnly = true;
            dgv表格列表.Columns[ "col基础功能开发周期_预估" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col动态功能报价_预估" , "动态功能报价\n(预估)[元]\n(R-W*)" );
            dgv表格列表.Columns[ "col动态功能报价_预估" ].Width = 110;
            dgv表格列表.Columns[ "col动态功能报价_预估" ].ReadOnly = true;
            dgv表格列表.Columns[ "col动态功能报价_预估" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col动态功能开发周期_预估" , "动态功能开发\n周期(预估)[天]\n(R-W*)" );
            dgv表格列表.Columns[ "col动态功能开发周期_预估" ].Width = 125;
            dgv表格列表.Columns[ "col动态功能开发周期_预估" ].ReadOnly = true;
            dgv表格列表.Columns[ "col动态功能开发周期_预估" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col均衡报价_尾款" , "均衡报价\n(尾款)[元]\n(R-W*)" );
            dgv表格列表.Columns[ "col均衡报价_尾款" ].Width = 100;
            dgv表格列表.Columns[ "col均衡报价_尾款" ].ReadOnly = true;
            dgv表格列表.Columns[ "col均衡报价_尾款" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col均衡开发周期_调整" , "均衡开发周期\n(调整)[总天数]\n(R-W*)" );
            dgv表格列表.Columns[ "col均衡开发周期_调整" ].Width = 125;
            dgv表格列表.Columns[ "col均衡开发周期_调整" ].ReadOnly = true;
            dgv表格列表.Columns[ "col均衡开发周期_调整" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col产生的经济效益_预计" , "产生的经济效益\n(预计)[说明]\n(W*)" );
            dgv表格列表.Columns[ "col产生的经济效益_预计" ].Width = 125;
            dgv表格列表.Columns[ "col产生的经济效益_预计" ].ReadOnly = true;
            dgv表格列表.Columns[ "col产生的经济效益_预计" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col客户投入的回收_预估" , "客户投入的回收\n(预估)[说明]\n(W*)" );
            dgv表格列表.Columns[ "col客户投入的回收_预估" ].Width = 125;
            dgv表格列表.Columns[ "col客户投入的回收_预估" ].ReadOnly = true;
            dgv表格列表.Columns[ "col客户投入的回收_预估" ].DefaultCellStyle.ForeColor = Color.Gray;


            dgv表格列表.Columns.Add( "col备注" , "备注\n(W)" );
            dgv表格列表.Columns[ "col备注" ].Width = 200;
            dgv表格列表.Columns[ "col备注" ].ReadOnly = true;
            dgv表格列表.Columns[ "col备注" ].DefaultCellStyle.ForeColor = Color.Gray;

            // col隔线1, col隔线2 and col隔线3 (indices 21, 24 and 27) are narrow columns filled from
            // DataRow fields named "|", "||" and "|||", and they separate the current, previous
            // and initial user groups.
            dgv表格列表.Columns.Add( "col隔线1" , "|\n(R)" );
            dgv表格列表.Columns[ "col隔线1" ].Width = 30;
            dgv表格列表.Columns[ "col隔线1" ].ReadOnly = true;
            dgv表格列表.Columns[ "col隔线1" ].DefaultCellStyle.ForeColor = Color.Gray;

            // The three user groups each hold a user name and a personnel category; the initial
            // group at indices 28 to 31 also carries a data category and an entry time.
            dgv表格列表.Columns.Add( "col当前的用户名" , "用户名\n[当前]\n(R)" );
            dgv表格列表.Columns[ "col当前的用户名" ].Width = 80;
            dgv表格列表.Columns[ "col当前的用户名" ].ReadOnly = true;
            dgv表格列表.Columns[ "col当前的用户名" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col当前的人员类别" , "人员类别\n[当前]\n(R)" );
            dgv表格列表.Columns[ "col当前的人员类别" ].Width = 100;
            dgv表格列表.Columns[ "col当前的人员类别" ].ReadOnly = true;
            dgv表格列表.Columns[ "col当前的人员类别" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col隔线2" , "||\n(R)" );
            dgv表格列表.Columns[ "col隔线2" ].Width = 30;
            dgv表格列表.Columns[ "col隔线2" ].ReadOnly = true;
            dgv表格列表.Columns[ "col隔线2" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col前面的用户名" , "用户名\n[前面]\n(R)" );
            dgv表格列表.Columns[ "col前面的用户名" ].Width = 80;
            dgv表格列表.Columns[ "col前面的用户名" ].ReadOnly = true;
            dgv表格列表.Columns[ "col前面的用户名" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col前面的人员类别" , "人员类别\n[前面]\n(R)" );
            dgv表格列表.Columns[ "col前面的人员类别" ].Width = 100;
            dgv表格列表.Columns[ "col前面的人员类别" ].ReadOnly = true;
            dgv表格列表.Columns[ "col前面的人员类别" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col隔线3" , "|||\n(R)" );
            dgv表格列表.Columns[ "col隔线3" ].Width = 35;
            dgv表格列表.Columns[ "col隔线3" ].ReadOnly = true;
            dgv表格列表.Columns[ "col隔线3" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col最初的用户名" , "用户名\n[最初]\n(R)" );
            dgv表格列表.Columns[ "col最初的用户名" ].Width = 80;
            dgv表格列表.Columns[ "col最初的用户名" ].ReadOnly = true;
            dgv表格列表.Columns[ "col最初的用户名" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col最初的人员类别" , "人员类别\n[最初]\n(R)" );
            dgv表格列表.Columns[ "col最初的人员类别" ].Width = 100;
            dgv表格列表.Columns[ "col最初的人员类别" ].ReadOnly = true;
            dgv表格列表.Columns[ "col最初的人员类别" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col最初的数据类别" , "数据类别\n[最初]\n(R)" );
            dgv表格列表.Columns[ "col最初的数据类别" ].Width = 85;
            dgv表格列表.Columns[ "col最初的数据类别" ].ReadOnly = true;
            dgv表格列表.Columns[ "col最初的数据类别" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col最初的录入时间" , "录入时间\n[最初]\n(R)" );
            dgv表格列表.Columns[ "col最初的录入时间" ].Width = 100;
            dgv表格列表.Columns[ "col最初的录入时间" ].ReadOnly = true;
            dgv表格列表.Columns[ "col最初的录入时间" ].DefaultCellStyle.ForeColor = Color.Gray;

            // col更新时间 and col更新次数 close the layout at indices 32 and 33, the last two slots of the
            // 34-element row array.
            dgv表格列表.Columns.Add( "col更新时间" , "更新时间\n(R)[D1]" );
            dgv表格列表.Columns[ "col更新时间" ].Width = 100;
            dgv表格列表.Columns[ "col更新时间" ].ReadOnly = true;
            dgv表格列表.Columns[ "col更新时间" ].DefaultCellStyle.ForeColor = Color.Gray;

            dgv表格列表.Columns.Add( "col更新次数" , "更新次数\n(R)" );
            dgv表格列表.Columns[ "col更新次数" ].Width = 85;
            dgv表格列表.Columns[ "col更新次数" ].ReadOnly = true;
            dgv表格列表.Columns[ "col更新次数" ].DefaultCellStyle.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Copies one DataRow into a 34-element string array whose order matches the columns added
        /// by 生成_列数据_流转配置. Each field is read by name with the DataRow indexer, which throws if the
        /// source table lacks that column, including the separator fields "|", "||" and "|||". A
        /// DBNull value becomes an empty string through ToString.
        /// </summary>
        public virtual string[] 生成_行数据_流转配置( DataRow dr , int i )
        {
            // The length 34 equals the column count from 生成_列数据_流转配置; adding a column there needs
            // a new slot here at the same index.
            string[] row = new String[ 34 ];


            // Column index 3 (col序号) shows the row's "RowsNumber" value, not an index counted
            // here.
            String 实时序号 = dr[ "RowsNumber" ].ToString();

            // Slot 0 fills the hidden colID.
            row[ 0 ] = dr[ "ID" ].ToString();
            // Every row built here gets the same status text: the enum member's name, which
            // ToString returns for a defined member.
            row[ 1 ] = EnumControl_CN_Common.数据状态.数据库.ToString();
            // The ID is written a second time into slot 2, so the 确定码 link column shows the same
            // value as the hidden ID; for example, ID 57 puts "57" in both slot 0 and slot 2.
            row[ 2 ] = dr[ "ID" ].ToString();
            row[ 3 ] = 实时序号;
            row[ 4 ] = dr[ "主体企业名称" ].ToString();
            row[ 5 ] = dr[ "客户企业名称" ].ToString();
            row[ 6 ] = dr[ "应用程序模块" ].ToString();
            row[ 7 ] = dr[ "软件产权类别" ].ToString();
            row[ 8 ] = dr[ "优先级" ].ToString();
            row[ 9 ] = dr[ "重要程度" ].ToString();
            row[ 10 ] = dr[ "复杂程度" ].ToString();
            row[ 11 ] = dr[ "报价状态" ].ToString();
            row[ 12 ] = dr[ "基础功能报价(预付款)" ].ToString();
            row[ 13 ] = dr[ "基础功能开发周期(预估)" ].ToString();
            row[ 14 ] = dr[ "动态功能报价(预估)" ].ToString();
            row[ 15 ] = dr[ "动态功能开发周期(预估)" ].ToString();
            row[ 16 ] = dr[ "均衡报价(尾款)" ].ToString();
            row[ 17 ] = dr[ "均衡开发周期(总体)" ].ToString();
            row[ 18 ] = dr[ "产生的经济效益(预计)" ].ToString();
            row[ 19 ] = dr[ "客户投入的回收(预估)" ].ToString();
            // The remark is the only field not copied as-is; its text passes through
            // String_Common.Remove_Enter_Newline before it is stored in slot 20.
            row[ 20 ] = String_Common.Remove_Enter_Newline(dr[ "备注" ].ToString() );

            // Slots 21, 24 and 27 take the separator fields from the DataRow, so the source query
            // must supply columns with exactly those names.
            row[ 21 ] = dr[ "|" ].ToString();
            row[ 22 ] = dr[ "当前的用户名" ].ToString();
            row[ 23 ] = dr[ "当前的人员类别" ].ToString();

            row[ 24 ] = dr[ "||" ].ToString();
            row[ 25 ] = dr[ "前面的用户名" ].ToString();
            row[ 26 ] = dr[ "前面的人员类别" ].ToString();

            row[ 27 ] = dr[ "|||" ].ToString();
            row[ 28 ] = dr[ "最初的用户名" ].ToString();
            row[ 29 ] = dr[ "最初的人员类别" ].ToString();
            row[ 30 ] = dr[ "最初的数据类别" ].ToString();
            row[ 31 ] = dr[ "最初的录入时间" ].ToString();

            // Slots 32 and 33 complete the array; returning it with any slot unset would leave
            // that cell null, and this method sets every slot.
            row[ 32 ] = dr[ "更新时间" ].ToString();
            row[ 33 ] = dr[ "更新次数" ].ToString();

            return row;
        }


    }
}
