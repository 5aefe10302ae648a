/*
 * Shows, read-only, the values of one column from a DataTable passed to the constructor, and lets
 * the user confirm a bulk change of that column or copy the grid as tab-separated text. The
 * constructor stores the key, table name, column name, match text and new text. Load then calls
 * 查询表格列表数据, which rebuilds the grid columns and fills one row per DataRow. The confirm button asks
 * Yes/No, passes the stored strings (not the grid contents) to
 * DgvColumns_Common.Update_ColumnData_All, and then calls the virtual 关闭_修改列数据窗体 hook. The copy
 * menu puts header text plus grid text on the clipboard, trimmed by a helper chosen from the
 * second column's header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace PELBENOR.AppCommon5
{
    public partial class Form_BasicConfirmUpdateData : Form
    {
        private static string _str静态示例 = string.Empty;
        public static string 静态属性_str示例  { get { return _str静态示例; } set { _str静态示例 = value; } }
        private string _str示例 = string.Empty;
        public string 属性_str示例 { get { return _str示例; } set { _str示例 = value; } }

        /// <summary>
        /// Set only by the copy method and passed to the success message to report elapsed time.
        /// </summary>
        DateTime m_time开始时间;
        DateTime m_time结束时间;


        string m_strAppKey = string.Empty;
        string m_str表名 = string.Empty;
        /// <summary>
        /// Starts as an empty table, so with the parameterless constructor the load loop adds no
        /// rows and the label reports 0.
        /// </summary>
        DataTable m_dt列数据表 = new DataTable();
        string m_str列名称 = string.Empty;
        string m_str列中包含的内容 = string.Empty;
        string m_str修改成的列内容 = string.Empty;

 
        public Form_BasicConfirmUpdateData()
        {
            // When DesignMode is true, InitializeComponent is skipped and every designer control
            // field stays null.
            if (this.DesignMode) return;
            InitializeComponent();
        }


        /// <summary>
        /// dt列数据表 must contain an "ID" column and a column named str列名称; 查询表格列表数据 reads both for
        /// every row.
        /// </summary>
        public Form_BasicConfirmUpdateData(string strAppKey, string str表名, DataTable dt列数据表, string str列名称, string str列中包含的内容, string str修改成的列内容)
        {
            if (this.DesignMode) return;
            InitializeComponent();

            m_strAppKey = strAppKey;  
            m_str表名 = str表名;
            m_dt列数据表 = dt列数据表;
            m_str列名称 = str列名称;
            m_str列中包含的内容 = str列中包含的内容;
            m_str修改成的列内容 = str修改成的列内容;

        }


        #region ========加载窗体=========
        /// <summary>
        /// Any failure while filling the grid is shown as the full exception text; the form still
        /// opens.
        /// </summary>
        private void Form_采购类型列表_Load(object sender, EventArgs e)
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
        #endregion

        #region ========窗体关闭=========
        private void Form_采购类型列表_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion

        #region ========右键菜单：复制_向Excel类型粘贴=========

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

        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
        }

        #endregion

        #region ========查询按钮功能=========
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

        private void btn刷新列表_Click(object sender, EventArgs e)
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
        #endregion

        #region ========确认修改列数据=========

        private void btn确认修改_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 makes No the default, so pressing Enter on the prompt does not run the
                // update.
                switch (MessageBox.Show("确定要修改列数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                {
                    case DialogResult.Yes:   
                        // If the update throws, the close hook is skipped and the form stays open
                        // showing the error.
                        DgvColumns_Common.Update_ColumnData_All(m_strAppKey, m_str表名, m_str列名称, m_str列中包含的内容, m_str修改成的列内容);
                        this.关闭_修改列数据窗体();
                        break;

                    case DialogResult.No:
                        break;
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            } 
        }
        #endregion
 

        #region ========取消：关闭窗体=========
        private void btn取消_Click(object sender, EventArgs e)
        {

            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region ========回车查询=========
        /// <summary>
        /// The Enter key arrives in KeyPress as the carriage return character '\r'.
        /// </summary>
        private void txt采购类型_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                if (e.KeyChar == '\r')
                { 
                    查询表格列表数据();
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
           


        }
        #endregion


        #region ========列表按键=========
        private void dgv营销部门列表_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.F)
                {
                   

                }

                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
                {
                    
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
             
        }
        #endregion

        /// <summary>
        /// The base body does nothing, so after a confirmed update this form stays open unless a
        /// derived class overrides this.
        /// </summary>
        protected virtual void 关闭_修改列数据窗体()
        {

        }

        private void 查询表格列表数据()
        {

            int iIndex_列排序 = 0;
            int iCount_列数 = 0;

            // Rows are cleared before the columns are removed.
            this.dgv列数据修改的列表.Rows.Clear();
            iCount_列数 = this.dgv列数据修改的列表.Columns.Count;

            // Always removes index 0, because each removal shifts the remaining columns left; a
            // loop over i would skip every other column.
            for (int i = 0; i < iCount_列数; i++)
            {
                this.dgv列数据修改的列表.Columns.RemoveAt(0);
            }



            this.dgv列数据修改的列表.ReadOnly = false;

            // Column order is ID, 数据状态, 序号, then the data column; the copy method looks at the
            // second header to decide which leading columns to strip.
            this.dgv列数据修改的列表.Columns.Add("colID", "ID");
            this.dgv列数据修改的列表.Columns["colID"].Visible = false;///隐藏某一列.

            this.dgv列数据修改的列表.Columns.Add("col数据状态", "数据状态\n(R)");
            this.dgv列数据修改的列表.Columns["col数据状态"].Width = 85;
            this.dgv列数据修改的列表.Columns["col数据状态"].ReadOnly = true;
            this.dgv列数据修改的列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;///主要是设置此列的前景色

            this.dgv列数据修改的列表.Columns.Add("col序号", "序号\n(R)");
            this.dgv列数据修改的列表.Columns["col序号"].Width = 60;
            this.dgv列数据修改的列表.Columns["col序号"].ReadOnly = true;
            this.dgv列数据修改的列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;///主要是设置此列的前景色

            // The "\n(R)" suffix marks a read-only column; the copy method splits headers on '\n'
            // and keeps only the text before it.
            this.dgv列数据修改的列表.Columns.Add("col列数据", m_str列名称 + "\n(R)");
            this.dgv列数据修改的列表.Columns["col列数据"].Width = 300;
            this.dgv列数据修改的列表.Columns["col列数据"].ReadOnly = true;

            this.dgv列数据修改的列表.Columns["col列数据"].DefaultCellStyle.ForeColor = Color.Gray;///主要是设置此列的前景色



            foreach (DataRow drData in m_dt列数据表.Rows)
            { 
                // Each row gets the row's ID, the 数据库 status name, a 1-based sequence number and
                // the column value; for example, the third DataRow gets 序号 "3".
                string[] sNewValues = {drData["ID"].ToString(),
                    EnumControl_CN_Common.数据状态.数据库.ToString(),
                    (iIndex_列排序 + 1).ToString(),
                    drData[m_str列名称].ToString() };
                this.dgv列数据修改的列表.Rows.Add(sNewValues);
                iIndex_列排序++;
            }

            // iIndex_列排序 ends equal to the number of DataRows, so it doubles as the row count.
            lbl列数据条数.Text = "“" + m_str列名称 + "”的列数据条数：" + iIndex_列排序.ToString() + " 条，\n修改成的内容为：“" + m_str修改成的列内容 + "”。";

        }


        #region ========复制数据方法，向Excel类型粘贴（编辑区）  =========
        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            List<string> list_导出表列头 = new List<string>();
            string strClipboardData = string.Empty;
            int iCount_列数 = 0;
            string str第二列列头 = string.Empty;
            int iCount_数据行数 = 0;

            m_time开始时间 = DateTime.Now;

            iCount_列数 = dgv列数据修改的列表.ColumnCount;
            // Subtracts the trailing new-entry row that the grid shows by default; for example, 5
            // data rows give RowCount 6 and a count of 5.
            iCount_数据行数 = this.dgv列数据修改的列表.RowCount - 1;///需要复制的数据行数

            // Starts at 1, so the ID header is left out; with four columns the list is 数据状态, 序号
            // and the column name. The second header is read on every pass, and it stays empty if
            // there is at most one column.
            for (int i = 1; i < iCount_列数; i++)
            {
                str第二列列头 = this.dgv列数据修改的列表.Columns[1].HeaderText.Split('\n')[0];
                list_导出表列头.Add(this.dgv列数据修改的列表.Columns[i].HeaderText.Split('\n')[0]);
            }

            // GetClipboardContent returns only selected cells, so everything is selected first.
            dgv列数据修改的列表.SelectAll();

            // The combined text is written and then read back as plain text, so the trimming
            // helpers work on a string.
            Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(list_导出表列头) + dgv列数据修改的列表.GetClipboardContent().GetData(DataFormats.Text).ToString());
            strClipboardData = Clipboard.GetText();

            if (str第二列列头 == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                strClipboardData = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(strClipboardData);
            }
            else if (str第二列列头 == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                strClipboardData = Method_Common.获取_去掉主键1列之后的剪贴板内容(strClipboardData);

            }

            // The helpers return the 警告 message-state name as a failure signal; in that case the
            // clipboard is emptied instead of holding partial data.
            if (strClipboardData == EnumMsg_CN_Common.消息状态.警告.ToString())
            {
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();
                strClipboardData = string.Empty;
            }
            else
            {
                m_time结束时间 = DateTime.Now;
                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(iCount_数据行数, m_time开始时间, m_time结束时间);
            }

            // Overwrites the intermediate clipboard text with the trimmed result, or with an empty
            // string after a warning.
            Clipboard.SetDataObject(strClipboardData);

        }
        #endregion

    }
}
