namespace PELBENOR.AppCommon5
{
    partial class Form_BasicConfirmUpdateData
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BasicConfirmUpdateData));
            this.gpbInfoQuery = new System.Windows.Forms.GroupBox();
            this.btn确认修改 = new System.Windows.Forms.Button();
            this.btn取消 = new System.Windows.Forms.Button();
            this.lbl列数据条数 = new System.Windows.Forms.Label();
            this.rsm营销部门列表中的右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rsm复制_向Excel类型粘贴 = new System.Windows.Forms.ToolStripMenuItem();
            this.tab列数据修改的列表 = new System.Windows.Forms.TabControl();
            this.tabPage列数据修改的列表 = new System.Windows.Forms.TabPage();
            this.dgv列数据修改的列表 = new System.Windows.Forms.DataGridView();
            this.gpbInfoQuery.SuspendLayout();
            this.rsm营销部门列表中的右键菜单.SuspendLayout();
            this.tab列数据修改的列表.SuspendLayout();
            this.tabPage列数据修改的列表.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv列数据修改的列表)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbInfoQuery
            // 
            this.gpbInfoQuery.Controls.Add(this.btn确认修改);
            this.gpbInfoQuery.Controls.Add(this.btn取消);
            this.gpbInfoQuery.Controls.Add(this.lbl列数据条数);
            this.gpbInfoQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.gpbInfoQuery.Location = new System.Drawing.Point(5, 2);
            this.gpbInfoQuery.Margin = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Name = "gpbInfoQuery";
            this.gpbInfoQuery.Padding = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Size = new System.Drawing.Size(610, 53);
            this.gpbInfoQuery.TabIndex = 4;
            this.gpbInfoQuery.TabStop = false;
            // 
            // btn确认修改
            // 
            this.btn确认修改.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn确认修改.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn确认修改.Location = new System.Drawing.Point(369, 16);
            this.btn确认修改.Margin = new System.Windows.Forms.Padding(4);
            this.btn确认修改.Name = "btn确认修改";
            this.btn确认修改.Size = new System.Drawing.Size(100, 29);
            this.btn确认修改.TabIndex = 20;
            this.btn确认修改.TabStop = false;
            this.btn确认修改.Text = "确认修改";
            this.btn确认修改.UseVisualStyleBackColor = true;
            this.btn确认修改.Click += new System.EventHandler(this.btn确认修改_Click);
            // 
            // btn取消
            // 
            this.btn取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn取消.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn取消.Location = new System.Drawing.Point(493, 16);
            this.btn取消.Margin = new System.Windows.Forms.Padding(4);
            this.btn取消.Name = "btn取消";
            this.btn取消.Size = new System.Drawing.Size(100, 29);
            this.btn取消.TabIndex = 19;
            this.btn取消.TabStop = false;
            this.btn取消.Text = "取消";
            this.btn取消.UseVisualStyleBackColor = true;
            this.btn取消.Click += new System.EventHandler(this.btn取消_Click);
            // 
            // lbl列数据条数
            // 
            this.lbl列数据条数.AutoSize = true;
            this.lbl列数据条数.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl列数据条数.Location = new System.Drawing.Point(15, 19);
            this.lbl列数据条数.Name = "lbl列数据条数";
            this.lbl列数据条数.Size = new System.Drawing.Size(112, 13);
            this.lbl列数据条数.TabIndex = 0;
            this.lbl列数据条数.Text = "列数据条数：0 条";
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
            // tab列数据修改的列表
            // 
            this.tab列数据修改的列表.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tab列数据修改的列表.Controls.Add(this.tabPage列数据修改的列表);
            this.tab列数据修改的列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.tab列数据修改的列表.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tab列数据修改的列表.Location = new System.Drawing.Point(5, 63);
            this.tab列数据修改的列表.Name = "tab列数据修改的列表";
            this.tab列数据修改的列表.SelectedIndex = 0;
            this.tab列数据修改的列表.Size = new System.Drawing.Size(610, 537);
            this.tab列数据修改的列表.TabIndex = 7;
            // 
            // tabPage列数据修改的列表
            // 
            this.tabPage列数据修改的列表.Controls.Add(this.dgv列数据修改的列表);
            this.tabPage列数据修改的列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage列数据修改的列表.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage列数据修改的列表.Location = new System.Drawing.Point(4, 25);
            this.tabPage列数据修改的列表.Name = "tabPage列数据修改的列表";
            this.tabPage列数据修改的列表.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage列数据修改的列表.Size = new System.Drawing.Size(602, 508);
            this.tabPage列数据修改的列表.TabIndex = 1;
            this.tabPage列数据修改的列表.Text = "列数据修改的列表  ";
            this.tabPage列数据修改的列表.UseVisualStyleBackColor = true;
            // 
            // dgv列数据修改的列表
            // 
            this.dgv列数据修改的列表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv列数据修改的列表.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv列数据修改的列表.ContextMenuStrip = this.rsm营销部门列表中的右键菜单;
            this.dgv列数据修改的列表.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv列数据修改的列表.Location = new System.Drawing.Point(14, 10);
            this.dgv列数据修改的列表.Margin = new System.Windows.Forms.Padding(5);
            this.dgv列数据修改的列表.Name = "dgv列数据修改的列表";
            this.dgv列数据修改的列表.Size = new System.Drawing.Size(575, 487);
            this.dgv列数据修改的列表.TabIndex = 9;
            this.dgv列数据修改的列表.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv营销部门列表_KeyDown);
            // 
            // Form_BasicConfirmUpdateData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 612);
            this.Controls.Add(this.tab列数据修改的列表);
            this.Controls.Add(this.gpbInfoQuery);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_基础的确认修改数据窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_基础的确认修改数据窗体";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_采购类型列表_FormClosed);
            this.Load += new System.EventHandler(this.Form_采购类型列表_Load);
            this.gpbInfoQuery.ResumeLayout(false);
            this.gpbInfoQuery.PerformLayout();
            this.rsm营销部门列表中的右键菜单.ResumeLayout(false);
            this.tab列数据修改的列表.ResumeLayout(false);
            this.tabPage列数据修改的列表.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv列数据修改的列表)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbInfoQuery;
        private System.Windows.Forms.Label lbl列数据条数;
        private System.Windows.Forms.ContextMenuStrip rsm营销部门列表中的右键菜单;
        private System.Windows.Forms.TabControl tab列数据修改的列表;
        private System.Windows.Forms.TabPage tabPage列数据修改的列表;
        private System.Windows.Forms.DataGridView dgv列数据修改的列表;
        private System.Windows.Forms.ToolStripMenuItem rsm复制_向Excel类型粘贴;
        private System.Windows.Forms.Button btn取消;
        private System.Windows.Forms.Button btn确认修改;
    }
}
