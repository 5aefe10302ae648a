/*
 * A fixed-size dialog for checking category data: the constructor stores the caller's date range,
 * category, debit, balance and user-name values in fields, and Load then fills the controls. The
 * 修改 button and the Enter key in txt用户名 both lead to 处理_其他查询条件, and the 关闭 button closes the form.
 * Every event handler wraps its work in try/catch and shows the full exception text in a message
 * box, so a failure never escapes to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics; // 对带有值的文档，打开的代码 需要的引用

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 查找修改和删除的类别
    /// </summary>
    public class Form_CommCheckAllData : System.Windows.Forms.Form // 各权利类别的核对全部数据
    {
        /// <summary>
        /// Holds the caller's flag for whether the date range applies, set once by the constructor.
        /// </summary>
        private bool m_b日期范围是否可用 = false;

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox gpb更新_删除的类别数据;
        private System.Windows.Forms.Button btn关闭;
        private System.Windows.Forms.Button btn修改;
        private System.Windows.Forms.Label lbl删除的类别;
        private System.Windows.Forms.ComboBox drp类别;
        private System.Windows.Forms.ComboBox drp借方;
        private System.Windows.Forms.Label lbl变更的类别;
        /// <summary>
        /// The string fields below keep the constructor arguments unchanged for the life of the
        /// form.
        /// </summary>
        private string m_str开始日期 = string.Empty;
        private string m_str结束日期 = string.Empty;
        private string m_str类别 = string.Empty;
        private string m_str借方 = string.Empty;
        private string m_str贷方 = string.Empty; // 失效
        private string m_str余额 = string.Empty; // 失效
        private string m_str用户名 = string.Empty;
        private string m_str当前与前面的用户名 = string.Empty;
        private string m_str最初的数据类别 = string.Empty;

        /// <summary>
        /// InitializeComponent runs first so every control exists before the fields are set; the
        /// arguments are stored as given, with no null or format checks on the date strings.
        /// </summary>
        public Form_CommCheckAllData(bool b日期范围是否可用, string str开始日期, string str结束日期, string str类别, string str借方, string str贷方, string str余额, string str用户名, string str当前与前面的用户名, string str最初的数据类别)
        {
            InitializeComponent();

            m_b日期范围是否可用 = b日期范围是否可用;
            m_str开始日期 = str开始日期;
            m_str结束日期 = str结束日期;
            m_str类别 = str类别;
            m_str借方 = str借方;
            m_str贷方 = str贷方; // 失效
            m_str余额 = str余额; // 失效
            m_str用户名 = str用户名;
            m_str当前与前面的用户名 = str当前与前面的用户名;

            m_str最初的数据类别 = str最初的数据类别;
        }

        /// <summary>
        /// Runs after InitializeComponent has created the controls, so 初始化_控件数据 can fill them; an
        /// exception there is shown in a message box and the form still opens.
        /// </summary>
        private void Form_核对全部数据窗体_Load(object sender, System.EventArgs e)
        {
            try
            {
                初始化_控件数据();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Form_核对全部数据窗体_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #region  实现功能的程序段

        private void link清空其他条件_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                清空其他条件();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void rdb日期_可用_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void rdb日期_不可用_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the Click event of the 修改 button, so that
        /// button runs the query path.
        /// </summary>
        private void btn查询_Click(object sender, System.EventArgs e)
        {
            try
            {
                处理_其他查询条件();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btn关闭_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Close raises FormClosed, which InitializeComponent routes to
                // Form_核对全部数据窗体_FormClosed.
                Close(); // 关闭整个窗体
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txt用户名_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 判断是否为回车键，如果是回车键的话，处理查询条件
            try
            {
                // '\x000D' is the carriage return sent by the Enter key, so Enter runs the same
                // path as the 修改 button and all other keys pass through untouched.
                if (e.KeyChar == '\x000D')
                {
                    处理_其他查询条件();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region  实现功能的子程序

        private void 初始化_控件数据()
        {
        }

        private void 清空其他条件()
        {
        }

        private void 处理_其他查询条件()
        {
        }

        /// <summary>
        /// Returns false on every call and reads no field or control.
        /// </summary>
        private bool Sub_获取_日期范围是否可用()
        {
            return false;
        }

        #endregion

        #region  Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, because on the finalizer path
            // other managed objects may already be gone; base.Dispose still runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);

        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CommCheckAllData));

            this.gpb更新_删除的类别数据 = new System.Windows.Forms.GroupBox();
            this.drp借方 = new System.Windows.Forms.ComboBox();
            this.lbl变更的类别 = new System.Windows.Forms.Label();
            this.drp类别 = new System.Windows.Forms.ComboBox();
            this.lbl删除的类别 = new System.Windows.Forms.Label();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.btn修改 = new System.Windows.Forms.Button();

            this.gpb更新_删除的类别数据.SuspendLayout();
            this.SuspendLayout();
            //
            // gpb更新_删除的类别数据
            //
            this.gpb更新_删除的类别数据.Controls.Add(this.drp借方);
            this.gpb更新_删除的类别数据.Controls.Add(this.lbl变更的类别);
            this.gpb更新_删除的类别数据.Controls.Add(this.drp类别);
            this.gpb更新_删除的类别数据.Controls.Add(this.lbl删除的类别);
            this.gpb更新_删除的类别数据.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.gpb更新_删除的类别数据.Location = new System.Drawing.Point(5, 11);
            this.gpb更新_删除的类别数据.Margin = new System.Windows.Forms.Padding(5);
            this.gpb更新_删除的类别数据.Name = "gpb更新_删除的类别数据";
            this.gpb更新_删除的类别数据.Padding = new System.Windows.Forms.Padding(5);
            this.gpb更新_删除的类别数据.Size = new System.Drawing.Size(610, 85);
            this.gpb更新_删除的类别数据.TabIndex = 4;
            this.gpb更新_删除的类别数据.TabStop = false;
            this.gpb更新_删除的类别数据.Text = "更新：删除的类别数据";
            //
            // drp借方
            //
            this.drp借方.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp借方.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.drp借方.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.drp借方.FormattingEnabled = true;
            this.drp借方.Items.AddRange(new object[] {
                "全部",
                "0.00"});
            this.drp借方.Location = new System.Drawing.Point(332, 36);
            this.drp借方.Name = "drp借方";
            this.drp借方.Size = new System.Drawing.Size(110, 21);
            this.drp借方.TabIndex = 23;
            this.drp借方.TabStop = false;
            //
            // lbl变更的类别
            //
            this.lbl变更的类别.AutoSize = true;
            this.lbl变更的类别.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbl变更的类别.Location = new System.Drawing.Point(242, 40);
            this.lbl变更的类别.Name = "lbl变更的类别";
            this.lbl变更的类别.Size = new System.Drawing.Size(85, 13);
            this.lbl变更的类别.TabIndex = 22;
            this.lbl变更的类别.Text = "变更的类别：";
            //
            // drp类别
            //
            this.drp类别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp类别.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.drp类别.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.drp类别.FormattingEnabled = true;
            this.drp类别.Location = new System.Drawing.Point(115, 36);
            this.drp类别.Name = "drp类别";
            this.drp类别.Size = new System.Drawing.Size(110, 21);
            this.drp类别.TabIndex = 21;
            this.drp类别.TabStop = false;
            //
            // lbl删除的类别
            //
            this.lbl删除的类别.AutoSize = true;
            this.lbl删除的类别.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbl删除的类别.Location = new System.Drawing.Point(27, 40);
            this.lbl删除的类别.Name = "lbl删除的类别";
            this.lbl删除的类别.Size = new System.Drawing.Size(85, 13);
            this.lbl删除的类别.TabIndex = 18;
            this.lbl删除的类别.Text = "删除的类别：";
            //
            // btn关闭
            //
            this.btn关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn关闭.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btn关闭.Location = new System.Drawing.Point(329, 125);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 29);
            this.btn关闭.TabIndex = 19;
            this.btn关闭.TabStop = false;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            //
            // btn修改
            //
            this.btn修改.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn修改.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btn修改.Location = new System.Drawing.Point(166, 125);
            this.btn修改.Margin = new System.Windows.Forms.Padding(4);
            this.btn修改.Name = "btn修改";
            this.btn修改.Size = new System.Drawing.Size(100, 29);
            this.btn修改.TabIndex = 20;
            this.btn修改.TabStop = false;
            this.btn修改.Text = "修改";
            this.btn修改.UseVisualStyleBackColor = true;
            this.btn修改.Click += new System.EventHandler(this.btn查询_Click);
            //
            // Form_CommCheckAllData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 192);
            this.Controls.Add(this.btn修改);
            this.Controls.Add(this.btn关闭);
            this.Controls.Add(this.gpb更新_删除的类别数据);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_通用的核对全部数据窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "核对全部数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_核对全部数据窗体_FormClosed);
            this.Load += new System.EventHandler(this.Form_核对全部数据窗体_Load);
            this.gpb更新_删除的类别数据.ResumeLayout(false);
            this.gpb更新_删除的类别数据.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
