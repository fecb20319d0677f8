/*
 * A dockable right-side panel that edits the configuration object of one drawing rectangle. On
 * load it binds its controls two-way to that rectangle's ConfigObject, so each edit is written
 * straight to properties such as Var_Name, VP_Mode, Pic_On and Pic_Next. The two picture pickers
 * fill a thumbnail dialog from the task list's picture grid and put the chosen index into a number
 * box. That box's change handler stores the index, loads a preview from the project folder and
 * sets the matching "none" checkbox. FDocSpace and o must be assigned before the form loads,
 * because most handlers dereference them.
 */
namespace BizDraw.Controls
{
    using BizDraw.ConfigInput;
    using BizDraw.Objects;
    using BizDraw.Objects.Editors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public class frm_ParamConfig : DockContent
    {
        /// <summary>
        /// Supplies the project file path, the picture list grid and the editor document used by
        /// the pickers and dialogs; the caller assigns it.
        /// </summary>
        internal TDocumentSpace FDocSpace = null;
        /// <summary>
        /// Rectangle being edited; its config object is cast to ParamCofig wherever a property is
        /// read or written directly.
        /// </summary>
        internal DrawRectangle o = null;

        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private ClassLanguage classlanguage = new ClassLanguage();
        internal ComboBox comboBox2;
        private IContainer components = null;
        /// <summary>
        /// Set at load from the first cell of the picture grid's current row.
        /// </summary>
        private int CurrImgIndex = 0;
        private TextBox Ed_Varms;
        private PageSet FPageSet;
        private Panel panel1;
        private Panel panel2;
        private Label label16;
        private Label label19;
        private Label label11;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label label5;
        private MyGroupBox groupBox2;
        private MyGroupBox groupBox1;
        private MyGroupBox groupBox3;
        private MyGroupBox groupBox4;
        private NumericUpDown numericUpDown10;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private TextBox textBox3;
        private TextBox textBox1;
        private TextBox textBox4;
        private TextBox VarName;
        internal TextBox Touch_area;
        private Button button1;
        private Button button2;
        private Button button5;
        private Button button8;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        /// <summary>
        /// Replaced by a new viewer on every picker click, so thumbnails always reflect the grid's
        /// current rows.
        /// </summary>
        private frm_imgview Fimgview = null;

        /// <summary>
        /// Localised text is applied after InitializeComponent, because Set_Text writes into
        /// controls that only exist once it has run.
        /// </summary>
        public frm_ParamConfig()
        {
            this.InitializeComponent();
            this.Set_Text();
            Globel.SetType(this);
        }

        /// <summary>
        /// Adds one thumbnail per picture grid row, built from filepath + ProjectPathName + cell 1,
        /// with cell 0 as the second argument. On OK the selected index goes into numericUpDown1,
        /// whose ValueChanged handler stores Pic_Next and refreshes the preview.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Fimgview = new frm_imgview();
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + Globel.ProjectPathName + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int imageIndex = this.Fimgview.SelectFileIndex;
                // For example, SelectFileIndex -1 ticks checkBox1, whose handler already sets the
                // box to -1; the assignment below then causes no further ValueChanged.
                if (imageIndex <= -1)
                {
                    this.checkBox1.Checked = true;
                }
                else
                {
                    this.checkBox1.Checked = false;
                }
                this.numericUpDown1.Value = imageIndex;
            }
        }

        /// <summary>
        /// Opens PageSet in address-select mode on the current editor document. The result is used
        /// whatever button closed the dialog, as long as a parameter was selected. The address and
        /// description go into textBox3 and Ed_Varms, whose bindings update VarStrPoint and Var_MS.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.FPageSet = new PageSet();
            this.FPageSet.FDocument = this.FDocSpace.tempeditor.Document;
            this.FPageSet.FDocSpace = this.FDocSpace;
            this.FPageSet.AddressSelect = true;
            this.FPageSet.ShowDialog();
            if (this.FPageSet.SelParam != null)
            {
                this.textBox3.Text = this.FPageSet.SelParam.ParamAddress.ToString();
                this.Ed_Varms.Text = this.FPageSet.SelParam.ParamMS.ToString();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as button1_Click, but feeds numericUpDown10 and checkBox2, so the chosen index
        /// ends up in Pic_On.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.Fimgview = new frm_imgview();
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + Globel.ProjectPathName + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int imageIndex = this.Fimgview.SelectFileIndex;
                if (imageIndex <= -1)
                {
                    this.checkBox2.Checked = true;
                }
                else
                {
                    this.checkBox2.Checked = false;
                }
                this.numericUpDown10.Value = imageIndex;
            }
        }

        /// <summary>
        /// Passes the project path and the current BaseTouch to the command dialog. On OK the
        /// returned key value is written into read-only textBox4, and its binding pushes it to
        /// KeyValue.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            frm_codecmd dialog = new frm_codecmd();
            dialog.inifilepath = this.FDocSpace.filepath;
            dialog.Basetouch = ((ParamCofig) this.o.configObject).BaseTouch;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.textBox4.Text = dialog.KeyValue;
            }
        }

        /// <summary>
        /// Checking forces the page index to -1; unchecking leaves the current value in place.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                this.numericUpDown1.Value = -1;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler, not checkBox2_CheckedChanged, is the one attached to checkBox2 in
        /// InitializeComponent.
        /// </summary>
        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                this.numericUpDown10.Value = -1;
            }
        }

        /// <summary>
        /// The address group is shown only while base touch is unchecked.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox4.Visible = !this.checkBox3.Checked;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Bindings are created first, then Var_Name is copied into VarName again. The last line
        /// needs the picture grid to have a current row; with none, CurrentRow is null and loading
        /// throws.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            this.UIBindingData(true);
            this.VarName.Text = ((ParamCofig) this.o.ConfigObject).Var_Name;
            this.CurrImgIndex = Convert.ToInt16(this.FDocSpace.m_taskList.dgvPictureList.Rows[this.FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[0].Value);
        }

        /// <summary>
        /// Designer layout. numericUpDown1 and numericUpDown10 get Maximum 32767 and Minimum and
        /// Value of -1: the fourth decimal element is the sign flag, so bits {1,0,0,sign} is -1.
        /// numericUpDown2 is hexadecimal with a 0 to 7 range. textBox3 accepts at most 4 characters
        /// and textBox1 at most 28.
        /// </summary>
        private void InitializeComponent()
        {
            this.label11 = new Label();
            this.textBox3 = new TextBox();
            this.button2 = new Button();
            this.VarName = new TextBox();
            this.label16 = new Label();
            this.label5 = new Label();
            this.groupBox2 = new MyGroupBox();
            this.label19 = new Label();
            this.pictureBox4 = new PictureBox();
            this.numericUpDown10 = new NumericUpDown();
            this.button5 = new Button();
            this.checkBox2 = new CheckBox();
            this.groupBox1 = new MyGroupBox();
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.numericUpDown1 = new NumericUpDown();
            this.button1 = new Button();
            this.button8 = new Button();
            this.groupBox3 = new MyGroupBox();
            this.textBox4 = new TextBox();
            this.checkBox3 = new CheckBox();
            this.comboBox2 = new ComboBox();
            this.Touch_area = new TextBox();
            this.groupBox4 = new MyGroupBox();
            this.Ed_Varms = new TextBox();
            this.numericUpDown2 = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox4 = new CheckBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize) this.pictureBox4).BeginInit();
            ((ISupportInitialize) this.numericUpDown10).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.numericUpDown1).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize) this.numericUpDown2).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label11.AutoSize = true;
            this.label11.Location = new Point(3, 0x15);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x4d, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "变量地址(0x)";
            this.textBox3.Location = new Point(80, 15);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0x5b, 0x15);
            this.textBox3.TabIndex = 0x21;
            this.textBox3.Leave += new EventHandler(this.textBox3_Leave);
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.button2.Location = new Point(0x97, 0x10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x2d, 0x17);
            this.button2.TabIndex = 0x38;
            this.button2.Text = "指定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.VarName.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.VarName.BorderStyle = BorderStyle.None;
            this.VarName.ForeColor = Color.WhiteSmoke;
            this.VarName.Location = new Point(0x43, 3);
            this.VarName.Name = "VarName";
            this.VarName.Size = new Size(0x8a, 0x10);
            this.VarName.TabIndex = 0x42;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(8, 7);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x38, 0x11);
            this.label16.TabIndex = 0x41;
            this.label16.Text = "名称定义";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 0xf3);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2b, 0x11);
            this.label5.TabIndex = 0x47;
            this.label5.Text = "Mode";
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.numericUpDown10);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox2.Location = new Point(6, 0x2f);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 0x59);
            this.groupBox2.TabIndex = 0x4e;
            this.groupBox2.TabStop = false;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(6, 12);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x44, 0x11);
            this.label19.TabIndex = 0x45;
            this.label19.Text = "按钮效果：";
            this.pictureBox4.Location = new Point(0x7c, 14);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(0x44, 0x47);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0x48;
            this.pictureBox4.TabStop = false;
            this.numericUpDown10.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown10.BorderStyle = BorderStyle.None;
            this.numericUpDown10.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown10.Location = new Point(0x10, 0x21);
            NumericUpDown down1 = this.numericUpDown10;
            int[] bits = new int[4];
            bits[0] = 0x7fff;
            down1.Maximum = new decimal(bits);
            NumericUpDown down2 = this.numericUpDown10;
            bits = new int[4];
            bits[0] = 1;
            bits[3] = -2147483648;
            down2.Minimum = new decimal(bits);
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new Size(0x2f, 0x13);
            this.numericUpDown10.TabIndex = 70;
            this.numericUpDown10.UseWaitCursor = true;
            NumericUpDown down3 = this.numericUpDown10;
            bits = new int[4];
            bits[0] = 1;
            bits[3] = -2147483648;
            down3.Value = new decimal(bits);
            this.numericUpDown10.ValueChanged += new EventHandler(this.numericUpDown10_ValueChanged);
            this.button5.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button5.FlatAppearance.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(0x44, 0x1d);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0x38, 0x17);
            this.button5.TabIndex = 0x47;
            this.button5.Text = "Select";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(5, 0x40);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x57, 0x15);
            this.checkBox2.TabIndex = 0x49;
            this.checkBox2.Text = "无按钮效果";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged_1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox1.Location = new Point(5, 0x8e);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 0x59);
            this.groupBox1.TabIndex = 0x4f;
            this.groupBox1.TabStop = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(10, 0x3f);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x6f, 0x15);
            this.checkBox1.TabIndex = 0x49;
            this.checkBox1.Text = "不进行页面切换";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x44, 0x11);
            this.label1.TabIndex = 0x45;
            this.label1.Text = "页面切换：";
            this.pictureBox1.Location = new Point(0x7c, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x44, 0x47);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0x48;
            this.pictureBox1.TabStop = false;
            this.numericUpDown1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown1.BorderStyle = BorderStyle.None;
            this.numericUpDown1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown1.Location = new Point(0x11, 0x23);
            NumericUpDown down4 = this.numericUpDown1;
            bits = new int[4];
            bits[0] = 0x7fff;
            down4.Maximum = new decimal(bits);
            NumericUpDown down5 = this.numericUpDown1;
            bits = new int[4];
            bits[0] = 1;
            bits[3] = -2147483648;
            down5.Minimum = new decimal(bits);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x2f, 0x13);
            this.numericUpDown1.TabIndex = 70;
            this.numericUpDown1.UseWaitCursor = true;
            NumericUpDown down6 = this.numericUpDown1;
            bits = new int[4];
            bits[0] = 1;
            bits[3] = -2147483648;
            down6.Value = new decimal(bits);
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.button1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button1.FlatAppearance.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(0x45, 0x1d);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x38, 0x17);
            this.button1.TabIndex = 0x47;
            this.button1.Text = "Select";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button8.Location = new Point(0x72, 0x18);
            this.button8.Name = "button8";
            this.button8.Size = new Size(0x2a, 0x17);
            this.button8.TabIndex = 0x52;
            this.button8.Text = "指定";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            this.groupBox3.Controls.Add(this.button8);
            this.groupBox3.Controls.Add(this.textBox4);
            this.groupBox3.Controls.Add(this.checkBox3);
            this.groupBox3.Controls.Add(this.comboBox2);
            this.groupBox3.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox3.Location = new Point(12, 0x2a);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(200, 0x3d);
            this.groupBox3.TabIndex = 0x53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "键值";
            this.groupBox3.Visible = false;
            this.textBox4.BackColor = Color.SeaShell;
            this.textBox4.Location = new Point(0x1f, 0x19);
            this.textBox4.MaxLength = 4;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new Size(0x53, 0x15);
            this.textBox4.TabIndex = 0x51;
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox4_KeyPress);
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(12, 20);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x48, 0x10);
            this.checkBox3.TabIndex = 0x55;
            this.checkBox3.Text = "基本触控";
            this.checkBox3.TextAlign = ContentAlignment.TopCenter;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "保存在VP地址", "保存在高字节", "保存在低字节" });
            this.comboBox2.Location = new Point(0x31, 3);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(0x62, 20);
            this.comboBox2.TabIndex = 0x48;
            this.Touch_area.Enabled = false;
            this.Touch_area.Location = new Point(8, 0x1fa);
            this.Touch_area.Name = "Touch_area";
            this.Touch_area.Size = new Size(0xb1, 0x15);
            this.Touch_area.TabIndex = 0x54;
            this.Touch_area.Visible = false;
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox4.Location = new Point(3, 0x13b);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(200, 0x59);
            this.groupBox4.TabIndex = 0x56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Visible = false;
            this.Ed_Varms.Location = new Point(8, 0x1df);
            this.Ed_Varms.Name = "Ed_Varms";
            this.Ed_Varms.Size = new Size(100, 0x15);
            this.Ed_Varms.TabIndex = 0xab;
            this.Ed_Varms.Visible = false;
            this.Ed_Varms.WordWrap = false;
            this.numericUpDown2.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown2.BorderStyle = BorderStyle.None;
            this.numericUpDown2.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown2.Hexadecimal = true;
            this.numericUpDown2.Location = new Point(0x31, 0xef);
            NumericUpDown down7 = this.numericUpDown2;
            bits = new int[4];
            bits[0] = 7;
            down7.Maximum = new decimal(bits);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(0x39, 0x13);
            this.numericUpDown2.TabIndex = 0xac;
            this.numericUpDown2.UseWaitCursor = true;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x7f, 0xf3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x43, 0x11);
            this.label2.TabIndex = 0xad;
            this.label2.Text = "0x00-0x07";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 0x10c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3e, 0x11);
            this.label3.TabIndex = 0xae;
            this.label3.Text = "DataPack";
            this.textBox1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox1.Location = new Point(0x44, 0x10c);
            this.textBox1.MaxLength = 0x1c;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x87, 0x2c);
            this.textBox1.TabIndex = 0xaf;
            this.textBox1.UseWaitCursor = true;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.checkBox4.AutoSize = true;
            this.checkBox4.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.checkBox4.Location = new Point(9, 30);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(0x63, 0x15);
            this.checkBox4.TabIndex = 0xb0;
            this.checkBox4.Text = "数据自动上传";
            this.checkBox4.UseVisualStyleBackColor = false;
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.checkBox4);
            this.panel1.Controls.Add(this.VarName);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.numericUpDown2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(220, 0x21b);
            this.panel1.TabIndex = 0xb1;
            this.panel2.Location = new Point(0x9e, 0x13b);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(40, 10);
            this.panel2.TabIndex = 0xb1;
            base.AllowEndUserDocking = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.ClientSize = new Size(220, 0x21b);
            base.CloseButton = false;
            base.CloseButtonVisible = false;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.Ed_Varms);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.Touch_area);
            base.DockAreas = DockAreas.DockRight;
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frm_ParamConfig";
            base.ShowHint = DockState.DockRight;
            this.Text = "参数配置";
            base.Load += new EventHandler(this.Form6_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize) this.pictureBox4).EndInit();
            ((ISupportInitialize) this.numericUpDown10).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.numericUpDown1).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize) this.numericUpDown2).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Writes the value to Pic_Next as a short, then resolves the file name through GetPicture.
        /// With a non-empty name and an existing file, the preview is built from the file's bytes
        /// in a memory stream. A non-empty name whose file is missing keeps the previous image. An
        /// empty name, or any exception, ticks checkBox1.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            ((ParamCofig) this.o.ConfigObject).Pic_Next = (short) this.numericUpDown1.Value;
            string picturefilename = this.FDocSpace.GetPicture((int) this.numericUpDown1.Value);
            // Cleared first so only a failed lookup leaves it ticked. Ticking it sets the value to
            // -1, which re-enters this handler once unless the value was already -1, since an
            // unchanged Value raises no event.
            this.checkBox1.Checked = false;
            try
            {
                if (picturefilename != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + Globel.ProjectPathName + picturefilename))
                    {
                        this.pictureBox1.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(this.FDocSpace.filepath + Globel.ProjectPathName + picturefilename)));
                    }
                }
                else
                {
                    this.pictureBox1.Image = null;
                    this.checkBox1.Checked = true;
                }
            }
            catch
            {
                this.checkBox1.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of numericUpDown1_ValueChanged for the button-effect picture: stores Pic_On,
        /// previews in pictureBox4 and uses checkBox2 as the "no effect" flag.
        /// </summary>
        private void numericUpDown10_ValueChanged(object sender, EventArgs e)
        {
            ((ParamCofig) this.o.ConfigObject).Pic_On = (short) this.numericUpDown10.Value;
            string picturefilename = this.FDocSpace.GetPicture((int) this.numericUpDown10.Value);
            this.checkBox2.Checked = false;
            try
            {
                if (picturefilename != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + Globel.ProjectPathName + picturefilename))
                    {
                        this.pictureBox4.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(this.FDocSpace.filepath + Globel.ProjectPathName + picturefilename)));
                    }
                }
                else
                {
                    this.pictureBox4.Image = null;
                    this.checkBox2.Checked = true;
                }
            }
            catch
            {
                this.checkBox2.Checked = true;
            }
        }

        /// <summary>
        /// Reads the Language key from the Language section of Lang.ini in the application base
        /// folder. It uses a 1024-character buffer and defaults to "Chinese". Only the controls
        /// assigned here are relabelled; the rest keep their designer text.
        /// </summary>
        public void Set_Text()
        {
            string strUserPath = $"{AppDomain.CurrentDomain.SetupInformation.ApplicationBase}Language\\Lang.ini";
            StringBuilder returnvaluestr = new StringBuilder(0x400);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", returnvaluestr, 0x400, strUserPath);
            string curlanguage = returnvaluestr.ToString().Trim();
            this.classlanguage.change_language(curlanguage);
            this.classlanguage.change_language_ParamConfigForm();
            this.button1.Text = this.classlanguage.myParamConfigForm.button1;
            this.button5.Text = this.classlanguage.myParamConfigForm.button5;
            this.label16.Text = this.classlanguage.myParamConfigForm.label16;
            this.label19.Text = this.classlanguage.myParamConfigForm.label19;
            this.checkBox2.Text = this.classlanguage.myParamConfigForm.checkBox2;
            this.checkBox1.Text = this.classlanguage.myParamConfigForm.checkBox1;
            this.label1.Text = this.classlanguage.myParamConfigForm.label1;
            this.checkBox4.Text = this.classlanguage.myParamConfigForm.checkBox4;
            this.Text = this.classlanguage.myParamConfigForm.Text;
        }

        /// <summary>
        /// Lets through only hex digits in either case, backspace and '.'; any other typed key is
        /// swallowed by setting Handled.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))) || (((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) || (e.KeyChar == '\b'))) || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as textBox1, but a space is also allowed.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))) || (((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) || (e.KeyChar == ' ') || (e.KeyChar == '\b'))) || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When focus leaves the address box, an empty Touch_area is set to "0000"; textBox3's own
        /// text is not changed.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {
            if (this.Touch_area.Text == "")
            {
                this.Touch_area.Text = "0000";
            }
        }

        /// <summary>
        /// Same character filter as textBox3, applied to the key value box.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))) || (((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) || (e.KeyChar == ' ') || (e.KeyChar == '\b'))) || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// With true, each control is bound to one config property, with formatting enabled and
        /// updates on every change rather than on validation. Binding the same control property
        /// twice throws in WinForms, so this should run once per form instance. The false branch
        /// does nothing.
        /// </summary>
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                this.VarName.DataBindings.Add("Text", this.o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Ed_Varms.DataBindings.Add("Text", this.o.ConfigObject, "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown2.DataBindings.Add("Value", this.o.ConfigObject, "VP_Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Touch_area.DataBindings.Add("Text", this.o.ConfigObject, "Touch_Area", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox3.DataBindings.Add("Text", this.o.ConfigObject, "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox4.DataBindings.Add("Text", this.o.ConfigObject, "KeyValue", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown10.DataBindings.Add("Value", this.o.ConfigObject, "Pic_On", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown1.DataBindings.Add("Value", this.o.ConfigObject, "Pic_Next", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox1.DataBindings.Add("Text", this.o.ConfigObject, "Data_pack", true, DataSourceUpdateMode.OnPropertyChanged);
                // The checkbox's Checked state is stored in FEorFD.
                this.checkBox4.DataBindings.Add("Checked", this.o.ConfigObject, "FEorFD", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
            }
        }
    }
}
