/*
 * Shows a dialog for editing the text-display settings of a caller-supplied list of drawing
 * objects, one at a time or in a batch. On load, an 18-row, 3-column grid is built: column 0 holds
 * "apply" checkboxes, column 1 holds labels and column 2 holds editors. The objects are then
 * listed in listBox1. Whenever the list selection moves, the grid values are first written into
 * the previously shown object by ChangeProperty, and then the newly selected object's TextShow
 * values are loaded into the grid by button3_Click; CurrObj records which object the grid belongs
 * to. The batch button writes only the checked rows into every listed object, in list order, and
 * can step two hex address fields from one object to the next. The list can be reordered, renamed
 * inline, trimmed, or rebuilt from the objects list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BizDraw.PropertyConfig
{
    /// <summary>
    /// Callers must set objects and FDocSpace before the form loads. Every object's ConfigObject is
    /// cast to BizDraw.ConfigShow.TextShow, and selecting an entry also casts the object itself to
    /// DrawRectangle, so any other type throws.
    /// </summary>
    public class cfg_DisText : MyNewForm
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
            // components stays null unless the designer created components that need disposing, so
            // the null check guards the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 623);
            this.panel1.TabIndex = 184;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.numericUpDown1);
            this.panel5.Controls.Add(this.checkBox4);
            this.panel5.Location = new System.Drawing.Point(236, 435);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(429, 30);
            this.panel5.TabIndex = 253;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Hexadecimal = true;
            this.numericUpDown1.Location = new System.Drawing.Point(333, 3);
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
            this.checkBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox4.Location = new System.Drawing.Point(10, 6);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(142, 19);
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
            this.panel4.Size = new System.Drawing.Size(429, 30);
            this.panel4.TabIndex = 252;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Location = new System.Drawing.Point(333, 3);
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
            this.panel2.Size = new System.Drawing.Size(525, 144);
            this.panel2.TabIndex = 239;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(516, 138);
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
            this.listBox1.Size = new System.Drawing.Size(215, 434);
            this.listBox1.TabIndex = 235;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(545, 564);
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
            this.button1.Location = new System.Drawing.Point(545, 478);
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
            this.grid.Size = new System.Drawing.Size(430, 346);
            this.grid.TabIndex = 222;
            this.grid.TabStop = true;
            this.grid.ToolTipText = "";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.Location = new System.Drawing.Point(245, 383);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(74, 19);
            this.checkBox3.TabIndex = 161;
            this.checkBox3.Text = "显示颜色";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // colorEditor1
            // 
            this.colorEditor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorEditor1.Location = new System.Drawing.Point(413, 378);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Size = new System.Drawing.Size(95, 21);
            this.colorEditor1.TabIndex = 41;
            // 
            // cfg_DisText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 663);
            this.Controls.Add(this.panel1);
            this.Name = "cfg_DisText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文本显示批量设置";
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
            this.ResumeLayout(false);

        }



        #endregion
        /// <summary>
        /// Holds the localized strings. Set_Text fills it in the constructor, and OnLoad later
        /// reads the grid labels and combo entries from its mycfg_DisTextForm, so it must be filled
        /// before the form loads.
        /// </summary>
        ClassLanguage classlanguage = new ClassLanguage();

        /// <summary>
        /// Reads the chosen language from the INI file beside the executable and replaces the
        /// designer texts of the toolbar tips, check boxes, labels, buttons and title with the
        /// strings for that language.
        /// </summary>
        public void Set_Text()
        {
            
            // ApplicationBase is the application's base directory, so the file is looked up at
            // Language\Lang.ini under it.
            string model = AppDomain.CurrentDomain.SetupInformation.ApplicationBase +
"Language\\Lang.ini";
            StringBuilder temp = new StringBuilder(1024);
            // Reads key Language from section Language into a 1024-character buffer, passing
            // "Chinese" as the default value. The result is trimmed before use because the buffer
            // may carry padding or surrounding spaces.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", temp, 1024, model);
            string s = temp.ToString().Trim();

            // The general language switch runs first, then the form-specific one, which fills
            // mycfg_DisTextForm, the object read by every assignment below.
            classlanguage.change_language(s);
            classlanguage.change_language_cfg_DisTextForm();

            
            checkBox1.Text = classlanguage.mycfg_DisTextForm.checkBox1;
            toolStripButton1.ToolTipText = classlanguage.mycfg_DisTextForm.toolStripButton1;
            toolStripButton2.ToolTipText = classlanguage.mycfg_DisTextForm.toolStripButton2;
            toolStripButton3.ToolTipText = classlanguage.mycfg_DisTextForm.toolStripButton3;
            toolStripButton4.ToolTipText = classlanguage.mycfg_DisTextForm.toolStripButton4;
            checkBox4.Text = classlanguage.mycfg_DisTextForm.checkBox4;
            checkBox2.Text = classlanguage.mycfg_DisTextForm.checkBox2;
            checkBox3.Text = classlanguage.mycfg_DisTextForm.checkBox3;
            label8.Text = classlanguage.mycfg_DisTextForm.label8;
            label4.Text = classlanguage.mycfg_DisTextForm.label4;
            button2.Text = classlanguage.mycfg_DisTextForm.button2;
            button1.Text = classlanguage.mycfg_DisTextForm.button1;
            this.Text = classlanguage.mycfg_DisTextForm.Text;

            
        }
        /// <summary>
        /// Dialog used by CellButton_Click to pick an image and an area; a new one is created on
        /// each click.
        /// </summary>
        BizDraw.Controls.frm_imgview Fimgview = null;

        

        /// <summary>
        /// Document workspace supplied by the caller. It provides the picture list, the current
        /// document size and the design area, which is redrawn when the list selection changes.
        /// </summary>
        public BizDraw.Controls.TDocumentSpace FDocSpace;
        /// <summary>
        /// Objects to configure, supplied by the caller. LoadObj builds the list from it, and the
        /// toolbar refresh button rebuilds from it, so removing or moving entries in the list never
        /// changes this collection.
        /// </summary>
        public List< BizDraw.Objects.DrawObject> objects;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox3;
        private BizDraw.Objects.Editors. ColorEditor colorEditor1;
        private SourceGrid.Grid grid;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button3;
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
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBox4;
        /// <summary>
        /// Inline editor that is laid over a list entry on double-click to rename it. Enter commits
        /// the name and Escape or a click on the list cancels it.
        /// </summary>
        TextBox txtEdit = new TextBox();

        /// <summary>
        /// InitializeComponent must run before Set_Text, because Set_Text writes to the controls
        /// that it creates.
        /// </summary>
        public cfg_DisText()
        {
            InitializeComponent();
            Set_Text();
        }

        /// <summary>
        /// Runs from base.OnLoad, before the grid is built in OnLoad. It only prepares the rename
        /// box, which stays hidden until a double-click.
        /// </summary>
        private void cfg_DisText_Load(object sender, EventArgs e)
        {
           
            txtEdit.Visible = false;
            txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
        }

        /// <summary>
        /// Enter commits the edited name to both the list entry and the object's Var_Name, so the
        /// name also survives a rebuild by LoadObj. Escape hides the box and discards the text.
        /// Both keys assume an entry is selected.
        /// </summary>
        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ObjListItem item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                ((BizDraw.ConfigShow.TextShow)(item.obj.ConfigObject)).Var_Name = txtEdit.Text;
                // Writes the entry back into the list so the displayed text is refreshed.
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }

            if (e.KeyCode == Keys.Escape)
                txtEdit.Visible = false;
        }
        /// <summary>
        /// Puts an unchecked checkbox in column 0 of the row. Batch set applies a row only when
        /// this box is ticked, and the select-all checkbox toggles every such box.
        /// </summary>
        private void CreateFCol(int currentRow , SourceGrid.Cells.Views.Cell titleModel)
        {
            grid[currentRow,0] = new SourceGrid.Cells.CheckBox(null, false);

        }

        /// <summary>
        /// Rebuilds the list from objects, using each object's Var_Name as the display name, and
        /// selects the first entry. Clearing the list drops the selection, so setting index 0
        /// always raises SelectedIndexChanged. That event first writes the grid into any previous
        /// CurrObj and then loads the first object. The explicit button3_Click call that follows
        /// loads the same object again.
        /// </summary>
        private void LoadObj()
        {
            listBox1.Items.Clear();
            foreach (BizDraw.Objects.DrawObject obj in objects)
            {
                ObjListItem itm = new ObjListItem();
                itm.Name = ((BizDraw.ConfigShow.TextShow)(obj.ConfigObject)).Var_Name;
                itm.obj = obj;
                listBox1.Items.Add(itm);
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
                button3_Click(null, null);
            }
        }
        /// <summary>
        /// Builds the property grid with a fixed row layout and then fills it from the first listed
        /// object. ChangeProperty, button1_Click and button3_Click address the cells by hard-coded
        /// row numbers: 2 description pointer, 3 text value pointer, 4 encode mode, 5 high-bit
        /// flag, 6 text length, 7 font 0, 9 font 1, 11 and 12 spacing, 13 and 14 enlargement, 15
        /// data config, 16 and 17 alignment. Rows 0, 1, 8 and 10 are titles or headers. Inserting a
        /// row shifts all of those indexes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Eighteen rows match the layout below: rows 0 through 17.
            grid.Redim(18, 3);
            SourceGrid.Cells.Views.Cell titleModel = new SourceGrid.Cells.Views.Cell();
            titleModel.BackColor = Color.SteelBlue;
            titleModel.ForeColor = Color.White;
            titleModel.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            SourceGrid.Cells.Views.Cell dataColumnModel = new SourceGrid.Cells.Views.Cell();
            dataColumnModel.BackColor = grid.BackColor;

            int currentRow = 0;

            //"文本控件设置"

            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_1);
            grid[currentRow, 0].View = titleModel;
            // Title rows span all three columns and have no checkbox, so the select-all loop skips
            // them.
            grid[currentRow, 0].ColumnSpan = 3;

            currentRow++;


            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_2);
            grid[currentRow, 0].View = titleModel;
            // Header row 1 also sets the column widths, 120, 140 and 150, for the whole grid.
            grid[currentRow, 0].Column.Width = 120;

            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_3);
            grid[currentRow, 1].View = titleModel;
            grid[currentRow, 1].Column.Width = 140;

            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_4);
            grid[currentRow, 2].View = titleModel;
            grid[currentRow, 2].Column.Width = 150;


            currentRow++;

            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_5);
            grid[currentRow, 1].View = dataColumnModel;


            // Editor for row 2, a four-character hex field. Batch set parses it as hexadecimal
            // when address stepping is on.
            SourceGrid.Cells.Editors.TextBox tbEditor2 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbEditor2.KeyPress += delegate(object sender, KeyPressEventArgs keyArgs)
            {
                // The key is uppercased before it is tested, so a typed "a" arrives as "A".
                // Digits, A to F, space, backspace (char 8) and '.' pass through; any other key is
                // marked handled and so dropped.
                keyArgs.KeyChar = char.ToUpper(keyArgs.KeyChar);
                bool b = ((keyArgs.KeyChar >= '0' && keyArgs.KeyChar <= '9') || (keyArgs.KeyChar >= 'A' && keyArgs.KeyChar <= 'F')
                    || (keyArgs.KeyChar >= 'a' && keyArgs.KeyChar <= 'f')) //是数字 或者是a-f
                   || keyArgs.KeyChar == ' ' || keyArgs.KeyChar == (Char)8 || keyArgs.KeyChar == '.';     //退格
                keyArgs.Handled = !b;
            };
            // Four characters hold one 16-bit hex value such as 1A2F, which matches the ushort
            // arithmetic and X4 formatting in button1_Click.
            tbEditor2.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_6);
            grid[currentRow, 2].Editor = tbEditor2;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_7);
            grid[currentRow, 1].View = dataColumnModel;

            // Same hex filter and four-character limit for row 3, the text value pointer.
            SourceGrid.Cells.Editors.TextBox tbEditor3 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            tbEditor3.KeyPress += delegate(object sender, KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = char.ToUpper(keyArgs.KeyChar);
                bool b = ((keyArgs.KeyChar >= '0' && keyArgs.KeyChar <= '9') || (keyArgs.KeyChar >= 'A' && keyArgs.KeyChar <= 'F')
                    || (keyArgs.KeyChar >= 'a' && keyArgs.KeyChar <= 'f')) //是数字 或者是a-f
                   || keyArgs.KeyChar == ' ' || keyArgs.KeyChar == (Char)8 || keyArgs.KeyChar == '.';     //退格
                keyArgs.Handled = !b;
            };
            tbEditor3.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_8);
            grid[currentRow, 2].Editor = tbEditor3;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_9);
            grid[currentRow, 1].View = dataColumnModel;

            string[] editors = new string[] { 
                classlanguage.mycfg_DisTextForm.String_10, 
                classlanguage.mycfg_DisTextForm.String_11, 
                classlanguage.mycfg_DisTextForm.String_12, 
                classlanguage.mycfg_DisTextForm.String_13, 
                classlanguage.mycfg_DisTextForm.String_14, 
                classlanguage.mycfg_DisTextForm.String_15, };
            // Six encode-mode choices. The selected index becomes the low seven bits of
            // Encode_Mode, and button3_Click maps any stored value above 5 back to index 0.
            SourceGrid.Cells.Editors.ComboBox comboEditor = new SourceGrid.Cells.Editors.ComboBox(typeof(string), editors, true);
            comboEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(editors[0], comboEditor);
           


            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_16);
            grid[currentRow, 1].View = dataColumnModel;
            // Checkbox cell for row 5. Its state is stored in bit 7 (0x80) of Encode_Mode.
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, false);
            

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_17);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            // Row 6 text length, an integer editor from 0 to 2000 in steps of 1. It is stored
            // through Convert.ToUInt16.
            SourceGrid.Cells.Editors.NumericUpDown edt4 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 2000, 0, 1);
            grid[currentRow, 2].Editor = edt4;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_18);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            // Rows 7, 9, 13 and 14 use 0 to 255 editors, because their values are stored as bytes.
            SourceGrid.Cells.Editors.NumericUpDown edt1 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = edt1;

            currentRow++;
            //"字体设置"
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_19);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].ColumnSpan = 3;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_20);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown edt2 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = edt2;

            currentRow++;
            //"字库设置"
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_21);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].ColumnSpan = 3;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_22);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            // Rows 11 and 12, horizontal and line spacing, have a minimum of 4 rather than 0.
            SourceGrid.Cells.Editors.NumericUpDown edt6 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
            grid[currentRow, 2].Editor = edt6;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_23);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown edt7 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
            grid[currentRow, 2].Editor = edt7;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_24);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown edt8 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = edt8;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_25);
            grid[currentRow, 1].View = dataColumnModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown edt9 = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = edt9;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_26);
            grid[currentRow, 1].View = dataColumnModel;
            SourceGrid.Cells.Editors.TextBox teBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // Row 15 is free text of up to 100 characters, copied into DataConfig unchanged.
            teBox.MaxLength = 100;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_27);
            grid[currentRow, 2].Editor = teBox;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_28);
            grid[currentRow, 1].View = dataColumnModel;

            string[] editors567 = new string[] {
                classlanguage.mycfg_DisTextForm.String_29, 
                classlanguage.mycfg_DisTextForm.String_30, 
                classlanguage.mycfg_DisTextForm.String_31, 
                classlanguage.mycfg_DisTextForm.String_32, };
            // Four horizontal alignment choices. The index is stored directly in duiqi.
            SourceGrid.Cells.Editors.ComboBox comboEditor567 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), editors567, true);
            comboEditor567.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(editors567[0], comboEditor567);

            //断行是否有效
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_DisTextForm.String_33);
            grid[currentRow, 1].View = dataColumnModel;

            string[] editors101 = new string[] {
                classlanguage.mycfg_DisTextForm.String_34,
                 classlanguage.mycfg_DisTextForm.String_35, 
                };
            // Two choices for row 17. The index is stored in verticalDuiqi, and button3_Click
            // reads back only bit 0 of that value.
            SourceGrid.Cells.Editors.ComboBox comboEditor101 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), editors101, true);
            comboEditor101.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(editors101[0], comboEditor101);

            // Must come last, because loading the first object writes into cells of rows 2 to 17,
            // which have to exist by then.
            LoadObj();
        }

        /// <summary>
        /// Lets the user pick an area on the current background picture, then writes the area's
        /// top-left corner as a Point into grid cell (18, 2).
        /// </summary>
        private void CellButton_Click_Pos(object sender, EventArgs e)
        {

            string bgimg;
            BizDraw.AreaPoint.DrawWindow areaForm1 = new BizDraw.AreaPoint.DrawWindow();
            
            // The picture path is the document folder, then the project path, then column 1 of the
            // picture list's current row. This throws if that list has no current row.
            bgimg = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            areaForm1.CurrImg = bgimg;
            areaForm1.intW = FDocSpace.currentDocument.Width;
            areaForm1.IntH = FDocSpace.currentDocument.Height;
            
            // Only DialogResult.Yes counts as a confirmed area; any other result leaves the grid
            // as it is.
            if (areaForm1.ShowDialog() == DialogResult.Yes)
            {
                Rectangle area = areaForm1.Rect;



                SourceGrid.CellContext context;
                context = new SourceGrid.CellContext(grid, new SourceGrid.Position(18, 2));
                Point pt1 = new Point(area.Left, area.Top);
                grid[18, 2].Editor.SetCellValue(context, pt1);

                

            }
        }

        //编辑器中自定义控件添加按钮
        private void CellButton_Click(object sender, EventArgs e)
        {
            // Fills the image viewer with every picture in the task list, using column 1 as the
            // file path and column 0 as the caption. On OK it writes the chosen area as
            // "Left,Top,Right,Bottom" into cell (17, 2) and the selected image index into cell
            // (16, 2).
            Fimgview = new BizDraw.Controls.frm_imgview();

            Fimgview.SetArea = true;
            Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
                    this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                int tmp = Fimgview.SelectFileIndex;
                string file1 = Fimgview.SelectFileName;
                SourceGrid.CellContext context;
                context = new SourceGrid.CellContext(grid, new SourceGrid.Position(17, 2));
                // Example: an area from (10, 20) to (110, 60) is written as "10,20,110,60".
                string str2 = Fimgview.AreaRG.Left.ToString() + "," +
                   Fimgview.AreaRG.Top.ToString() + "," +
                   Fimgview.AreaRG.Right.ToString() + "," +
                   Fimgview.AreaRG.Bottom.ToString()
                   ;
                grid[17, 2].Editor.SetCellValue(context, str2);
                context = new SourceGrid.CellContext(grid, new SourceGrid.Position(16, 2));
                grid[16, 2].Editor.SetCellValue(context, tmp);
            }
        }
        //编辑器中自定义控件添加按钮
        private void CellButton_Dis_Click(object sender, EventArgs e)
        {
            // Opens the area window on the current picture with the current object as its
            // rectangle and diskeyboard set. On Yes it writes the area as "Left,Top,Right,Bottom"
            // into cell (9, 2).
            string bgimg;
            BizDraw.AreaPoint.DrawWindow areaForm1 = new BizDraw.AreaPoint.DrawWindow();
            // The cast requires CurrObj to be a DrawRectangle, so a list entry must have been
            // shown first.
            areaForm1.o = (BizDraw.Objects.DrawRectangle)CurrObj;
            areaForm1.diskeyboard = true;
            bgimg = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            areaForm1.CurrImg = bgimg;
            areaForm1.intW = FDocSpace.currentDocument.Width;
            areaForm1.IntH = FDocSpace.currentDocument.Height;

            if (areaForm1.ShowDialog() == DialogResult.Yes)
            {
                Rectangle area = areaForm1.Rect;
                
                SourceGrid.CellContext context;
                context = new SourceGrid.CellContext(grid, new SourceGrid.Position(9, 2));
                
                string bg = area.Left.ToString() + "," + area.Top.ToString() + "," + area.Right.ToString() + "," + area.Bottom.ToString() ;
                grid[9, 2].Editor.SetCellValue(context, bg);
            }
        }

        /// <summary>
        /// Saves the grid into the object currently shown, then sets DialogResult to No. Setting it
        /// closes the modal dialog, so the caller receives No even though the edits have been
        /// written.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //退出
            if (CurrObj != null) 
                ChangeProperty(CurrObj);
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// The object whose values the grid currently shows. It is set by button3_Click and written
        /// back by ChangeProperty before the selection moves or the dialog closes.
        /// </summary>
        BizDraw.Objects.DrawObject CurrObj = null;

        /// <summary>
        /// Copies every property row of the grid into one object, whatever the column-0 checkboxes
        /// say. This is how single-object edits are kept when the user switches entries or exits.
        /// </summary>
        void ChangeProperty(BizDraw.Objects.DrawObject objItem)
        {
            SourceGrid.CellContext context;
            BizDraw.Objects.DrawObject obj =(BizDraw.Objects.DrawObject)objItem;

            //描述指针
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarDescAddress = grid[2, 2].ToString();
            //文本值指针
            string sPoint = grid[3, 2].ToString();
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarStrPoint = sPoint;

            //编码格式
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
            // The combo's selected index gives the low bits of Encode_Mode, and row 5 then sets or
            // clears bit 7. Example: index 2 with row 5 ticked gives 0x82; index 2 with row 5
            // clear gives 0x02.
            int idx = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
            //判断是否为-1，也就是说当没有选择时，下拉条默认的0；
            if (idx >= 0)
                ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)idx;
            //最高位为是否不显示数字 
            
            if (grid[5, 2].ToString().ToUpper() == "TRUE")
            {
                ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode | 0x80);
            }
            else
                ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode & 0x7f);

            //显示长度
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Text_Length = Convert.ToUInt16(grid[6, 2].ToString()); 

            //所选字库序号0
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Font0_Id = (byte)Convert.ToUInt16(grid[7, 2].ToString()); ;
            //所选字库序号1
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Font1_Id = (byte)Convert.ToUInt16(grid[9, 2].ToString()); ;
            //横向间距
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).FontX_Dot = (byte)Convert.ToUInt16(grid[11, 2].ToString()); ;
            //行间距
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).FontY_Dot = (byte)Convert.ToUInt16(grid[12, 2].ToString()); ;
            //横向放大像素
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Hor_Dis = (byte)Convert.ToUInt16(grid[13, 2].ToString()); ;
            //纵向放大
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Ver_Dis = (byte)Convert.ToUInt16(grid[14, 2].ToString()); ;
            //数据配置指针
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).DataConfig = grid[15, 2].ToString(); 
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).duiqi = (byte)((SourceGrid.Cells.Editors.ComboBox)grid[16, 2].Editor).Control.SelectedIndex;
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).verticalDuiqi = (byte)((SourceGrid.Cells.Editors.ComboBox)grid[17, 2].Editor).Control.SelectedIndex;
            //显示颜色
            ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).TextColor = colorEditor1.Text;
        }
        //修改目前选中的项
        private void button1_Click(object sender, EventArgs e)
        {
            // Applies each checked grid row to every object still in the list, in list order. With
            // a step checkbox ticked, the two address rows become a sequence: the first object
            // gets the grid value, and each later object gets the previous value plus the step.
            string vs;
            // kkk and kkk2 carry the running text and description addresses from one object to the
            // next across loop iterations.
            ushort kkk = 0;
            ushort kkk2 = 0;
            SourceGrid.CellContext context;
            for (int j = 0; j < listBox1.Items.Count; j++)
            {
                ObjListItem ol = (ObjListItem)listBox1.Items[j];
                BizDraw.Objects.DrawObject obj = ol.obj;
                // A column-0 checkbox cell reads as "True" or "False", so the comparison is made
                // on the uppercased text.
                if (grid[2, 0].ToString().ToUpper() == "TRUE")   //描述指针
                {
                    vs=grid[2, 2].ToString();
                    
                    if (checkBox4.Checked)
                    {
                        if (j == 0)
                        {
                            // Parses the grid value as hexadecimal. If parsing fails, TryParse
                            // leaves 0, so the sequence starts at 0000.
                            ushort.TryParse((string)vs, System.Globalization.NumberStyles.HexNumber, null, out kkk2);
                        }
                        else
                        {
                            // numericUpDown1 displays its value in hex, so typing 20 means a step
                            // of 32. Starting from "1000", the objects get 1000, 1020, 1040 and so
                            // on. The ushort sum wraps past FFFF in the default unchecked context,
                            // so FFF0 plus 20 gives 0010.
                            kkk2 += (ushort)(numericUpDown1.Value);
                        }
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarDescAddress = kkk2.ToString("X4");
                    }
                    else
                    {
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarDescAddress = vs;
                    }
                }
                if (grid[3, 0].ToString().ToUpper() == "TRUE")   //文本值指针
                {
                    // Same stepping for the text value pointer, using kkk and the step in
                    // numericUpDown3.
                    vs=grid[3, 2].ToString();
                    if (checkBox2.Checked)
                    {
                        if (j == 0)
                        {
                            ushort.TryParse((string)vs, System.Globalization.NumberStyles.HexNumber, null, out kkk);
                        }
                        else
                        {
                            kkk += (ushort)(numericUpDown3.Value);
                        }
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarStrPoint = kkk.ToString("X4");
                    }
                    else
                    {
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).VarStrPoint = vs;
                    }
                }
                // When row 4 is checked, the low bits are replaced and bit 7 also follows row 5,
                // even if row 5's own box is not checked.
                if (grid[4, 0].ToString().ToUpper() == "TRUE")   //编码格式
                {
                    context = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
                    int idx = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                    //判断是否为-1，也就是说当没有选择时，下拉条默认的0；
                    if (idx >= 0)
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)idx;
                    //最高位为是否不显示数字 
                    if (grid[5, 2].ToString().ToUpper() == "TRUE")
                    {
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode | 0x80);
                    }
                    else
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode & 0x7f);
                }
                // When only row 5 is checked, only bit 7 changes and each object keeps its own
                // encode mode in the low bits. Example: 0x03 becomes 0x83.
                if (grid[5, 0].ToString().ToUpper() == "TRUE")   //不显示数字 
                {
                    if (grid[5, 2].ToString().ToUpper() == "TRUE")
                    {
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode | 0x80);
                    }
                    else
                        ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode = (byte)(((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Encode_Mode & 0x7f);
                }
                // Rows 6 through 15 copy the same grid value to every object. The byte fields go
                // through ToUInt16 and then a byte cast.
                if (grid[6, 0].ToString().ToUpper() == "TRUE")   //显示长度
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Text_Length = Convert.ToUInt16(grid[6, 2].ToString());
                }
                if (grid[7, 0].ToString().ToUpper() == "TRUE")   //所选字库序号0
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Font0_Id = (byte)Convert.ToUInt16(grid[7, 2].ToString());
                }
                if (grid[9, 0].ToString().ToUpper() == "TRUE")   //所选字库序号1
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Font1_Id = (byte)Convert.ToUInt16(grid[9, 2].ToString()); 
                }
                if (grid[11, 0].ToString().ToUpper() == "TRUE")   //横向间距
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).FontX_Dot = (byte)Convert.ToUInt16(grid[11, 2].ToString()); ;
                }
                if (grid[12, 0].ToString().ToUpper() == "TRUE")   //行间距
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).FontY_Dot = (byte)Convert.ToUInt16(grid[12, 2].ToString()); 
                }
                if (grid[13, 0].ToString().ToUpper() == "TRUE")   //横向放大像素 
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Hor_Dis = (byte)Convert.ToUInt16(grid[13, 2].ToString()); ;
                }
                if (grid[14, 0].ToString().ToUpper() == "TRUE")   //纵向放大
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).Ver_Dis = (byte)Convert.ToUInt16(grid[14, 2].ToString()); 
                }
                if (grid[15, 0].ToString().ToUpper() == "TRUE")   //数据配置指针
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).DataConfig = grid[15, 2].ToString();
                }
                // Color is gated by checkBox3 below the grid, not by a grid checkbox, and is
                // copied from the color editor's text.
                if (checkBox3.Checked)   //显示颜色
                {
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).TextColor = colorEditor1.Text;
                }
                // Alignment rows store the combo's selected index rather than the cell text.
                if (grid[16, 0].ToString().ToUpper() == "TRUE")   //对其方式
                {
                    context = new SourceGrid.CellContext(grid, new SourceGrid.Position(16, 2));
                    int idx = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).duiqi = (byte)idx;
                    
                }
                //垂直方向对齐方式
                if (grid[17, 0].ToString().ToUpper() == "TRUE")
                {
                    context = new SourceGrid.CellContext(grid, new SourceGrid.Position(17, 2));
                    int idx = ((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigShow.TextShow)obj.ConfigObject).verticalDuiqi = (byte)idx;

                }
            }

            // Reloads the grid from the selected object, so the grid now shows that object's
            // stored values, including in rows that were not checked.
            button3_Click(null, null);
        }


        /// <summary>
        /// Moves the selected entry up one place. This order is the order batch set walks, so it
        /// decides which object receives which stepped address.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Index 0 is already at the top, and -1 means nothing is selected; either way there is
            // nothing to move.
            if (listBox1.SelectedIndex <= 0)
                return;
            ObjListItem item=new ObjListItem();
            // A rename still in progress is committed first, the same way Enter commits it, so the
            // swap carries the new name.
            if (txtEdit.Visible)
            {
                item=(ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                 ((BizDraw.ConfigShow.TextShow)(item.obj.ConfigObject)).Var_Name = txtEdit.Text;
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }


            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex - 1];
            listBox1.Items[listBox1.SelectedIndex - 1] = item;

            // Moving the selection raises SelectedIndexChanged, which saves the grid into CurrObj
            // and reloads the grid from the moved entry.
            listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
        }

        /// <summary>
        /// Moves the selected entry down one place. It stops when nothing is selected or the entry
        /// is already last, and otherwise mirrors button4_Click.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0 || listBox1.SelectedIndex >= listBox1.Items.Count - 1)
                return;
            ObjListItem item=new ObjListItem();

            if (txtEdit.Visible)
            {
                item =(ObjListItem) listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                ((BizDraw.ConfigShow.TextShow)(item.obj.ConfigObject)).Var_Name = txtEdit.Text;
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }

            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex + 1];
            listBox1.Items[listBox1.SelectedIndex + 1] = item;

            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
        }

        /// <summary>
        /// Draws each 24-pixel entry by hand: background, then focus rectangle, then the entry's
        /// ToString text within the entry bounds.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {

           
            //绘制item焦距框
            e.DrawBackground();

            //绘制一个粘性框着色
            e.DrawFocusRectangle();

            // Index is -1 when the list draws with no items, so only the background and focus
            // rectangle are painted then.
            if (e.Index >= 0)
            //绘制文本框的内容
              e.Graphics.DrawString(listBox1.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// Starts an inline rename by laying txtEdit exactly over the selected entry with that
        /// entry's text selected.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            int rowIndex = listBox1.SelectedIndex;
            if (rowIndex < 0)
                return;
            string text = listBox1.Items[rowIndex].ToString();

            Rectangle rect = listBox1.GetItemRectangle(rowIndex);
            // Parenting the box to the list makes the item rectangle, which is in list
            // coordinates, position it correctly.
            txtEdit.Parent = listBox1;
            txtEdit.Bounds = rect;
            // Multiline lets the box take the full entry height instead of the fixed single-line
            // height.
            txtEdit.Multiline = true;
            txtEdit.Visible = true;
            txtEdit.Text = text;
            txtEdit.Focus();
            txtEdit.SelectAll();
        }

        /// <summary>
        /// Any click in the list hides the rename box without committing the name.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            txtEdit.Visible = false;
        }
        //当选择改变时
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null after the list is cleared or emptied, and nothing is done then.
            if (listBox1.SelectedItem != null)
            {
                // Makes the design surface show only the chosen object as selected, so the user
                // can see which drawing the entry refers to.
                FDocSpace.tempeditor.drawArea1.Document.Items.UnselectAll();
                ObjListItem item = new ObjListItem();
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                ((BizDraw.Objects.DrawRectangle)item.obj).SetSelectedState(true, false);
                // The grid must be written into the old CurrObj before button3_Click replaces
                // CurrObj and overwrites the grid; reversing these two steps would lose the edits.
                if (CurrObj != null)
                    ChangeProperty(CurrObj);
                button3_Click(null, null);
                FDocSpace.tempeditor.drawArea1.Refresh();
            }
        }

        /// <summary>
        /// Loads the selected object's TextShow values into grid rows 2 to 17 and the color editor,
        /// and makes that object CurrObj. It returns without changes when nothing is selected.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                return;

            ObjListItem item = new ObjListItem();
            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            BizDraw.Objects.DrawObject dobj = item.obj;
            CurrObj = dobj; //保存

            //描述指针
            SourceGrid.CellContext context;
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(2, 2));
            grid[2, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).VarDescAddress);
            //文本值指针
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(3, 2));
            grid[3, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).VarStrPoint);
            //编码格式
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(5, 2));
            // Bit 7 of Encode_Mode drives the row 5 checkbox, and the remaining seven bits choose
            // the combo entry in row 4.
            if ((((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Encode_Mode & 0x80) == 0)
            {
                grid[5, 2].Editor.SetCellValue(context, false);
            }
            else
                grid[5, 2].Editor.SetCellValue(context, true);
              context = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
            // The combo has six entries, indexes 0 to 5, so larger stored modes show entry 0.
            // Example: 0x83 shows row 5 ticked and entry 3; 0x07 shows entry 0.
            if ((((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Encode_Mode & (0x7f)) > 5)
            {
                ((SourceGrid.Cells.Editors.ComboBox)grid[4, 2].Editor).SetIndex(context, 0);
            }
            else
                ((SourceGrid.Cells.Editors.ComboBox)grid[4, 2].Editor).SetIndex(context, (((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Encode_Mode & (0x7f)));
            //显示长度
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(6, 2));
            grid[6, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Text_Length.ToString());
            //所选字库序号0
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
            grid[7, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Font0_Id.ToString());
            //所选字库序号1
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(9, 2));
            grid[9, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Font1_Id.ToString());
            //横向间距
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
            grid[11, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).FontX_Dot.ToString());
            //行间距
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(12, 2));
            grid[12, 2].Editor.SetCellValue(context,((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).FontY_Dot.ToString());
            //横向放大像素
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
            grid[13, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Hor_Dis.ToString());
            //纵向放大
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(14, 2));
            grid[14, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).Ver_Dis.ToString());
            //数据配置指针
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(15, 2));
            grid[15, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).DataConfig.ToString());
            //显示颜色
            colorEditor1.Text = ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).TextColor;
            //对齐方式
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(16, 2));
            // duiqi is used directly as the combo index for horizontal alignment.
            int idx = ((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).duiqi;
            ((SourceGrid.Cells.Editors.ComboBox)grid[16, 2].Editor).SetIndex(context, idx);

            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(17, 2));
            // Only bit 0 of verticalDuiqi is shown, so any odd value selects entry 1 and any even
            // value selects entry 0.
            if ((((BizDraw.ConfigShow.TextShow)(dobj.ConfigObject)).verticalDuiqi & 0x01) == 0x01)
                ((SourceGrid.Cells.Editors.ComboBox)grid[17, 2].Editor).SetIndex(context, 1);
            else
                ((SourceGrid.Cells.Editors.ComboBox)grid[17, 2].Editor).SetIndex(context, 0);
        }

        /// <summary>
        /// Removes the entry from the list only, which takes that object out of later batch runs.
        /// The object and the objects collection are left untouched.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                return;
            listBox1.Items.RemoveAt(listBox1.SelectedIndex);

        }

        /// <summary>
        /// Rebuilds the list from objects, restoring removed entries and the original order. Names
        /// come from Var_Name, so committed renames remain.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            LoadObj();
        }

        /// <summary>
        /// Ticks or clears every column-0 checkbox at once. The loop starts at row 2, past the
        /// title and header rows, and the type check skips title rows 8 and 10, which hold plain
        /// cells.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 2; i < grid.RowsCount; i++)
            {
                SourceGrid.CellContext context;
                context = new SourceGrid.CellContext(grid, new SourceGrid.Position(i, 0));

                if (context.Cell is SourceGrid.Cells.CheckBox)
                {
                    grid[i, 0].Editor.SetCellValue(context, checkBox1.Checked);
                }
            }
        }

        /// <summary>
        /// The step value is read from numericUpDown1 when batch set runs, so nothing needs to
        /// happen when it changes.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
