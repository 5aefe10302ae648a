/*
 * Shows a grid of department rows with two text inputs, query, refresh, clear and close actions,
 * and a right-click copy that puts the grid on the clipboard as Excel-pastable text. Every event
 * handler wraps its work in try/catch and shows the full exception text in a message box. 查询表格列表数据
 * rebuilds the grid's columns from scratch on each call, then adds one row per DataTable row. The
 * copy routine depends on that column layout: it reads column 1's header to decide which leading
 * columns to strip from the copied text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public partial class Form_CommParamList_2_Select : Form
    {
        /// <summary>
        /// Start and end times of the latest copy, set only in 复制数据_向Excel类型粘贴_编辑区 and passed to
        /// its success message.
        /// </summary>
        DateTime m_time开始时间;
        DateTime m_time结束时间;

        public Form_CommParamList_2_Select()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filling the grid on load creates the columns, so a copy made before any query still
        /// finds the expected headers.
        /// </summary>
        private void Form_营销部门列表_Load(object sender, EventArgs e)
        {
            try
            {
                查询表格列表数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_营销部门列表_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void rsm复制_向Excel类型粘贴_Click(object sender, EventArgs e)
        {
            try
            {
                复制数据_向Excel类型粘贴_编辑区();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only empties the two text boxes; the grid keeps its rows until the next query.
        /// </summary>
        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                txt在公司番号.Text = string.Empty;
                txt部门编码.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn查询_Click(object sender, EventArgs e)
        {
            try
            {
                查询表格列表数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Unlike the clear link, this empties the inputs and then rebuilds the grid in one step.
        /// </summary>
        private void btn刷新列表_Click(object sender, EventArgs e)
        {
            try
            {
                txt在公司番号.Text = string.Empty;
                txt部门编码.Text = string.Empty;
                查询表格列表数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt在公司番号_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // (char)13 is carriage return, so pressing Enter in this box runs the same query
                // as the button.
                if (e.KeyChar == (char)13)//回车按键的键码
                {
                    查询表格列表数据();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        private void txt部门编码_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13)//回车按键的键码
                {
                    查询表格列表数据();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void dgv营销部门列表_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        default:
                            break;
                    }
                }
                if (Control.ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #region 用户自定义函数

        private void 查询表格列表数据()
        {
            int row = 0;
            DataTable dt = new DataTable();
            int intColumnCount = 0;

            //清空表格列表
            dgv营销部门列表.Rows.Clear();//清空整个栏位
            //清空编辑区的用于显示数据的已有的列数
            intColumnCount = dgv营销部门列表.Columns.Count;
            // The count is captured before the loop because Columns.Count shrinks as columns are
            // removed; removing index 0 each time works because the remaining columns shift left,
            // so six columns means six passes.
            for (int i = 0; i < intColumnCount; i++)
            {
                dgv营销部门列表.Columns.RemoveAt(0);
            }
            dgv营销部门列表.ReadOnly = false;//设置表格为可修改的

            // Column order is relied on elsewhere: hidden ID at index 0 and 数据状态 at index 1, whose
            // header the copy routine compares against enum names. The "\n(R)" header suffix is
            // cut off when copying.
            dgv营销部门列表.Columns.Add("colID", "ID"); dgv营销部门列表.Columns["colID"].Visible = false;//主键ID，隐藏显示
            dgv营销部门列表.Columns.Add("col数据状态", "数据状态\n(R)"); dgv营销部门列表.Columns["col数据状态"].Width = 85;
            dgv营销部门列表.Columns["col数据状态"].ReadOnly = true;
            dgv营销部门列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv营销部门列表.Columns.Add("col序号", "序号\n(R)"); dgv营销部门列表.Columns["col序号"].Width = 60;
            dgv营销部门列表.Columns["col序号"].ReadOnly = true;
            dgv营销部门列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv营销部门列表.Columns.Add("col在公司番号", "在公司番号\n(R)"); dgv营销部门列表.Columns["col在公司番号"].Width = 150;
            dgv营销部门列表.Columns["col在公司番号"].ReadOnly = true;
            dgv营销部门列表.Columns["col在公司番号"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv营销部门列表.Columns.Add("col部门编码", "部门编码\n(R)"); dgv营销部门列表.Columns["col部门编码"].Width = 85;
            dgv营销部门列表.Columns["col部门编码"].ReadOnly = true;
            dgv营销部门列表.Columns["col部门编码"].DefaultCellStyle.ForeColor = Color.Gray;
            dgv营销部门列表.Columns.Add("col排序编码", "排序编码\n(R)"); dgv营销部门列表.Columns["col排序编码"].Width = 85;
            dgv营销部门列表.Columns["col排序编码"].ReadOnly = true;
            dgv营销部门列表.Columns["col排序编码"].DefaultCellStyle.ForeColor = Color.Gray;

            //数据内容的显示
            foreach (DataRow dr in dt.Rows)
            {
                // Values must follow the column order added above; 序号 is row + 1, so numbering
                // starts at 1.
                string[] NewRow = {dr["ID"].ToString(),  EnumControl_CN_Common.数据状态.数据库.ToString(), (row + 1).ToString()
                                   ,dr["在公司番号"].ToString()  , dr["部门编码"].ToString(), dr["排序编码"].ToString()  };
                dgv营销部门列表.Rows.Add(NewRow);
                row++;
            }

            // row ends up equal to the number of rows added, so the label shows that count.
            lblTotal.Text = string.Format("单页数据条数：{0} 条", row.ToString());
        }

        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            List<string> lstColName = new List<string>();
            string strClipboardContent = string.Empty;
            int intColumnCount = 0;
            string strName = string.Empty;
            int intRowCount = 0;

            m_time开始时间 = System.DateTime.Now;
            //取得表格列的数量（包括隐藏列）
            intColumnCount = dgv营销部门列表.ColumnCount;
            //取得记录数
            intRowCount = dgv营销部门列表.RowCount - 1;//不包括最后的新行

            //复制数据至剪贴板，按Excel类型粘贴
            for (int i = 1; i < intColumnCount; i++)//去掉ID列
            {
                // Always reads column 1's header whatever i is, so strName names the first column
                // after ID.
                strName = dgv营销部门列表.Columns[1].HeaderText.Split(new char[] { '\n' })[0];
                lstColName.Add(dgv营销部门列表.Columns[i].HeaderText.Split(new char[] { '\n' })[0]);//仅包括标题栏文字
            }
            // GetClipboardContent returns only selected cells, so everything is selected first.
            dgv营销部门列表.SelectAll();//执行全选
            Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(lstColName) +
                dgv营销部门列表.GetClipboardContent().GetData(DataFormats.Text).ToString());
            strClipboardContent = Clipboard.GetText();
            //去掉第1列，主键ID列；和第2列，数据状态列，复制数据至剪贴板
            if (strName == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                strClipboardContent = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(strClipboardContent);
            }
            //去掉第1列，主键ID列，复制数据至剪贴板
            else if (strName == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                strClipboardContent = Method_Common.获取_去掉主键1列之后的剪贴板内容(strClipboardContent);
            }
            //数据状态异常，没有找到匹配的列
            if (strClipboardContent == EnumMsg_CN_Common.消息状态.警告.ToString())
            {
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();
                strClipboardContent = string.Empty;
            }
            //复制成功
            else
            {
                m_time结束时间 = System.DateTime.Now;
                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(intRowCount, m_time开始时间, m_time结束时间);
            }
            //把获得的剪贴板内容重新再放至剪贴板
            Clipboard.SetDataObject(strClipboardContent);
        }

        #endregion
    }
}
