namespace BizDraw.Controls
{
    partial class frm_SliderSet
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.VarName = new System.Windows.Forms.TextBox();
            this.ICO_ID = new System.Windows.Forms.NumericUpDown();
            this.S_ScaleValue = new System.Windows.Forms.NumericUpDown();
            this.ICO_Position = new System.Windows.Forms.NumericUpDown();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Var_Address = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SP_Address = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.E_ScaleValue = new System.Windows.Forms.NumericUpDown();
            this.E_ScalePosition = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.S_ScalePosition = new System.Windows.Forms.NumericUpDown();
            this.LableA = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Ed_Varms = new System.Windows.Forms.TextBox();
            this.Comb_Iconfile = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TxtSP = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDown11 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDown13 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.com_Datawindow = new BizDraw.ComDataGrid.DataWindow();
            ((System.ComponentModel.ISupportInitialize)(this.ICO_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.S_ScaleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ICO_Position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_ScaleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_ScalePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.S_ScalePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            this.SuspendLayout();
            // 
            // VarName
            // 
            this.VarName.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.VarName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VarName.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.VarName.Location = new System.Drawing.Point(75, 4);
            this.VarName.Name = "VarName";
            this.VarName.Size = new System.Drawing.Size(126, 16);
            this.VarName.TabIndex = 102;
            // 
            // ICO_ID
            // 
            this.ICO_ID.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ICO_ID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ICO_ID.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.ICO_ID.Location = new System.Drawing.Point(65, 207);
            this.ICO_ID.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.ICO_ID.Name = "ICO_ID";
            this.ICO_ID.Size = new System.Drawing.Size(66, 19);
            this.ICO_ID.TabIndex = 101;
            // 
            // S_ScaleValue
            // 
            this.S_ScaleValue.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.S_ScaleValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.S_ScaleValue.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.S_ScaleValue.Location = new System.Drawing.Point(120, 91);
            this.S_ScaleValue.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.S_ScaleValue.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.S_ScaleValue.Name = "S_ScaleValue";
            this.S_ScaleValue.Size = new System.Drawing.Size(66, 19);
            this.S_ScaleValue.TabIndex = 99;
            // 
            // ICO_Position
            // 
            this.ICO_Position.Enabled = false;
            this.ICO_Position.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.ICO_Position.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.ICO_Position.Location = new System.Drawing.Point(138, 205);
            this.ICO_Position.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.ICO_Position.Name = "ICO_Position";
            this.ICO_Position.ReadOnly = true;
            this.ICO_Position.Size = new System.Drawing.Size(30, 23);
            this.ICO_Position.TabIndex = 98;
            this.ICO_Position.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.radioButton2.Location = new System.Drawing.Point(97, 462);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 96;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "动态分配";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.radioButton1.Location = new System.Drawing.Point(-3, 462);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 95;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "配置文件加载";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // Var_Address
            // 
            this.Var_Address.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Var_Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Var_Address.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.Var_Address.Location = new System.Drawing.Point(91, 64);
            this.Var_Address.MaxLength = 4;
            this.Var_Address.Name = "Var_Address";
            this.Var_Address.Size = new System.Drawing.Size(110, 16);
            this.Var_Address.TabIndex = 94;
            this.Var_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "透明",
            "显示背景"});
            this.comboBox1.Location = new System.Drawing.Point(102, 232);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(102, 25);
            this.comboBox1.TabIndex = 93;
            // 
            // SP_Address
            // 
            this.SP_Address.Enabled = false;
            this.SP_Address.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.SP_Address.Location = new System.Drawing.Point(98, -7);
            this.SP_Address.Name = "SP_Address";
            this.SP_Address.Size = new System.Drawing.Size(101, 21);
            this.SP_Address.TabIndex = 86;
            this.SP_Address.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label1.Location = new System.Drawing.Point(15, -4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 84;
            this.label1.Text = "描述指针(SP)";
            this.label1.Visible = false;
            // 
            // E_ScaleValue
            // 
            this.E_ScaleValue.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.E_ScaleValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.E_ScaleValue.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.E_ScaleValue.Location = new System.Drawing.Point(120, 120);
            this.E_ScaleValue.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.E_ScaleValue.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.E_ScaleValue.Name = "E_ScaleValue";
            this.E_ScaleValue.Size = new System.Drawing.Size(66, 19);
            this.E_ScaleValue.TabIndex = 107;
            // 
            // E_ScalePosition
            // 
            this.E_ScalePosition.Enabled = false;
            this.E_ScalePosition.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.E_ScalePosition.Location = new System.Drawing.Point(116, 506);
            this.E_ScalePosition.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.E_ScalePosition.Name = "E_ScalePosition";
            this.E_ScalePosition.Size = new System.Drawing.Size(66, 21);
            this.E_ScalePosition.TabIndex = 111;
            this.E_ScalePosition.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label10.Location = new System.Drawing.Point(20, 511);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 110;
            this.label10.Text = "终止刻度坐标";
            this.label10.Visible = false;
            // 
            // S_ScalePosition
            // 
            this.S_ScalePosition.Enabled = false;
            this.S_ScalePosition.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.S_ScalePosition.Location = new System.Drawing.Point(149, 155);
            this.S_ScalePosition.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.S_ScalePosition.Name = "S_ScalePosition";
            this.S_ScalePosition.Size = new System.Drawing.Size(66, 21);
            this.S_ScalePosition.TabIndex = 109;
            // 
            // LableA
            // 
            this.LableA.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.LableA.Location = new System.Drawing.Point(8, 453);
            this.LableA.Name = "LableA";
            this.LableA.Size = new System.Drawing.Size(184, 50);
            this.LableA.TabIndex = 108;
            this.LableA.Text = "起始和终止刻度坐标，系统自动默认为配置按钮的区域范围";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown4.Enabled = false;
            this.numericUpDown4.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown4.Location = new System.Drawing.Point(127, 321);
            this.numericUpDown4.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(52, 19);
            this.numericUpDown4.TabIndex = 113;
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown5.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown5.Location = new System.Drawing.Point(127, 348);
            this.numericUpDown5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(52, 19);
            this.numericUpDown5.TabIndex = 115;
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "横向刻度条",
            "纵向刻度条"});
            this.comboBox2.Location = new System.Drawing.Point(102, 147);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(99, 25);
            this.comboBox2.TabIndex = 117;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label12.Location = new System.Drawing.Point(3, 151);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 17);
            this.label12.TabIndex = 116;
            this.label12.Text = "刻度模式";
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox3.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "指向一个整型变量",
            "指向高字节数据",
            "指向低字节数据"});
            this.comboBox3.Location = new System.Drawing.Point(77, 391);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(127, 25);
            this.comboBox3.TabIndex = 119;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label13.Location = new System.Drawing.Point(3, 395);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 118;
            this.label13.Text = "变量类型";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label11.Location = new System.Drawing.Point(125, 372);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 17);
            this.label11.TabIndex = 120;
            this.label11.Text = "(0--255)";
            // 
            // Ed_Varms
            // 
            this.Ed_Varms.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.Ed_Varms.Location = new System.Drawing.Point(10, 484);
            this.Ed_Varms.Name = "Ed_Varms";
            this.Ed_Varms.Size = new System.Drawing.Size(100, 21);
            this.Ed_Varms.TabIndex = 168;
            this.Ed_Varms.Visible = false;
            this.Ed_Varms.WordWrap = false;
            // 
            // Comb_Iconfile
            // 
            this.Comb_Iconfile.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Comb_Iconfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Comb_Iconfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Comb_Iconfile.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.Comb_Iconfile.FormattingEnabled = true;
            this.Comb_Iconfile.Location = new System.Drawing.Point(102, 177);
            this.Comb_Iconfile.Name = "Comb_Iconfile";
            this.Comb_Iconfile.Size = new System.Drawing.Size(99, 25);
            this.Comb_Iconfile.TabIndex = 169;
            this.Comb_Iconfile.SelectedIndexChanged += new System.EventHandler(this.Comb_Iconfile_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.button1.Image = global::BizDraw.Properties.Resources.add;
            this.button1.Location = new System.Drawing.Point(131, 205);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 23);
            this.button1.TabIndex = 170;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TxtSP
            // 
            this.TxtSP.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TxtSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtSP.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.TxtSP.Location = new System.Drawing.Point(91, 35);
            this.TxtSP.MaxLength = 4;
            this.TxtSP.Name = "TxtSP";
            this.TxtSP.Size = new System.Drawing.Size(110, 16);
            this.TxtSP.TabIndex = 188;
            this.TxtSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSP_KeyPress);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.numericUpDown11);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.comboBox4);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.numericUpDown13);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.numericUpDown6);
            this.panel1.Controls.Add(this.TxtSP);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.Comb_Iconfile);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.Var_Address);
            this.panel1.Controls.Add(this.comboBox3);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.S_ScaleValue);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.ICO_ID);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.VarName);
            this.panel1.Controls.Add(this.numericUpDown5);
            this.panel1.Controls.Add(this.E_ScaleValue);
            this.panel1.Controls.Add(this.numericUpDown4);
            this.panel1.Controls.Add(this.LableA);
            this.panel1.Controls.Add(this.ICO_Position);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 681);
            this.panel1.TabIndex = 189;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 267);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 17);
            this.label20.TabIndex = 240;
            this.label20.Text = "背景色滤除强度";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown1.Location = new System.Drawing.Point(127, 289);
            this.numericUpDown1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(52, 19);
            this.numericUpDown1.TabIndex = 239;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 650);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 238;
            this.label17.Text = "背景亮度";
            // 
            // numericUpDown11
            // 
            this.numericUpDown11.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown11.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown11.Location = new System.Drawing.Point(131, 650);
            this.numericUpDown11.Name = "numericUpDown11";
            this.numericUpDown11.Size = new System.Drawing.Size(66, 19);
            this.numericUpDown11.TabIndex = 237;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 510);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 17);
            this.label18.TabIndex = 236;
            this.label18.Text = "背景显示模式";
            // 
            // comboBox4
            // 
            this.comboBox4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "覆盖背景图片",
            "背景图片叠加模式 1",
            "背景图片叠加模式 2"});
            this.comboBox4.Location = new System.Drawing.Point(89, 540);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(110, 25);
            this.comboBox4.TabIndex = 235;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(19, 624);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 17);
            this.label19.TabIndex = 234;
            this.label19.Text = "图标亮度";
            // 
            // numericUpDown13
            // 
            this.numericUpDown13.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown13.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown13.Location = new System.Drawing.Point(120, 622);
            this.numericUpDown13.Name = "numericUpDown13";
            this.numericUpDown13.Size = new System.Drawing.Size(66, 19);
            this.numericUpDown13.TabIndex = 233;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label6.Location = new System.Drawing.Point(3, 350);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 17);
            this.label6.TabIndex = 226;
            this.label6.Text = "(X)坐标前移偏移量";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label4.Location = new System.Drawing.Point(3, 325);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 17);
            this.label4.TabIndex = 225;
            this.label4.Text = "图标显示(Y)坐标值";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label8.Location = new System.Drawing.Point(3, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 224;
            this.label8.Text = "显示模式";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label7.Location = new System.Drawing.Point(3, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 223;
            this.label7.Text = "图标文件";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label5.Location = new System.Drawing.Point(3, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 222;
            this.label5.Text = "滑动图标";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label14.Location = new System.Drawing.Point(3, 39);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 17);
            this.label14.TabIndex = 221;
            this.label14.Text = "描述指针(0x)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label9.Location = new System.Drawing.Point(3, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 220;
            this.label9.Text = "终止变量刻度值";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label16.Location = new System.Drawing.Point(3, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 219;
            this.label16.Text = "名称定义";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label3.Location = new System.Drawing.Point(3, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 218;
            this.label3.Text = "起始变量刻度值";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label2.Location = new System.Drawing.Point(3, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 217;
            this.label2.Text = "变量地址(0x)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.label15.Location = new System.Drawing.Point(3, 426);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 17);
            this.label15.TabIndex = 216;
            this.label15.Text = "初始值";
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numericUpDown6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown6.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.numericUpDown6.Location = new System.Drawing.Point(77, 424);
            this.numericUpDown6.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDown6.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(102, 19);
            this.numericUpDown6.TabIndex = 215;
            this.numericUpDown6.ValueChanged += new System.EventHandler(this.numericUpDown6_ValueChanged);
            // 
            // com_Datawindow
            // 
            this.com_Datawindow.ForeColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.com_Datawindow.FormattingEnabled = true;
            this.com_Datawindow.Location = new System.Drawing.Point(42, 297);
            this.com_Datawindow.Name = "com_Datawindow";
            this.com_Datawindow.NullValue = "";
            this.com_Datawindow.PopupGridAutoSize = false;
            this.com_Datawindow.RowFilterVisible = false;
            this.com_Datawindow.sDisplayField = "";
            this.com_Datawindow.sDisplayMember = "";
            this.com_Datawindow.SeparatorChar = "|";
            this.com_Datawindow.Size = new System.Drawing.Size(126, 20);
            this.com_Datawindow.sKeyWords = "";
            this.com_Datawindow.sValueMember = "";
            this.com_Datawindow.TabIndex = 161;
            this.com_Datawindow.Value = "";
            this.com_Datawindow.Visible = false;
            // 
            // frm_SliderSet
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(219, 681);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Ed_Varms);
            this.Controls.Add(this.E_ScalePosition);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.SP_Address);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.com_Datawindow);
            this.Controls.Add(this.S_ScalePosition);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frm_SliderSet";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.Text = "滑动刻度指示设置";
            this.Load += new System.EventHandler(this.frm_SliderSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ICO_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.S_ScaleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ICO_Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_ScaleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E_ScalePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.S_ScalePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox VarName;
        private System.Windows.Forms.NumericUpDown ICO_ID;
        private System.Windows.Forms.NumericUpDown S_ScaleValue;
        private System.Windows.Forms.NumericUpDown ICO_Position;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox Var_Address;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox SP_Address;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown E_ScaleValue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LableA;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.NumericUpDown E_ScalePosition;
        internal System.Windows.Forms.NumericUpDown S_ScalePosition;
        internal System.Windows.Forms.ComboBox comboBox2;
        internal System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label11;
        public BizDraw.ComDataGrid.DataWindow com_Datawindow;
        private System.Windows.Forms.TextBox Ed_Varms;
        private System.Windows.Forms.ComboBox Comb_Iconfile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox TxtSP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDown11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
    }
}
