/*
 * Edits the scrolling-text settings of many drawing objects at once, each holding a ScrTextShow
 * config. LoadObj fills the list from the objects field, and button3_Click copies the selected
 * object's settings into a fixed 16-row grid. The row numbers of that grid are hard-coded in
 * ChangeProperty, button1_Click and button3_Click. When the selection changes, or on exit,
 * ChangeProperty writes the whole grid back into CurrObj, the object shown before. The batch
 * button writes only the rows whose column-0 box is ticked, plus the colour when its own box is
 * ticked, to every list item in list order, and can step the two hex addresses per item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.OleDb;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using BizDraw.Controls;

using SourceGrid;

using BizDraw.PropertyConfig;
using BizDraw.Objects;

namespace BizDraw.PropertyConfig
{
	/// <summary>
	/// Callers assign objects and FDocSpace before showing the form. The list box holds one
	/// ObjListItem per object, and entries can be renamed in place, reordered or removed from the
	/// list without changing objects, which a refresh reloads.
	/// </summary>
	public class cfg_RollText: System.Windows.Forms.Form
	{
		private Panel panel1;
		private CheckBox checkBox3;
		/// <summary>
		/// Text colour value; ChangeProperty always copies its Text, while button1_Click copies it
		/// only when checkBox3 is ticked.
		/// </summary>
		private BizDraw.Objects.Editors.ColorEditor colorEditor1;
		/// <summary>
		/// Three columns: change flag, property name and value; OnLoad builds the row map.
		/// </summary>
		private Grid grid;
		private Button button2;
		private Button button1;
		private Button button6;
		private Button button4;
		private Label label4;
		private ListBox listBox1;
		private Panel panel2;
		private Label label8;
		private Button button3;
		private CheckBox checkBox1;
		private Panel panel3;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton3;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButton4;
		private ToolStripSeparator toolStripSeparator3;
		private Panel panel4;
		/// <summary>
		/// Hexadecimal step, 1 to 0x7D0, added to the 变量地址 value for each further list item when
		/// checkBox2 is ticked.
		/// </summary>
		private NumericUpDown numericUpDown3;
		private CheckBox checkBox2;
		private Panel panel5;
		/// <summary>
		/// Hexadecimal step, 1 to 0x7D0, added to the 描述指针 value for each further list item when
		/// checkBox4 is ticked.
		/// </summary>
		private NumericUpDown numericUpDown1;
		private CheckBox checkBox4;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.button3 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.button6 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.grid = new SourceGrid.Grid();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.colorEditor1 = new BizDraw.Objects.Editors.ColorEditor();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			this.panel3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.button6);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.listBox1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.grid);
			this.panel1.Controls.Add(this.checkBox3);
			this.panel1.Controls.Add(this.colorEditor1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(614, 550);
			this.panel1.TabIndex = 184;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.numericUpDown1);
			this.panel5.Controls.Add(this.checkBox4);
			this.panel5.Location = new System.Drawing.Point(236, 435);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(361, 30);
			this.panel5.TabIndex = 253;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Hexadecimal = true;
			this.numericUpDown1.Location = new System.Drawing.Point(155, 4);
			this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(75, 21);
			this.numericUpDown1.TabIndex = 164;
			this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.checkBox4.Location = new System.Drawing.Point(10, 6);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(144, 16);
			this.checkBox4.TabIndex = 163;
			this.checkBox4.Text = "描述指针按顺序增加--";
			this.checkBox4.UseVisualStyleBackColor = false;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.numericUpDown3);
			this.panel4.Controls.Add(this.checkBox2);
			this.panel4.Location = new System.Drawing.Point(236, 403);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(361, 30);
			this.panel4.TabIndex = 252;
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Hexadecimal = true;
			this.numericUpDown3.Location = new System.Drawing.Point(155, 4);
			this.numericUpDown3.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.numericUpDown3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(75, 21);
			this.numericUpDown3.TabIndex = 164;
			this.numericUpDown3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.checkBox2.Location = new System.Drawing.Point(10, 6);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(144, 16);
			this.checkBox2.TabIndex = 163;
			this.checkBox2.Text = "变量地址按顺序增加--";
			this.checkBox2.UseVisualStyleBackColor = false;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(245, 5);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(48, 16);
			this.checkBox1.TabIndex = 251;
			this.checkBox1.Text = "全选";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.toolStrip1);
			this.panel3.Location = new System.Drawing.Point(12, 1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(214, 27);
			this.panel3.TabIndex = 250;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripSeparator3});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(214, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = global::BizDraw.Properties.Resources.Arrow_Up;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.ToolTipText = "上移";
			this.toolStripButton1.Click += new System.EventHandler(this.button4_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = global::BizDraw.Properties.Resources.Arrow_Down;
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.ToolTipText = "下移";
			this.toolStripButton2.Click += new System.EventHandler(this.button6_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = global::BizDraw.Properties.Resources.closewindow16x16;
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton3.Text = "toolStripButton3";
			this.toolStripButton3.ToolTipText = "删除";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = global::BizDraw.Properties.Resources.A_图标旋转副本;
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton4.Text = "toolStripButton4";
			this.toolStripButton4.ToolTipText = "刷新--回到选中状态";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(530, 3);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 240;
			this.button3.Text = "指定基准";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Visible = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label8);
			this.panel2.Location = new System.Drawing.Point(11, 473);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(417, 73);
			this.panel2.TabIndex = 239;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Blue;
			this.label8.Location = new System.Drawing.Point(4, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(371, 60);
			this.label8.TabIndex = 0;
			this.label8.Text = "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3" +
    "、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行";
			// 
			// button6
			// 
			this.button6.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Down;
			this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button6.Location = new System.Drawing.Point(498, -2);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(29, 28);
			this.button6.TabIndex = 238;
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Visible = false;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button4
			// 
			this.button4.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Up;
			this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button4.Location = new System.Drawing.Point(468, -2);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(29, 28);
			this.button4.TabIndex = 237;
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Visible = false;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(389, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 12);
			this.label4.TabIndex = 236;
			this.label4.Text = "数据录入";
			this.label4.Visible = false;
			// 
			// listBox1
			// 
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 24;
			this.listBox1.Location = new System.Drawing.Point(12, 31);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(215, 434);
			this.listBox1.TabIndex = 235;
			this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
			this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(507, 520);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(89, 24);
			this.button2.TabIndex = 224;
			this.button2.Text = "退  出";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.ForeColor = System.Drawing.Color.Red;
			this.button1.Location = new System.Drawing.Point(507, 490);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(89, 24);
			this.button1.TabIndex = 223;
			this.button1.Text = "批量设置";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// grid
			// 
			this.grid.EnableSort = true;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grid.Location = new System.Drawing.Point(235, 31);
			this.grid.Name = "grid";
			this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			this.grid.Size = new System.Drawing.Size(361, 346);
			this.grid.TabIndex = 222;
			this.grid.TabStop = true;
			this.grid.ToolTipText = "";
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.checkBox3.Location = new System.Drawing.Point(245, 383);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(72, 16);
			this.checkBox3.TabIndex = 161;
			this.checkBox3.Text = "显示颜色";
			this.checkBox3.UseVisualStyleBackColor = false;
			// 
			// colorEditor1
			// 
			this.colorEditor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorEditor1.Location = new System.Drawing.Point(323, 381);
			this.colorEditor1.Name = "colorEditor1";
			this.colorEditor1.Size = new System.Drawing.Size(95, 21);
			this.colorEditor1.TabIndex = 41;
			// 
			// cfg_RollText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(614, 550);
			this.Controls.Add(this.panel1);
			this.Name = "cfg_RollText";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "滚动文本显示批量设置";
			this.Load += new System.EventHandler(this.cfg_DisText_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		
		#endregion

		private System.ComponentModel.IContainer components = null;
		
    	public cfg_RollText()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Supplies the editor canvas whose selection listBox1_SelectedIndexChanged mirrors.
		/// LoadObj selects index 0 during load, so this must be set before the form loads with a
		/// non-empty list.
		/// </summary>
		public BizDraw.Controls.TDocumentSpace FDocSpace;
		private BizDraw.Controls.frm_imgview Fimgview = null;
		/// <summary>
		/// In-place rename box that listBox1_DoubleClick lays over a list item. It is hidden, not
		/// destroyed, between edits, so the move buttons test Visible to commit a pending rename
		/// first.
		/// </summary>
		TextBox txtEdit = new TextBox();
		
        /// <summary>
        /// Runs from base.OnLoad, so it runs before the grid is built; it only hides the rename box
        /// and wires its keys.
        /// </summary>
        void cfg_DisText_Load(object sender, EventArgs e)
        {
        	txtEdit.Visible = false;
        	txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
        }
        /// <summary>
        /// Enter commits the rename to both the list entry and the object's Var_Name, and Escape
        /// drops it. Writing the item back into Items makes the list redraw the new name.
        /// </summary>
        void txtEdit_KeyDown(object sender,KeyEventArgs e)
        {
        	if(e.KeyCode == Keys.Enter)
        	{
        		ObjListItem item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
        		item.Name = txtEdit.Text;
        		((BizDraw.ConfigShow.ScrTextShow)item.obj.ConfigObject).Var_Name = txtEdit.Text;
				listBox1.Items[listBox1.SelectedIndex] = item;
				txtEdit.Visible = false;
        	}
        	if(e.KeyCode == Keys.Escape)
        		txtEdit.Visible = false;
        }
		/// <summary>
		/// Puts an unticked checkbox in column 0. button1_Click applies a row's value only when
		/// this box reads TRUE, and checkBox1 ticks or clears all of them.
		/// </summary>
		private void CreateFCol(int currentRow,SourceGrid.Cells.Views.Cell titleModel)
        {
        	grid[currentRow, 0] = new SourceGrid.Cells.CheckBox (null, false);			
        }
       
		/// <summary>
		/// Must be assigned before the form loads, because OnLoad enumerates it. Each ConfigObject
		/// is cast to ScrTextShow, and each object is cast to DrawRectangle when it is selected.
		/// </summary>
		public List<DrawObject> objects;
        /// <summary>
        /// Object whose settings the grid currently shows. It is set only in button3_Click, and
        /// ChangeProperty writes into it when the selection moves or the form exits.
        /// </summary>
        private DrawObject CurrObj;
        
        /// <summary>
        /// Rebuilds the list from objects in their stored order, discarding earlier removals and
        /// moves. Selecting index 0 raises SelectedIndexChanged, which may save the grid into the
        /// previous CurrObj. The explicit button3_Click then makes the grid show the first object.
        /// </summary>
        void LoadObj()
        {
        	listBox1.Items.Clear();
        	ObjListItem item;
        	foreach(DrawObject o in objects)
        	{
        		item = new ObjListItem();
        		item.Name = ((BizDraw.ConfigShow.ScrTextShow)o.ConfigObject).Var_Name;
        		item.obj = o;
        		listBox1.Items.Add(item);
        	}
        	if(listBox1.Items.Count > 0)
        	{
				listBox1.SelectedIndex = 0;
				button3_Click(null,null);
        	}
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);
            // Grid rows, used by index elsewhere: 0 title, 1 column headings, 2 描述指针, 3 变量地址, 4
            // 编码方式, 5 spacing flag, 6 滚屏模式, 7 滚动间距, 8 FONT0ID, 9 heading, 10 FONT1ID, 11 heading,
            // 12 X dots, 13 Y dots, 14 字符间距, 15 初始值. Inserting or moving a row shifts these
            // numbers in ChangeProperty, button1_Click and button3_Click as well.
            grid.Redim(16, 3);
			
			SourceGrid.Cells.Views.Cell headerStyle = new SourceGrid.Cells.Views.Cell();
			headerStyle.BackColor = Color.SteelBlue;
			headerStyle.ForeColor = Color.White;
			headerStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			SourceGrid.Cells.Views.Cell headerStyle2 = new SourceGrid.Cells.Views.Cell();
			headerStyle2.BackColor = grid.BackColor;
			
			///////////////Header////////////////////////
       	    int currentrow = 0;
			grid[currentrow, 0] = new SourceGrid.Cells.Cell("基础属性设置");
			grid[currentrow, 0].View = headerStyle;
			grid[currentrow, 0].ColumnSpan = 3;
			++currentrow;
			grid[currentrow, 0] = new SourceGrid.Cells.Cell("是否变化");
			grid[currentrow, 0].View = headerStyle;
			grid[currentrow, 0].Column.Width = 120;
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("属性名称");
			grid[currentrow, 1].View = headerStyle;
			grid[currentrow, 1].Column.Width = 140 ;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell("属性设置");
			grid[currentrow, 2].View = headerStyle;
			grid[currentrow, 2].Column.Width = 150;
			
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("描述指针");
			grid[currentrow, 1].View = headerStyle2;
			SourceGrid.Cells.Editors.TextBox textEditor = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
			// Uppercases each typed key, then rejects anything other than hex digits, space,
			// backspace and '.'. MaxLength 4 matches the four hex digits that button1_Click writes
			// back with X4.
			textEditor.KeyPress += delegate(System.Object sender,KeyPressEventArgs keyArgs)
				{
					keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
			        bool keyBool = ((keyArgs.KeyChar >= '0' && keyArgs.KeyChar <= '9')
			        || (keyArgs.KeyChar >= 'A' && keyArgs.KeyChar <= 'F') 
			        || (keyArgs.KeyChar >= 'a' && keyArgs.KeyChar <= 'f') 
			        || (keyArgs.KeyChar == ' ' || keyArgs.KeyChar == '\x08') 
			        || keyArgs.KeyChar == '.');
			        keyArgs.Handled = !keyBool;
				};
			textEditor.MaxLength = 4;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell("0000");
			grid[currentrow, 2].Editor = textEditor;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("变量地址");
			grid[currentrow, 1].View = headerStyle2;
			SourceGrid.Cells.Editors.TextBox textEditor_2 = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
			// Same key filter as the 描述指针 editor, applied to the 变量地址 value.
			textEditor_2.KeyPress += delegate(System.Object sender,KeyPressEventArgs keyArgs)
				{
					keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
			        bool keyBool = ((keyArgs.KeyChar >= '0' && keyArgs.KeyChar <= '9')
			        || (keyArgs.KeyChar >= 'A' && keyArgs.KeyChar <= 'F') 
			        || (keyArgs.KeyChar >= 'a' && keyArgs.KeyChar <= 'f') 
			        || (keyArgs.KeyChar == ' ' || keyArgs.KeyChar == '\x08') 
			        || keyArgs.KeyChar == '.');
			        keyArgs.Handled = !keyBool;
				};
			textEditor_2.MaxLength = 4;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell("0000");
			grid[currentrow, 2].Editor = textEditor_2;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("编码方式");
			grid[currentrow, 1].View = headerStyle2;
			// The list position is the code stored in the low seven bits of Encode_Mode, so the
			// entries must stay in this order. button3_Click falls back to index 0 for stored
			// codes above 5.
			string[] items={"0x00=8bit编码","0x01=GB2312内码","0x02=GBK","0x03=BIG5","0x04=SJIS","0x05=UNICODE"};
			SourceGrid.Cells.Editors.ComboBox combo_3 = new SourceGrid.Cells.Editors.ComboBox(typeof(System.String),items, true);
			combo_3.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(items[0], combo_3);	
			++currentrow;
			// Row 5 has no change flag: its column 0 is a text cell spanning two columns. Its
			// checkbox in column 2 is bit 0x80 of Encode_Mode and is written only together with
			// row 4.
			grid[currentrow, 0] = new SourceGrid.Cells.Cell("字符间距不自动调整");
			grid[currentrow, 0].View = headerStyle;
			grid[currentrow, 0].ColumnSpan = 2;
			grid[currentrow, 2] = new SourceGrid.Cells.CheckBox (null, false);
			
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("滚屏模式");
			grid[currentrow, 1].View = headerStyle2;
			// The selected index is stored as Rolling_Mode and restored by index, so the order of
			// these entries is the code.
			string[] ro_items={"0x00=从左向右滚动","0x01=","0x02=","0x03="};
			SourceGrid.Cells.Editors.ComboBox combo_5 = new SourceGrid.Cells.Editors.ComboBox(typeof(System.String),ro_items, true);
			combo_5.Control.DropDownStyle = ComboBoxStyle.DropDownList;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(ro_items[0], combo_5);
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("滚动间距");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			// Allows 0 to 2000 in steps of 1.
			SourceGrid.Cells.Editors.NumericUpDown editValue = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 2000, 0, 1);
			grid[currentrow, 2].Editor = editValue;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("FONT0ID");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			// FONT0ID accepts 0 to 255, the range of the byte field it is written into.
			SourceGrid.Cells.Editors.NumericUpDown ID_UpDown_1 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
			grid[currentrow, 2].Editor = ID_UpDown_1;
			++currentrow;
			
			// This heading (row 9) and the one at row 11 have no checkbox and no value, so the
			// write-back code skips their indices.
			grid[currentrow, 0] = new SourceGrid.Cells.Cell("编码方式为0x01-0x04时ASCII字库位置");
			grid[currentrow, 0].View = headerStyle;
			grid[currentrow, 0].ColumnSpan = 3;
			++currentrow;
			
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("FONT1ID");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			SourceGrid.Cells.Editors.NumericUpDown ID_UpDown_2 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
			grid[currentrow, 2].Editor = ID_UpDown_2;
			++currentrow;
			
			
			grid[currentrow, 0] = new SourceGrid.Cells.Cell("非ASCII字符使用的字库位置");
			grid[currentrow, 0].View = headerStyle;
			grid[currentrow, 0].ColumnSpan = 3;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("X方向点阵数");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			// Dot counts allow 4 to 255.
			SourceGrid.Cells.Editors.NumericUpDown ID_UpDown = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
			grid[currentrow, 2].Editor = ID_UpDown;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("Y方向点阵数");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			SourceGrid.Cells.Editors.NumericUpDown ID_UpDown2 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
			grid[currentrow, 2].Editor = ID_UpDown2;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("字符间距");
			grid[currentrow, 1].View = headerStyle2;
			grid[currentrow, 2] = new SourceGrid.Cells.Cell(0);
			SourceGrid.Cells.Editors.NumericUpDown ID_UpDown3 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
			grid[currentrow, 2].Editor = ID_UpDown3;
			++currentrow;
			CreateFCol(currentrow,headerStyle);
			
			grid[currentrow, 1] = new SourceGrid.Cells.Cell("初始值");
			grid[currentrow, 1].View = headerStyle2;
			SourceGrid.Cells.Editors.TextBox textEditor3 = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
			textEditor3.MaxLength = 100;
			// Placeholder text, up to 100 characters, shown until button3_Click loads the selected
			// object's DataConfig.
			grid[currentrow, 2] = new SourceGrid.Cells.Cell("示例公司");
			grid[currentrow, 2].Editor = textEditor3;
			++currentrow;
			         
            // Called last because button3_Click writes into the cells created above.
            LoadObj();
        }
        
		private void CellButton_Click_Pos(object sender, EventArgs e)
		{
			string str;			
			BizDraw.AreaPoint.DrawWindow frm = new BizDraw.AreaPoint.DrawWindow();
			str = FDocSpace.filepath + Globel.ProjectPathName +
			        						FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
			frm.CurrImg = str;
			frm.intW = FDocSpace.currentDocument.Width;
			frm.IntH = FDocSpace.currentDocument.Height;
			if(frm.ShowDialog() == DialogResult.Yes)
			{
				Rectangle RG3 = frm.Rect;
					CellContext context = new CellContext(grid, new Position(18,2));
					Point pp = new Point(RG3.Left,RG3.Top);
					grid[18,2].Editor.SetCellValue(context, pp);
			}
		}
		
		private void CellButton_Click(object sender, EventArgs e)
        {
			Fimgview = new BizDraw.Controls.frm_imgview();
			Fimgview.SetArea = true;
			Fimgview.FDocSpace = FDocSpace;
			for(int i=0;i < FDocSpace.m_taskList.dgvPictureList.RowCount;i++)
			{
				Fimgview.imageListView1.Items.Add( FDocSpace.filepath + Globel.ProjectPathName +
													FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
													FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
			}
			if(Fimgview.ShowDialog() == DialogResult.OK)
			{
				int index = Fimgview.SelectFileIndex;
				string FName = Fimgview.SelectFileName;
				CellContext context = new CellContext(grid, new Position(17,2));
				string str = Fimgview.AreaRG.Left.ToString() + "," +
							Fimgview.AreaRG.Top.ToString() + "," +
							Fimgview.AreaRG.Right.ToString()+ "," +
							Fimgview.AreaRG.Bottom.ToString();
				grid[17,2].Editor.SetCellValue(context, str);	

				context = new CellContext(grid, new Position(16,2));
				grid[16,2].Editor.SetCellValue(context, index);	
			}
        }
		
		private void CellButton_Dis_Click(object sender, EventArgs e)
		{
			string str;			
			BizDraw.AreaPoint.DrawWindow frm = new BizDraw.AreaPoint.DrawWindow();
			frm.o = (DrawRectangle)CurrObj;
			frm.diskeyboard = true;
			str = FDocSpace.filepath + Globel.ProjectPathName +
			        						FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
			frm.CurrImg = str;
			frm.intW = FDocSpace.currentDocument.Width;
			frm.IntH = FDocSpace.currentDocument.Height;
			if(frm.ShowDialog() == DialogResult.Yes)
			{
				Rectangle RG3 = frm.Rect;
				CellContext context = new CellContext(grid, new Position(9,2));
				string str2 = RG3.Left.ToString() + "," +
				RG3.Top.ToString() + "," +
				RG3.Right.ToString()+ "," +
				RG3.Bottom.ToString();
				grid[9,2].Editor.SetCellValue(context, str2);
			}
		}

		/// <summary>
		/// Saves pending grid edits into the shown object before closing. Setting DialogResult
		/// closes the form when it was opened with ShowDialog.
		/// </summary>
		void button2_Click(object sender, System.EventArgs e)
		{
			if(CurrObj != null) ChangeProperty(CurrObj);
			DialogResult = DialogResult.No;
		}
		
		/// <summary>
		/// Copies every grid value into objItem regardless of the column-0 flags. Encode_Mode is
		/// rebuilt from the combo index plus bit 0x80 from row 5: index 2 with row 5 ticked gives
		/// 0x82, and unticked gives 0x02. A combo with no selection (index -1) leaves the low bits
		/// unchanged. Numeric cells go through Convert.ToUInt16, which throws on text that is not a
		/// number.
		/// </summary>
		void ChangeProperty(DrawObject objItem)
		{
			CellContext context;
			DrawObject obj = objItem;
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarDescAddress = grid[2,2].ToString();
			string str = grid[3,2].ToString();
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarStrPoint = str;
			context = new CellContext(grid, new Position(4,2));
			Int32 index = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
        	if(index >= 0) ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode = (byte)index;
        	if(grid[5,2].ToString().ToUpper() == "TRUE")
        	{
        		((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode |=  0x80;
        	}
        	else((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode &= 0x7F;
        	
        	///////
        	context = new CellContext(grid, new Position(6,2));
        	index = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
        	if(index >= 0) ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Mode = (byte)index;

			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Dis = (byte)System.Convert.ToUInt16(grid[7,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font0_Id = (byte)System.Convert.ToUInt16(grid[8,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font1_Id = (byte)System.Convert.ToUInt16(grid[10,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontX_Dot = (byte)System.Convert.ToUInt16(grid[12,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontY_Dot = (byte)System.Convert.ToUInt16(grid[13,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Hor_Dis = (byte)System.Convert.ToUInt16(grid[14,2].ToString());
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).DataConfig = grid[15,2].ToString();
			((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).TextColor = colorEditor1.Text;
		}

		/// <summary>
		/// Walks the list in its displayed order and writes only the rows whose column-0 box reads
		/// TRUE, plus the colour when checkBox3 is ticked. Both hex counters start at 0 and carry
		/// across iterations for the stepped addresses.
		/// </summary>
		void button1_Click(object sender, System.EventArgs e)
		{
			UInt16 ValueUInt16 = System.Convert.ToUInt16("0000",16);
			UInt16 ValueUInt162 = System.Convert.ToUInt16("0000",16);
			CellContext context;
			for(int i =0;i < listBox1.Items.Count;i++)
			{
				DrawObject obj = ((ObjListItem)listBox1.Items[i]).obj;
				string str;
				if(grid[2,0].ToString().ToUpper() == "TRUE"){
					str = grid[2,2].ToString();
					// Stepped mode: the first list item takes the typed hex value and each later
					// item adds numericUpDown1. Typing 0100 with step 10 (hex) gives 0100, 0110,
					// 0120. If the text does not parse, TryParse leaves the counter at 0, so the
					// sequence starts at 0000.
					if(checkBox4.Checked)
					{
						if(i == 0)
						{
							if(System.UInt16.TryParse(str,System.Globalization.NumberStyles.HexNumber,null,out ValueUInt16))
							{}
						}
						else
						{
							ValueUInt16 += (ushort)numericUpDown1.Value;
						}
		            	((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarDescAddress = ValueUInt16.ToString("X4");
					}
					else{
		            	((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarDescAddress = str;
					}
				}
				if(grid[3,0].ToString().ToUpper() == "TRUE"){
					str = grid[3,2].ToString();
					// Same stepping for 变量地址, using numericUpDown3 and its own counter.
					if(checkBox2.Checked)
					{
						if(i == 0)
						{
							if(System.UInt16.TryParse(str,System.Globalization.NumberStyles.HexNumber,null,out ValueUInt162))
							{}
						}
						else
						{
							ValueUInt162 += (ushort)numericUpDown3.Value;
						}
		            	((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarStrPoint = ValueUInt162.ToString("X4");
					}
					else{
		            	((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarStrPoint = str;
					}
				}
				// Row 4's flag also governs bit 0x80 from row 5, as in ChangeProperty.
				if(grid[4,0].ToString().ToUpper() == "TRUE"){
					context = new CellContext(grid, new Position(4,2));
					Int32 index = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
		        	if(index >= 0) ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode = (byte)index;
		        	if(grid[5,2].ToString().ToUpper() == "TRUE")
		        	{
		        		((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode |=  0x80;
		        	}
		        	else((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode &= 0x7F;
				}
				if(grid[6,0].ToString().ToUpper() == "TRUE"){
		        	context = new CellContext(grid, new Position(6,2));
		        	Int32 index = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
		        	if(index >= 0) ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Mode = (byte)index;
				}
				if(grid[7,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Dis = (byte)System.Convert.ToUInt16(grid[7,2].ToString());
				}
				if(grid[8,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font0_Id = (byte)System.Convert.ToUInt16(grid[8,2].ToString());
				}
				if(grid[10,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font1_Id = (byte)System.Convert.ToUInt16(grid[10,2].ToString());
				}
				if(grid[12,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontX_Dot = (byte)System.Convert.ToUInt16(grid[12,2].ToString());
				}
				if(grid[13,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontY_Dot = (byte)System.Convert.ToUInt16(grid[13,2].ToString());
				}
				if(grid[14,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Hor_Dis = (byte)System.Convert.ToUInt16(grid[14,2].ToString());
				}
				if(grid[15,0].ToString().ToUpper() == "TRUE"){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).DataConfig = grid[15,2].ToString();
				}
				if(checkBox3.Checked){
					((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).TextColor = colorEditor1.Text;
				}
			}
			// Reloads the grid from the selected item, showing what the batch just wrote and
			// resetting CurrObj to that item.
			button3_Click(null,null);
		}

		/// <summary>
		/// Moves the selected entry up one place, committing and hiding any open rename first. Only
		/// the list order changes, and that is the order button1_Click uses for stepping.
		/// </summary>
		void button4_Click(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex > 0)
			{
				ObjListItem fls = new ObjListItem();
				if(txtEdit.Visible)
				{
					fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
					fls.Name = txtEdit.Text;
					((BizDraw.ConfigShow.ScrTextShow)fls.obj.ConfigObject).Var_Name = txtEdit.Text;
					listBox1.Items[listBox1.SelectedIndex] = fls;
					txtEdit.Visible = false;
				}
				fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
				// Swaps the two entries, then moves the selection with the item; the selection
				// change runs listBox1_SelectedIndexChanged.
				listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex - 1];
				listBox1.Items[listBox1.SelectedIndex - 1] = fls;
				listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
			}
		}

		/// <summary>
		/// Mirror of button4_Click that moves one place down. The bounds check excludes the last
		/// entry and an empty selection.
		/// </summary>
		void button6_Click(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex < listBox1.Items.Count - 1)
			{
				ObjListItem fls = new ObjListItem();
				
				if(txtEdit.Visible)
				{
					fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
					fls.Name = txtEdit.Text;
					((BizDraw.ConfigShow.ScrTextShow)fls.obj.ConfigObject).Var_Name = txtEdit.Text;
					listBox1.Items[listBox1.SelectedIndex] = fls;
					txtEdit.Visible = false;
				}
				fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
				listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex + 1];
				listBox1.Items[listBox1.SelectedIndex + 1] = fls;
				listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
			}
		}

		/// <summary>
		/// Owner-drawn with fixed 24-pixel rows. The text comes from each item's ToString, and
		/// e.Index can be -1, in which case only the background and focus frame are drawn.
		/// </summary>
		void listBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			//填充背景
            e.DrawBackground();
            //绘制焦点矩形框
            e.DrawFocusRectangle();
			
            if (e.Index >= 0)
            	e.Graphics.DrawString(listBox1.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
		}

		/// <summary>
		/// Lays txtEdit exactly over the selected item's rectangle inside the list box. It is
		/// preloaded with the current text and fully selected, so typing replaces the name;
		/// txtEdit_KeyDown finishes the edit.
		/// </summary>
		void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			int index = listBox1.SelectedIndex;
			if(index < 0) return;
			string str = listBox1.Items[index].ToString();
			Rectangle r = listBox1.GetItemRectangle(index);
			txtEdit.Parent = listBox1;
			txtEdit.Bounds = r;
			txtEdit.Multiline = true;
			txtEdit.Visible = true;
			txtEdit.Text = str;
			txtEdit.Focus();
			txtEdit.SelectAll();
		}

		/// <summary>
		/// A single click abandons any open rename without saving it.
		/// </summary>
		void listBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			txtEdit.Visible = false;
		}

		/// <summary>
		/// Order matters: the canvas selection switches to the new object, then ChangeProperty
		/// saves the grid into the previous CurrObj, and only then button3_Click loads the new
		/// object and updates CurrObj. Calling button3_Click first would overwrite the grid and
		/// lose edits made for the previous object.
		/// </summary>
		void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedItem != null)
			{
				FDocSpace.tempeditor.drawArea1.Document.Items.UnselectAll();
				ObjListItem fls = new ObjListItem();
				fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
				((DrawRectangle)fls.obj).SetSelectedState(true, false);
				if(CurrObj != null) ChangeProperty(CurrObj);
				button3_Click(null,null);
				FDocSpace.tempeditor.drawArea1.Refresh();
			}
		}

		void button3_Click(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex >= 0)
			{
				ObjListItem fls = new ObjListItem();
				fls = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
				DrawObject obj = fls.obj;
				CurrObj = obj;
				CellContext context;
				context = new CellContext(grid, new Position(2,2));
				grid[2,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarDescAddress);
				
				context = new CellContext(grid, new Position(3,2));
				grid[3,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).VarStrPoint);
				
				context = new CellContext(grid, new Position(5,2));
				// Bit 0x80 of Encode_Mode drives the row 5 checkbox, and the low seven bits pick
				// the combo entry: 0x83 ticks row 5 and selects index 3.
				if(((((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode) & 0x80) == 0x80)
	        	{
	        		grid[5,2].Editor.SetCellValue(context, true);
	        	}
	        	else grid[5,2].Editor.SetCellValue(context, false);
				
	        	context = new CellContext(grid, new Position(4,2));
	        	// Codes above 5 have no combo entry, so the combo shows index 0 instead.
	        	if(((((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode) & 0x7F) <= 0x05)
	        		(grid[4,2].Editor as SourceGrid.Cells.Editors.ComboBox).SetIndex(context, (int)((((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Encode_Mode) & 0x7F));
	        	else (grid[4,2].Editor as SourceGrid.Cells.Editors.ComboBox).SetIndex(context, 0);
	        	context = new CellContext(grid, new Position(6,2));
	        	(grid[6,2].Editor as SourceGrid.Cells.Editors.ComboBox).SetIndex(context, (int)((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Mode);
				context = new CellContext(grid, new Position(7,2));
				grid[7,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Rolling_Dis.ToString());
				context = new CellContext(grid, new Position(8,2));
				grid[8,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font0_Id.ToString());
				context = new CellContext(grid, new Position(10,2));
				grid[10,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Font1_Id.ToString());
				context = new CellContext(grid, new Position(12,2));
				grid[12,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontX_Dot.ToString());
				context = new CellContext(grid, new Position(13,2));
				grid[13,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).FontY_Dot.ToString());
				context = new CellContext(grid, new Position(14,2));
				grid[14,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).Hor_Dis.ToString());
				
				context = new CellContext(grid, new Position(15,2));
				grid[15,2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).DataConfig.ToString());
	        	colorEditor1.Text = ((BizDraw.ConfigShow.ScrTextShow)obj.ConfigObject).TextColor;
			}
		}

		/// <summary>
		/// Removes the entry from the list only; objects and the drawing are untouched. The entry
		/// is left out of later batch runs, and toolStripButton4 brings it back.
		/// </summary>
		void toolStripButton3_Click(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex >= 0)
			{
				listBox1.Items.RemoveAt(listBox1.SelectedIndex);
			}
		}

		/// <summary>
		/// Rebuilds the list from objects, undoing removals and reordering.
		/// </summary>
		void toolStripButton4_Click(object sender, System.EventArgs e)
		{
			LoadObj();
		}

		/// <summary>
		/// Sets every column-0 checkbox from row 2 down to match 全选. The type test skips rows whose
		/// column 0 is not a checkbox, such as rows 5, 9 and 11.
		/// </summary>
		void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			for(int i= 2;i < grid.RowsCount;i++)
			{
				CellContext context = new CellContext(grid, new Position(i,0));
				if(context.Cell is SourceGrid.Cells.CheckBox)
				{
                	grid[i,0].Editor.SetCellValue(context, checkBox1.Checked); //设置该单元格的值
				}
			}
		}

		void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
		}
	}
}
