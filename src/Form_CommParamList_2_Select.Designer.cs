namespace PELBENOR.AppCommon5
{
    partial class Form_CommParamList_2_Select
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CommParamList_2_Select));
            this.gpbInfoQuery = new System.Windows.Forms.GroupBox();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.btn刷新列表 = new System.Windows.Forms.Button();
            this.lbl部门编码 = new System.Windows.Forms.Label();
            this.txt部门编码 = new System.Windows.Forms.TextBox();
            this.link清空查询数据 = new System.Windows.Forms.LinkLabel();
            this.lbl在公司番号 = new System.Windows.Forms.Label();
            this.txt在公司番号 = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btn查询 = new System.Windows.Forms.Button();
            this.rsm营销部门列表中的右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rsm复制_向Excel类型粘贴 = new System.Windows.Forms.ToolStripMenuItem();
            this.tab营销部门列表 = new System.Windows.Forms.TabControl();
            this.tabPage营销部门列表 = new System.Windows.Forms.TabPage();
            this.dgv营销部门列表 = new System.Windows.Forms.DataGridView();
            this.gpbInfoQuery.SuspendLayout();
            this.rsm营销部门列表中的右键菜单.SuspendLayout();
            this.tab营销部门列表.SuspendLayout();
            this.tabPage营销部门列表.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv营销部门列表)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbInfoQuery
            // 
            this.gpbInfoQuery.Controls.Add(this.btn关闭);
            this.gpbInfoQuery.Controls.Add(this.btn刷新列表);
            this.gpbInfoQuery.Controls.Add(this.lbl部门编码);
            this.gpbInfoQuery.Controls.Add(this.txt部门编码);
            this.gpbInfoQuery.Controls.Add(this.link清空查询数据);
            this.gpbInfoQuery.Controls.Add(this.lbl在公司番号);
            this.gpbInfoQuery.Controls.Add(this.txt在公司番号);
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
            this.btn关闭.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn关闭.Location = new System.Drawing.Point(489, 49);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 25);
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
            // lbl部门编码
            // 
            this.lbl部门编码.AutoSize = true;
            this.lbl部门编码.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl部门编码.Location = new System.Drawing.Point(260, 20);
            this.lbl部门编码.Name = "lbl部门编码";
            this.lbl部门编码.Size = new System.Drawing.Size(59, 13);
            this.lbl部门编码.TabIndex = 17;
            this.lbl部门编码.Text = "部门编码";
            // 
            // txt部门编码
            // 
            this.txt部门编码.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt部门编码.Location = new System.Drawing.Point(323, 15);
            this.txt部门编码.Name = "txt部门编码";
            this.txt部门编码.Size = new System.Drawing.Size(149, 22);
            this.txt部门编码.TabIndex = 16;
            this.txt部门编码.TabStop = false;
            this.txt部门编码.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt部门编码_KeyPress);
            // 
            // link清空查询数据
            // 
            this.link清空查询数据.AutoSize = true;
            this.link清空查询数据.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.link清空查询数据.Location = new System.Drawing.Point(496, 20);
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
            this.lbl在公司番号.Size = new System.Drawing.Size(72, 13);
            this.lbl在公司番号.TabIndex = 14;
            this.lbl在公司番号.Text = "在公司番号";
            // 
            // txt在公司番号
            // 
            this.txt在公司番号.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt在公司番号.Location = new System.Drawing.Point(93, 15);
            this.txt在公司番号.Name = "txt在公司番号";
            this.txt在公司番号.Size = new System.Drawing.Size(149, 22);
            this.txt在公司番号.TabIndex = 13;
            this.txt在公司番号.TabStop = false;
            this.txt在公司番号.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt在公司番号_KeyPress);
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
            // tab营销部门列表
            // 
            this.tab营销部门列表.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tab营销部门列表.Controls.Add(this.tabPage营销部门列表);
            this.tab营销部门列表.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tab营销部门列表.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tab营销部门列表.Location = new System.Drawing.Point(5, 90);
            this.tab营销部门列表.Name = "tab营销部门列表";
            this.tab营销部门列表.SelectedIndex = 0;
            this.tab营销部门列表.Size = new System.Drawing.Size(610, 510);
            this.tab营销部门列表.TabIndex = 7;
            // 
            // tabPage营销部门列表
            // 
            this.tabPage营销部门列表.Controls.Add(this.dgv营销部门列表);
            this.tabPage营销部门列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage营销部门列表.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage营销部门列表.Location = new System.Drawing.Point(4, 25);
            this.tabPage营销部门列表.Name = "tabPage营销部门列表";
            this.tabPage营销部门列表.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage营销部门列表.Size = new System.Drawing.Size(602, 481);
            this.tabPage营销部门列表.TabIndex = 1;
            this.tabPage营销部门列表.Text = "营销部门列表  ";
            this.tabPage营销部门列表.UseVisualStyleBackColor = true;
            // 
            // dgv营销部门列表
            // 
            this.dgv营销部门列表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv营销部门列表.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv营销部门列表.ContextMenuStrip = this.rsm营销部门列表中的右键菜单;
            this.dgv营销部门列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv营销部门列表.Location = new System.Drawing.Point(14, 10);
            this.dgv营销部门列表.Margin = new System.Windows.Forms.Padding(5);
            this.dgv营销部门列表.Name = "dgv营销部门列表";
            this.dgv营销部门列表.Size = new System.Drawing.Size(575, 460);
            this.dgv营销部门列表.TabIndex = 9;
            this.dgv营销部门列表.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv营销部门列表_KeyDown);
            // 
            // Form_CommParamList_2_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 612);
            this.Controls.Add(this.tab营销部门列表);
            this.Controls.Add(this.gpbInfoQuery);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_营销部门列表";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "营销部门列表";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_营销部门列表_FormClosed);
            this.Load += new System.EventHandler(this.Form_营销部门列表_Load);
            this.gpbInfoQuery.ResumeLayout(false);
            this.gpbInfoQuery.PerformLayout();
            this.rsm营销部门列表中的右键菜单.ResumeLayout(false);
            this.tab营销部门列表.ResumeLayout(false);
            this.tabPage营销部门列表.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv营销部门列表)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbInfoQuery;
        private System.Windows.Forms.Button btn查询;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ContextMenuStrip rsm营销部门列表中的右键菜单;
        private System.Windows.Forms.TabControl tab营销部门列表;
        private System.Windows.Forms.TabPage tabPage营销部门列表;
        private System.Windows.Forms.DataGridView dgv营销部门列表;
        private System.Windows.Forms.ToolStripMenuItem rsm复制_向Excel类型粘贴;
        private System.Windows.Forms.LinkLabel link清空查询数据;
        private System.Windows.Forms.Label lbl在公司番号;
        private System.Windows.Forms.TextBox txt在公司番号;
        private System.Windows.Forms.Label lbl部门编码;
        private System.Windows.Forms.TextBox txt部门编码;
        private System.Windows.Forms.Button btn刷新列表;
        private System.Windows.Forms.Button btn关闭;
    }
}
