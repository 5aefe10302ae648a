namespace PELBENOR.AppCommon5
{
    partial class Form_CommParamList_1_tabCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CommParamList_1_tabCtrl));
            this.gpbInfoQuery = new System.Windows.Forms.GroupBox();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.btn刷新列表 = new System.Windows.Forms.Button();
            this.link清空查询数据 = new System.Windows.Forms.LinkLabel();
            this.lbl在公司番号 = new System.Windows.Forms.Label();
            this.txt采购类型 = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btn查询 = new System.Windows.Forms.Button();
            this.rsm营销部门列表中的右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rsm复制_向Excel类型粘贴 = new System.Windows.Forms.ToolStripMenuItem();
            this.tab采购类型列表 = new System.Windows.Forms.TabControl();
            this.tabPage采购类型列表 = new System.Windows.Forms.TabPage();
            this.dgv采购类型列表 = new System.Windows.Forms.DataGridView();
            this.gpbInfoQuery.SuspendLayout();
            this.rsm营销部门列表中的右键菜单.SuspendLayout();
            this.tab采购类型列表.SuspendLayout();
            this.tabPage采购类型列表.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv采购类型列表)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbInfoQuery
            // 
            this.gpbInfoQuery.Controls.Add(this.btn关闭);
            this.gpbInfoQuery.Controls.Add(this.btn刷新列表);
            this.gpbInfoQuery.Controls.Add(this.link清空查询数据);
            this.gpbInfoQuery.Controls.Add(this.lbl在公司番号);
            this.gpbInfoQuery.Controls.Add(this.txt采购类型);
            this.gpbInfoQuery.Controls.Add(this.lblTotal);
            this.gpbInfoQuery.Controls.Add(this.btn查询);
            this.gpbInfoQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.gpbInfoQuery.Location = new System.Drawing.Point(5, 2);
            this.gpbInfoQuery.Margin = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Name = "gpbInfoQuery";
            this.gpbInfoQuery.Padding = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Size = new System.Drawing.Size(610, 80);
            this.gpbInfoQuery.TabIndex = 4;
            this.gpbInfoQuery.TabStop = false;
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn关闭.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn关闭.Location = new System.Drawing.Point(478, 30);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 29);
            this.btn关闭.TabIndex = 19;
            this.btn关闭.TabStop = false;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            // 
            // btn刷新列表
            // 
            this.btn刷新列表.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn刷新列表.Location = new System.Drawing.Point(113, 49);
            this.btn刷新列表.Margin = new System.Windows.Forms.Padding(4);
            this.btn刷新列表.Name = "btn刷新列表";
            this.btn刷新列表.Size = new System.Drawing.Size(80, 25);
            this.btn刷新列表.TabIndex = 18;
            this.btn刷新列表.TabStop = false;
            this.btn刷新列表.Text = "刷新列表";
            this.btn刷新列表.UseVisualStyleBackColor = true;
            this.btn刷新列表.Click += new System.EventHandler(this.btn刷新列表_Click);
            // 
            // link清空查询数据
            // 
            this.link清空查询数据.AutoSize = true;
            this.link清空查询数据.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link清空查询数据.Location = new System.Drawing.Point(253, 20);
            this.link清空查询数据.Name = "link清空查询数据";
            this.link清空查询数据.Size = new System.Drawing.Size(85, 13);
            this.link清空查询数据.TabIndex = 15;
            this.link清空查询数据.TabStop = true;
            this.link清空查询数据.Text = "清空查询数据";
            this.link清空查询数据.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link清空查询数据_LinkClicked);
            // 
            // lbl在公司番号
            // 
            this.lbl在公司番号.AutoSize = true;
            this.lbl在公司番号.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl在公司番号.Location = new System.Drawing.Point(17, 20);
            this.lbl在公司番号.Name = "lbl在公司番号";
            this.lbl在公司番号.Size = new System.Drawing.Size(59, 13);
            this.lbl在公司番号.TabIndex = 14;
            this.lbl在公司番号.Text = "采购类型";
            // 
            // txt采购类型
            // 
            this.txt采购类型.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt采购类型.Location = new System.Drawing.Point(81, 15);
            this.txt采购类型.Name = "txt采购类型";
            this.txt采购类型.Size = new System.Drawing.Size(149, 22);
            this.txt采购类型.TabIndex = 13;
            this.txt采购类型.TabStop = false;
            this.txt采购类型.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt采购类型_KeyPress);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.Location = new System.Drawing.Point(214, 55);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(99, 13);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "数据条数：0 条";
            // 
            // btn查询
            // 
            this.btn查询.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn查询.Location = new System.Drawing.Point(16, 49);
            this.btn查询.Margin = new System.Windows.Forms.Padding(4);
            this.btn查询.Name = "btn查询";
            this.btn查询.Size = new System.Drawing.Size(80, 25);
            this.btn查询.TabIndex = 0;
            this.btn查询.TabStop = false;
            this.btn查询.Text = "查询";
            this.btn查询.UseVisualStyleBackColor = true;
            this.btn查询.Click += new System.EventHandler(this.btn查询_Click);
            // 
            // rsm营销部门列表中的右键菜单
            // 
            this.rsm营销部门列表中的右键菜单.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rsm营销部门列表中的右键菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rsm复制_向Excel类型粘贴});
            this.rsm营销部门列表中的右键菜单.Name = "cmenuFunction";
            this.rsm营销部门列表中的右键菜单.Size = new System.Drawing.Size(229, 26);
            // 
            // rsm复制_向Excel类型粘贴
            // 
            this.rsm复制_向Excel类型粘贴.Image = ((System.Drawing.Image)(resources.GetObject("rsm复制_向Excel类型粘贴.Image")));
            this.rsm复制_向Excel类型粘贴.Name = "rsm复制_向Excel类型粘贴";
            this.rsm复制_向Excel类型粘贴.Size = new System.Drawing.Size(228, 22);
            this.rsm复制_向Excel类型粘贴.Text = "复制  [向Excel类型粘贴]";
            this.rsm复制_向Excel类型粘贴.Click += new System.EventHandler(this.rsm复制_向Excel类型粘贴_Click);
            // 
            // tab采购类型列表
            // 
            this.tab采购类型列表.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tab采购类型列表.Controls.Add(this.tabPage采购类型列表);
            this.tab采购类型列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.tab采购类型列表.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tab采购类型列表.Location = new System.Drawing.Point(5, 90);
            this.tab采购类型列表.Name = "tab采购类型列表";
            this.tab采购类型列表.SelectedIndex = 0;
            this.tab采购类型列表.Size = new System.Drawing.Size(610, 510);
            this.tab采购类型列表.TabIndex = 7;
            // 
            // tabPage采购类型列表
            // 
            this.tabPage采购类型列表.Controls.Add(this.dgv采购类型列表);
            this.tabPage采购类型列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage采购类型列表.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage采购类型列表.Location = new System.Drawing.Point(4, 25);
            this.tabPage采购类型列表.Name = "tabPage采购类型列表";
            this.tabPage采购类型列表.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage采购类型列表.Size = new System.Drawing.Size(602, 481);
            this.tabPage采购类型列表.TabIndex = 1;
            this.tabPage采购类型列表.Text = "采购类型列表  ";
            this.tabPage采购类型列表.UseVisualStyleBackColor = true;
            // 
            // dgv采购类型列表
            // 
            this.dgv采购类型列表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv采购类型列表.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv采购类型列表.ContextMenuStrip = this.rsm营销部门列表中的右键菜单;
            this.dgv采购类型列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv采购类型列表.Location = new System.Drawing.Point(14, 10);
            this.dgv采购类型列表.Margin = new System.Windows.Forms.Padding(5);
            this.dgv采购类型列表.Name = "dgv采购类型列表";
            this.dgv采购类型列表.Size = new System.Drawing.Size(575, 460);
            this.dgv采购类型列表.TabIndex = 9;
            this.dgv采购类型列表.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv营销部门列表_KeyDown);
            // 
            // Form_采购类型列表
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 612);
            this.Controls.Add(this.tab采购类型列表);
            this.Controls.Add(this.gpbInfoQuery);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_采购类型列表";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "采购类型列表";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_采购类型列表_FormClosed);
            this.Load += new System.EventHandler(this.Form_采购类型列表_Load);
            this.gpbInfoQuery.ResumeLayout(false);
            this.gpbInfoQuery.PerformLayout();
            this.rsm营销部门列表中的右键菜单.ResumeLayout(false);
            this.tab采购类型列表.ResumeLayout(false);
            this.tabPage采购类型列表.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv采购类型列表)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbInfoQuery;
        private System.Windows.Forms.Button btn查询;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ContextMenuStrip rsm营销部门列表中的右键菜单;
        private System.Windows.Forms.TabControl tab采购类型列表;
        private System.Windows.Forms.TabPage tabPage采购类型列表;
        private System.Windows.Forms.DataGridView dgv采购类型列表;
        private System.Windows.Forms.ToolStripMenuItem rsm复制_向Excel类型粘贴;
        private System.Windows.Forms.LinkLabel link清空查询数据;
        private System.Windows.Forms.Label lbl在公司番号;
        private System.Windows.Forms.TextBox txt采购类型;
        private System.Windows.Forms.Button btn刷新列表;
        private System.Windows.Forms.Button btn关闭;
    }
}
