/*
 * Shows three read-only lists (product categories, product names and product models) on the tabs
 * of one form, and copies the active tab's list to the clipboard as text for pasting into a
 * spreadsheet. Loading, the query button, the refresh button and Enter in either text box all go
 * through 查询表格列表数据, which rebuilds the columns and rows of all three grids together. Switching
 * tabs runs 设定_产品信息标识, which records the active tab in m_产品信息标识. The shared context-menu copy
 * reads that field to pick which grid to export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PELBENOR.AppCommon5
{
    public partial class Form_CommParamList_3_tabCtrl : Form
    {
        /// <summary>
        /// Holds the active tab as the enum member's name string. It starts at 产品类别 to match the
        /// designer's SelectedIndex of 0, so a copy made before any tab change exports the category
        /// grid.
        /// </summary>
        String m_产品信息标识 = Enum_CN_Common.产品信息标识.产品类别.ToString();

        /// <summary>
        /// The start time is stamped when a copy begins and the end time only when it succeeds;
        /// both are passed to the success message.
        /// </summary>
        private DateTime m_time开始时间, m_time结束时间;

        public Form_CommParamList_3_tabCtrl()
        {
            InitializeComponent();
        }

        private void Form_产品信息列表_Load(object sender, EventArgs e)
        {
            try
            {
                // Builds the grids' columns for the first time; until this runs the grids have
                // none, because the designer adds no columns.
                查询表格列表数据();
            }
            catch (System.Exception ex)
            {
                // Each handler catches every exception and shows its full text, stack trace
                // included, in a message box, so the form stays open after a failure.
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_产品信息列表_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void rsm复制_向Excel类型粘贴_Click(object sender, EventArgs e)
        {
            try
            {
                 // All three grids share this context menu, so the grid copied depends on
                 // m_产品信息标识, not on which grid was right-clicked.
                 复制数据_向Excel类型粘贴_编辑区();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void tab产品信息列表_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                设定_产品信息标识();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears only the filter boxes; the grids keep their rows until the next query.
                txt产品信息.Text = String.Empty;
                txt备注.Text = String.Empty;
            }
            catch (System.Exception ex)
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
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn刷新列表_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the clear link, this empties the boxes and re-runs the query in one step.
                txt产品信息.Text = String.Empty;
                txt备注.Text = String.Empty;
                查询表格列表数据();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt在公司番号_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Char 13 is the carriage return sent by the Enter key. The designer attaches this
                // handler to txt产品信息.
                if (e.KeyChar == (char)13)
                {
                    查询表格列表数据();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt委托代理人_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The designer attaches this handler to txt备注; Enter runs the same query as in the
                // other box.
                if (e.KeyChar == (char)13)
                {
                    查询表格列表数据();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void dgv营销部门列表_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // ModifierKeys is compared for equality, so Ctrl+Shift+C does not match. The
                // designer attaches this handler only to the category grid.
                if ((Control.ModifierKeys == Keys.Control) && ((e.KeyCode == Keys.C)))
                {
                  
                }
                if ((Control.ModifierKeys == Keys.Control) && ((e.KeyCode == Keys.V)))
                {

                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #region 函数
        
        /// <summary>
        /// Rebuilds all three grids from scratch: it clears the rows, removes every column, re-adds
        /// five columns per grid, then adds one row for each DataRow in the matching table. Because
        /// the columns are removed first, repeated calls do not pile up duplicate columns.
        /// </summary>
        private void 查询表格列表数据()  
        {      
            int i1产品类别计数 = 0,
                  i2产品名称计数 = 0,
                  i3产品型号计数 = 0;

            
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();

            int i列表列数 = 0;
            string[] str行数据;

            //清空编辑列表中的数据
            dgv产品类别列表.Rows.Clear();
            dgv产品名称列表.Rows.Clear();
            dgv产品型号列表.Rows.Clear();

            //清空编辑列表中的列表头
            i列表列数 = dgv产品类别列表.Columns.Count;
            // The loop count comes from the category grid alone, yet each pass removes a column
            // from all three grids, so this relies on the three grids having equal column counts.
            // Each rebuild adds five columns to every grid, which keeps the counts equal. On the
            // first call the count is 0 and nothing is removed.
            for (int i = 0; i < i列表列数; i++)
            {
                // Removing index 0 every time works because the remaining columns shift down after
                // each removal.
                dgv产品类别列表.Columns.RemoveAt(0);
                dgv产品名称列表.Columns.RemoveAt(0);
                dgv产品型号列表.Columns.RemoveAt(0);
            }

            //生成　"产品类别列表" 列表头
            dgv产品类别列表.ReadOnly = false;
            {
                // The hidden colID column keeps the row's ID at cell 0; the copy routine strips it
                // before export.
                dgv产品类别列表.Columns.Add("colID", "ID");
                dgv产品类别列表.Columns["colID"].Visible = false;

                // The "\n(R)" suffix adds a second header line. The copy routine splits on '\n'
                // and keeps only the first part, so "数据状态\n(R)" becomes "数据状态".
                dgv产品类别列表.Columns.Add("col数据状态", "数据状态\n(R)");
                dgv产品类别列表.Columns["col数据状态"].Width = 85;
                dgv产品类别列表.Columns["col数据状态"].ReadOnly = true;
                dgv产品类别列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品类别列表.Columns.Add("col序号", "序号\n(R)");
                dgv产品类别列表.Columns["col序号"].Width = 60;
                dgv产品类别列表.Columns["col序号"].ReadOnly = true;
                dgv产品类别列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品类别列表.Columns.Add("col产品类别", "产品类别\n(R)");
                dgv产品类别列表.Columns["col产品类别"].Width = 120;
                dgv产品类别列表.Columns["col产品类别"].ReadOnly = true;
                dgv产品类别列表.Columns["col产品类别"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品类别列表.Columns.Add("col备注", "备注\n(R)");
                dgv产品类别列表.Columns["col备注"].Width = 150;
                dgv产品类别列表.Columns["col备注"].ReadOnly = true;
                dgv产品类别列表.Columns["col备注"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
            //添加查询到的数据到　"产品类别列表" DataGridView列表
            foreach (DataRow dr in dt1.Rows)
            {
                // The cell order must match the five columns added above: ID, status, serial,
                // value, remark. The serial is the counter plus one, so the first row shows 1 and
                // the second shows 2.
                str行数据 = new string[] {    dr["ID"].ToString(),
                                                         EnumControl_CN_Common.数据状态.数据库.ToString(),
                                                         (i1产品类别计数 + 1).ToString(), 
                                                         dr["产品类别"].ToString(), 
                                                         dr["备注"].ToString()
                                             };
                dgv产品类别列表.Rows.Add(str行数据);
                

                i1产品类别计数++;
            }

            //生成　"产品名称列表" 列表头
            dgv产品名称列表.ReadOnly = false;
            {
                // This grid gets the same five-column set as the category grid, which the removal
                // loop above depends on.
                dgv产品名称列表.Columns.Add("colID", "ID");
                dgv产品名称列表.Columns["colID"].Visible = false;

                dgv产品名称列表.Columns.Add("col数据状态", "数据状态\n(R)");
                dgv产品名称列表.Columns["col数据状态"].Width = 85;
                dgv产品名称列表.Columns["col数据状态"].ReadOnly = true;
                dgv产品名称列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品名称列表.Columns.Add("col序号", "序号\n(R)");
                dgv产品名称列表.Columns["col序号"].Width = 60;
                dgv产品名称列表.Columns["col序号"].ReadOnly = true;
                dgv产品名称列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品名称列表.Columns.Add("col产品名称", "产品名称\n(R)");
                dgv产品名称列表.Columns["col产品名称"].Width = 120;
                dgv产品名称列表.Columns["col产品名称"].ReadOnly = true;
                dgv产品名称列表.Columns["col产品名称"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品名称列表.Columns.Add("col备注", "备注\n(R)");
                dgv产品名称列表.Columns["col备注"].Width = 150;
                dgv产品名称列表.Columns["col备注"].ReadOnly = true;
                dgv产品名称列表.Columns["col备注"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
            //添加查询到的数据到　"产品名称列表" DataGridView列表
            foreach (DataRow dr in dt2.Rows)
            {
                // Same five-cell layout as the category rows, with 产品名称 as the value cell.
                str行数据 = new string[] {    dr["ID"].ToString(),

                                                         EnumControl_CN_Common.数据状态.数据库.ToString(),
                                                         (i2产品名称计数 + 1).ToString(), 
                                                         dr["产品名称"].ToString(), 
                                                         dr["备注"].ToString()
                                             };
                dgv产品名称列表.Rows.Add(str行数据);
                
                i2产品名称计数++;
            }

            //生成　"产品型号列表" 列表头
            dgv产品型号列表.ReadOnly = false;
            {
                dgv产品型号列表.Columns.Add("colID", "ID");
                dgv产品型号列表.Columns["colID"].Visible = false;

                dgv产品型号列表.Columns.Add("col数据状态", "数据状态\n(R)");
                dgv产品型号列表.Columns["col数据状态"].Width = 85;
                dgv产品型号列表.Columns["col数据状态"].ReadOnly = true;
                dgv产品型号列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品型号列表.Columns.Add("col序号", "序号\n(R)");
                dgv产品型号列表.Columns["col序号"].Width = 60;
                dgv产品型号列表.Columns["col序号"].ReadOnly = true;
                dgv产品型号列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品型号列表.Columns.Add("col产品型号", "产品型号\n(R)");
                dgv产品型号列表.Columns["col产品型号"].Width = 120;
                dgv产品型号列表.Columns["col产品型号"].ReadOnly = true;
                dgv产品型号列表.Columns["col产品型号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

                dgv产品型号列表.Columns.Add("col备注", "备注\n(R)");
                dgv产品型号列表.Columns["col备注"].Width = 150;
                dgv产品型号列表.Columns["col备注"].ReadOnly = true;
                dgv产品型号列表.Columns["col备注"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            }
            //添加查询到的数据到　"产品型号列表" DataGridView列表
            foreach (DataRow dr in dt3.Rows)
            {
                str行数据 = new string[] {    dr["ID"].ToString(),

                                                         EnumControl_CN_Common.数据状态.数据库.ToString(),
                                                         (i3产品型号计数 + 1).ToString(), 
                                                         dr["产品型号"].ToString(), 
                                                         dr["备注"].ToString()
                                             };
                dgv产品型号列表.Rows.Add(str行数据);
                
                i3产品型号计数++;
            }
        }


        /// <summary>
        /// Picks a grid by m_产品信息标识 and builds a header line from its columns after the ID. It
        /// prepends that line to the grid's text, puts the result on the clipboard and reads it
        /// back. It then strips key columns through Method_Common and writes the final text back to
        /// the clipboard.
        /// </summary>
        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            List<string> strList列表头 = new List<string>();
            String strExcel格式数据 = string.Empty, str获取的第1列时的列头 = String.Empty;
            int i列表列数 = 0;

            int i列表行数 = 0;
            m_time开始时间 = System.DateTime.Now;

            if (m_产品信息标识 == Enum_CN_Common.产品信息标识.产品类别.ToString())
            {
                i列表列数 = this.dgv产品类别列表.ColumnCount;
                // RowCount includes the trailing new-row placeholder (the designer leaves
                // AllowUserToAddRows at its default), so one is subtracted. For example, 3 data
                // rows give RowCount 4 and a reported count of 3.
                i列表行数 = this.dgv产品类别列表.RowCount - 1;
                // Starting at 1 leaves out the hidden ID column's header; with five columns this
                // collects four headers.
                for (int i = 1; i < i列表列数; i++)
                {
                    // Always reads column 1, the status column, so every pass yields the same
                    // value. It is set only if the loop runs at least once, that is, only if the
                    // grid has two or more columns.
                    str获取的第1列时的列头 = this.dgv产品类别列表.Columns[1].HeaderText.Split(new char[] { '\n' })[0];
                    strList列表头.Add(this.dgv产品类别列表.Columns[i].HeaderText.Split(new char[] { '\n' })[0]); //如果列表头不是最简单的标识语，则需将HeaderText的值截短
                }

                // SelectAll makes GetClipboardContent cover every cell rather than just the
                // current selection.
                dgv产品类别列表.SelectAll();
                // GetClipboardContent's text form has tab-delimited cells with one row per line;
                // the header string from Method_Common goes in front of it.
                Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(strList列表头) + dgv产品类别列表.GetClipboardContent().GetData(DataFormats.Text).ToString());
            }
            else if (m_产品信息标识 == Enum_CN_Common.产品信息标识.产品名称.ToString())
            {
                i列表列数 = this.dgv产品名称列表.ColumnCount;
                i列表行数 = this.dgv产品名称列表.RowCount - 1;
                for (int i = 1; i < i列表列数; i++)
                {
                    str获取的第1列时的列头 = this.dgv产品名称列表.Columns[1].HeaderText.Split(new char[] { '\n' })[0];
                    strList列表头.Add(this.dgv产品名称列表.Columns[i].HeaderText.Split(new char[] { '\n' })[0]); //如果列表头不是最简单的标识语，则需将HeaderText的值截短
                }

                dgv产品名称列表.SelectAll();
                Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(strList列表头) + dgv产品名称列表.GetClipboardContent().GetData(DataFormats.Text).ToString());
            }
            else if (m_产品信息标识 == Enum_CN_Common.产品信息标识.产品型号.ToString())
            {
                i列表列数 = this.dgv产品型号列表.ColumnCount;
                i列表行数 = this.dgv产品型号列表.RowCount - 1;
                for (int i = 1; i < i列表列数; i++)
                {
                    str获取的第1列时的列头 = this.dgv产品型号列表.Columns[1].HeaderText.Split(new char[] { '\n' })[0];
                    strList列表头.Add(this.dgv产品型号列表.Columns[i].HeaderText.Split(new char[] { '\n' })[0]); //如果列表头不是最简单的标识语，则需将HeaderText的值截短
                }

                dgv产品型号列表.SelectAll();
                Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(strList列表头) + dgv产品型号列表.GetClipboardContent().GetData(DataFormats.Text).ToString());
            }

            // Reads back what was just placed, so the stripping below works on the combined
            // header-plus-data text.
            strExcel格式数据 = Clipboard.GetText();
            // The enum member's name equals the status column's header text, so these grids take
            // this branch and lose both the ID and status columns. A grid whose column 1 is 序号
            // would lose only the ID. If no grid matched m_产品信息标识, the header stays empty and
            // neither branch runs.
            if (str获取的第1列时的列头 == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                strExcel格式数据 = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(strExcel格式数据);
            }
            else if (str获取的第1列时的列头 == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                strExcel格式数据 = Method_Common.获取_去掉主键1列之后的剪贴板内容(strExcel格式数据);
            }
            // A result equal to the 警告 member's name means the helper rejected the content. In
            // that case the text is emptied and the abnormal-data message replaces the success
            // one.
            if (strExcel格式数据 == (EnumMsg_CN_Common.消息状态.警告 + ""))
            {
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();

                strExcel格式数据 = "";
            }
            else
            {
                m_time结束时间 = System.DateTime.Now;    //复制结束时间
                // i列表行数 stays 0 if m_产品信息标识 matched none of the three names.
                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(i列表行数, m_time开始时间, m_time结束时间);
            }

            // Runs on both paths, so after a warning the clipboard ends up holding an empty string
            // rather than the raw grid text.
            Clipboard.SetDataObject(strExcel格式数据);
        }

        /// <summary>
        /// Updates the filter label, the row-count label and m_产品信息标识 for selected tab index 0, 1
        /// or 2.
        /// </summary>
        private void 设定_产品信息标识()
        {
            // These first assignments set the category defaults. For any index outside 0–2, such
            // as -1, the defaults remain and m_产品信息标识 is left unchanged.
            lbl产品信息.Text = "产品类别";
            // Subtracts one for the new-row placeholder, as the copy routine does.
            lblTotal.Text = String.Format("单页数据条数：{0} 条", (dgv产品类别列表.RowCount - 1).ToString());

            if (this.tab产品信息列表.SelectedIndex == 0)
            {
                m_产品信息标识 = Enum_CN_Common.产品信息标识.产品类别.ToString();
                lbl产品信息.Text = "产品类别";
                lblTotal.Text = String.Format("单页数据条数：{0} 条", (dgv产品类别列表.RowCount - 1).ToString());
            }
            else if (this.tab产品信息列表.SelectedIndex == 1)
            {
                m_产品信息标识 = Enum_CN_Common.产品信息标识.产品名称.ToString();
                lbl产品信息.Text = "产品名称";
                lblTotal.Text = String.Format("单页数据条数：{0} 条", (dgv产品名称列表.RowCount - 1).ToString());
            }

            else if (this.tab产品信息列表.SelectedIndex == 2)
            {
                m_产品信息标识 = Enum_CN_Common.产品信息标识.产品型号.ToString();
                lbl产品信息.Text = "产品型号";
                lblTotal.Text = String.Format("单页数据条数：{0} 条", (dgv产品型号列表.RowCount - 1).ToString());
            }
        }
        #endregion
    }
}
