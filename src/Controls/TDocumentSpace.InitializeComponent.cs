/*
 * Builds the control in code: a filling dock panel, a 100 ms command timer, a panel of number
 * boxes and check boxes for the selected area, two menus, a .bin open dialog and three buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BizDraw.Theme;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        private ToolStripMenuItem 编译当前工程ToolStripMenuItem;

        /// <summary>
        /// Creates the dock panel, the menu timer, the position/key/voice panel that the property
        /// panes take in, the two menus, the file dialog and the tool buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockPanel1 = new DockPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Area_Panel = new Panel();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.numericUpDown5 = new NumericUpDown();
            this.numericUpDown6 = new NumericUpDown();
            this.numericUpDown7 = new NumericUpDown();
            this.numericUpDown8 = new NumericUpDown();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.numericUpDown4 = new NumericUpDown();
            this.numericUpDown9 = new NumericUpDown();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.取消设置ToolStripMenuItem = new ToolStripMenuItem();
            this.取消所有ToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.保存界面为图片ToolStripMenuItem = new ToolStripMenuItem();
            this.编译当前工程ToolStripMenuItem = new ToolStripMenuItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.button1 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.SuspendLayout();
            // dockPanel1
            this.dockPanel1.Dock = DockStyle.Fill;
            this.dockPanel1.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel1.Theme = new PlainTheme();
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.ActiveContentChanged += new EventHandler(this.dockPanel1_ActiveContentChanged);
            // timer1: runs the canvas menu's commands
            this.timer1.Interval = 100;
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // Area_Panel: X/Y/W/H and lock; key and voice rows for touch controls
            AddPair(this.label14, "X", this.numericUpDown5, 4, 4, this.numericUpDown5_ValueChanged);
            AddPair(this.label15, "Y", this.numericUpDown6, 100, 4, this.numericUpDown6_ValueChanged);
            AddPair(this.label16, "W", this.numericUpDown7, 4, 30, this.numericUpDown7_ValueChanged);
            AddPair(this.label17, "H", this.numericUpDown8, 100, 30, this.numericUpDown8_ValueChanged);
            this.checkBox3.Location = new Point(196, 4);
            this.checkBox3.AutoSize = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged_1);
            this.checkBox1.Location = new Point(4, 58);
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged_1);
            this.label1.Location = new Point(100, 60);
            this.label1.AutoSize = true;
            this.numericUpDown3.Location = new Point(180, 56);
            this.numericUpDown3.Size = new Size(60, 21);
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Maximum = 255;
            this.numericUpDown3.Visible = false;
            this.checkBox2.Location = new Point(4, 84);
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged_1);
            this.numericUpDown4.Location = new Point(96, 82);
            this.numericUpDown4.Size = new Size(50, 21);
            this.numericUpDown4.Maximum = 63;
            this.label2.Location = new Point(150, 86);
            this.label2.AutoSize = true;
            this.label2.MouseMove += new MouseEventHandler(this.label2_MouseMove);
            this.numericUpDown9.Location = new Point(196, 82);
            this.numericUpDown9.Size = new Size(50, 21);
            this.numericUpDown9.Maximum = 255;
            this.Area_Panel.Controls.AddRange(new Control[] { this.checkBox3, this.checkBox1, this.label1, this.numericUpDown3,
                this.checkBox2, this.numericUpDown4, this.label2, this.numericUpDown9 });
            this.Area_Panel.Name = "Area_Panel";
            this.Area_Panel.Size = new Size(260, 110);
            // contextMenuStrip1: the page list's menu
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.取消设置ToolStripMenuItem.Text = "取消设置";
            this.取消设置ToolStripMenuItem.Click += new EventHandler(this.取消设置ToolStripMenuItem_Click);
            this.取消所有ToolStripMenuItem.Text = "取消所有";
            this.取消所有ToolStripMenuItem.Click += new EventHandler(this.取消所有ToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem5,
                this.取消设置ToolStripMenuItem, this.取消所有ToolStripMenuItem });
            // contextMenuStrip2: the page editor's menu
            this.保存界面为图片ToolStripMenuItem.Text = "保存界面为图片";
            this.保存界面为图片ToolStripMenuItem.Click += new EventHandler(this.保存界面为图片ToolStripMenuItem_Click);
            this.编译当前工程ToolStripMenuItem.Text = "编译当前工程";
            this.编译当前工程ToolStripMenuItem.Click += new EventHandler(this.编译当前工程ToolStripMenuItem_Click);
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.保存界面为图片ToolStripMenuItem, this.编译当前工程ToolStripMenuItem });
            // the windows no ribbon button opens: page list preview, CONFIG.txt, touch tool, print, about
            this.contextMenuStrip2.Items.Add("页面预览", null, this.toolStripButton14_Click);
            this.contextMenuStrip2.Items.Add("CONFIG.txt", null, this.toolStripButton38_Click);
            this.contextMenuStrip2.Items.Add("触控", null, this.button6_Click);
            this.contextMenuStrip2.Items.Add("打印", null, (s, e) => this.Print());
            this.contextMenuStrip2.Items.Add("关于", null, this.关于ToolStripMenuItem_Click);
            this.openFileDialog1.Filter = "*.bin|*.bin";
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button6.Click += new EventHandler(this.button6_Click);
            this.button7.Click += new EventHandler(this.button7_Click);
            // TDocumentSpace
            this.Controls.Add(this.dockPanel1);
            this.Name = "TDocumentSpace";
            this.Size = new Size(1024, 600);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts the label 4 pixels below the box's top and the box 18 pixels to its right, e.g.
        /// x=100, y=30 gives the label (100,34) and the box (118,30).
        /// </summary>
        void AddPair(Label label, string text, NumericUpDown box, int x, int y, EventHandler changed)
        {
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            box.Location = new Point(x + 18, y);
            box.Size = new Size(70, 21);
            box.Maximum = 65535;
            box.ValueChanged += changed;
            this.Area_Panel.Controls.Add(label);
            this.Area_Panel.Controls.Add(box);
        }
    }
}
