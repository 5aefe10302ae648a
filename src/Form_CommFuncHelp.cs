/*
 * Small window with three links and a close button; each link opens one fixed .docx help file from
 * a shared help folder. The folder comes in through the constructor without leading backslashes.
 * Each link handler builds the UNC path and hands it to Process.Start, and any exception's text is
 * shown in a message box instead of escaping.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics; // 对带有值的文档，打开的代码 需要的引用

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 显示说明文档的各办公软件的名称
    /// </summary>
    public class Form_CommFuncHelp : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.LinkLabel link说明文档;
        private System.Windows.Forms.LinkLabel link生成报表;
        private System.Windows.Forms.LinkLabel link应用程序;
        private System.Windows.Forms.Button btn关闭;
        /// <summary>
        /// Server and folder, for example helpserver\help from Program by way of Form_CommHelpList;
        /// the handlers add two leading backslashes, then a backslash and the file name.
        /// </summary>
        private string m_str服务器的通用帮助目录 = string.Empty;

        public Form_CommFuncHelp(string str服务器的通用帮助目录)
        {
            InitializeComponent();

            m_str服务器的通用帮助目录 = str服务器的通用帮助目录;
        }

        private void link应用程序_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string str应用程序名称 = "01-应用程序的帮助说明.docx";

                // With helpserver\help this opens \\helpserver\help\01-应用程序的帮助说明.docx; a missing
                // file or an unreachable share ends in the catch.
                Process.Start(@"\\" + m_str服务器的通用帮助目录 + @"\" + str应用程序名称);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link说明文档_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string str应用程序名称 = "02-说明文档的帮助说明.docx";

                // Same as the application link, but opens the 02 document.
                Process.Start(@"\\" + m_str服务器的通用帮助目录 + @"\" + str应用程序名称);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void link生成报表_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string str应用程序名称 = "03-生成报表的帮助说明.docx";

                Process.Start(@"\\" + m_str服务器的通用帮助目录 + @"\" + str应用程序名称);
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
            // disposing is true only on an explicit Dispose call, so managed members are released
            // only then; base.Dispose always runs to free the window itself.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CommFuncHelp));
            this.link说明文档 = new System.Windows.Forms.LinkLabel();
            this.link生成报表 = new System.Windows.Forms.LinkLabel();
            this.link应用程序 = new System.Windows.Forms.LinkLabel();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // link说明文档
            // 
            this.link说明文档.AutoSize = true;
            this.link说明文档.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link说明文档.Location = new System.Drawing.Point(32, 88);
            this.link说明文档.Name = "link说明文档";
            this.link说明文档.Size = new System.Drawing.Size(151, 15);
            this.link说明文档.TabIndex = 0;
            this.link说明文档.TabStop = true;
            this.link说明文档.Text = "说明文档的帮助说明";
            this.link说明文档.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link说明文档_LinkClicked);
            // 
            // link生成报表
            // 
            this.link生成报表.AutoSize = true;
            this.link生成报表.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link生成报表.Location = new System.Drawing.Point(32, 137);
            this.link生成报表.Name = "link生成报表";
            this.link生成报表.Size = new System.Drawing.Size(151, 15);
            this.link生成报表.TabIndex = 1;
            this.link生成报表.TabStop = true;
            this.link生成报表.Text = "生成报表的帮助说明";
            this.link生成报表.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link生成报表_LinkClicked);
            // 
            // link应用程序
            // 
            this.link应用程序.AutoSize = true;
            this.link应用程序.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link应用程序.Location = new System.Drawing.Point(32, 40);
            this.link应用程序.Name = "link应用程序";
            this.link应用程序.Size = new System.Drawing.Size(151, 15);
            this.link应用程序.TabIndex = 2;
            this.link应用程序.TabStop = true;
            this.link应用程序.Text = "应用程序的帮助说明";
            this.link应用程序.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link应用程序_LinkClicked);
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn关闭.Location = new System.Drawing.Point(54, 191);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 29);
            this.btn关闭.TabIndex = 7;
            this.btn关闭.TabStop = false;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            // 
            // Form_CommFuncHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 252);
            this.Controls.Add(this.btn关闭);
            this.Controls.Add(this.link应用程序);
            this.Controls.Add(this.link生成报表);
            this.Controls.Add(this.link说明文档);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_通用的功能帮助窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通用功能的帮助列表";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
