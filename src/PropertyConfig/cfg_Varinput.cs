/*
 * Provides a dialog for viewing and batch-editing the VarInput settings of a list of drawing
 * objects. The caller sets objects and FDocSpace before the form loads. OnLoad builds a fixed
 * 25-row property grid, and LoadObj lists each object under its Var_Name. Selecting a list entry
 * first writes the grid back into the previously shown object through ChangeProperty, then
 * button3_Click copies the new object's values into the grid and makes it CurrObj. The batch
 * button copies only the rows whose column-0 box is ticked into every listed object, in list
 * order, and can step the variable address from one object to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using BizDraw.ConfigInput;
using BizDraw.Controls;
using BizDraw.Objects;
using Cell = SourceGrid.Cells.Cell;
using BizDraw.Objects.Editors;
using BizDraw.AreaPoint;
using RoundView = BizDraw.PropertyConfig.cfg_AsciiInput.RoundView;

namespace BizDraw.PropertyConfig
{
    /// <summary>
    /// Keeps all editing state in its controls: the list box chooses the object, the grid holds the
    /// values, and the grid's column-0 boxes choose which values the batch button spreads.
    /// </summary>
    public class cfg_Varinput : MyNewForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// When ticked, button1_Click also copies colorEditor1's text into each object's TextColor.
        /// ChangeProperty copies that colour every time, whether or not this box is ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        private BizDraw.Objects.Editors.ColorEditor colorEditor1;
        private SourceGrid.Grid grid;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds one ObjListItem per object. Its order is the order in which button1_Click applies
        /// settings, so it also fixes which object gets which stepped address.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// The select-all box. Its handler ticks or clears every column-0 check box in the grid.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Sets the step added to the address for each object after the first when addresses are
        /// stepped. It is shown in hexadecimal, but its Value is an ordinary number from 1 to 2000,
        /// so a display of "10" adds 16.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        /// <summary>
        /// When ticked, and grid row 3 is ticked as well, the batch button gives each object its
        /// own address: the grid's start address plus one step per list position.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;

        /// <summary>
        /// Holds the localized strings. Set_Text fills it from the constructor, before OnLoad reads
        /// its String_n captions for the grid.
        /// </summary>
        private ClassLanguage classlanguage = new ClassLanguage();
        /// <summary>
        /// Supplies the project path, the picture list, the current document size and the editor's
        /// drawing area. The picker handlers and the selection handler dereference it without a
        /// null check.
        /// </summary>
        public TDocumentSpace FDocSpace;
        /// <summary>
        /// Must be assigned before the form loads, because OnLoad reaches LoadObj, which enumerates
        /// this list and casts each ConfigObject to VarInput. Removing an entry from the list box
        /// leaves this list unchanged.
        /// </summary>
        public List<DrawObject> objects;
        /// <summary>
        /// Created anew in each CellButton_Click call and disposed when that dialog closes.
        /// </summary>
        private frm_imgview Fimgview = null;

        /// <summary>
        /// The object whose values the grid currently shows. It stays null until button3_Click
        /// first runs. Changing the selection or pressing exit writes the grid back into it, so it
        /// must always match what the grid displays.
        /// </summary>
        private DrawObject CurrObj;
        /// <summary>
        /// A single inline rename box reused for every list entry. It is given listBox1 as its
        /// parent on double-click, and its KeyDown handler is attached in the Load handler.
        /// </summary>
        System.Windows.Forms.TextBox txtEdit = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Calls Set_Text only after InitializeComponent because Set_Text assigns text to tool
        /// strip buttons, check boxes, buttons and a label that must already exist.
        /// </summary>
        public cfg_Varinput()
        {
            InitializeComponent();

            this.Set_Text();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. button3, button4, button6 and label4 are created hidden. The
        /// first two tool strip buttons call button4_Click and button6_Click, so moving entries up
        /// and down works through the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 694);
            this.panel1.TabIndex = 184;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.numericUpDown3);
            this.panel4.Controls.Add(this.checkBox2);
            this.panel4.Location = new System.Drawing.Point(236, 507);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(434, 30);
            this.panel4.TabIndex = 252;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Location = new System.Drawing.Point(354, 3);
            this.numericUpDown3.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown3.TabIndex = 164;
            this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(10, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(142, 19);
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
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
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
            this.panel2.Location = new System.Drawing.Point(11, 542);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 144);
            this.panel2.TabIndex = 239;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(516, 126);
            this.label8.TabIndex = 0;
            this.label8.Text = "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行";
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
            this.listBox1.Size = new System.Drawing.Size(215, 506);
            this.listBox1.TabIndex = 235;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(550, 633);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 50);
            this.button2.TabIndex = 224;
            this.button2.Text = "退  出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(550, 543);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 50);
            this.button1.TabIndex = 223;
            this.button1.Text = "批量设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grid
            // 
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.EnableSort = true;
            this.grid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(235, 31);
            this.grid.Name = "grid";
            this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grid.Size = new System.Drawing.Size(435, 448);
            this.grid.TabIndex = 222;
            this.grid.TabStop = true;
            this.grid.ToolTipText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.Location = new System.Drawing.Point(245, 485);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(74, 19);
            this.checkBox3.TabIndex = 161;
            this.checkBox3.Text = "显示颜色";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // colorEditor1
            // 
            this.colorEditor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorEditor1.Location = new System.Drawing.Point(377, 481);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Size = new System.Drawing.Size(95, 21);
            this.colorEditor1.TabIndex = 41;
            // 
            // cfg_Varinput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 734);
            this.Controls.Add(this.panel1);
            this.Name = "cfg_Varinput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变量数据录入批量设置";
            this.Load += new System.EventHandler(this.cfg_Varinput_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Chooses the UI language from the Language key in Language\Lang.ini under the application
        /// folder, then copies the matching strings onto the tool tips, check boxes, help label,
        /// buttons and window title.
        /// </summary>
        public void Set_Text()
        {
            string langFile = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(1024);
            // Reads into a 1024-character buffer. If the file or key is missing, the default
            // "Chinese" is used.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", sb, 1024, langFile);
            string language = sb.ToString().Trim();
            classlanguage.change_language(language);
            classlanguage.change_language_cfg_VarinputForm();
            toolStripButton1.ToolTipText = classlanguage.mycfg_VarinputForm.toolStripButton1;
            toolStripButton2.ToolTipText = classlanguage.mycfg_VarinputForm.toolStripButton2;
            toolStripButton3.ToolTipText = classlanguage.mycfg_VarinputForm.toolStripButton3;
            toolStripButton4.ToolTipText = classlanguage.mycfg_VarinputForm.toolStripButton4;
            checkBox3.Text = classlanguage.mycfg_VarinputForm.checkBox3;
            checkBox2.Text = classlanguage.mycfg_VarinputForm.checkBox2;
            label8.Text = classlanguage.mycfg_VarinputForm.label8;
            button2.Text = classlanguage.mycfg_VarinputForm.button2;
            button1.Text = classlanguage.mycfg_VarinputForm.button1;
            this.Text = classlanguage.mycfg_VarinputForm.Text;
        }

        /// <summary>
        /// Runs from base.OnLoad, before OnLoad builds the grid. It only hides the rename box and
        /// attaches its key handler.
        /// </summary>
        private void cfg_Varinput_Load(object sender, EventArgs e)
        {
            txtEdit.Visible = false;
            txtEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEdit_KeyDown);
        }

        /// <summary>
        /// Handles keys in the inline rename box. Enter commits the edit and Escape discards it by
        /// hiding the box. Other keys type normally.
        /// </summary>
        private void txtEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Works on the list's current selection, which is the entry the double-click
                // opened the box over.
                ObjListItem item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                // Writes the new text to both the list label and the object's Var_Name, so LoadObj
                // shows the new name after a refresh.
                item.Name = txtEdit.Text;
                ((VarInput)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                // Puts the same item back into its slot so the owner-drawn list repaints the
                // changed name.
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                txtEdit.Visible = false;
        }
        /// <summary>
        /// Filters keys for the row-3 address editor. The key is upper-cased first, then digits,
        /// A–F, space, backspace (8) and '.' (46) are let through. Setting Handled to true drops
        /// any other key.
        /// </summary>
        static void HexAddress_KeyPress(object sender, KeyPressEventArgs keyArgs)
        {
            keyArgs.KeyChar = char.ToUpper(keyArgs.KeyChar);
            bool Ok = ((keyArgs.KeyChar >= '0') && (keyArgs.KeyChar <= '9') || (keyArgs.KeyChar >= 'A') && (keyArgs.KeyChar <= 'F') || (keyArgs.KeyChar >= 'a') && (keyArgs.KeyChar <= 'f') || keyArgs.KeyChar == ' ' || (keyArgs.KeyChar == (char)8)) || (keyArgs.KeyChar == 46);
            keyArgs.Handled = !Ok;
        }
        /// <summary>
        /// Applies the same hex-digit filter to the row-23 address editor.
        /// </summary>
        static void ReturnAddress_KeyPress(object sender, KeyPressEventArgs keyArgs)
        {
            keyArgs.KeyChar = char.ToUpper(keyArgs.KeyChar);
            bool Ok = ((keyArgs.KeyChar >= '0') && (keyArgs.KeyChar <= '9') || (keyArgs.KeyChar >= 'A') && (keyArgs.KeyChar <= 'F') || (keyArgs.KeyChar >= 'a') && (keyArgs.KeyChar <= 'f') || keyArgs.KeyChar == ' ' || (keyArgs.KeyChar == (char)8)) || (keyArgs.KeyChar == 46);
            keyArgs.Handled = !Ok;
        }
        /// <summary>
        /// Puts an unticked check box in column 0 of a row. That box decides whether button1_Click
        /// copies the row to all objects. The titleModel argument is not read.
        /// </summary>
        private void CreateFCol(int currentRow, SourceGrid.Cells.Views.Cell titleModel)
        {
            grid[currentRow, 0] = new SourceGrid.Cells.CheckBox(null, false);
        }
        /// <summary>
        /// Rebuilds the list box from objects, labelling each entry with its Var_Name. When the
        /// list is not empty, it selects the first entry and loads it into the grid.
        /// </summary>
        private void LoadObj()
        {
            listBox1.Items.Clear();
            foreach (DrawObject obj in objects)
            {

                ObjListItem o = new ObjListItem();
                o.Name = ((VarInput)obj.ConfigObject).Var_Name;
                o.obj = obj;
                listBox1.Items.Add(o);
            }
            // With zero objects, nothing is selected, CurrObj stays as it was and the grid keeps
            // its default values.
            if (listBox1.Items.Count > 0)
            {
                // Setting the index can raise SelectedIndexChanged, which already saves and
                // reloads. The explicit button3_Click below makes sure the grid is filled even if
                // the index did not change.
                listBox1.SelectedIndex = 0;
                button3_Click(null, null);
            }
        }
        /// <summary>
        /// Builds the property grid. Column 0 holds the apply check box, column 1 the caption and
        /// column 2 the value with its editor. The row numbers used here are repeated as constants
        /// in ChangeProperty, button1_Click, button3_Click and the three picker handlers, so
        /// inserting a row means updating all of them.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Creates 25 rows (0–24) and 3 columns. Row 24 is the last row filled below.
            grid.Redim(25, 3);
            SourceGrid.Cells.Views.Cell titleModel = new SourceGrid.Cells.Views.Cell();
            titleModel.BackColor = Color.SteelBlue;
            titleModel.ForeColor = Color.White;
            titleModel.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell TdModel = new SourceGrid.Cells.Views.Cell();
            TdModel.BackColor = grid.BackColor;
            int currentRow = 0;
            // Row 0 is a title that spans all three columns.
            grid[currentRow, 0] = new Cell(classlanguage.mycfg_VarinputForm.String_1);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].ColumnSpan = 3;

            currentRow++;//1
            // Row 1 holds the column headers and sets the column widths to 120, 140 and 150.
            grid[currentRow, 0] = new Cell(classlanguage.mycfg_VarinputForm.String_2);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].Column.Width = 120;
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_3);
            grid[currentRow, 1].View = titleModel;
            grid[currentRow, 1].Column.Width = 140;
            grid[currentRow, 2] = new Cell(classlanguage.mycfg_VarinputForm.String_4);
            grid[currentRow, 2].View = titleModel;
            grid[currentRow, 2].Column.Width = 150;
            currentRow++;//2
            // Row 2 holds the FEorFD flag as a check box that starts ticked.
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_5);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, true);
            currentRow++;//3
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_6);
            grid[currentRow, 1].View = TdModel;
            // Row 3 holds the variable address as text. The key filter and MaxLength of 4 keep it
            // to at most four hex digits, which is what ushort.TryParse in button1_Click needs.
            SourceGrid.Cells.Editors.TextBox stb = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            stb.KeyPress += new KeyPressEventHandler(HexAddress_KeyPress);
            stb.MaxLength = 4;
            grid[currentRow, 2] = new Cell(classlanguage.mycfg_VarinputForm.String_7);
            grid[currentRow, 2].Editor =  stb;
            currentRow++;//4
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_8);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);

            // Row 4 (Pic_On) and row 5 (Pic_Next) take integers from -1 to 32767, which fits the
            // Int16 conversion used when saving.
            SourceGrid.Cells.Editors.NumericUpDown nud = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 32767, -1, 1);
            grid[currentRow, 2].Editor = nud;
            currentRow++;//5
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_9);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud1 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 32767, -1, 1);
            grid[currentRow, 2].Editor = nud1;
            currentRow++;//6
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_10);
            grid[currentRow, 1].View = TdModel;
            string[] TStr = { classlanguage.mycfg_VarinputForm.String_11, classlanguage.mycfg_VarinputForm.String_12, classlanguage.mycfg_VarinputForm.String_13, classlanguage.mycfg_VarinputForm.String_14, classlanguage.mycfg_VarinputForm.String_15 };
            // Row 6 (Var_Type) uses a drop-down list that accepts no free text, so its
            // SelectedIndex (0–4) is the value stored. button3_Click restores it with SetIndex.
            SourceGrid.Cells.Editors.ComboBox cb = new SourceGrid.Cells.Editors.ComboBox(typeof(string), TStr, true);
            cb.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(TStr[0], cb);

            currentRow++;//7
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_16);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            // Rows 7 and 8 (N_Int, N_Dot) are limited to 0–20 before being stored as bytes.
            SourceGrid.Cells.Editors.NumericUpDown nud2 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 20, 0, 1);
            grid[currentRow, 2].Editor = nud2;

            currentRow++;//8
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_17);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud3 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 20, 0, 1);
            grid[currentRow, 2].Editor = nud3;

            currentRow++;//9
            CreateFCol(currentRow, titleModel);
            // Row 9 holds the display position. The button in column 1 opens CellButton_Dis_Click,
            // which writes the chosen point into column 2.
            grid[currentRow, 1] = new SourceGrid.Cells.Button(classlanguage.mycfg_VarinputForm.String_18);
            SourceGrid.Cells.Controllers.Button b = new SourceGrid.Cells.Controllers.Button();
            b.Executed += new System.EventHandler(this.CellButton_Dis_Click);
            grid[currentRow, 1].Controller.AddController(b);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new Cell(new System.Drawing.Point(0,0), typeof(System.Drawing.Point));

            currentRow++;//10
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_19);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            
            // Rows 10 and 11 (Lib_Id, Font_Hor) are limited to 0–255, the byte range they are
            // saved into.
            SourceGrid.Cells.Editors.NumericUpDown nud4 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = nud4;
            currentRow++;//11
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_20);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud5 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = nud5;

            currentRow++;//12
            CreateFCol(currentRow, titleModel);
            // Rows 12–14 (Cusor_Color, Hide_En, KB_Source) are two-choice drop-down lists. Like
            // row 6, each stores its SelectedIndex as a byte.
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_21);
            grid[currentRow, 1].View = TdModel;
            string[] t3 = { classlanguage.mycfg_VarinputForm.String_22, classlanguage.mycfg_VarinputForm.String_23 };
            SourceGrid.Cells.Editors.ComboBox cb3 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), t3, true);
            cb3.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(t3[0], cb3);

            currentRow++;//13
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_24);
            grid[currentRow, 1].View = TdModel;
            string[] t4 = { classlanguage.mycfg_VarinputForm.String_25, classlanguage.mycfg_VarinputForm.String_26 };
            SourceGrid.Cells.Editors.ComboBox cb4 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), t4, true);
            cb4.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(t4[0], cb4);

            currentRow++;//14
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_27);
            grid[currentRow, 1].View = TdModel;
            string[] t6 = { classlanguage.mycfg_VarinputForm.String_28, classlanguage.mycfg_VarinputForm.String_29 };
            SourceGrid.Cells.Editors.ComboBox cb6 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), t6, true);
            cb6.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(t6[0], cb6);

            currentRow++;//15
            // Row 15's check box applies rows 16–18 together. Those rows have no check box of
            // their own, and its button spans two columns and opens CellButton_Click.
            grid[currentRow, 0] = new SourceGrid.Cells.CheckBox(null, false);
            grid[currentRow, 1] = new SourceGrid.Cells.Button(classlanguage.mycfg_VarinputForm.String_30);
            SourceGrid.Cells.Controllers.Button b1 = new SourceGrid.Cells.Controllers.Button();
            b1.Executed += new System.EventHandler(this.CellButton_Click);
            grid[currentRow, 1].Controller.AddController(b1);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 1].ColumnSpan = 2;

            currentRow++;//16
            // Row 16 holds Pic_KB. The caption in column 0 spans two columns, so the row has no
            // apply box and is governed by row 15.
            grid[currentRow, 0] = new Cell(classlanguage.mycfg_VarinputForm.String_31);
            grid[currentRow, 0].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud6 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 32767, -1, 1);
            grid[currentRow, 2].Editor = nud6;
            grid[currentRow, 0].ColumnSpan = 2;

            currentRow++; // 17
            grid[currentRow, 0] = new Cell(classlanguage.mycfg_VarinputForm.String_32);
            grid[currentRow, 0].View = TdModel;
            // Row 17 holds the keyboard area, shown as "left,top,right,bottom" text once the
            // picker has filled it. Its caption also spans two columns.
            grid[currentRow, 2] = new Cell(new System.Drawing.Rectangle(0,0,0,0), typeof(System.Drawing.Rectangle));
            grid[currentRow, 0].ColumnSpan = 2;
            currentRow++; // 18 

            // Row 18 puts the picker button in column 0, where the apply box would normally be.
            // CellButton_Click_Pos writes the key display point into column 2.
            grid[currentRow, 0] = new SourceGrid.Cells.Button(classlanguage.mycfg_VarinputForm.String_33);
            SourceGrid.Cells.Controllers.Button b3 = new SourceGrid.Cells.Controllers.Button();
            b3.Executed += new System.EventHandler(this.CellButton_Click_Pos);
            grid[currentRow, 0].Controller.AddController(b3);
            grid[currentRow, 0].View = new RoundView();
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_34);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(new System.Drawing.Point(0, 0), typeof(System.Drawing.Point));

            currentRow++; // 19
            // Row 19 holds Limits_En as a check box that starts ticked.
            grid[currentRow, 0] = new SourceGrid.Cells.CheckBox(null, false);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_35);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, true);

            currentRow++;//20
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_36);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            // Rows 20, 21 and 24 (V_max, V_min, Return_DATA) accept the full Int32 range.
            SourceGrid.Cells.Editors.NumericUpDown nud8 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), int.MaxValue, int.MinValue, 1);
            grid[currentRow, 2].Editor = nud8;

            currentRow++;//21
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_37);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud9 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), int.MaxValue, int.MinValue, 1);
            grid[currentRow, 2].Editor = nud9;

            currentRow++;//22
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_38);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, true);

            currentRow++;//23
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_39);
            grid[currentRow, 1].View = TdModel;
            // Row 23 holds Return_StrVP, limited to four hex characters by its own key filter.
            SourceGrid.Cells.Editors.TextBox stb2 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            stb2.KeyPress += new KeyPressEventHandler(ReturnAddress_KeyPress);
            stb2.MaxLength = 4;
            grid[currentRow, 2] = new Cell(classlanguage.mycfg_VarinputForm.String_40);
            grid[currentRow, 2].Editor = stb2;

            currentRow++;//24
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new Cell(classlanguage.mycfg_VarinputForm.String_41);
            grid[currentRow, 1].View = TdModel;
            grid[currentRow, 2] = new Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown nud0 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), int.MaxValue, int.MinValue, 1);
            grid[currentRow, 2].Editor = nud0;

            // currentRow now equals 25, matching Redim. LoadObj runs last because button3_Click
            // writes into cells that must already exist.
            currentRow++;//25
            LoadObj();

        }
        /// <summary>
        /// Lets the user pick a point on the picture currently selected in the project's picture
        /// list, and writes it into row 18.
        /// </summary>
        private void CellButton_Click_Pos(object sender, EventArgs e)
        {
            string fileName;

            DrawWindow fom = new DrawWindow();
           
            // Builds the image path from the project folder plus column 1 of the picture list's
            // current row. This assumes a current row exists.
            fileName = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            fom.CurrImg = fileName;
            fom.intW = FDocSpace.currentDocument.Width;
            fom.IntH = FDocSpace.currentDocument.Height;

            if (fom.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                System.Drawing.Rectangle r = fom.Rect;
                SourceGrid.CellContext cc;
                // Stores only the top-left corner of the returned rectangle. For example, a Rect
                // at (40,60) sized 100×30 gives Point(40,60).
                cc = new CellContext(grid, new Position(18, 2));
                System.Drawing.Point p = new Point();
                p.X = r.Left;
                p.Y = r.Top;
                grid[18, 2].Editor.SetCellValue(cc, p);

            }
            fom.Dispose();
        }
        /// <summary>
        /// Shows every project picture in frm_imgview with area selection turned on. On OK, it
        /// writes the chosen area into row 17 and the chosen picture index into row 16.
        /// </summary>
        private void CellButton_Click(object sender, EventArgs e)
        {
 
            Fimgview = new frm_imgview();
            Fimgview.SetArea = true;
            Fimgview.FDocSpace = FDocSpace;
            for (int i = 0; i < FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                // Adds each picture by its file path (column 1) and its label (column 0) from the
                // picture list, in list order.
                Fimgview.imageListView1.Items.Add(FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if ( Fimgview.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int fileI = Fimgview.SelectFileIndex;
                string fileN = Fimgview.SelectFileName;
                SourceGrid.CellContext cc;
                cc = new CellContext(grid, new Position(17, 2));
                // Encodes the area as edges, not as size. An area from (10,20) to (110,80) becomes
                // "10,20,110,80", which ChangeProperty later splits into "10,20" and "110,80".
                string z = Fimgview.AreaRG.Left.ToString() + "," + Fimgview.AreaRG.Top.ToString() + "," + Fimgview.AreaRG.Right.ToString() + "," + Fimgview.AreaRG.Bottom.ToString();
                grid[17, 2].Editor.SetCellValue(cc, z);

                cc = new CellContext(grid, new Position(16, 2));
                grid[16, 2].Editor.SetCellValue(cc, fileI);
            }
            Fimgview.Dispose();

        }
        /// <summary>
        /// Like CellButton_Click_Pos, but it also passes the current object to the window and sets
        /// diskeyboard. The chosen top-left point goes into row 9.
        /// </summary>
        private void CellButton_Dis_Click(object sender, EventArgs e)
        {
            string fileName;

            DrawWindow fom = new DrawWindow();
            // Requires CurrObj to be a DrawRectangle, the same cast the selection handler uses.
            fom.o = (DrawRectangle)CurrObj;
            fom.diskeyboard = true;
            fileName = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            fom.CurrImg = fileName;
            fom.intW = FDocSpace.currentDocument.Width;
            fom.IntH = FDocSpace.currentDocument.Height;

            if (fom.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                System.Drawing.Rectangle r = fom.Rect;
                SourceGrid.CellContext cc;
                cc = new CellContext(grid, new Position(9, 2));
                System.Drawing.Point p = new Point();
                p.X = r.Left;
                p.Y = r.Top;
                grid[9, 2].Editor.SetCellValue(cc, p);

            }
            fom.Dispose();
        }
        /// <summary>
        /// Saves the grid into the object being shown so that its last edits are kept, then closes
        /// with DialogResult.No.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if(CurrObj != null)
                ChangeProperty(CurrObj);
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.No;
        }
        /// <summary>
        /// Copies every grid value into one object, ignoring the column-0 boxes. Unlike
        /// button1_Click, it stores row 3 exactly as typed, without a hex check. Number cells are
        /// parsed with Convert, so their text must be a valid number.
        /// </summary>
        private void ChangeProperty(DrawObject objItem)
        {
            CellContext cc;
            DrawObject o = objItem;
            ((VarInput)o.ConfigObject).FEorFD = grid[2, 2].ToString().ToUpper() == "TRUE";
            string s = grid[3, 2].ToString();
            ((VarInput)o.ConfigObject).VarStrPoint = s;
            ((VarInput)o.ConfigObject).Pic_On = Convert.ToInt16(grid[4, 2].ToString());
            ((VarInput)o.ConfigObject).Pic_Next = Convert.ToInt16(grid[5, 2].ToString()); 
            // The drop-down rows are read through the editor control's SelectedIndex rather than
            // the cell text, so the stored value does not depend on the language of the option
            // labels.
            cc = new CellContext(grid, new Position(6, 2));
            int m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
            ((VarInput)o.ConfigObject).Var_Type = (byte)m;
            ((VarInput)o.ConfigObject).N_Int = (byte)Convert.ToInt16(grid[7, 2].ToString());
            ((VarInput)o.ConfigObject).N_Dot = (byte)Convert.ToInt16(grid[8, 2].ToString());
            ((VarInput)o.ConfigObject).DisPositon = grid[9, 2].ToString();
            ((VarInput)o.ConfigObject).Lib_Id = (byte)Convert.ToInt16(grid[10, 2].ToString());
            ((VarInput)o.ConfigObject).Font_Hor = (byte)Convert.ToInt16(grid[11, 2].ToString());
            cc = new CellContext(grid, new Position(12, 2));
            m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
            ((VarInput)o.ConfigObject).Cusor_Color = (byte)m;
            cc = new CellContext(grid, new Position(13, 2));
            m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
            ((VarInput)o.ConfigObject).Hide_En = (byte)m;
            cc = new CellContext(grid, new Position(14, 2));
            m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
            ((VarInput)o.ConfigObject).KB_Source = (byte)m;

            ((VarInput)o.ConfigObject).Pic_KB = Convert.ToInt16(grid[16, 2].ToString());
            // Area text needs at least four comma-separated parts. Otherwise the two keyboard area
            // positions keep their old values.
            string s2 = grid[17, 2].ToString();
            string[] sa = s2.Split(',');
            if (sa.Length > 3)
            {
                ((VarInput)o.ConfigObject).Area_KB_SPositon = sa[0] + "," + sa[1];
                ((VarInput)o.ConfigObject).Area_KB_EPositon = sa[2] + "," + sa[3];
            }


            // The key display position needs at least two parts. Only the first two are kept,
            // joined as "x,y".
            string s3 = grid[18, 2].ToString();
            string[] s6 = s3.Split(',');
            if (s6.Length > 1)
            {
                ((VarInput)o.ConfigObject).Key_DisPosition = s6[0] + "," + s6[1];
            }
            // A ticked check box is stored as 0xFF and an unticked one as 0x00. button3_Click
            // shows only 0xFF as ticked.
            if (grid[19, 2].ToString().ToUpper() == "TRUE")
                ((VarInput)o.ConfigObject).Limits_En = 0xFF;
            else
                ((VarInput)o.ConfigObject).Limits_En = 0x00;
            ((VarInput)o.ConfigObject).V_max = System.Convert.ToInt32(grid[20, 2].ToString());
            ((VarInput)o.ConfigObject).V_min = System.Convert.ToInt32(grid[21, 2].ToString());
            // A ticked Return_Set box is stored as 90 and an unticked one as 0. When loading, only
            // 90 reads back as ticked.
            if (grid[22, 2].ToString().ToUpper() == "TRUE")
                ((VarInput)o.ConfigObject).Return_Set = 90;
            else
                ((VarInput)o.ConfigObject).Return_Set = 0;
            ((VarInput)o.ConfigObject).Return_StrVP = grid[23, 2].ToString();
            ((VarInput)o.ConfigObject).Return_DATA = Convert.ToInt32(grid[24, 2].ToString());
            ((VarInput)o.ConfigObject).TextColor = colorEditor1.Text;
        }
        /// <summary>
        /// Copies each ticked grid row into every object in the list box, in list order, then
        /// reloads the selected object into the grid.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ushort VarStr = 0;
            CellContext cc;
            // When stepping is on and row 3 is ticked, an address that does not parse as hex
            // cancels the whole batch before any object is changed.
            if (checkBox2.Checked && grid[3, 0].ToString().ToUpper() == "TRUE" && !ushort.TryParse(grid[3, 2].ToString(), System.Globalization.NumberStyles.HexNumber, null, out VarStr))
                return;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                DrawObject o = ((ObjListItem)listBox1.Items[i]).obj;

                // Each block below runs only when that row's column-0 box is ticked. The check
                // reads the box's text form, "True" or "False".
                if (grid[2, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).FEorFD = grid[2, 2].ToString().ToUpper() == "TRUE";
                }
                if (grid[3, 0].ToString().ToUpper() == "TRUE")
                {
                    string s = grid[3, 2].ToString();
                    // With stepping, entry 0 gets the parsed start address and each later entry
                    // adds the step. For example, start "1000" with step Value 16 gives 1000,
                    // 1010, 1020, always written as four upper-case hex digits. The ushort sum
                    // wraps past FFFF.
                    if (checkBox2.Checked)
                    {
                        if (i == 0)
                        {
                            if (ushort.TryParse(s, System.Globalization.NumberStyles.HexNumber , null, out VarStr))
                            {
                            }
                        }
                        else
                            VarStr += (ushort)numericUpDown3.Value;
                        ((VarInput)o.ConfigObject).VarStrPoint = VarStr.ToString("X4");
                    }
                    else
                    {
                        ((VarInput)o.ConfigObject).VarStrPoint = s;
                    }
                }
                if (grid[4, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Pic_On = Convert.ToInt16(grid[4, 2].ToString());
                }
                if (grid[5, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Pic_Next = Convert.ToInt16(grid[5, 2].ToString());
                }
                if (grid[6, 0].ToString().ToUpper() == "TRUE")
                {
                    cc = new CellContext(grid, new Position(6, 2));
                    int m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
                    ((VarInput)o.ConfigObject).Var_Type = (byte)m;
                }
                if (grid[7, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).N_Int = (byte)Convert.ToInt16(grid[7, 2].ToString());
                }
                if (grid[8, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).N_Dot = (byte)Convert.ToInt16(grid[8, 2].ToString());
                }
                if (grid[9, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).DisPositon = grid[9, 2].ToString();
                }
                if (grid[10, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Lib_Id = (byte)Convert.ToInt16(grid[10, 2].ToString());
                }
                if (grid[11, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Font_Hor = (byte)Convert.ToInt16(grid[11, 2].ToString());
                }
                if (grid[12, 0].ToString().ToUpper() == "TRUE")
                {
                    cc = new CellContext(grid, new Position(12, 2));
                    int m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
                    ((VarInput)o.ConfigObject).Cusor_Color = (byte)m;
                }
                if (grid[13, 0].ToString().ToUpper() == "TRUE")
                {
                   
                    cc = new CellContext(grid, new Position(13, 2));
                    int m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
                    ((VarInput)o.ConfigObject).Hide_En = (byte)m;
                }
                if (grid[14, 0].ToString().ToUpper() == "TRUE")
                {
                    cc = new CellContext(grid, new Position(14, 2));
                    int m = ((SourceGrid.Cells.Editors.ComboBox)cc.Cell.Editor).Control.SelectedIndex;
                    ((VarInput)o.ConfigObject).KB_Source = (byte)m;                
                }
                // One tick on row 15 copies Pic_KB, the keyboard area and the key display position
                // together, using the same parsing rules as ChangeProperty.
                if (grid[15, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Pic_KB = Convert.ToInt16(grid[16, 2].ToString());
                    string s2 = grid[17, 2].ToString();
                    string[] sa = s2.Split(',');
                    if (sa.Length > 3)
                    {
                        ((VarInput)o.ConfigObject).Area_KB_SPositon = sa[0] + "," + sa[1];
                        ((VarInput)o.ConfigObject).Area_KB_EPositon = sa[2] + "," + sa[3];
                    }


                    string s3 = grid[18, 2].ToString();
                    string[] s6 = s3.Split(',');
                    if (s6.Length > 1)
                    {
                        ((VarInput)o.ConfigObject).Key_DisPosition = s6[0]+","+s6[1];
                    }

                }
                if (grid[19, 0].ToString().ToUpper() == "TRUE")
                {
                    if (grid[19, 2].ToString().ToUpper() == "TRUE")
                        ((VarInput)o.ConfigObject).Limits_En = 0xFF;
                    else
                        ((VarInput)o.ConfigObject).Limits_En = 0x00;
                }
                if (grid[20, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).V_max = System.Convert.ToInt32(grid[20, 2].ToString());
                }
                if (grid[21, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).V_min = System.Convert.ToInt32(grid[21, 2].ToString());
                }
                if (grid[22, 0].ToString().ToUpper() == "TRUE")
                {
                    if (grid[22, 2].ToString().ToUpper() == "TRUE")
                        ((VarInput)o.ConfigObject).Return_Set = 90;
                    else
                        ((VarInput)o.ConfigObject).Return_Set = 0;
                }
                if (grid[23, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Return_StrVP = grid[23, 2].ToString();
                }
                if (grid[24, 0].ToString().ToUpper() == "TRUE")
                {
                    ((VarInput)o.ConfigObject).Return_DATA = Convert.ToInt32(grid[24, 2].ToString());
                }
                // TextColor is spread only when the colour check box is ticked, not through a grid
                // row.
                if (checkBox3.Checked)
                {
                     ((VarInput)o.ConfigObject).TextColor = colorEditor1.Text;
                }

            }
            // Refreshes the grid from the selected object so that the grid shows what was actually
            // stored, including a stepped address.
            button3_Click(null, null);
        }
        /// <summary>
        /// Moves the selected entry up one place. Nothing happens for the first entry or when
        /// nothing is selected.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex > 0)
            {
                ObjListItem item = new ObjListItem();
                // Commits a rename that is still open before the swap, because the box sits over
                // the old slot and would otherwise edit the wrong entry.
                if (txtEdit.Visible)
                {
                    item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                    item.Name = txtEdit.Text;
                    ((VarInput)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                    listBox1.Items[listBox1.SelectedIndex] = item;
                    txtEdit.Visible = false;
                }
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex - 1];
                listBox1.Items[listBox1.SelectedIndex - 1] = item;
                // Moving the selection raises SelectedIndexChanged, which saves the grid into
                // CurrObj and reloads the grid from the moved entry.
                listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
            }
         
        }

        /// <summary>
        /// Moves the selected entry down one place. It requires a selection that is not the last
        /// entry.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex < listBox1.Items.Count - 1)
            {
                ObjListItem item = new ObjListItem();
                if (txtEdit.Visible)
                {
                    item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                    item.Name = txtEdit.Text;
                    ((VarInput)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                    listBox1.Items[listBox1.SelectedIndex] = item;
                    txtEdit.Visible = false;
                }
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex + 1];
                listBox1.Items[listBox1.SelectedIndex + 1] = item;
                listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
            }
        }
        /// <summary>
        /// Draws each entry's text in the owner-drawn list. The Index check skips the pass with
        /// index -1 that an empty list can trigger.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if(e.Index >= 0)
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(listBox1.Items[e.Index].ToString(), e.Font, brush, e.Bounds);
        }
        /// <summary>
        /// Opens the rename box over the selected entry's rectangle, filled with its current label
        /// and fully selected so typing replaces it.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            int index = listBox1.SelectedIndex;
            if (index < 0)
                return;
            string pp = listBox1.Items[index].ToString();
            Rectangle r =     listBox1.GetItemRectangle(index);
            txtEdit.Parent = this.listBox1;
            txtEdit.Bounds = r;
            txtEdit.Multiline = true;
            txtEdit.Visible = true;
            txtEdit.Text = pp;
            txtEdit.Focus();
            txtEdit.SelectAll();
        }

        /// <summary>
        /// A single click hides the rename box without saving.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            txtEdit.Visible = false;
        }

        /// <summary>
        /// When the selection changes, highlights the chosen object in the editor's drawing area,
        /// saves the grid into the previous object and loads the new one.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                // Clears the editor's selection first, so that only the chosen object appears
                // selected on the design surface.
                FDocSpace.tempeditor.drawArea1.Document.Items.UnselectAll();
                ObjListItem item = new ObjListItem();
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                ((DrawRectangle)item.obj).SetSelectedState(true, false);
                // This order matters: ChangeProperty must run while the grid still shows CurrObj's
                // values, before button3_Click replaces the grid contents and CurrObj.
                if (CurrObj != null)
                    ChangeProperty(CurrObj);
                button3_Click(null, null);

                FDocSpace.tempeditor.drawArea1.Refresh();
            }
        }

        /// <summary>
        /// Loads the selected object's VarInput values into grid column 2 and makes that object
        /// CurrObj. Nothing happens when no entry is selected.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
         
            if (listBox1.SelectedIndex >= 0)
            {
                ObjListItem item = new ObjListItem();
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                DrawObject o = item.obj;
                CurrObj = o; 
                CellContext cc;
                // Values go in through each cell's editor so that every cell gets a value its
                // editor can handle. Check-box rows get booleans, and number rows get the number
                // as text.
                cc = new CellContext(grid, new Position(2, 2));
                if (((VarInput)o.ConfigObject).FEorFD)
                    grid[2, 2].Editor.SetCellValue(cc, true);
                else
                    grid[2, 2].Editor.SetCellValue(cc, false);
                cc = new CellContext(grid, new Position(3, 2));
                grid[3, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).VarStrPoint);

                cc = new CellContext(grid, new Position(4, 2));
                grid[4, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Pic_On.ToString());
                cc = new CellContext(grid, new Position(5, 2));
                grid[5, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Pic_Next.ToString());
                // Drop-down rows are restored by index with SetIndex, which mirrors how they are
                // saved.
                cc = new CellContext(grid, new Position(6, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[6, 2].Editor).SetIndex(cc, (int)((VarInput)o.ConfigObject).Var_Type);
                cc = new CellContext(grid, new Position(7, 2));
                grid[7, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).N_Int.ToString());
                cc = new CellContext(grid, new Position(8, 2));
                grid[8, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).N_Dot.ToString());
                string s = ((VarInput)o.ConfigObject).DisPositon;
                cc = new CellContext(grid, new Position(9, 2));
                grid[9, 2].Editor.SetCellValue(cc, s);
                cc = new CellContext(grid, new Position(10, 2));
                grid[10, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Lib_Id.ToString());
                cc = new CellContext(grid, new Position(11, 2));
                grid[11, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Font_Hor.ToString());
                cc = new CellContext(grid, new Position(12, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[12, 2].Editor).SetIndex(cc, (int)((VarInput)o.ConfigObject).Cusor_Color);
                cc = new CellContext(grid, new Position(13, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[13, 2].Editor).SetIndex(cc, (int)((VarInput)o.ConfigObject).Hide_En);
                cc = new CellContext(grid, new Position(14, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[14, 2].Editor).SetIndex(cc, (int)((VarInput)o.ConfigObject).KB_Source);

                cc = new CellContext(grid, new Position(16, 2));
                grid[16, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Pic_KB.ToString());

                // Joins the two stored keyboard area positions into the four-part text that the
                // save code splits again. For example, "10,20" and "110,80" become "10,20,110,80".
                cc = new CellContext(grid, new Position(17, 2));
                grid[17, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Area_KB_SPositon.ToString() + "," + ((VarInput)o.ConfigObject).Area_KB_EPositon.ToString());

                cc = new CellContext(grid, new Position(18, 2));
                grid[18, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Key_DisPosition.ToString());
                cc = new CellContext(grid, new Position(19, 2));
                // Only 0xFF shows as ticked, and any other stored byte shows as unticked.
                if (((VarInput)o.ConfigObject).Limits_En == 0xFF)
                    grid[19, 2].Editor.SetCellValue(cc, true);
                else
                    grid[19, 2].Editor.SetCellValue(cc, false);
                cc = new CellContext(grid, new Position(20, 2));
                grid[20, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).V_max.ToString());
                cc = new CellContext(grid, new Position(21, 2));
                grid[21, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).V_min.ToString());
                cc = new CellContext(grid, new Position(22, 2));
                if (((VarInput)o.ConfigObject).Return_Set == 90)
                    grid[22, 2].Editor.SetCellValue(cc, true);
                else
                    grid[22, 2].Editor.SetCellValue(cc, false);
                cc = new CellContext(grid, new Position(23, 2));
                grid[23, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Return_StrVP.ToString());
                cc = new CellContext(grid, new Position(24, 2));
                grid[24, 2].Editor.SetCellValue(cc, ((VarInput)o.ConfigObject).Return_DATA.ToString());
                colorEditor1.Text = ((VarInput)o.ConfigObject).TextColor;
            }
        }

        /// <summary>
        /// Removes the selected entry from the batch list only. objects still holds it, so a
        /// refresh brings it back.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
        }

        /// <summary>
        /// Rebuilds the list from objects, restoring deleted entries and the original order, and
        /// selects the first entry.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            LoadObj();
        }

        /// <summary>
        /// Copies the select-all state into every column-0 check box from row 2 down.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 2; i < grid.RowsCount; i++)
            {
                CellContext cc = new CellContext(grid, new Position(i, 0));
                // The type test skips rows whose column 0 is a caption or a button, such as rows
                // 16–18.
                if (grid[i, 0] is SourceGrid.Cells.CheckBox)
                {
                    grid[i, 0].Editor.SetCellValue(cc, checkBox1.Checked);
                }
            }
        }
    }
}
