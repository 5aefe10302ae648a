/*
 * Shows the update notes of one program in a grid and can copy them to the clipboard in a form
 * meant for pasting into Excel. The constructor stores the connection details and the program
 * name. Load, the query button, the refresh button and the Enter key in either filter box all run
 * 查询表格列表数据. That method rebuilds the grid's columns and rows from the DataTable the business class
 * returns for the trimmed filter texts. The context menu runs 复制数据_向Excel类型粘贴_编辑区, which reads the
 * grid's current headers and cells, so it copies whatever the last query loaded. Each handler
 * except the empty FormClosed one catches exceptions and shows their full text in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 功能：程序更新说明列表
    ///      功能用于：查询、复制表格数据到粘贴板
    /// </summary>
    public partial class Form_CommProgramUpdateNote : Form
    {
        #region 0. 声明全局的业务类实例
        /// <summary>
        /// One business-layer instance, reused by every query this form runs.
        /// </summary>
        BL_CommProgramUpdateNote m_clsBL_CommProgramUpdateNote = new BL_CommProgramUpdateNote();
        #endregion

        #region 0. 声明全局的系统变量值
        /// <summary>
        /// These are set once in the constructor and passed unchanged to each query; the program
        /// name also prefixes the window title.
        /// </summary>
        string m_str数据库连接 = string.Empty;
        string m_str数据库登录名 = string.Empty;
        string m_str数据库密码 = string.Empty;
        string m_str程序名称 = string.Empty;

        /// <summary>
        /// Both are set during a copy so the success message can report how long the formatting
        /// took.
        /// </summary>
        DateTime m_time开始时间;
        DateTime m_time结束时间;
        #endregion

        /// <summary>
        /// 默认构函数
        /// </summary>
        /// <param name="str数据库连接">表的数据库连接</param>
        /// <param name="str数据库登录名">表的数据库登录名</param>
        /// <param name="str数据库密码">表的数据库密码</param>
        /// <param name="str程序名称">表的程序名称</param>
        public Form_CommProgramUpdateNote(string str数据库连接, string str数据库登录名, string str数据库密码, string str程序名称)
        {
            InitializeComponent();

            m_str数据库连接 = str数据库连接;
            m_str数据库登录名 = str数据库登录名;
            m_str数据库密码 = str数据库密码;
            m_str程序名称 = str程序名称;
        }

        #region 1. 本窗体正常的固定事件
        private void Form_通用的程序更新说明列表窗体_Load(object sender, EventArgs e)
        {
            try
            {
                // Puts the program name in brackets before the designer caption, so a name X gives
                // "[ X ] 的程序更新说明列表"; this runs only on Load, so the prefix is added once per form.
                this.Text = "[ " + m_str程序名称 + " ] 的" + this.Text;
                查询表格列表数据();

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_通用的程序更新说明列表窗体_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Empty body, kept because the designer subscribes it to FormClosed; deleting it means
            // removing that subscription too.
            return;
        }

        private void rsm复制_向Excel类型粘贴_Click(object sender, EventArgs e)
        {
            try
            {
                复制数据_向Excel类型粘贴_编辑区();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void rsm打开MS_Excel程序_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts Excel by executable name and leaves the path lookup to the operating
                // system; if the program is not found, the exception lands in the catch below.
                Process.Start(@"EXCEL.EXE");
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link清空查询数据_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears only the filters; the grid keeps its rows until another query runs.
                txt版本号.Text = string.Empty;
                txt更新内容.Text = string.Empty;
                return;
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
                return;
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
                // Unlike the query button, this clears both filters first, so the reload runs with
                // empty filter texts.
                txt版本号.Text = string.Empty;
                txt更新内容.Text = string.Empty;

                查询表格列表数据();
                return;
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
                this.Close();
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt版本号_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return an Enter key press produces, so Enter here
                // runs the same query as the button.
                if (e.KeyChar == Convert.ToChar(13))
                {
                    查询表格列表数据();
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt更新内容_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(13))
                {
                    查询表格列表数据();
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 1. 本窗体需要特殊处理的事件

        private void dgv程序更新说明列表_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Empty body; the grid's KeyDown subscription in the designer still points here.
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 99. 本窗体调用的方法

        private void 查询表格列表数据()
        {
            int intIndex = 0;
            DataTable dt更新说明列表 = new DataTable();

            int int列数 = 0;

            // Rows are cleared and all columns are removed on every query, so repeated queries
            // never stack extra columns.
            dgv程序更新说明列表.Rows.Clear();

            //自动将不需要操作Columns里的列都删掉，从第0列开始删除
            int列数 = dgv程序更新说明列表.Columns.Count;
            for (int i = 0; i < int列数; i++)
            {
                // Always removes index 0, because each removal shifts the remaining columns left;
                // removing at i would skip every other column.
                dgv程序更新说明列表.Columns.RemoveAt(0);
            }

            // Filters are trimmed, so a box holding only spaces behaves like an empty one. The
            // fourth argument is the value configuration holds under that key.
            dt更新说明列表 = m_clsBL_CommProgramUpdateNote.获取_版本更新说明列表(m_str数据库连接,
                                                                                m_str数据库登录名,
                                                                                m_str数据库密码,
                                                                                Config_Common.Get_KeyValue("AppKey_Table_CN_版本_更新说明表"),
                                                                                m_str程序名称,
                                                                                txt版本号.Text.Trim(),
                                                                                txt更新内容.Text.Trim());

            // The grid itself is editable, but every visible column below is set read-only and the
            // ID column is hidden; "(R)" in the headers marks those read-only columns.
            dgv程序更新说明列表.ReadOnly = false;

            //第0列：主键列ID
            dgv程序更新说明列表.Columns.Add("colID", "ID");
            dgv程序更新说明列表.Columns["colID"].Visible = false;

            //第1列：数据状态
            dgv程序更新说明列表.Columns.Add("col数据状态", "数据状态\n(R)");
            dgv程序更新说明列表.Columns["col数据状态"].Width = 85;
            dgv程序更新说明列表.Columns["col数据状态"].ReadOnly = true;
            dgv程序更新说明列表.Columns["col数据状态"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            //第2列：序号。不用查询数据，直接生成
            dgv程序更新说明列表.Columns.Add("col序号", "序号\n(R)");
            dgv程序更新说明列表.Columns["col序号"].Width = 60;
            dgv程序更新说明列表.Columns["col序号"].ReadOnly = true;
            dgv程序更新说明列表.Columns["col序号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            //第3列：版本号
            dgv程序更新说明列表.Columns.Add("col版本号", "更新版本\n(R)");
            dgv程序更新说明列表.Columns["col版本号"].Width = 85;
            dgv程序更新说明列表.Columns["col版本号"].ReadOnly = true;
            dgv程序更新说明列表.Columns["col版本号"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            //第4列：更新内容
            dgv程序更新说明列表.Columns.Add("col更新内容", "更新内容\n(R)");
            dgv程序更新说明列表.Columns["col更新内容"].Width = 285;
            dgv程序更新说明列表.Columns["col更新内容"].ReadOnly = true;
            dgv程序更新说明列表.Columns["col更新内容"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            //第5列：更新日期
            dgv程序更新说明列表.Columns.Add("col更新日期", "更新日期\n(R)");
            dgv程序更新说明列表.Columns["col更新日期"].Width = 100;
            dgv程序更新说明列表.Columns["col更新日期"].ReadOnly = true;
            dgv程序更新说明列表.Columns["col更新日期"].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;

            foreach (DataRow dr in dt更新说明列表.Rows)
            {
                // The array order must match the column order added above: ID, status, sequence,
                // version, content, date. Every row gets the same status text, and the sequence is
                // the loop count plus one, so the third row gets "3" whatever its ID. The DataRow
                // lookups throw if the table lacks any of the four named columns.
                string[] row = new string[] {
                                                dr["ID"].ToString(),                               //主键列
                                                EnumControl_CN_Common.数据状态.数据库.ToString(), //数据列表状态
                                                (intIndex + 1).ToString(),                         //序号自动生成，不取查询数据
                                                dr["UpdateVersion"].ToString(),                    //版本号
                                                dr["UpdateContent"].ToString(),                    //更新内容
                                                dr["UpdateDate"].ToString(),                       //更新日期
                                                };

                dgv程序更新说明列表.Rows.Add(row);
                intIndex += 1;
            }

            // intIndex ends equal to the number of rows returned, so an empty result shows
            // "单页数据条数：0 条".
            lblTotal.Text = string.Format("单页数据条数：{0} 条", intIndex.ToString());
        }

        private void 复制数据_向Excel类型粘贴_编辑区()
        {
            List<string> LstStr列头 = new List<string>();
            string strCopy = string.Empty;

            int int列数 = 0;
            string str校验的列头 = string.Empty;
            int int行数 = 0;

            m_time开始时间 = DateTime.Now;

            #region b) 生成剪贴板内容
            int列数 = dgv程序更新说明列表.ColumnCount;
            // One less than RowCount, which drops the blank new-row line the grid shows by
            // default; this is the count the success message reports.
            int行数 = dgv程序更新说明列表.RowCount - 1;
            // Starts at 1 to skip the hidden ID column and keeps only the header text before '\n',
            // so "更新版本\n(R)" becomes "更新版本". Column 1's header is the one checked. With fewer than
            // two columns the loop never runs, the check text stays empty, and neither trimming
            // branch below applies.
            for (int i = 1; i < int列数; i++)
            {
                str校验的列头 = dgv程序更新说明列表.Columns[1].HeaderText.Split('\n')[0];  //数据状态 或 序号
                LstStr列头.Add(dgv程序更新说明列表.Columns[i].HeaderText.Split('\n')[0]);   //列头名称
            }

            //根据列头和数据生成剪贴板内容
            dgv程序更新说明列表.SelectAll();                                            //选中全部数据

            //生成列头的剪贴板格式（加入到表格的剪切板）
            Clipboard.SetDataObject(Method_Common.生成_表格列头的剪贴板格式(LstStr列头)
                                       + dgv程序更新说明列表.GetClipboardContent().GetData(DataFormats.Text).ToString());

            //c) 格式整理
            strCopy = Clipboard.GetText();

            // With this form's columns, column 1 reads "数据状态", so this branch runs and the
            // clipboard text, read back after the first write, is passed to the helper that strips
            // the ID and status columns.
            if (str校验的列头 == EnumControl_CN_Common.表格列表的编辑与查询.数据状态.ToString())
            {
                //去掉主键（因为主键保存到了对象元素表格的 Tag 属性里）与数据状态（数据状态是窗体本身在 DataGridView_列表格式设置() 里取得的）
                strCopy = Method_Common.获取_去掉主键与数据状态2列之后的剪贴板内容(strCopy);
            }
            else if (str校验的列头 == EnumControl_CN_Common.表格列表的编辑与查询.序号.ToString())
            {
                //本窗体没有此种情况
                //去掉主键（因为主键保存到了对象元素表格的 Tag 属性里）
                strCopy = Method_Common.获取_去掉主键1列之后的剪贴板内容(strCopy);
            }

            //检查剪贴板数据，处理
            if (strCopy == EnumMsg_CN_Common.消息状态.警告.ToString())
            {
                // A helper result equal to the warning enum name means the data could not be
                // formatted; the user is told, and the clipboard is then set to an empty string.
                MsgExecute_CN_Common.Show_DataStatus_AbnormalInfo();
                strCopy = string.Empty;
            }
            else
            {
                // The end time is taken only on success, so the reported time covers the
                // selection, the clipboard round trip and the trimming.
                m_time结束时间 = DateTime.Now;
                MsgExecute_CN_Common.Show_CopyData_SuccessInfo(int行数, m_time开始时间, m_time结束时间);
            }
            #endregion

            //d) 将整理好的数据复制到剪贴板
            Clipboard.SetDataObject(strCopy);
        }
        #endregion
    }
}
