using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics; // 对带有值的文档，打开的代码 需要的引用

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 显示帮助列表清单
    /// </summary>
    public class Form_CommHelpList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced on each click of the general-help link, so it refers only to the most recently
        /// opened help window.
        /// </summary>
        private Form_CommFuncHelp m_frmCommFuncHelp;
        private Form_CommProgramUpdateNote m_frmCommProgramUpdateNote;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel link版权说明;
        private System.Windows.Forms.Button btn关闭;
        private System.Windows.Forms.LinkLabel link程序更新说明;
        private System.Windows.Forms.LinkLabel link通用帮助;

        private string m_str权利类别 = string.Empty;
        private string m_str应用程序的名称 = string.Empty;
        private string m_str版本类别 = string.Empty;
        private string m_str当前执行程序的版本号 = string.Empty;
        private string m_str使用权的公司名称 = string.Empty;
        private string m_str技术支持的公司名称 = string.Empty;
        private string m_str所有权的公司名称 = string.Empty;
        private string m_str服务器的通用帮助目录 = string.Empty;

        /// <summary>
        /// Program passes a config key name here, not a connection string; it is only passed on to
        /// Form_CommProgramUpdateNote, together with the login, password and program name below.
        /// </summary>
        private string m_str数据库连接 = string.Empty;
        private string m_str数据库登录名 = string.Empty;
        private string m_str数据库密码 = string.Empty;
        private string m_str程序名称 = string.Empty;

        /// <summary>
        /// Arguments are stored as given, with no null or empty check; Program passes them in this
        /// exact order.
        /// </summary>
        public Form_CommHelpList(string str权利类别, string str应用程序的名称, string str版本类别, string str当前执行程序的版本号, string str使用权的公司名称, string str技术支持的公司名称, string str所有权的公司名称, string str服务器的通用帮助目录, string str数据库连接, string str数据库登录名, string str数据库密码, string str程序名称)
        {
            InitializeComponent();

            m_str权利类别 = str权利类别;
            m_str应用程序的名称 = str应用程序的名称;
            m_str版本类别 = str版本类别;
            m_str当前执行程序的版本号 = str当前执行程序的版本号;
            m_str使用权的公司名称 = str使用权的公司名称;
            m_str技术支持的公司名称 = str技术支持的公司名称;
            m_str所有权的公司名称 = str所有权的公司名称;
            m_str服务器的通用帮助目录 = str服务器的通用帮助目录;

            m_str数据库连接 = str数据库连接;
            m_str数据库登录名 = str数据库登录名;
            m_str数据库密码 = str数据库密码;
            m_str程序名称 = str程序名称;
        }

        private void link通用帮助_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_frmCommFuncHelp = new Form_CommFuncHelp(m_str服务器的通用帮助目录);
                // Show is modeless: this list stays usable, and each click opens another help
                // window.
                m_frmCommFuncHelp.Show(); // 显示
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link程序更新说明_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                m_frmCommProgramUpdateNote = new Form_CommProgramUpdateNote(m_str数据库连接, m_str数据库登录名, m_str数据库密码, m_str程序名称);
                // Control returns here only after the form closes, so the Dispose below runs then.
                m_frmCommProgramUpdateNote.ShowDialog(); // 模态显示
                m_frmCommProgramUpdateNote.Dispose(); // A closed modal form is hidden, not disposed.
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link版权说明_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The category is compared by enum member name: Program passes 使用权.ToString(),
                // which selects Use_Version, and any other text shows nothing.
                if (m_str权利类别 == Enum_CN_Common.权利类别.所有权.ToString())
                {
                    Copyright_Common.Infinite_Version(m_str应用程序的名称, m_str版本类别, m_str当前执行程序的版本号, m_str使用权的公司名称, m_str技术支持的公司名称, m_str所有权的公司名称);
                }
                else if (m_str权利类别 == Enum_CN_Common.权利类别.使用权.ToString())
                {
                    Copyright_Common.Use_Version(m_str应用程序的名称, m_str版本类别, m_str当前执行程序的版本号, m_str使用权的公司名称, m_str技术支持的公司名称, m_str所有权的公司名称);
                }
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
                Close(); // 关闭整个窗体
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #region  Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit Dispose; base.Dispose then frees
            // the window itself.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CommHelpList));
            this.link版权说明 = new System.Windows.Forms.LinkLabel();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.link程序更新说明 = new System.Windows.Forms.LinkLabel();
            this.link通用帮助 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // link版权说明
            // 
            this.link版权说明.AutoSize = true;
            this.link版权说明.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link版权说明.Location = new System.Drawing.Point(68, 83);
            this.link版权说明.Name = "link版权说明";
            this.link版权说明.Size = new System.Drawing.Size(71, 15);
            this.link版权说明.TabIndex = 1;
            this.link版权说明.TabStop = true;
            this.link版权说明.Text = "版权说明";
            this.link版权说明.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link版权说明_LinkClicked);
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn关闭.Location = new System.Drawing.Point(54, 177);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 29);
            this.btn关闭.TabIndex = 7;
            this.btn关闭.TabStop = false;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            // 
            // link通用帮助
            // 
            this.link通用帮助.AutoSize = true;
            this.link通用帮助.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link通用帮助.Location = new System.Drawing.Point(68, 125);
            this.link通用帮助.Name = "link通用帮助";
            this.link通用帮助.Size = new System.Drawing.Size(71, 15);
            this.link通用帮助.TabIndex = 2;
            this.link通用帮助.TabStop = true;
            this.link通用帮助.Text = "通用帮助";
            this.link通用帮助.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link通用帮助_LinkClicked);
            // 
            // link程序更新说明
            // 
            this.link程序更新说明.AutoSize = true;
            this.link程序更新说明.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link程序更新说明.Location = new System.Drawing.Point(40, 41);
            this.link程序更新说明.Name = "link程序更新说明";
            this.link程序更新说明.Size = new System.Drawing.Size(135, 15);
            this.link程序更新说明.TabIndex = 8;
            this.link程序更新说明.TabStop = true;
            this.link程序更新说明.Text = "程序更新说明列表";
            this.link程序更新说明.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link程序更新说明_LinkClicked);
            // 
            // Form_CommHelpList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 244);
            this.Controls.Add(this.link通用帮助);
            this.Controls.Add(this.link程序更新说明);
            this.Controls.Add(this.btn关闭);
            this.Controls.Add(this.link版权说明);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_通用的帮助列表窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帮助列表";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
