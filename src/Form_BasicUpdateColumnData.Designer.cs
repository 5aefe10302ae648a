namespace PELBENOR.AppCommon5
{
    partial class Form_BasicUpdateColumnData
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BasicUpdateColumnData));
            this.gpb修改列数据 = new System.Windows.Forms.GroupBox();
            this.txt修改成的列内容 = new System.Windows.Forms.TextBox();
            this.lbl修改成的列内容 = new System.Windows.Forms.Label();
            this.txt列中包含的内容 = new System.Windows.Forms.TextBox();
            this.lbl列中包含的内容 = new System.Windows.Forms.Label();
            this.drp列名称 = new System.Windows.Forms.ComboBox();
            this.lbl选择列名称 = new System.Windows.Forms.Label();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.btn修改 = new System.Windows.Forms.Button();
            this.gpb修改列数据.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpb修改列数据
            // 
            this.gpb修改列数据.Controls.Add(this.txt修改成的列内容);
            this.gpb修改列数据.Controls.Add(this.lbl修改成的列内容);
            this.gpb修改列数据.Controls.Add(this.txt列中包含的内容);
            this.gpb修改列数据.Controls.Add(this.lbl列中包含的内容);
            this.gpb修改列数据.Controls.Add(this.drp列名称);
            this.gpb修改列数据.Controls.Add(this.lbl选择列名称);
            this.gpb修改列数据.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpb修改列数据.Location = new System.Drawing.Point(5, 10);
            this.gpb修改列数据.Margin = new System.Windows.Forms.Padding(5);
            this.gpb修改列数据.Name = "gpb修改列数据";
            this.gpb修改列数据.Padding = new System.Windows.Forms.Padding(5);
            this.gpb修改列数据.Size = new System.Drawing.Size(867, 60);
            this.gpb修改列数据.TabIndex = 4;
            this.gpb修改列数据.TabStop = false;
            this.gpb修改列数据.Text = "修改列数据 (全部的列数据，不仅是检索出的数据。)";
            // 
            // txt修改成的列内容
            // 
            this.txt修改成的列内容.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt修改成的列内容.Location = new System.Drawing.Point(722, 25);
            this.txt修改成的列内容.Name = "txt修改成的列内容";
            this.txt修改成的列内容.Size = new System.Drawing.Size(130, 22);
            this.txt修改成的列内容.TabIndex = 25;
            this.txt修改成的列内容.TabStop = false;
            // 
            // lbl修改成的列内容
            // 
            this.lbl修改成的列内容.AutoSize = true;
            this.lbl修改成的列内容.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl修改成的列内容.Location = new System.Drawing.Point(592, 30);
            this.lbl修改成的列内容.Name = "lbl修改成的列内容";
            this.lbl修改成的列内容.Size = new System.Drawing.Size(132, 13);
            this.lbl修改成的列内容.TabIndex = 24;
            this.lbl修改成的列内容.Text = "修改成的列内容(*)：";
            // 
            // txt列中包含的内容
            // 
            this.txt列中包含的内容.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt列中包含的内容.Location = new System.Drawing.Point(440, 25);
            this.txt列中包含的内容.Name = "txt列中包含的内容";
            this.txt列中包含的内容.Size = new System.Drawing.Size(130, 22);
            this.txt列中包含的内容.TabIndex = 23;
            this.txt列中包含的内容.TabStop = false;
            // 
            // lbl列中包含的内容
            // 
            this.lbl列中包含的内容.AutoSize = true;
            this.lbl列中包含的内容.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl列中包含的内容.Location = new System.Drawing.Point(312, 30);
            this.lbl列中包含的内容.Name = "lbl列中包含的内容";
            this.lbl列中包含的内容.Size = new System.Drawing.Size(132, 13);
            this.lbl列中包含的内容.TabIndex = 22;
            this.lbl列中包含的内容.Text = "列中包含的内容(*)：";
            // 
            // drp列名称
            // 
            this.drp列名称.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp列名称.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.drp列名称.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.drp列名称.FormattingEnabled = true;
            this.drp列名称.Location = new System.Drawing.Point(132, 26);
            this.drp列名称.Name = "drp列名称";
            this.drp列名称.Size = new System.Drawing.Size(150, 21);
            this.drp列名称.TabIndex = 21;
            this.drp列名称.TabStop = false;
            // 
            // lbl选择列名称
            // 
            this.lbl选择列名称.AutoSize = true;
            this.lbl选择列名称.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl选择列名称.Location = new System.Drawing.Point(27, 30);
            this.lbl选择列名称.Name = "lbl选择列名称";
            this.lbl选择列名称.Size = new System.Drawing.Size(106, 13);
            this.lbl选择列名称.TabIndex = 18;
            this.lbl选择列名称.Text = "选择列名称(*)：";
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn关闭.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn关闭.Location = new System.Drawing.Point(479, 90);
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
            this.btn修改.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn修改.Location = new System.Drawing.Point(316, 90);
            this.btn修改.Margin = new System.Windows.Forms.Padding(4);
            this.btn修改.Name = "btn修改";
            this.btn修改.Size = new System.Drawing.Size(100, 29);
            this.btn修改.TabIndex = 20;
            this.btn修改.TabStop = false;
            this.btn修改.Text = "修改";
            this.btn修改.UseVisualStyleBackColor = true;
            this.btn修改.Click += new System.EventHandler(this.btn修改_Click);
            // 
            // Form_基础的修改列数据窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 137);
            this.Controls.Add(this.btn修改);
            this.Controls.Add(this.btn关闭);
            this.Controls.Add(this.gpb修改列数据);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_基础的修改列数据窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_基础的修改列数据窗体";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_批量修改列数据窗体_FormClosed);
            this.Load += new System.EventHandler(this.Form_批量修改列数据窗体_Load);
            this.gpb修改列数据.ResumeLayout(false);
            this.gpb修改列数据.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpb修改列数据;
        private System.Windows.Forms.Button btn关闭;
        private System.Windows.Forms.Button btn修改;
        private System.Windows.Forms.Label lbl选择列名称;
        protected System.Windows.Forms.ComboBox drp列名称;
        private System.Windows.Forms.Label lbl列中包含的内容;
        private System.Windows.Forms.Label lbl修改成的列内容;
        protected System.Windows.Forms.TextBox txt列中包含的内容;
        protected System.Windows.Forms.TextBox txt修改成的列内容;
    }
}
