/*
 * A WinForms editor window takes a title and a body of text from its constructor and shows the
 * text in a rich text box. On Load the title is appended to the caption and the text is loaded.
 * Three status labels show the line count, the caret's line and column, and the character count.
 * Any edit adds a "*" to the save button's text, and the Save button or Ctrl+S clears it after
 * Save_Data runs. The title bar, the Close button and Esc all go through WndProc's SC_CLOSE check,
 * which asks for confirmation before the window closes. A context menu moves the caret to the
 * start or end of the text and copies separator lines, with or without a date, to the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace PELBENOR.AppCommon5
{
	/// <summary>
	/// 基础的编辑内容：注释、说明、脚本（SQL、Shell、Bat、C# ）
	/// </summary>
	public class Form_BasicEditContent : System.Windows.Forms.Form
	{
		/// <summary>
		/// The 1-based line the caret is on, rewritten every time 获取_光标的行与列的数值 refreshes the
		/// line/column label.
		/// </summary>
		private int m_i光标所在的行数 = 0;
		private string m_str标题内容 = string.Empty;	// 未选中数据之前，此属性值为 string.Empty
		/// <summary>
		/// Set only by the constructor; edits made in the box do not change it.
		/// </summary>
		private string m_str编辑内容 = string.Empty;

		private const string _c_CreateTime = "创建时间：";
		private const string _c_UpdateTime = "更新时间：";

		#region Windows 窗体设计器生成的代码

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gpbInfoQuery;
		private System.Windows.Forms.Button btn关闭;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblMenuQuery;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnQuery;
		protected System.Windows.Forms.RichTextBox rtxtContent;
		private System.Windows.Forms.Label lblTextUpdTime;
		private System.Windows.Forms.Label lblTextCreateTime;
		private System.Windows.Forms.Label lbl共计整行数;
		private System.Windows.Forms.Label lbl当前行列值;
		private System.Windows.Forms.ContextMenuStrip rm文本保存的右键菜单;
		private System.Windows.Forms.ToolStripMenuItem rsm复制_单横线;
		private System.Windows.Forms.ToolStripMenuItem rsm复制_单横线与日期;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem rsm复制_双横线;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem rsm复制_双横线与日期;
		private System.Windows.Forms.ToolStripMenuItem rsm刷新;
		private System.Windows.Forms.ToolStripMenuItem rsm定位到首行;
		private System.Windows.Forms.ToolStripMenuItem rsm定位到末行;
		/// <summary>
		/// Its text is the unsaved marker: "保存 *" after any change, and "保存" after loading or
		/// saving.
		/// </summary>
		protected System.Windows.Forms.Button btnSave;
		
		#endregion
		/// <summary>
		/// Leaves the title and content empty, so Load shows the designer caption followed by "："
		/// and an empty box.
		/// </summary>
		public Form_BasicEditContent()
		{
			if ( !this.DesignMode )
			{
				InitializeComponent();
			}
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="str标题内容"></param>
		/// <param name="str编辑内容"></param>
		public Form_BasicEditContent(string str标题内容, string str编辑内容)
		{
			// The fields are read later by the Load handler, so they must be set before the form
			// is shown.
			if ( !this.DesignMode )
			{
				InitializeComponent();

				this.m_str标题内容 = str标题内容;
				this.m_str编辑内容 = str编辑内容;
			}
		}

		#region 操作数据
		/// <summary>
		/// 执行保存数据操作
		/// </summary>
		protected virtual void Save_Data()
		{
            // The base version stores nothing and only refreshes the three status labels. It is
            // protected and virtual so a derived form can replace it, and both callers clear the
            // "*" marker after it returns.
            this.lbl共计整行数.Text = string.Format("共计：{0} 整行", this.rtxtContent.Lines.Length);
            this.获取_光标的行与列的数值();
            // Length counts every character, newlines included: "ab\ncd" gives 5.
            this.lblTotal.Text = string.Format("总计：{0} 个字", this.rtxtContent.Text.Length.ToString());
		}
		#endregion
		#region FormEvent 窗体身上的事件处理

		private void Form_基础的编辑内容窗体_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The caption becomes the designer caption plus "：" plus the title, for example
				// "基础的编辑内容：Notes".
				this.Text = this.Text + "：" + this.m_str标题内容;

				this.设定_编辑内容(this.m_str编辑内容);
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void Form_基础的编辑内容窗体_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

		}

		/// <summary>
		/// 一个消息处理方法，接受从Windows发来的消息
		/// </summary>
		/// <param name="msg"></param>
		protected override void WndProc(ref Message msg)
		{
			// The Close button and Esc build the same SC_CLOSE message as the title bar, so every
			// close path asks first. The low four bits of WParam are Windows' own, so they are masked.
			const int WM_SYSCOMMAND = 274;
			const int SC_CLOSE = 61536;
            if (msg.Msg == WM_SYSCOMMAND && ((int)msg.WParam & 0xFFF0) == SC_CLOSE)
            {
                // On Yes, Close goes through WM_CLOSE, which does not match the test here, so the
                // prompt is not shown again. On No, returning without calling the base swallows
                // the close request.
                if (MessageBox.Show("确认要关闭此窗口吗？\n\n请确定数据已被保存。\n即“保存”按钮的文本中不含“*”的状态。", "提示"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.Close();
                }

                return;
            }
			base.WndProc(ref msg);
		}
		#endregion 窗体身上的事件处理
		#region 右键菜单的事件处理
		private void rsm刷新_Click(object sender, System.EventArgs e)
		{
			
		}

		private void rsm定位到首行_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Places the caret at index 0 with nothing selected. The line/column label is not
				// refreshed until the next key or mouse release in the box.
				this.rtxtContent.Select(0, 0);
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void rsm定位到末行_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An index equal to TextLength puts the caret after the last character.
				this.rtxtContent.Select(this.rtxtContent.TextLength, 0);
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void rsm复制_单横线_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the clipboard changes; the box is untouched until the user pastes.
				Clipboard.SetDataObject("----------------------------------------------------------------------------------------------------------");
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void rsm复制_单横线与日期_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Appends a newline, then the text Time_Common.ChangeTo_YYYY_MM_DD returns for the
				// current local time's default string form, then CommUtil.Get_CycleDay's value in
				// square brackets.
				Clipboard.SetDataObject("----------------------------------------------------------------------------------------------------------"
                    + "\n" + Time_Common.ChangeTo_YYYY_MM_DD(DateTime.Now.ToString()) + "[" + CommUtil.Get_CycleDay() + "]");
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void rsm复制_双横线_Click(object sender, System.EventArgs e)
		{
			try
			{
				Clipboard.SetDataObject("==========================================================================================================");
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void rsm复制_双横线与日期_Click(object sender, System.EventArgs e)
		{
			try
			{
                Clipboard.SetDataObject("=========================================================================================================="
                    + "\n" + Time_Common.ChangeTo_YYYY_MM_DD(DateTime.Now.ToString()) + "[" + CommUtil.Get_CycleDay() + "]");
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}		
		#endregion
		#region PublicEvent 公用事件

		/// <summary>
		/// KeyUp is used because the caret has already moved by then; on KeyDown it would still be
		/// at the old position.
		/// </summary>
		private void rtxtContext_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				this.获取_光标的行与列的数值();
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		#region 其它
		private void btnQuery_Click(object sender, System.EventArgs e)
		{

		}
		private void rtxtContext_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				this.获取_光标的行与列的数值();
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		#endregion 其它
		#region Button 按钮
		private void btn保存_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If Save_Data throws, the next line is skipped and the "*" marker stays on the
				// button.
				this.Save_Data();
				this.btnSave.Text = "保存";
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void btn关闭_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Builds the same WM_SYSCOMMAND/SC_CLOSE message the title bar sends (61536 is
				// 0xF060, low bits zero) and passes it straight to WndProc so the confirmation
				// prompt applies.
				Message m = Message.Create(this.Handle, 274, (IntPtr)61536, IntPtr.Zero);
				this.WndProc(ref m);
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		#endregion Button 按钮
		#region 快捷键
		private void rtxtContext_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// 检测是否是Esc键
				if (e.KeyCode == Keys.Escape)
				{
                    // Esc takes the same confirm-then-close path as the Close button.
                    Message m = Message.Create(this.Handle, 274, (IntPtr)61536, IntPtr.Zero);
					this.WndProc(ref m);
				}

				// SendKeys sends Home to the focused control, so Alt+Left jumps to the start of
				// the line and Alt+Right to its end.
				if (e.Alt && e.KeyCode == Keys.Left)	// 左方向键
				{
					SendKeys.Send("{Home}");
				}

				if (e.Alt && e.KeyCode == Keys.Right)	// 右方向键
				{
					SendKeys.Send("{End}");
				}

				// The browser Back and Forward keys are mapped to Home and End in the same way.
				if (e.KeyCode == Keys.BrowserBack)
				{
					SendKeys.Send("{Home}");
				}

				if (e.KeyCode == Keys.BrowserForward)
				{
					SendKeys.Send("{End}");
				}

				// Works like the Save button, so the marker is cleared without clicking.
				if ( e.Control && e.KeyCode == Keys.S )
				{
					this.Save_Data();	
					this.btnSave.Text = "保存";
				}

				#region Control + C

				if ( e.Control && e.KeyCode == Keys.C )
				{
					// Copies the selection as a plain string, so rich formatting is not placed on
					// the clipboard by this line.
					Clipboard.SetDataObject( this.rtxtContent.SelectedText );
				}

				#endregion
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		#endregion
		#region 响应窗体内容改变
		private void rtxtContent_TextChanged(object sender, System.EventArgs e)
		{
			// Fires on programmatic changes as well, which is why 设定_编辑内容 resets the text after
			// loading.
			this.btnSave.Text = "保存 *";
		}
		#endregion
		#endregion 公用事件
		#region DisplayData 显示数据

		/// <summary>
		/// 设定_编辑内容
		/// </summary>
		private void 设定_编辑内容(string str编辑内容)
		{
			this.rtxtContent.Text = str编辑内容;
			// Setting the text raises TextChanged; nothing is edited yet, so the save marker goes.
			this.btnSave.Text = "保存";

			// An empty box reports 0 lines, and a trailing newline adds an empty last line: "a\n"
			// reports 2.
			this.lbl共计整行数.Text = string.Format("共计：{0} 整行", this.rtxtContent.Lines.Length);
            this.获取_光标的行与列的数值();
            this.lblTotal.Text = string.Format("总计：{0} 个字", this.rtxtContent.Text.Length.ToString());
		}
		#endregion
		#region 文件操作

		/// <summary>
		/// 编辑内容不为“0”时提示数据保存失败。
		/// </summary>
		private void SaveData()
		{
			// Checks the constructor-supplied content, not the box. Any value other than the
			// string "0", including an empty string, produces the warning.
			if ( this.m_str编辑内容 != "0" )
			{
				MessageBox.Show("数据保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion 

		#region 操作RichTextBox控件中的内容
		/// <summary>
		/// 获取 光标的行与列的数值。
		/// </summary>
		private void 获取_光标的行与列的数值()
		{
            // Worked example: for the text "ab\ncde" with the caret after 'd', SelectionStart is 5
            // and this line returns 3.
            int currentLineFirstCharIndex = rtxtContent.GetFirstCharIndexOfCurrentLine();        // 获取当前行的第1个字符的位置。
            // GetLineFromCharIndex(3) is 0-based and returns 1, so iLine is 2.
            int iLine = this.rtxtContent.GetLineFromCharIndex(currentLineFirstCharIndex) + 1; // 获取当前行的数值。

            this.m_i光标所在的行数 = iLine;

            // The column is 5 - 3 + 1 = 3, so the label reads "当前：2行，3列". Both values are 1-based.
            int iColumn = this.rtxtContent.SelectionStart - currentLineFirstCharIndex + 1;    // 获取当前列的数值。

            this.lbl当前行列值.Text = string.Format("当前：{0}行，{1}列", iLine.ToString(), iColumn.ToString());
		}

		#endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // components owns the context menu, because it was created with this.components,
                // so the menu is disposed here too.
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BasicEditContent));
            this.gpbInfoQuery = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbl共计整行数 = new System.Windows.Forms.Label();
            this.lbl当前行列值 = new System.Windows.Forms.Label();
            this.lblTextUpdTime = new System.Windows.Forms.Label();
            this.lblTextCreateTime = new System.Windows.Forms.Label();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblMenuQuery = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.rtxtContent = new System.Windows.Forms.RichTextBox();
            this.rm文本保存的右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rsm刷新 = new System.Windows.Forms.ToolStripMenuItem();
            this.rsm定位到首行 = new System.Windows.Forms.ToolStripMenuItem();
            this.rsm定位到末行 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rsm复制_单横线与日期 = new System.Windows.Forms.ToolStripMenuItem();
            this.rsm复制_单横线 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rsm复制_双横线与日期 = new System.Windows.Forms.ToolStripMenuItem();
            this.rsm复制_双横线 = new System.Windows.Forms.ToolStripMenuItem();
            this.gpbInfoQuery.SuspendLayout();
            this.rm文本保存的右键菜单.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbInfoQuery
            // 
            this.gpbInfoQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gpbInfoQuery.Controls.Add(this.btnSave);
            this.gpbInfoQuery.Controls.Add(this.lbl共计整行数);
            this.gpbInfoQuery.Controls.Add(this.lbl当前行列值);
            this.gpbInfoQuery.Controls.Add(this.lblTextUpdTime);
            this.gpbInfoQuery.Controls.Add(this.lblTextCreateTime);
            this.gpbInfoQuery.Controls.Add(this.btn关闭);
            this.gpbInfoQuery.Controls.Add(this.lblTotal);
            this.gpbInfoQuery.Controls.Add(this.lblMenuQuery);
            this.gpbInfoQuery.Controls.Add(this.txtName);
            this.gpbInfoQuery.Controls.Add(this.btnQuery);
            this.gpbInfoQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.gpbInfoQuery.Location = new System.Drawing.Point(11, 2);
            this.gpbInfoQuery.Margin = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Name = "gpbInfoQuery";
            this.gpbInfoQuery.Padding = new System.Windows.Forms.Padding(5);
            this.gpbInfoQuery.Size = new System.Drawing.Size(899, 62);
            this.gpbInfoQuery.TabIndex = 5;
            this.gpbInfoQuery.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(657, 21);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btn保存_Click);
            // 
            // lbl共计整行数
            // 
            this.lbl共计整行数.AutoSize = true;
            this.lbl共计整行数.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl共计整行数.Location = new System.Drawing.Point(373, 12);
            this.lbl共计整行数.Name = "lbl共计整行数";
            this.lbl共计整行数.Size = new System.Drawing.Size(86, 13);
            this.lbl共计整行数.TabIndex = 7;
            this.lbl共计整行数.Text = "共计：0 整行";
            // 
            // lbl当前行列值
            // 
            this.lbl当前行列值.AutoSize = true;
            this.lbl当前行列值.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl当前行列值.Location = new System.Drawing.Point(373, 29);
            this.lbl当前行列值.Name = "lbl当前行列值";
            this.lbl当前行列值.Size = new System.Drawing.Size(113, 13);
            this.lbl当前行列值.TabIndex = 6;
            this.lbl当前行列值.Text = "当前：0 行，0 列";
            // 
            // lblTextUpdTime
            // 
            this.lblTextUpdTime.AutoSize = true;
            this.lblTextUpdTime.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTextUpdTime.Location = new System.Drawing.Point(529, 42);
            this.lblTextUpdTime.Name = "lblTextUpdTime";
            this.lblTextUpdTime.Size = new System.Drawing.Size(234, 15);
            this.lblTextUpdTime.TabIndex = 5;
            this.lblTextUpdTime.Text = "更新时间：YYYY-MM-DD hh:mm:ss";
            this.lblTextUpdTime.Visible = false;
            // 
            // lblTextCreateTime
            // 
            this.lblTextCreateTime.AutoSize = true;
            this.lblTextCreateTime.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTextCreateTime.Location = new System.Drawing.Point(528, 18);
            this.lblTextCreateTime.Name = "lblTextCreateTime";
            this.lblTextCreateTime.Size = new System.Drawing.Size(234, 15);
            this.lblTextCreateTime.TabIndex = 4;
            this.lblTextCreateTime.Text = "创建时间：YYYY-MM-DD hh:mm:ss";
            this.lblTextCreateTime.Visible = false;
            // 
            // btn关闭
            // 
            this.btn关闭.Location = new System.Drawing.Point(780, 21);
            this.btn关闭.Margin = new System.Windows.Forms.Padding(4);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(100, 29);
            this.btn关闭.TabIndex = 0;
            this.btn关闭.TabStop = false;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.Location = new System.Drawing.Point(373, 46);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(86, 13);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "总计：0 个字";
            // 
            // lblMenuQuery
            // 
            this.lblMenuQuery.AutoSize = true;
            this.lblMenuQuery.Enabled = false;
            this.lblMenuQuery.Location = new System.Drawing.Point(23, 28);
            this.lblMenuQuery.Name = "lblMenuQuery";
            this.lblMenuQuery.Size = new System.Drawing.Size(82, 15);
            this.lblMenuQuery.TabIndex = 3;
            this.lblMenuQuery.Text = "字符串检索";
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(109, 23);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(166, 24);
            this.txtName.TabIndex = 0;
            this.txtName.TabStop = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Enabled = false;
            this.btnQuery.Location = new System.Drawing.Point(288, 21);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(72, 29);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // rtxtContent
            // 
            this.rtxtContent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rtxtContent.ContextMenuStrip = this.rm文本保存的右键菜单;
            this.rtxtContent.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxtContent.Location = new System.Drawing.Point(10, 72);
            this.rtxtContent.Name = "rtxtContent";
            this.rtxtContent.Size = new System.Drawing.Size(900, 552);
            this.rtxtContent.TabIndex = 6;
            this.rtxtContent.Text = "";
            this.rtxtContent.TextChanged += new System.EventHandler(this.rtxtContent_TextChanged);
            this.rtxtContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtxtContext_KeyDown);
            this.rtxtContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtxtContext_KeyUp);
            this.rtxtContent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rtxtContext_MouseUp);
            // 
            // rm文本保存的右键菜单
            // 
            this.rm文本保存的右键菜单.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rm文本保存的右键菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rsm刷新,
            this.rsm定位到首行,
            this.rsm定位到末行,
            this.toolStripSeparator3,
            this.rsm复制_单横线与日期,
            this.rsm复制_单横线,
            this.toolStripSeparator1,
            this.rsm复制_双横线与日期,
            this.rsm复制_双横线});
            this.rm文本保存的右键菜单.Name = "cmenuFunction";
            this.rm文本保存的右键菜单.Size = new System.Drawing.Size(203, 170);
            // 
            // rsm刷新
            // 
            this.rsm刷新.Name = "rsm刷新";
            this.rsm刷新.Size = new System.Drawing.Size(202, 22);
            this.rsm刷新.Text = "刷新";
            this.rsm刷新.Click += new System.EventHandler(this.rsm刷新_Click);
            // 
            // rsm定位到首行
            // 
            this.rsm定位到首行.Name = "rsm定位到首行";
            this.rsm定位到首行.Size = new System.Drawing.Size(202, 22);
            this.rsm定位到首行.Text = "定位到首行";
            this.rsm定位到首行.Click += new System.EventHandler(this.rsm定位到首行_Click);
            // 
            // rsm定位到末行
            // 
            this.rsm定位到末行.Name = "rsm定位到末行";
            this.rsm定位到末行.Size = new System.Drawing.Size(202, 22);
            this.rsm定位到末行.Text = "定位到末行";
            this.rsm定位到末行.Click += new System.EventHandler(this.rsm定位到末行_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
            // 
            // rsm复制_单横线与日期
            // 
            this.rsm复制_单横线与日期.Name = "rsm复制_单横线与日期";
            this.rsm复制_单横线与日期.Size = new System.Drawing.Size(202, 22);
            this.rsm复制_单横线与日期.Text = "复制_单横线与日期";
            this.rsm复制_单横线与日期.Click += new System.EventHandler(this.rsm复制_单横线与日期_Click);
            // 
            // rsm复制_单横线
            // 
            this.rsm复制_单横线.Name = "rsm复制_单横线";
            this.rsm复制_单横线.Size = new System.Drawing.Size(202, 22);
            this.rsm复制_单横线.Text = "复制_单横线";
            this.rsm复制_单横线.Click += new System.EventHandler(this.rsm复制_单横线_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // rsm复制_双横线与日期
            // 
            this.rsm复制_双横线与日期.Name = "rsm复制_双横线与日期";
            this.rsm复制_双横线与日期.Size = new System.Drawing.Size(202, 22);
            this.rsm复制_双横线与日期.Text = "复制_双横线与日期";
            this.rsm复制_双横线与日期.Click += new System.EventHandler(this.rsm复制_双横线与日期_Click);
            // 
            // rsm复制_双横线
            // 
            this.rsm复制_双横线.Name = "rsm复制_双横线";
            this.rsm复制_双横线.Size = new System.Drawing.Size(202, 22);
            this.rsm复制_双横线.Text = "复制_双横线";
            this.rsm复制_双横线.Click += new System.EventHandler(this.rsm复制_双横线_Click);
            // 
            // Form_BasicEditContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 632);
            this.Controls.Add(this.rtxtContent);
            this.Controls.Add(this.gpbInfoQuery);
            this.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form_BasicEditContent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基础的编辑内容";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_基础的编辑内容窗体_FormClosed);
            this.Load += new System.EventHandler(this.Form_基础的编辑内容窗体_Load);
            this.gpbInfoQuery.ResumeLayout(false);
            this.gpbInfoQuery.PerformLayout();
            this.rm文本保存的右键菜单.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
