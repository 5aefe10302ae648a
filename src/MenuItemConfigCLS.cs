/*
 * Queries the menu item table by application module and menu type, with optional filters, and
 * shows items in an editable grid. Get_MenuItemConfig_Content serves a search with display, text,
 * remark and ID filters. The two Get_MenuItemConfig_Drp_DT overloads return only displayed items
 * for drop-downs, one of them for a single menu level. All three sort by 排序数值.
 * Create_MenuItemConfig_ColumnData and Create_MenuItemConfig_RowData must stay in step, because
 * each array value fills the column at the same position, and the ID is shown in the 确定码 column
 * that the search's ID filter reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class MenuItemConfigCLS
    {
        #region 0.==公有枚举==
        public enum Enum_一级级菜单
        {
            一级级菜单 =1
        }
        #endregion

        #region 2.==方法==

        /// <summary>
        /// 查询菜单项表
        /// </summary>
        public static DataTable Get_MenuItemConfig_Content(
            string str应用程序模块
            ,string str菜单区分
            ,string str是否显示
            ,string str菜单项内容
            ,string str备注
            ,string str确定码
            )
        {
            #region a. 变量
            string strSql = string.Empty;

            //获取列表

            DataTable dt = new DataTable();

            //获取数据
            string str是否显示Condition = string.Empty;

            string strIDIn = string.Empty;

            #endregion

            // Choosing 全部 drops the display filter. Any other value, even an empty one, becomes an
            // equality test, so an empty string matches only rows whose 是否显示 is empty.
            if (str是否显示 == EnumDrp_CN_Common.通用选项.全部.ToString())
            {
                str是否显示Condition = string.Empty;
            }
            else
            {
                str是否显示Condition = @" AND 是否显示 = '" + Get_SqlText(str是否显示) + @"'";
            }

            // A code string that leaves no ID (empty, null, only spaces or commas) means no ID filter.
            if (Get_SqlIDList(str确定码) == string.Empty)
            {
                strIDIn = string.Empty;
            }
            else
            {
                // The ID list is parsed twice, once for the test above and once here. A malformed
                // code throws ArgumentException from the first call before any query runs. For "
                // 12, 007" the clause becomes AND ID in (12,7).
                strIDIn =  @" AND ID in (" + Get_SqlIDList(str确定码) + ") ";
            }


            //--
            strSql = @" Select * " +
                        
                     @" From [" + EnumDBSqlServer_CN_Common.全局库_决策_表名.全局_决策_菜单项表.ToString() + @"] " +
                       
                    @" Where 应用程序模块 = '" + Get_SqlText(str应用程序模块) + @"' " + str是否显示Condition +

                    @" AND 菜单区分 = '" + Get_SqlText(str菜单区分) + @"' " +
                    @" AND (菜单项内容 like '%" + Get_SqlText(str菜单项内容) + "%') " +
                    @" AND (备注 like '%" + Get_SqlText(str备注) + "%') " + strIDIn +

                @" Order By 排序数值 ASC ";



            // A LIKE test with empty text matches any non-null value, so empty 菜单项内容 or 备注 filters
            // keep every row except those with NULL in that column. A % or _ in the text still
            // acts as a wildcard, since Get_SqlText only doubles quotes.
            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            return dt;
        }




        /// <summary>
        ///  展示菜单项（使用在下拉框）
        /// </summary>
        public static DataTable Get_MenuItemConfig_Drp_DT(string str应用程序模块, string str菜单区分)
        {
            #region a. 变量
            // Only rows whose 是否显示 is the literal 是 are returned, sorted ascending by 排序数值, for
            // filling a drop-down list.
            string strSql = string.Empty;

            //展示数据
            //返回的表格
            DataTable dtRe = new DataTable();

            #endregion

            //显示的数据
            strSql = @" Select " +
                        " *" +
                    " From [" + EnumDBSqlServer_CN_Common.全局库_决策_表名.全局_决策_菜单项表.ToString() + @"] " +
                    @" Where 应用程序模块 = '" + Get_SqlText(str应用程序模块) + @"' " +
                    @" AND 菜单区分 = '" + Get_SqlText(str菜单区分) + @"' " +
                    @" AND 是否显示 = '是' " +

            @" Order By 排序数值 ASC ";


            dtRe = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            return dtRe;
        }


        /// <summary>
        ///  展示菜单项（使用在下拉框）
        /// </summary>
        public static DataTable Get_MenuItemConfig_Drp_DT(string str应用程序模块, string str菜单区分, string str菜单级别)
        {
            #region a. 变量
            // Same as the two-argument overload, with an added exact match on 菜单级别.
            string strSql = string.Empty;

            //展示数据
            //返回的表格
            DataTable dtRe = new DataTable();

            #endregion

            //显示的数据
            strSql = @" Select " +
                        " *" +
                    " From [" + EnumDBSqlServer_CN_Common.全局库_决策_表名.全局_决策_菜单项表.ToString() + @"] " +
                    @" Where 应用程序模块 = '" + Get_SqlText(str应用程序模块) + @"' " +
                    @" AND 菜单区分 = '" + Get_SqlText(str菜单区分) + @"' " +
                    @" AND 菜单级别 = '" + Get_SqlText(str菜单级别) + @"' " +
                    @" AND 是否显示 = '是' " +

            @" Order By 排序数值 ASC ";





            dtRe = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, strSql);

            return dtRe;
        }




        /// <summary>
        /// Appends nine columns to the given grid and returns that same grid. Their order is the
        /// order Create_MenuItemConfig_RowData fills, and 确定码 is grey and read-only like the status
        /// and sequence columns.
        /// </summary>
        public static DataGridView Create_MenuItemConfig_ColumnData(
          DataGridView dgv菜单项配置)
          {
              
            dgv菜单项配置.ReadOnly = false;
            //列名显示ID
            dgv菜单项配置.Columns.Add("colID", "ID");
            dgv菜单项配置.Columns["colID"].Visible = false;

            dgv菜单项配置.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv菜单项配置.Columns["col数据状态"].Width = 100;
            dgv菜单项配置.Columns["col数据状态"].ReadOnly = true;
            dgv菜单项配置.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv菜单项配置.Columns.Add("col确定码", "确定码\n(Copy-R)");
            dgv菜单项配置.Columns["col确定码"].Width = 75;
            dgv菜单项配置.Columns["col确定码"].ReadOnly = true;
            dgv菜单项配置.Columns["col确定码"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv菜单项配置.Columns.Add("col序号", "序号\n(PG-C)");
            dgv菜单项配置.Columns["col序号"].Width = 60;
            dgv菜单项配置.Columns["col序号"].ReadOnly = true;
            dgv菜单项配置.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;



            dgv菜单项配置.Columns.Add("col菜单项内容", "菜单项内容\n(W*)");
            dgv菜单项配置.Columns["col菜单项内容"].Width = 150;

            dgv菜单项配置.Columns.Add("col排序数值", "排序数值\n(W*)");
            dgv菜单项配置.Columns["col排序数值"].Width = 85;


            //------创建 一个DataGridViewComboBoxColumn
            DataGridViewComboBoxColumn column_菜单级别 = new DataGridViewComboBoxColumn();
            // The two menu-level items are the only values this combo cell can show; a stored 菜单级别
            // outside them makes the grid raise DataError. The lookups by name rely on
            // Init_DGV_drpList assigning the names passed to it.
            WinForm_CommFormAndControl.Init_DGV_drpList(column_菜单级别, "col菜单级别", "菜单级别\n(S*)");
            column_菜单级别.Items.Add(EnumDrp_CN_Common.菜单级别.二级菜单.ToString());
            column_菜单级别.Items.Add(EnumDrp_CN_Common.菜单级别.三级菜单.ToString());
            dgv菜单项配置.Columns.Add(column_菜单级别);
            dgv菜单项配置.Columns["col菜单级别"].Width = 110;

            DataGridViewComboBoxColumn column_是否显示 = new DataGridViewComboBoxColumn();
            WinForm_CommFormAndControl.Init_DGV_drpList(column_是否显示, "col是否显示", "是否显示\n(S*)");
            column_是否显示.Items.Add(EnumDrp_CN_Common.是否.是.ToString());
            column_是否显示.Items.Add(EnumDrp_CN_Common.是否.否.ToString());
            dgv菜单项配置.Columns.Add(column_是否显示);
            dgv菜单项配置.Columns["col是否显示"].Width = 75;

            dgv菜单项配置.Columns.Add("col备注", "备注\n(W)");
            dgv菜单项配置.Columns["col备注"].Width = 350;


            return dgv菜单项配置;
        }



        public static string[] Create_MenuItemConfig_RowData(DataRow dr, int i)
        {

            // ID appears twice, first for the hidden colID and again for the visible 确定码. The
            // sequence is i plus one, so i = 4 gives 5.
            string[] strRowValues = {
                dr["ID"].ToString(),

                
                 EnumControl_CN_Common.数据状态.数据库.ToString(),

                 dr["ID"].ToString(),

                  (i + 1).ToString(),

                  dr["菜单项内容"].ToString(),

                  dr["排序数值"].ToString(),

                  dr["菜单级别"].ToString(),
                  
                  dr["是否显示"].ToString(),

                    dr["备注"].ToString(),

            };

            return strRowValues;
        }

        /// <summary>
        /// Null becomes empty and each single quote is doubled for use inside a quoted literal.
        /// </summary>
        private static string Get_SqlText(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated code list into a list of integers for an IN clause. Blank and
        /// empty items are skipped, each remaining item must parse as a long under the invariant
        /// culture, and each is written back in plain form, so " 12, 007,,-3 " gives "12,7,-3". A
        /// non-number or a value beyond the long range throws ArgumentException naming the item.
        /// Input with no usable item gives an empty string.
        /// </summary>
        private static string Get_SqlIDList(string str)
        {
            List<string> listID = new List<string>();

            foreach (string strItem in (str ?? string.Empty).Split(','))
            {
                string strTrim = strItem.Trim();
                if (strTrim == string.Empty)
                {
                    continue;
                }

                long lID;
                if (!long.TryParse(strTrim, NumberStyles.Integer, CultureInfo.InvariantCulture, out lID))
                {
                    throw new ArgumentException("确定码格式不正确：" + strTrim, "str确定码");
                }

                listID.Add(lID.ToString(CultureInfo.InvariantCulture));
            }

            return string.Join(",", listID);
        }

        #endregion
    }
}
