/*
 * Sets up a four-column help grid whose last column shows links, and builds row value arrays for
 * it, either from a data row or from a file name.
 */
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{ 
    public class HelpNoteCLS
    {
        #region 0.==公有枚举==

        public enum Enum_枚举示例
        {
            枚举_示例 = 1
        }

        #endregion

        #region 2.==方法==

        /// <summary>
        /// Adds to the grid passed in, appending after any columns it already has. Columns come in
        /// the order ID, status, sequence, link, which is the order both row builders fill.
        /// </summary>
        public static void Create_HelpNote_ColumnData(DataGridView dgv帮助说明)
        {

          
            dgv帮助说明.ReadOnly = false;
            //列名显示ID
            dgv帮助说明.Columns.Add("colID", "ID");
            dgv帮助说明.Columns["colID"].Visible = false;

            dgv帮助说明.Columns.Add("col数据状态", "数据状态\n(PG)");
            dgv帮助说明.Columns["col数据状态"].Width = 100;
            dgv帮助说明.Columns["col数据状态"].ReadOnly = true;
            dgv帮助说明.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv帮助说明.Columns.Add("col序号", "序号\n(PG-C)");
            dgv帮助说明.Columns["col序号"].Width = 60;
            dgv帮助说明.Columns["col序号"].ReadOnly = true;
            dgv帮助说明.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;



            DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
            linkColumn.Name = "col帮助说明";
            linkColumn.HeaderText = "帮助说明\n(R-Link)";


            dgv帮助说明.Columns.Add(linkColumn);

           

            dgv帮助说明.Columns["col帮助说明"].Width = 800;


           
        }

        /// <summary>
        /// Returns a 1000-slot array in which only the first four slots are set, in grid column
        /// order; the rest stay null. The link text comes from the row's 帮助说明 column.
        /// </summary>
        public static string[] Create_HelpNote_RowData(DataRow dr, int i)
        {

            string[] strRowValues = new string[1000];


            strRowValues[0] = dr["ID"].ToString();

            strRowValues[1] = EnumControl_CN_Common.数据状态.文件.ToString();

            strRowValues[2] = (i + 1).ToString();

            //linkColumn 链接内容
            strRowValues[3] = dr["帮助说明"].ToString();

            return strRowValues;
        }


        /// <summary>
        /// The index i is used as the ID, so i = 0 gives ID "0" and sequence "1". The status is the
        /// 文件 member name and the link text is the file name as given.
        /// </summary>
        public static string[] Create_HelpNote_RowData(string str文件名, int i)
        {
            string[] strRowValues = new string[1000];


            strRowValues[0] = i.ToString();

            strRowValues[1] = EnumControl_CN_Common.数据状态.文件.ToString();

            strRowValues[2] = (i + 1).ToString();
            
            //linkColumn 链接内容
            strRowValues[3] = str文件名;

            return strRowValues;
        }
        #endregion
    }
}
