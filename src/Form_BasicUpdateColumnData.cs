/*
 * Runs a form where the user picks a column, enters text to search for and a replacement value,
 * then presses 修改. The handler checks all three inputs, selects ID and the chosen column from the
 * table for every row whose value contains the search text, stores the rows in p_dt列数据表, and calls
 * the virtual hook 弹出_确认修改窗体, which is empty here and can be overridden by a derived form. The
 * second constructor supplies the connection key, the table name and the column list, and the list
 * fills the drop-down on Load. Closing from the title bar or the close button goes through
 * WndProc, which asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PELBENOR.AppCommon5
{
    public partial class Form_BasicUpdateColumnData : Form
    {
        #region 【 Field：变量 】

        /// <summary>
        /// Passed to Execute_SQL_DT together with the DbAccessCLS user and password.
        /// </summary>
        string m_strAppKey_Connect = string.Empty;
        string m_str表名 = string.Empty;
        List<string> m_lst项目列表 = new List<string>();

        /// <summary>
        /// Replaced by every query that 修改_列数据 runs, and read by the hook after it has been filled.
        /// </summary>
        public DataTable p_dt列数据表 = new DataTable();

        #endregion

        #region 【 Class：构造函数 】

        public Form_BasicUpdateColumnData()
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
            }
        }

        public Form_BasicUpdateColumnData(string strAppKey_Connect, string str表名, List<string> lst项目列表)
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
                m_strAppKey_Connect = strAppKey_Connect;
                m_str表名 = str表名;
                // The caller's list is kept by reference and is read on Load.
                m_lst项目列表 = lst项目列表;
            }
        }

        #endregion

        #region 【 Event：事件 】

        private void Form_批量修改列数据窗体_Load(object sender, EventArgs e)
        {
            try
            {
                初始化_控件数据();
                
            }
            catch (Exception ex)
            {
                // The exception is only shown, and the form stays open.
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_批量修改列数据窗体_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        protected override void WndProc(ref Message msg)
        {
            // WM_SYSCOMMAND (0x0112) with SC_CLOSE (0xF060) is the title-bar close, and what
            // btn关闭_Click sends. The low four bits of WParam are Windows' own, so they are masked.
            if (msg.Msg == 0x0112 && ((int)msg.WParam & 0xFFF0) == 0xF060)
            {
                // Close sends WM_CLOSE rather than this system command, so confirming does not
                // prompt a second time.
                if (MessageBox.Show("确认要关闭此窗口吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Close();
                }
                // Returning without calling base cancels the close when the user answers No.
                return;
            }
            base.WndProc(ref msg);
        }

        private void rdb日期_可用_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void rdb日期_不可用_MouseClick(object sender, MouseEventArgs e)
        {
            
        }


        private void btn修改_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure the check has already moved focus to the bad field.
                if (!核对_处理())
                {
                    return;
                }

                // 修改 列数据
                修改_列数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() );
            }
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            try
            {
                Message msg = Message.Create(this.Handle, 0x0112, (IntPtr)0xF060, IntPtr.Zero);
                // The title-bar close message, so this button shares its prompt.
                this.WndProc(ref msg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }



        private void txt用户名_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        #endregion

        #region 【 Function：函数 】

        /// <summary>
        /// Runs after p_dt列数据表 holds the matching rows.
        /// </summary>
        protected virtual void 弹出_确认修改窗体()
        {
        }

        // ==================================================================

        // 初始化_控件数据
        private void 初始化_控件数据()
        {
            WinForm_CommFormAndControl.Add_Form_DrpItem_By_List_Plus_PleaseOption(this.drp列名称, m_lst项目列表);

            // Selects the first item the helper put in the drop-down.
            this.drp列名称.SelectedIndex = 0;
        }

        // ==================================================================
        // 核对
        private bool 核对_处理()
        {
            bool bol返回 = false;

            // The checks run in order, so focus goes to the first field that fails.
            if (CheckBasic_CN_Common.Judge_Category_Empty(this.drp列名称.Text))
            {
                this.drp列名称.Focus();
                return false;
            }

            if (CheckBasic_CN_Common.Judge_Content_Empty(this.txt列中包含的内容.Text))
            {
                this.txt列中包含的内容.Focus();
                this.txt列中包含的内容.SelectAll();
                return false;
            }

            if (CheckBasic_CN_Common.Judge_Content_Empty(this.txt修改成的列内容.Text))
            {
                this.txt修改成的列内容.Focus();
                this.txt修改成的列内容.SelectAll();
                return false;
            }
            
            // True only when all three checks pass.
            bol返回 = true;
            return bol返回;
        }

        // 修改_列数据
        private void 修改_列数据()
        {
            string str_SQL语句 = string.Empty;
            // Doubling ] keeps the name inside its brackets, so a]b becomes [a]]b].
            string str列名 = this.drp列名称.Text.Replace("]", "]]");
            string str表名 = m_str表名.Replace("]", "]]");
            // Doubling ' keeps the text inside the literal, e.g. O'Neil becomes '%O''Neil%'. The %,
            // _ and [ characters the user types are escaped, so they match as typed.
            string str包含内容 = DbAccessCLS.Escape_LikeText(this.txt列中包含的内容.Text.Trim());

            // For column Name, table T and text ab this builds Select ID,[Name] From [T] Where
            // [Name] like '%ab%' ESCAPE '\', because the C# "\\" is a single backslash. The
            // replacement text plays no part in this query.
            str_SQL语句 = " Select ID,[" + str列名 + "]  From [" + str表名 + "] Where [" + str列名 + "] like  '%" + str包含内容 + "%' ESCAPE '\\'";
            p_dt列数据表 = DB_SqlServer_CommSc.Execute_SQL_DT(m_strAppKey_Connect, DbAccessCLS.DB_Uid, DbAccessCLS.DB_Pwd, str_SQL语句);

            // The hook is called even when the query returns no rows.
            弹出_确认修改窗体();
        }

        // 获取_日期范围是否可用
        private bool Sub_获取_日期范围是否可用()
        {
            // No code changes this value, so the method always returns false.
            bool bol返回 = false;

            return bol返回;
        }

        #endregion

        #region 【 Property：属性 】

        /// <summary>
        /// Static, so every instance of the form shares this value.
        /// </summary>
        private static string _str静态示例 = string.Empty;
        private string _str示例 = string.Empty;
        public static string 静态属性_str示例 { get { return _str静态示例; } set { _str静态示例 = value; } }
        public string 属性_str示例 { get { return _str示例; } set { _str示例 = value; } }

        #endregion
    }
}
