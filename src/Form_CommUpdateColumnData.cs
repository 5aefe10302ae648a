/*
 * Lets the user pick a column of a given table, enter text that the column contains and the
 * replacement text, then hands the matching rows to a confirmation dialog. The constructor stores
 * the connection key, the table name and two index-aligned lists. Load fills the dropdown from the
 * display list, and each selection change records the chosen index. Clicking 修改 runs the
 * empty-field checks first. Only if they pass does it query the database and open
 * Form_CommConfirmUpdateData modally, with this form set on its p_frmCommUpdateColumnData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Web;
using System.Xml.Serialization;

namespace PELBENOR.AppCommon5
{
    public partial class Form_CommUpdateColumnData : Form
    {
        /// <summary>
        /// Backing field shared by every instance of the form through the static property below.
        /// </summary>
        private static string _str静态示例 = string.Empty;

        private string _str示例 = string.Empty;

        public static string 静态属性_str示例
        {
            get
            {
                return Form_CommUpdateColumnData._str静态示例;
            }
            set
            {
                Form_CommUpdateColumnData._str静态示例 = value;
            }
        }

        public string 属性_str示例
        {
            get
            {
                return this._str示例;
            }
            set
            {
                this._str示例 = value;
            }
        }

        #region 私有变量

        private string m_strAppKey_Connect = string.Empty;
        private string m_str表名 = string.Empty;
        /// <summary>
        /// Dropdown display items; the constructor replaces this empty list with the caller's list.
        /// </summary>
        private List<string> m_lst项目列表 = new List<string>();
        /// <summary>
        /// Column names that line up with the dropdown items shifted by one: dropdown index k uses
        /// m_lstField[k - 1], so selecting index 2 queries m_lstField[1].
        /// </summary>
        private List<string> m_lstField = new List<string>();

        /// <summary>
        /// Last dropdown index, written by the SelectedIndexChanged handler, including when
        /// initialisation sets the index to 0.
        /// </summary>
        private int m_iDrpSelectedIndex;

        #endregion

        #region 构造函数

        /// <summary>
        /// Both lists are assigned by reference, not copied, so later changes the caller makes to
        /// them are visible to this form.
        /// </summary>
        public Form_CommUpdateColumnData(string strAppKey_Connect, string str表名, List<string> lst项目列表, List<string> lstField)
        {
            InitializeComponent();

            // 初始化 内部变量;

            m_strAppKey_Connect = strAppKey_Connect;
            m_str表名 = str表名;
            m_lst项目列表 = lst项目列表;
            m_lstField = lstField;
        }

        #endregion

        #region 成员方法

        #region 主窗体

        private void Form_批量修改列数据窗体_Load(object sender, EventArgs e)
        {
            try
            {
                // 获取 初始化 控件数据

                初始化_控件数据();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void Form_批量修改列数据窗体_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion 主窗体

        #region 控件方法

        private void drp列名称_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_iDrpSelectedIndex = drp列名称.SelectedIndex;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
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
                // 核对_处理

                if (!核对_处理())
                {
                    return;
                }

                // 修改_列数据

                修改_列数据();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void txt用户名_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #endregion 控件方法

        #region 业务处理

        #region 初始化_控件数据

        // 初始化_控件数据

        private void 初始化_控件数据()
        {
            // 赋值 项目列表

            WinForm_CommFormAndControl.Add_Form_DrpItem_By_List_Plus_PleaseOption(drp列名称, m_lst项目列表);

            // Setting the index here raises SelectedIndexChanged, which writes 0 into
            // m_iDrpSelectedIndex before the user chooses anything.
            drp列名称.SelectedIndex = 0;
        }

        #endregion 初始化_控件数据

        #region 核对_处理

        /// <summary>
        /// Checks the dropdown, the match text and the replacement text in that order. The first
        /// empty one gets focus, and text boxes also select their content. It then returns false at
        /// once, so at most one field is flagged per click.
        /// </summary>
        private bool 核对_处理()
        {
            bool b返回值 = false;

            if (CheckBasic_CN_Common.Judge_Category_Empty(drp列名称.Text))
            {
                drp列名称.Focus();
                return false;
            }

            if (CheckBasic_CN_Common.Judge_Content_Empty(txt列中包含的内容.Text))
            {
                txt列中包含的内容.Focus();
                txt列中包含的内容.SelectAll();
                return false;
            }

            if (CheckBasic_CN_Common.Judge_Content_Empty(txt修改成的列内容.Text))
            {
                txt修改成的列内容.Focus();
                txt修改成的列内容.SelectAll();
                return false;
            }

            b返回值 = true;

            return b返回值;
        }

        #endregion 核对_处理

        #region 修改_列数据

        private void 修改_列数据()
        {
            DataTable dt_修改列数据;
            dt_修改列数据 = new DataTable();
            // The query below reads ID and the chosen column, across the whole table, for rows
            // whose value contains the trimmed match text.
            string str_SQL = string.Empty;

            // 检索 符合条件的数据

            str_SQL = " Select ID,[" + m_lstField[m_iDrpSelectedIndex - 1] + "]  From [" + m_str表名 + "] Where [" + m_lstField[m_iDrpSelectedIndex - 1] + "] like  '%" + DbAccessCLS.Escape_LikeText(txt列中包含的内容.Text.Trim()) + "%' ESCAPE '\\'";

            // Table and column names are wrapped in brackets, quotes in the match text are
            // doubled and its % _ [ escaped. For example, O'Neil becomes like '%O''Neil%', which
            // matches the text anywhere in the column.
            dt_修改列数据 = DB_SqlServer_CommSc.Execute_SQL_DT(m_strAppKey_Connect, "basicapp", DbAccessCLS.DB_Pwd, str_SQL);

            // 确认修改数据

            Form_CommConfirmUpdateData frm确认修改数据;
            // The match text is trimmed here just as in the query, so the dialog receives the same
            // value the rows were selected with.
            frm确认修改数据 = new Form_CommConfirmUpdateData(m_strAppKey_Connect, m_str表名, dt_修改列数据, m_lstField[m_iDrpSelectedIndex - 1], drp列名称.Text, txt列中包含的内容.Text.Trim(), txt修改成的列内容.Text.Trim())
            {
                p_frmCommUpdateColumnData = this
            };
            // ShowDialog blocks until the confirmation form closes, so Dispose runs only after the
            // user has finished with it.
            frm确认修改数据.ShowDialog();
            frm确认修改数据.Dispose();
        }

        #endregion 修改_列数据

        #region 取得_日期范围 是否可用

        /// <summary>
        /// Always returns false; no control or field is read.
        /// </summary>
        private bool Sub_获取_日期范围是否可用()
        {
            // 默认值 日期范围不可用

            return false;
        }

        #endregion 取得_日期范围 是否可用

        #endregion 业务处理

        #endregion 成员方法
    }
}
