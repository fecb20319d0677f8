/*
 * Edits one drawn object whose ConfigObject is a ConfigInput.Key_DO_Ret, shown as a docked panel
 * on the right. On load the controls are bound two-way to that object's properties, so each edit
 * is written into it at once. The "指定" buttons open a frm_imgview picker filled from the task
 * list's picture grid. The chosen index goes into a NumericUpDown whose ValueChanged handler
 * stores it on the config object, loads the matching picture as a thumbnail, and sets or clears
 * the "none" checkbox. The caller must set o and FDocSpace before the form loads, because the Load
 * handler and the picker and value handlers read them.
 */
namespace BizDraw.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using BizDraw.Objects;
    using WeifenLuo.WinFormsUI.Docking;

    public class frm_K_DO_RET : DockContent
    {
        private byte r;
        private byte g;
        private byte b;
        private PageSet FPageSet;
        /// <summary>
        /// Supplies the project folder (filepath), the task list's picture grid and GetPicture,
        /// which the picker and thumbnail code use to build image paths.
        /// </summary>
        internal TDocumentSpace FDocSpace = null;
        private IContainer components = null;
        /// <summary>
        /// Drawn object being edited; every handler that touches it casts its ConfigObject to
        /// ConfigInput.Key_DO_Ret, so another config type makes the cast throw.
        /// </summary>
        internal DrawRectangle o = null;
        /// <summary>
        /// Filled in Form6_Load from the first cell of the picture grid's current row.
        /// </summary>
        private int CurrImgIndex = 0;
        private ClassLanguage classlanguage = new ClassLanguage();
        /// <summary>
        /// A new picker dialog is created on each button click; this field only keeps the most
        /// recent one.
        /// </summary>
        private frm_imgview Fimgview = null;
        /// <summary>
        /// Set by textBox3_KeyDown when Ctrl+V is pressed, so that textBox3_KeyPress lets the
        /// pasted input through its hex filter.
        /// </summary>
        private bool CV = false;
        private Label label2;
        private Label label3;
        private ComboBox Cb_vartype;
        private TextBox VarName;
        private Label label16;
        internal TextBox Touch_area;
        private MyGroupBox groupBox2;
        private CheckBox checkBox2;
        private Label label19;
        private PictureBox pictureBox4;
        private NumericUpDown numericUpDown10;
        private Button button5;
        private Panel panel3;
        private MyGroupBox groupBox1;
        private CheckBox checkNext;
        private Label label1;
        private PictureBox pictureNext;
        private NumericUpDown numericUpDown1;
        private Button button1;
        private MyGroupBox groupBox3;
        private Label label5;
        private TextBox textBox2;
        private Label label6;
        private TextBox textBox1;
        private Label label4;
        private ComboBox comboBox1;
        private MyGroupBox groupBox5;
        private Label label12;
        private NumericUpDown numericUpDown3;
        private Label label13;
        private TextBox textBox5;
        private Label label14;
        private TextBox textBox6;
        private Label label15;
        private ComboBox comboBox3;
        private MyGroupBox groupBox4;
        private Label label8;
        private NumericUpDown numericUpDown2;
        private Label label9;
        private TextBox textBox3;
        private Label label10;
        private TextBox textBox4;
        private Label label11;
        private ComboBox comboBox2;
        private Label label7;
        private NumericUpDown VP_Len;
        private CheckBox checkBox3;
        private TextBox txt_ini3;
        private Label label17;
        private TextBox txt_ini2;
        private Label label18;
        private TextBox txt_ini1;
        private Label label20;

        /// <summary>
        /// InitializeComponent must run before Set_Text, because Set_Text writes translated text
        /// into the controls it creates.
        /// </summary>
        public frm_K_DO_RET()
        {
            this.InitializeComponent();
            this.Set_Text();
            Globel.SetType(this);
        }

        /// <summary>
        /// Picks the page-switch target: the picker gets one item per grid row, with path filepath
        /// + ProjectPathName + cell 1 and cell 0 as its second argument. On OK a negative index
        /// ticks checkNext, whose handler forces -1. Assigning numericUpDown1.Value then fires
        /// numericUpDown1_ValueChanged_1 when the value changes, and that handler stores Pic_Next
        /// and refreshes the thumbnail.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Fimgview = new frm_imgview();
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + Globel.ProjectPathName + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int selectFileIndex = this.Fimgview.SelectFileIndex;
                if (selectFileIndex < 0)
                {
                    this.checkNext.Checked = true;
                }
                else
                {
                    this.checkNext.Checked = false;
                }
                this.numericUpDown1.Value = selectFileIndex;
            }
        }

        /// <summary>
        /// Uses the picker in SetArea mode and shows the chosen file itself in pictureNext without
        /// changing any stored index. The file is read into a MemoryStream first, so the Bitmap
        /// does not hold the file open. An empty name clears the image, and any load error is
        /// swallowed, leaving the previous image in place.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            this.Fimgview = new frm_imgview();
            this.Fimgview.SetArea = true;
            this.Fimgview.FDocSpace = this.FDocSpace;
            for (int i = 0; i < this.FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                this.Fimgview.imageListView1.Items.Add(this.FDocSpace.filepath + Globel.ProjectPathName + this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), this.FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (this.Fimgview.ShowDialog() == DialogResult.OK)
            {
                int selectFileIndex = this.Fimgview.SelectFileIndex;
                string selectFileName = this.Fimgview.SelectFileName;
                try
                {
                    if (selectFileName != "")
                    {
                        if (File.Exists(selectFileName))
                        {
                            this.pictureNext.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(selectFileName)));
                        }
                    }
                    else
                    {
                        this.pictureNext.Image = null;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Overwrites filepath + FileName_13 with the first 0x30 (48) bytes of the config's GetByte
        /// result, followed by two 0xFF bytes, giving a 50-byte file. If GetByte returns fewer than
        /// 48 bytes, Write throws.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            byte[] buffer = ((ConfigInput.Key_DO_Ret)this.o.ConfigObject).GetByte();
            string path = this.FDocSpace.filepath + Globel.FileName_13;
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            stream.Write(buffer, 0, 0x30);
            byte[] buffer2 = new byte[] { 0xff, 0xff };
            stream.Write(buffer2, 0, 2);
            stream.Close();
        }

        /// <summary>
        /// Same flow as button1_Click_1, but for the button-effect picture: a negative index ticks
        /// checkBox2, and the value goes to numericUpDown10, whose handler stores Pic_On.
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
                int selectFileIndex = this.Fimgview.SelectFileIndex;
                string selectFileName = this.Fimgview.SelectFileName;
                if (selectFileIndex < 0)
                {
                    this.checkBox2.Checked = true;
                }
                else
                {
                    this.checkBox2.Checked = false;
                }
                this.numericUpDown10.Value = selectFileIndex;
            }
        }

        /// <summary>
        /// Ticking forces -1, the control's minimum (the decimal bits {1,0,0,sign bit} encode -1),
        /// which means no picture. Unticking leaves the value alone.
        /// </summary>
        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                this.numericUpDown10.Value = -1M;
            }
        }

        /// <summary>
        /// Same rule for the page switch: ticking sets numericUpDown1 to -1.
        /// </summary>
        private void checkNext_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkNext.Checked)
            {
                this.numericUpDown1.Value = -1M;
            }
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
        /// Bindings are added first so the controls show the config values; VarName is then set
        /// again directly from Var_Name. The last step throws if the grid has no current row, or if
        /// cell 0 does not fit in Int16.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            this.UIBindingData(true);
            this.VarName.Text = ((ConfigInput.Key_DO_Ret)this.o.ConfigObject).Var_Name;
            this.CurrImgIndex = Convert.ToInt16(this.FDocSpace.m_taskList.dgvPictureList.Rows[this.FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[0].Value);
        }

        /// <summary>
        /// Builds three groups of the same shape for first press, continuous press and release.
        /// Each has a mode combo (0x00–0x03), two hex address boxes of at most 4 characters
        /// filtered by textBox3_KeyPress, a length from 1 to 255 (default 2) and an initial-value
        /// box. Both picture spinners run from -1 to 0x7FFF (32767) and start at -1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.Touch_area = new TextBox();
            this.label3 = new Label();
            this.Cb_vartype = new ComboBox();
            this.VarName = new TextBox();
            this.label16 = new Label();
            this.panel3 = new Panel();
            this.checkBox3 = new CheckBox();
            this.groupBox5 = new MyGroupBox();
            this.txt_ini3 = new TextBox();
            this.label17 = new Label();
            this.label12 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.label13 = new Label();
            this.textBox5 = new TextBox();
            this.label14 = new Label();
            this.textBox6 = new TextBox();
            this.label15 = new Label();
            this.comboBox3 = new ComboBox();
            this.groupBox4 = new MyGroupBox();
            this.txt_ini2 = new TextBox();
            this.label18 = new Label();
            this.label8 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.label9 = new Label();
            this.textBox3 = new TextBox();
            this.label10 = new Label();
            this.textBox4 = new TextBox();
            this.label11 = new Label();
            this.comboBox2 = new ComboBox();
            this.groupBox3 = new MyGroupBox();
            this.txt_ini1 = new TextBox();
            this.label20 = new Label();
            this.label7 = new Label();
            this.VP_Len = new NumericUpDown();
            this.label5 = new Label();
            this.textBox2 = new TextBox();
            this.label6 = new Label();
            this.textBox1 = new TextBox();
            this.label4 = new Label();
            this.comboBox1 = new ComboBox();
            this.groupBox1 = new MyGroupBox();
            this.checkNext = new CheckBox();
            this.label1 = new Label();
            this.pictureNext = new PictureBox();
            this.numericUpDown1 = new NumericUpDown();
            this.button1 = new Button();
            this.groupBox2 = new MyGroupBox();
            this.checkBox2 = new CheckBox();
            this.label19 = new Label();
            this.pictureBox4 = new PictureBox();
            this.numericUpDown10 = new NumericUpDown();
            this.button5 = new Button();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.numericUpDown3.BeginInit();
            this.groupBox4.SuspendLayout();
            this.numericUpDown2.BeginInit();
            this.groupBox3.SuspendLayout();
            this.VP_Len.BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureNext).BeginInit();
            this.numericUpDown1.BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            this.numericUpDown10.BeginInit();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x40, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "触控区域";
            this.label2.Visible = false;
            this.Touch_area.Enabled = false;
            this.Touch_area.Location = new Point(0x1a, 4);
            this.Touch_area.Name = "Touch_area";
            this.Touch_area.Size = new Size(0x9a, 0x15);
            this.Touch_area.TabIndex = 0x1f;
            this.Touch_area.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(4, 0x1d1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x22;
            this.label3.Text = "变量类型";
            this.label3.Visible = false;
            this.Cb_vartype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cb_vartype.FormattingEnabled = true;
            this.Cb_vartype.Items.AddRange(new object[] { "0x00 按字写入变量", "0x01 写入高字节", "0x02 写入低字节", "位（bit）变量录入" });
            this.Cb_vartype.Location = new Point(0x3f, 0x1cd);
            this.Cb_vartype.Name = "Cb_vartype";
            this.Cb_vartype.Size = new Size(140, 20);
            this.Cb_vartype.TabIndex = 0x23;
            this.Cb_vartype.Visible = false;
            this.VarName.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.VarName.BorderStyle = BorderStyle.None;
            this.VarName.ForeColor = Color.WhiteSmoke;
            this.VarName.Location = new Point(0x52, 12);
            this.VarName.Name = "VarName";
            this.VarName.Size = new Size(0x72, 0x10);
            this.VarName.TabIndex = 0x42;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(5, 10);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x38, 0x11);
            this.label16.TabIndex = 0x41;
            this.label16.Text = "名称定义";
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.panel3.Controls.Add(this.checkBox3);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.VarName);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel3.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(230, 0x2f3);
            this.panel3.TabIndex = 0xaa;
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.checkBox3.Location = new Point(0x2b, 740);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x63, 0x15);
            this.checkBox3.TabIndex = 0xb6;
            this.checkBox3.Text = "数据自动上传";
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox3.Visible = false;
            this.groupBox5.Controls.Add(this.txt_ini3);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.numericUpDown3);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.textBox5);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.textBox6);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.comboBox3);
            this.groupBox5.ForeColor = Color.WhiteSmoke;
            this.groupBox5.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox5.Location = new Point(5, 0x24c);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0xc2, 0x94);
            this.groupBox5.TabIndex = 0xb5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "松开按压";
            this.txt_ini3.Location = new Point(80, 0x75);
            this.txt_ini3.Name = "txt_ini3";
            this.txt_ini3.Size = new Size(100, 0x17);
            this.txt_ini3.TabIndex = 0xe0;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(12, 0x74);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x20, 0x11);
            this.label17.TabIndex = 0xdf;
            this.label17.Text = "初值";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(9, 90);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x38, 0x11);
            this.label12.TabIndex = 0xde;
            this.label12.Text = "数据长度";
            this.numericUpDown3.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown3.BorderStyle = BorderStyle.None;
            this.numericUpDown3.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown3.Location = new Point(0x55, 0x58);
            this.numericUpDown3.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
            this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(0x35, 0x13);
            this.numericUpDown3.TabIndex = 0xdd;
            this.numericUpDown3.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.label13.AutoSize = true;
            this.label13.Location = new Point(9, 0x45);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x3a, 0x11);
            this.label13.TabIndex = 0x24;
            this.label13.Text = "VP3T(0x)";
            this.textBox5.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox5.BorderStyle = BorderStyle.None;
            this.textBox5.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox5.Location = new Point(0x55, 0x2e);
            this.textBox5.MaxLength = 4;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(0x66, 0x10);
            this.textBox5.TabIndex = 0x25;
            this.textBox5.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(9, 0x2d);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x3a, 0x11);
            this.label14.TabIndex = 0x22;
            this.label14.Text = "VP3S(0x)";
            this.textBox6.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox6.BorderStyle = BorderStyle.None;
            this.textBox6.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox6.Location = new Point(0x55, 0x42);
            this.textBox6.MaxLength = 4;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(0x66, 0x10);
            this.textBox6.TabIndex = 0x23;
            this.textBox6.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label15.AutoSize = true;
            this.label15.Location = new Point(11, 0x15);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x20, 0x11);
            this.label15.TabIndex = 1;
            this.label15.Text = "模式";
            this.comboBox3.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.comboBox3.FlatStyle = FlatStyle.Flat;
            this.comboBox3.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] { "0x00", "0x01", "0x02", "0x03" });
            this.comboBox3.Location = new Point(0x55, 14);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(0x67, 0x19);
            this.comboBox3.TabIndex = 0;
            this.groupBox4.Controls.Add(this.txt_ini2);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.numericUpDown2);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.textBox4);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.comboBox2);
            this.groupBox4.ForeColor = Color.WhiteSmoke;
            this.groupBox4.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox4.Location = new Point(5, 0x199);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0xc2, 0x9d);
            this.groupBox4.TabIndex = 180;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "持续按压";
            this.txt_ini2.Location = new Point(80, 120);
            this.txt_ini2.Name = "txt_ini2";
            this.txt_ini2.Size = new Size(100, 0x17);
            this.txt_ini2.TabIndex = 0xe2;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(12, 120);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x20, 0x11);
            this.label18.TabIndex = 0xe1;
            this.label18.Text = "初值";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(9, 90);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x38, 0x11);
            this.label8.TabIndex = 0xde;
            this.label8.Text = "数据长度";
            this.numericUpDown2.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown2.BorderStyle = BorderStyle.None;
            this.numericUpDown2.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown2.Location = new Point(0x55, 90);
            this.numericUpDown2.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(0x35, 0x13);
            this.numericUpDown2.TabIndex = 0xdd;
            this.numericUpDown2.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.label9.AutoSize = true;
            this.label9.Location = new Point(9, 0x45);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x3a, 0x11);
            this.label9.TabIndex = 0x24;
            this.label9.Text = "VP2T(0x)";
            this.textBox3.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox3.BorderStyle = BorderStyle.None;
            this.textBox3.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox3.Location = new Point(0x55, 0x2e);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0x66, 0x10);
            this.textBox3.TabIndex = 0x25;
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(9, 0x2d);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x3a, 0x11);
            this.label10.TabIndex = 0x22;
            this.label10.Text = "VP2S(0x)";
            this.textBox4.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox4.BorderStyle = BorderStyle.None;
            this.textBox4.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox4.Location = new Point(0x55, 0x44);
            this.textBox4.MaxLength = 4;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(0x66, 0x10);
            this.textBox4.TabIndex = 0x23;
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(11, 0x15);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x20, 0x11);
            this.label11.TabIndex = 1;
            this.label11.Text = "模式";
            this.comboBox2.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.comboBox2.FlatStyle = FlatStyle.Flat;
            this.comboBox2.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "0x00", "0x01", "0x02", "0x03" });
            this.comboBox2.Location = new Point(0x55, 0x10);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(0x67, 0x19);
            this.comboBox2.TabIndex = 0;
            this.groupBox3.Controls.Add(this.txt_ini1);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.VP_Len);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.ForeColor = Color.WhiteSmoke;
            this.groupBox3.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox3.Location = new Point(5, 230);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0xc2, 0xa2);
            this.groupBox3.TabIndex = 0xb3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "第一次按压";
            this.txt_ini1.Location = new Point(0x51, 120);
            this.txt_ini1.Name = "txt_ini1";
            this.txt_ini1.Size = new Size(100, 0x17);
            this.txt_ini1.TabIndex = 0xe2;
            this.label20.AutoSize = true;
            this.label20.Location = new Point(12, 0x79);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x20, 0x11);
            this.label20.TabIndex = 0xe1;
            this.label20.Text = "初值";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(9, 90);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x38, 0x11);
            this.label7.TabIndex = 0xde;
            this.label7.Text = "数据长度";
            this.VP_Len.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.VP_Len.BorderStyle = BorderStyle.None;
            this.VP_Len.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.VP_Len.Location = new Point(0x54, 90);
            this.VP_Len.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
            this.VP_Len.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.VP_Len.Name = "VP_Len";
            this.VP_Len.Size = new Size(0x35, 0x13);
            this.VP_Len.TabIndex = 0xdd;
            this.VP_Len.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.label5.AutoSize = true;
            this.label5.Location = new Point(9, 0x45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3a, 0x11);
            this.label5.TabIndex = 0x24;
            this.label5.Text = "VP1T(0x)";
            this.textBox2.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox2.Location = new Point(0x54, 0x43);
            this.textBox2.MaxLength = 4;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x66, 0x10);
            this.textBox2.TabIndex = 0x25;
            this.textBox2.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 0x2d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3a, 0x11);
            this.label6.TabIndex = 0x22;
            this.label6.Text = "VP1S(0x)";
            this.textBox1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.textBox1.Location = new Point(0x54, 0x2e);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x66, 0x10);
            this.textBox1.TabIndex = 0x23;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 0x15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x20, 0x11);
            this.label4.TabIndex = 1;
            this.label4.Text = "模式";
            this.comboBox1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.comboBox1.FlatStyle = FlatStyle.Flat;
            this.comboBox1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "0x00", "0x01", "0x02", "0x03" });
            this.comboBox1.Location = new Point(0x54, 0x10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x67, 0x19);
            this.comboBox1.TabIndex = 0;
            this.groupBox1.Controls.Add(this.checkNext);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureNext);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox1.Location = new Point(5, 0x89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0xc2, 0x59);
            this.groupBox1.TabIndex = 0xb2;
            this.groupBox1.TabStop = false;
            this.checkNext.AutoSize = true;
            this.checkNext.Location = new Point(4, 0x3f);
            this.checkNext.Name = "checkNext";
            this.checkNext.Size = new Size(0x6f, 0x15);
            this.checkNext.TabIndex = 0x49;
            this.checkNext.Text = "不进行页面切换";
            this.checkNext.UseVisualStyleBackColor = true;
            this.checkNext.CheckedChanged += new EventHandler(this.checkNext_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x44, 0x11);
            this.label1.TabIndex = 0x45;
            this.label1.Text = "页面切换：";
            this.pictureNext.Location = new Point(0x7a, 12);
            this.pictureNext.Name = "pictureNext";
            this.pictureNext.Size = new Size(0x44, 0x47);
            this.pictureNext.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureNext.TabIndex = 0x48;
            this.pictureNext.TabStop = false;
            this.numericUpDown1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown1.BorderStyle = BorderStyle.None;
            this.numericUpDown1.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown1.Location = new Point(12, 0x1f);
            this.numericUpDown1.Maximum = new decimal(new int[] { 0x7fff, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x2f, 0x13);
            this.numericUpDown1.TabIndex = 70;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged_1);
            this.button1.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button1.FlatAppearance.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(0x42, 0x18);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x35, 0x25);
            this.button1.TabIndex = 0x47;
            this.button1.Text = "指定";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.numericUpDown10);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.LineColor = Color.FromArgb(0x12, 150, 0xdb);
            this.groupBox2.Location = new Point(6, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0xc1, 0x58);
            this.groupBox2.TabIndex = 0x4b;
            this.groupBox2.TabStop = false;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(2, 60);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x57, 0x15);
            this.checkBox2.TabIndex = 0x49;
            this.checkBox2.Text = "无按钮效果";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged_1);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(2, 9);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x44, 0x11);
            this.label19.TabIndex = 0x45;
            this.label19.Text = "按钮效果：";
            this.pictureBox4.Location = new Point(0x7a, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(0x44, 0x47);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0x48;
            this.pictureBox4.TabStop = false;
            this.numericUpDown10.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.numericUpDown10.BorderStyle = BorderStyle.None;
            this.numericUpDown10.ForeColor = Color.FromArgb(0xdb, 0xdb, 0xdb);
            this.numericUpDown10.Location = new Point(9, 0x1f);
            this.numericUpDown10.Maximum = new decimal(new int[] { 0x7fff, 0, 0, 0 });
            this.numericUpDown10.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new Size(0x2f, 0x13);
            this.numericUpDown10.TabIndex = 70;
            this.numericUpDown10.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown10.ValueChanged += new EventHandler(this.numericUpDown10_ValueChanged);
            this.button5.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button5.FlatAppearance.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(0x3e, 0x19);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0x38, 0x20);
            this.button5.TabIndex = 0x47;
            this.button5.Text = "指定";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            base.AllowEndUserDocking = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.ClientSize = new Size(230, 0x2f3);
            base.CloseButton = false;
            base.CloseButtonVisible = false;
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.Cb_vartype);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.Touch_area);
            base.Controls.Add(this.label2);
            base.DockAreas = DockAreas.DockRight;
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frm_K_DO_RET";
            base.ShowHint = DockState.DockRight;
            this.Text = "同步数据返回";
            base.Load += new EventHandler(this.Form6_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.numericUpDown3.EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.numericUpDown2.EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.VP_Len.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.pictureNext).EndInit();
            this.numericUpDown1.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            this.numericUpDown10.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stores the value as Pic_On; the range -1..32767 always fits Int16. The checkbox is
        /// cleared first and ticked again only when GetPicture returns "" or loading throws.
        /// Ticking it calls checkBox2_CheckedChanged_1, which sets -1. For example, a value of 5
        /// with no picture becomes -1, and this handler then runs a second time with -1. If the
        /// name is set but the file is missing, the old thumbnail stays and the box stays clear.
        /// </summary>
        private void numericUpDown10_ValueChanged(object sender, EventArgs e)
        {
            ((ConfigInput.Key_DO_Ret)this.o.ConfigObject).Pic_On = Convert.ToInt16(this.numericUpDown10.Value);
            string picture = this.FDocSpace.GetPicture(Convert.ToInt32(this.numericUpDown10.Value));
            this.checkBox2.Checked = false;
            try
            {
                if (picture != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + Globel.ProjectPathName + picture))
                    {
                        this.pictureBox4.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(this.FDocSpace.filepath + Globel.ProjectPathName + picture)));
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
        /// Mirror of numericUpDown10_ValueChanged for the page switch. It stores Pic_Next and
        /// drives pictureNext and checkNext the same way, including re-entry through
        /// checkNext_CheckedChanged when no picture is found.
        /// </summary>
        private void numericUpDown1_ValueChanged_1(object sender, EventArgs e)
        {
            ((ConfigInput.Key_DO_Ret)this.o.ConfigObject).Pic_Next = Convert.ToInt16(this.numericUpDown1.Value);
            string picture = this.FDocSpace.GetPicture(Convert.ToInt32(this.numericUpDown1.Value));
            this.checkNext.Checked = false;
            try
            {
                if (picture != "")
                {
                    if (File.Exists(this.FDocSpace.filepath + Globel.ProjectPathName + picture))
                    {
                        this.pictureNext.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(this.FDocSpace.filepath + Globel.ProjectPathName + picture)));
                    }
                }
                else
                {
                    this.pictureNext.Image = null;
                    this.checkNext.Checked = true;
                }
            }
            catch
            {
                this.checkNext.Checked = true;
            }
        }

        /// <summary>
        /// Reads key "Language" in section "Language" of Language\Lang.ini under the application
        /// base folder, into a 1024-character (0x400) buffer, falling back to "Chinese". It then
        /// replaces the captions listed below; the VP address labels, checkBox3 and the hidden
        /// controls keep their designer text.
        /// </summary>
        public void Set_Text()
        {
            string lpFileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"Language\Lang.ini";
            StringBuilder lpReturnedString = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", lpReturnedString, 0x400, lpFileName);
            string str2 = lpReturnedString.ToString().Trim();
            this.classlanguage.change_language(str2);
            this.classlanguage.change_language_K_DO_RETForm();
            this.label16.Text = this.classlanguage.myK_DO_RETForm.label16;
            this.checkBox2.Text = this.classlanguage.myK_DO_RETForm.checkBox2;
            this.label19.Text = this.classlanguage.myK_DO_RETForm.label19;
            this.button5.Text = this.classlanguage.myK_DO_RETForm.button5;
            this.groupBox5.Text = this.classlanguage.myK_DO_RETForm.groupBox5;
            this.label12.Text = this.classlanguage.myK_DO_RETForm.label12;
            this.label15.Text = this.classlanguage.myK_DO_RETForm.label15;
            this.groupBox4.Text = this.classlanguage.myK_DO_RETForm.groupBox4;
            this.label8.Text = this.classlanguage.myK_DO_RETForm.label8;
            this.label11.Text = this.classlanguage.myK_DO_RETForm.label11;
            this.groupBox3.Text = this.classlanguage.myK_DO_RETForm.groupBox3;
            this.label7.Text = this.classlanguage.myK_DO_RETForm.label7;
            this.label4.Text = this.classlanguage.myK_DO_RETForm.label4;
            this.checkNext.Text = this.classlanguage.myK_DO_RETForm.checkNext;
            this.label1.Text = this.classlanguage.myK_DO_RETForm.label1;
            this.button1.Text = this.classlanguage.myK_DO_RETForm.button1;
            this.Text = this.classlanguage.myK_DO_RETForm.Text;
            this.label17.Text = this.classlanguage.myK_DO_RETForm.label17;
            this.label18.Text = this.classlanguage.myK_DO_RETForm.label18;
            this.label20.Text = this.classlanguage.myK_DO_RETForm.label20;
        }

        /// <summary>
        /// Runs before KeyPress for each key. CV is reset on every key, and only the exact
        /// combination Ctrl+V sets it, so Ctrl+Shift+V does not.
        /// </summary>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            this.CV = false;
            switch (e.KeyData)
            {
                case (Keys.V | Keys.Control):
                    this.CV = true;
                    break;
            }
        }

        /// <summary>
        /// Accepts 0–9, A–F, a–f, space, backspace and '.', or any character while CV is set;
        /// everything else is marked handled and dropped. For example, 'G' is rejected and 'f' is
        /// accepted. It is attached to the six address boxes, whose MaxLength of 4 allows at most a
        /// value such as "1A2F".
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))) || (e.KeyChar == ' ')) || ((e.KeyChar == '\b') || (e.KeyChar == '.'))) || this.CV)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads Touch_area rather than the sender, and puts "0000" there when it is empty.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e)
        {
            if (this.Touch_area.Text == "")
            {
                this.Touch_area.Text = "0000";
            }
        }

        /// <summary>
        /// Binds each control to a Key_DO_Ret property with formatting on and OnPropertyChanged, so
        /// each change is pushed to the config object immediately. The mode combos bind
        /// SelectedIndex, so index 0..3 matches items 0x00..0x03. Calling with true a second time
        /// makes DataBindings.Add throw for a property that is already bound; false does nothing.
        /// </summary>
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                this.VarName.DataBindings.Add("Text", this.o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Touch_area.DataBindings.Add("Text", this.o.ConfigObject, "Touch_Area", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown10.DataBindings.Add("Value", this.o.ConfigObject, "Pic_On", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown1.DataBindings.Add("Value", this.o.ConfigObject, "Pic_Next", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox1.DataBindings.Add("Text", this.o.ConfigObject, "VP1Str", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox2.DataBindings.Add("Text", this.o.ConfigObject, "VP1TStr", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox3.DataBindings.Add("Text", this.o.ConfigObject, "VP2Str", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox4.DataBindings.Add("Text", this.o.ConfigObject, "VP2TStr", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox5.DataBindings.Add("Text", this.o.ConfigObject, "VP3Str", true, DataSourceUpdateMode.OnPropertyChanged);
                this.textBox6.DataBindings.Add("Text", this.o.ConfigObject, "VP3TStr", true, DataSourceUpdateMode.OnPropertyChanged);
                this.comboBox1.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "TP_ON", true, DataSourceUpdateMode.OnPropertyChanged);
                this.comboBox2.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "TP_ON_C", true, DataSourceUpdateMode.OnPropertyChanged);
                this.comboBox3.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "TP_OFF", true, DataSourceUpdateMode.OnPropertyChanged);
                this.VP_Len.DataBindings.Add("Value", this.o.ConfigObject, "LEN1", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown2.DataBindings.Add("Value", this.o.ConfigObject, "LEN2", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown3.DataBindings.Add("Value", this.o.ConfigObject, "LEN3", true, DataSourceUpdateMode.OnPropertyChanged);
                this.txt_ini1.DataBindings.Add("Text", this.o.ConfigObject, "ini1", true, DataSourceUpdateMode.OnPropertyChanged);
                this.txt_ini2.DataBindings.Add("Text", this.o.ConfigObject, "ini2", true, DataSourceUpdateMode.OnPropertyChanged);
                this.txt_ini3.DataBindings.Add("Text", this.o.ConfigObject, "ini3", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
    }
}
