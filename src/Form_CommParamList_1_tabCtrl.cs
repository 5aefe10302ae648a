/*
 * Shows a purchase-type list in a grid and copies that grid to the clipboard for pasting into
 * Excel. Opening the form, the query button, the refresh button and Enter in the text box all call
 * 查询表格列表数据, which rebuilds the grid's columns and rows from scratch each time. The right-click
 * menu runs 复制数据_向Excel类型粘贴_编辑区, which relies on the column layout that rebuild creates: a hidden
 * ID column first, then the status column whose header it inspects. Each event handler catches any
 * exception and shows its full text in a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PELBENOR.AppCommon5
{
    public partial class Form_CommParamList_1_tabCtrl : Form
    {
        #region 属性
        /// <summary>
        /// Set at the start and end of a copy; both times are passed to the success message.
        /// </summary>
        private DateTime m_time开始时间;
        private DateTime m_time结束时间;
        #endregion

        #region 构造函数
        public Form_CommParamList_1_tabCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region 系统函数
        private void Form_采购类型列表_Load(object sender, EventArgs e)
        {
            try
            {
                查询表格列表数据();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void Form_采购类型列表_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region 鼠标操作与快捷键
        private void btn查询_Click(object sender, EventArgs e)
        {
            try
            {
                查询表格列表数据();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void dgv营销部门列表_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        default:
                            break;
                    }
                }
                if (ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        default:
                            break;
                    }
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void rsm复制_向Excel类型粘贴_Click(object sender, EventArgs e)
        {
            try
            {
                复制数据_向Excel类型粘贴_编辑区();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        /// <summary>
        /// Only clears the text box; unlike the refresh button, it does not query again.
        /// </summary>
        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                txt采购类型.Text = string.Empty;
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void btn刷新列表_Click(object sender, EventArgs e)
        {
            try
            {
                txt采购类型.Text = string.Empty;

                查询表格列表数据();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void btn关闭_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        private void txt采购类型_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return sent by the Enter key.
                if (e.KeyChar == (char)13)
                {
                    查询表格列表数据();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }
        #endregion

        #region 功能函数
        private void 查询表格列表数据()
        {
            #region 读取数据
            // index counts the rows added and also supplies the 1-based value shown in col序号, so
            // the third row gets 3. Its final value is the count shown in lblTotal.
            int index = 0;
            DataTable dtb查询到的数据 = new DataTable();
            #endregion

            #region 取得表格的列数
            int nColumnNum = 0;
            #endregion

            #region 清除原表格中的数据
            dgv采购类型列表.Rows.Clear();
            // The count is read once before the loop because each RemoveAt(0) shrinks Columns. A
            // loop tested against Columns.Count would stop after about half the columns.
            nColumnNum = this.dgv采购类型列表.Columns.Count;
            for (int i = 0; i < nColumnNum; i++)
            {
                this.dgv采购类型列表.Columns.RemoveAt(0);
            }
            #endregion

            #region 设置新的表格列头
            dgv采购类型列表.ReadOnly = false;

            // The copy routine depends on this column order: ID must stay at index 0 and the
            // status column at index 1. Each header has "\n(R)" after the name, and the copy
            // routine keeps only the part before the line break.
            dgv采购类型列表.Columns.Add("colID",                    "ID");
            dgv采购类型列表.Columns["colID"].Visible = false;
            dgv采购类型列表.Columns.Add("col数据状态",                    "数据状态\n(R)");
            dgv采购类型列表.Columns["col数据状态"].Width = 85;
            dgv采购类型列表.Columns["col数据状态"].ReadOnly = true;
            dgv采购类型列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            dgv采购类型列表.Columns.Add("col序号",                          "序号\n(R)");
            dgv采购类型列表.Columns["col序号"].Width = 60;
            dgv采购类型列表.Columns["col序号"].ReadOnly = true;
            dgv采购类型列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            dgv采购类型列表.Columns.Add("col采购类型", "采购类型\n(R)");
            dgv采购类型列表.Columns["col采购类型"].Width = 150;
            dgv采购类型列表.Columns["col采购类型"].ReadOnly = true;
            dgv采购类型列表.Columns["col采购类型"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            #endregion

            #region 在表格中显示新的数据
            foreach (DataRow dr行 in dtb查询到的数据.Rows)
            {
                // Cell values follow the four columns in order, and every row is marked with the
                // 数据库 status name.
                string[] strCell数组 = {  dr行["ID"].ToString(),
                                          EnumControl_CN_Common.数据状态.数据库.ToString(),
                                          ( index + 1 ).ToString(),
                                          dr行["采购类型"].ToString()
                                       };
                dgv采购类型列表.Rows.Add(strCell数组);
                index++;
            }
            #endregion

            #region 显示查询到的数据条数
            this.lblTotal.Text = string.Format("单页数据条数：{0} 条", index.ToString());
            #endregion
        }
        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            List<string> lst列头 = new List<string>();      // dgv列头列表变量的定义
            string clipboardString = string.Empty;          // 剪贴板变量的定义
            int nColumn;
            string str第二列列头 = string.Empty;
            int nRow;

            m_time开始时间 = DateTime.Now;

            nColumn = this.dgv采购类型列表.ColumnCount;
            // Subtracts one for the blank new-row line the grid shows by default, so the count
            // passed to the success message covers only data rows.
            nRow = this.dgv采购类型列表.RowCount - 1;

            // Starts at 1 so the hidden ID header stays out of the header line. With the columns
            // built above, this yields 数据状态, 序号, 采购类型.
            for (int i = 1; i < nColumn; i++)
            {
                str第二列列头 = dgv采购类型列表.Columns[1].HeaderText.Split('\n')[0];
                lst列头.Add(dgv采购类型列表.Columns[i].HeaderText.Split('\n')[0]);
            }
            // GetClipboardContent copies only the selected cells, so the whole grid is selected
            // first.
            dgv采购类型列表.SelectAll();

            Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(lst列头)
                                  + dgv采购类型列表.GetClipboardContent().GetData(DataFormats.Text).ToString());

            clipboardString = Clipboard.GetText();
            // Splitting "数据状态\n(R)" at the line break gives 数据状态, so for the layout built here the
            // first branch runs and removes the key and status columns from the copied text. A
            // grid whose second column is 序号 loses only the key column.
            if (str第二列列头 == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                clipboardString = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(clipboardString);
            }
            else if (str第二列列头 == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                clipboardString = Method_Common.获取_去掉主键1列之后的剪贴板内容(clipboardString);
            }

            // The helpers signal a problem by returning the name of the warning status instead of
            // text. In that case the clipboard is emptied rather than left holding the copy that
            // still includes the key column.
            if (clipboardString == EnumMsg_CN_Common.消息状态.警告.ToString())
            {
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();
                clipboardString = string.Empty;
            }
            else
            {
                m_time结束时间 = DateTime.Now;

                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(nRow, m_time开始时间, m_time结束时间);
            }

            // Replaces the clipboard content set above with the final text, or with an empty
            // string after a warning.
            Clipboard.SetDataObject(clipboardString);
        }
        #endregion
    }
}
