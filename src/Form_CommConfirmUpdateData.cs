/*
 * A confirmation dialog for a column update: the constructor stores the app key, table name, a
 * DataTable of rows, the column name, the header text, the content to match and the replacement
 * content. On Load, 查询表格列表数据 rebuilds the grid and lists each DataTable row's value in that
 * column. btn确认修改 asks Yes/No, passes the stored strings to
 * DgvColumns_Common.Update_ColumnData_All, then closes p_frmCommUpdateColumnData and itself. The
 * grid's context menu copies all rows to the clipboard with a header line, dropping leading
 * columns chosen by the first visible header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public partial class Form_CommConfirmUpdateData : Form
    {
        //------------类模块内公共变量 声明 开始（在类模块内的 全部函数|过程 中均可使用）

        //静态变量
        static string _str静态示例 = string.Empty;
        public static string 静态属性_str示例
        {
            set { _str静态示例 = value; }
            get { return _str静态示例; }
        }

        //普通变量
        string _str示例 = string.Empty;
        public string 属性_str示例
        {
            set { _str示例 = value; }
            get { return _str示例; }
        }

        //统计时间，并计算出程序执行时间
        DateTime m_time开始时间;
        /// <summary>
        /// Both times are set only inside 复制数据_向Excel类型粘贴_编辑区 and are passed to the copy-success
        /// message to report elapsed time.
        /// </summary>
        DateTime m_time结束时间;

        //------------类模块内公共变量 声明 结束（在类模块内的 全部函数|过程 中均可使用）

        //------------窗体级公共变量 声明 开始（在类模块内的 全部函数|过程 中均可使用）

        //from 传递的参数============================================

        string m_strAppKey = string.Empty;
        string m_str表名 = string.Empty;
        /// <summary>
        /// Replaced by the constructor argument; the table must have an "ID" column and a column
        /// named m_str列名称, because 查询表格列表数据 reads both from every row.
        /// </summary>
        DataTable m_dt列数据表 = new DataTable();
        string m_str列名称 = string.Empty;

        /// <summary>
        /// Used only as the visible header of col列数据.
        /// </summary>
        string m_str表格列头名 = string.Empty;
        /// <summary>
        /// Neither this nor the replacement text is checked here; both go unchanged to
        /// Update_ColumnData_All, and the replacement text is also shown in the count label.
        /// </summary>
        string m_str列中包含的内容 = string.Empty;
        string m_str修改成的列内容 = string.Empty;

        /// <summary>
        /// Must be assigned by the caller before the user confirms, because btn确认修改_Click calls
        /// Close on it after a successful update.
        /// </summary>
        public Form_CommUpdateColumnData p_frmCommUpdateColumnData;

        //结束 from 传递的参数============================================

        //------------窗体级公共变量 声明 结束（在类模块内的 全部函数|过程 中均可使用）



        public Form_CommConfirmUpdateData(string strAppKey, string str表名, DataTable dt列数据表, string str列名称,
            string str表格列头名, string str列中包含的内容, string str修改成的列内容)
        {
            // Runs first so the controls exist; the Load handler it wires fires later, after the
            // fields below are set, so 查询表格列表数据 sees the passed values.
            InitializeComponent();

            this.m_strAppKey = strAppKey;
            this.m_str表名 = str表名;
            this.m_dt列数据表 = dt列数据表;
            this.m_str列名称 = str列名称;

            this.m_str表格列头名 = str表格列头名;
            
            this.m_str列中包含的内容 = str列中包含的内容;
            this.m_str修改成的列内容 = str修改成的列内容;
        }

        private void Form_采购类型列表_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception while filling the grid, such as a missing column in the DataTable,
                // is shown as text and the form stays open.
                查询表格列表数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_采购类型列表_FormClosed(object sender, FormClosedEventArgs e)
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

        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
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

        private void btn确认修改_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 makes No the default, so pressing Enter does not start the update.
                if (MessageBox.Show("确定要修改列数据吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    // Runs only on Yes; if it throws, neither form closes and the exception text
                    // is shown.
                    DgvColumns_Common.Update_ColumnData_All(this.m_strAppKey, this.m_str表名,
                        this.m_str列名称, this.m_str列中包含的内容, this.m_str修改成的列内容);

                    // The calling form is closed first, then this dialog.
                    p_frmCommUpdateColumnData.Close();
                    Close();
                }
                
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

        private void txt采购类型_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')//回车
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
                if (Control.ModifierKeys == Keys.Control)//Shift、Alt、Control
                {
                    switch (e.KeyCode)
                    {
                        case Keys.A:
                            break;
                        case Keys.C:
                            break;
                        case Keys.F:
                            break;
                        case Keys.V:
                            break;
                        case Keys.X:
                            break;
                        case Keys.Z:
                            break;
                        default:
                            break;
                    }
                }
                else if (Control.ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            break;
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
        
        
        //自定义函数区域开始================================================

        /*****
         * 对列表列表数据
         */
        private void 查询表格列表数据()
        {
            // Counts the rows added; it also supplies the 1-based 序号 value and the total in the
            // label.
            int intRowIndex = 0;
            int intColumnsCount = 0;

            // Rows are cleared before columns are removed, and the column count is captured first
            // because each RemoveAt(0) shrinks the collection: with 4 columns, four removals at
            // index 0 leave none.
            dgv列数据修改的列表.Rows.Clear();

            intColumnsCount = dgv列数据修改的列表.Columns.Count;
            for (int i = 0; i < intColumnsCount; i++)
            {
                dgv列数据修改的列表.Columns.RemoveAt(0);
            }

            // The grid as a whole is left editable, but every visible column added below is set
            // ReadOnly, so the cells cannot be edited.
            dgv列数据修改的列表.ReadOnly = false;
            //固定列
            dgv列数据修改的列表.Columns.Add("colID", "ID");
            // The hidden colID column keeps each row's ID with it; the copy routine starts reading
            // headers after this column.
            dgv列数据修改的列表.Columns["colID"].Visible = false;

            dgv列数据修改的列表.Columns.Add("col数据状态", "数据状态\n(R)");
            dgv列数据修改的列表.Columns["col数据状态"].Width = 85;
            dgv列数据修改的列表.Columns["col数据状态"].ReadOnly = true;
            dgv列数据修改的列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = Color.Gray;

            dgv列数据修改的列表.Columns.Add("col序号", "序号\n(R)");
            dgv列数据修改的列表.Columns["col序号"].Width = 60;
            dgv列数据修改的列表.Columns["col序号"].ReadOnly = true;
            dgv列数据修改的列表.Columns["col序号"].DefaultCellStyle.ForeColor = Color.Gray;
            
            // The "\n(R)" suffix matches the other columns; the copy routine splits headers on
            // '\n' so only the part before it is used.
            dgv列数据修改的列表.Columns.Add("col列数据", this.m_str表格列头名 + "\n(R)");
            dgv列数据修改的列表.Columns["col列数据"].Width = 300;
            dgv列数据修改的列表.Columns["col列数据"].ReadOnly = true;
            dgv列数据修改的列表.Columns["col列数据"].DefaultCellStyle.ForeColor = Color.Gray;
            

            //循环
            foreach (DataRow dr in this.m_dt列数据表.Rows)
            {
                // Values follow the column order: ID, the state enum name, the 1-based index, and
                // the column value; the third DataRow gets 序号 "3".
                string[] row = { (dr["ID"]).ToString(),
                        EnumControl_CN_Common.数据状态.数据库.ToString(),
                        (intRowIndex + 1).ToString(),
                        (dr[this.m_str列名称]).ToString()
                    };

                dgv列数据修改的列表.Rows.Add(row);
                intRowIndex += 1;
            }

            // With an empty DataTable the label shows a count of 0.
            this.lbl列数据条数.Text = "列数据条数：" + intRowIndex.ToString()
                + " 条，\n修改成的内容为：“" + this.m_str修改成的列内容 + "”。";
        }

        /*****
        * 复制列表中的数据
        * 
        * 设置[dgv采购过程.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;//向Excel粘贴，判断第一列是否为ID列]
        * 
        * 注1：
        * 如果EnableWithHeaderText则复制表格的时,列头也会被复制到剪切板
        * DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText：grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
        * 
        * 说明：与EnableWithHeaderText区别在于，是不是隐藏列 也一起复制，已经验证
        * 如果EnableWithHeaderText则复制表格的时,
        * 1.列头也会被复制到剪切板
        * 2.隐藏列不会被复制
        *
        * 注2：
        * 可以复制行头
        *******************************************************************/
        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            // Collects the cleaned header text of every column after colID for the clipboard
            // header line.
            List<string> lstGridDataName = new List<string>();

            string strClipboardContent = string.Empty;
            int intColumnsCount = 0;
            string str首列列名 = string.Empty;
            int intRowsCount = 0;

            //启动计时器，统计采集>保存的总计时间
            m_time开始时间 = System.DateTime.Now;

            intColumnsCount = dgv列数据修改的列表.ColumnCount;
            intRowsCount = dgv列数据修改的列表.RowCount;
            // One is subtracted for the grid's new-row placeholder, which the editable grid shows
            // by default; 5 data rows give RowCount 6 and a reported 5.
            intRowsCount = intRowsCount - 1;

            // Starts at 1 to skip colID; each header is cut at its first '\n', so "序号\n(R)"
            // becomes "序号".
            for (int i = 1; i < intColumnsCount; i++)//从第1列取列头内容，第0列是ID列
            {
                // The header of column 1 decides below which leading columns the helper removes.
                str首列列名 = dgv列数据修改的列表.Columns[1].HeaderText.Split('\n')[0];
                lstGridDataName.Add(dgv列数据修改的列表.Columns[i].HeaderText.Split('\n')[0]);//避免取到列名中含有\n多余字符串
            }


            //测试：不清空列表就可以复制到Excel
            dgv列数据修改的列表.SelectAll();
            // SelectAll makes GetClipboardContent cover every row; the header line built from the
            // list is placed in front of the grid's text output.
            System.Windows.Forms.Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(lstGridDataName)
                + dgv列数据修改的列表.GetClipboardContent().GetData(DataFormats.Text).ToString());

            // Read back as plain text so the Method_Common helpers can work on a string.
            strClipboardContent = System.Windows.Forms.Clipboard.GetText();

            // A match on the state column's name removes two leading columns; a match on the index
            // column's name removes one; otherwise the text is kept as is.
            if (str首列列名 == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                //去掉主键id列与数据状态列
                strClipboardContent = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(strClipboardContent);
            }
            else if (str首列列名 == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                //去掉主键ID列
                strClipboardContent = Method_Common.获取_去掉主键1列之后的剪贴板内容(strClipboardContent);
            }

            // The helpers return the warning enum's name instead of content; in that case an error
            // message is shown and the clipboard is cleared.
            if (strClipboardContent == EnumMsg_CN_Common.消息状态.警告.ToString())
            {
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();
                strClipboardContent = string.Empty;
            }
            else
            {
                //统计时间，并计算出程序执行时间
                m_time结束时间 = System.DateTime.Now;
                // Reports the row count without the placeholder row, along with the start and end
                // times.
                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(intRowsCount, this.m_time开始时间, this.m_time结束时间);
            }

            // Replaces the clipboard text set above with the trimmed result, or with an empty
            // string after a warning.
            System.Windows.Forms.Clipboard.SetDataObject(strClipboardContent);
        }

        //结束自定义函数区域================================================


    }
}
