using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;



namespace BizDraw.Controls
{
    partial class Frm_ICONRotate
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Icon_ID = new NumericUpDown();
            VarName = new TextBox();
            ICON_Xc = new NumericUpDown();
            ICO_Position = new NumericUpDown();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            Var_Address = new TextBox();
            comboBox1 = new ComboBox();
            label8 = new Label();
            label3 = new Label();
            SP_Address = new TextBox();
            label1 = new Label();
            comboBox2 = new ComboBox();
            label10 = new Label();
            ICON_Yc = new NumericUpDown();
            Yc = new NumericUpDown();
            Xc = new NumericUpDown();
            label6 = new Label();
            V_End = new NumericUpDown();
            V_Begain = new NumericUpDown();
            AL_End = new NumericUpDown();
            AL_Begain = new NumericUpDown();
            Ed_Varms = new TextBox();
            label11 = new Label();
            Comb_Iconfile = new ComboBox();
            button1 = new Button();
            label17 = new Label();
            TxtSP = new TextBox();
            label18 = new Label();
            panel1 = new Panel();
            label5 = new Label();
            numericUpDown1 = new NumericUpDown();
            label13 = new Label();
            label14 = new Label();
            label9 = new Label();
            label12 = new Label();
            label2 = new Label();
            label15 = new Label();
            label4 = new Label();
            label7 = new Label();
            label16 = new Label();
            label19 = new Label();
            numericUpDown6 = new NumericUpDown();
            com_Datawindow = new BizDraw.ComDataGrid.DataWindow();
            groupBox2 = new MyGroupBox();
            Touch_area = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(Icon_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ICON_Xc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ICO_Position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ICON_Yc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Yc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Xc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(V_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(V_Begain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AL_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AL_Begain)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown6)).BeginInit();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // Icon_ID
            // 
            Icon_ID.BackColor = Color.FromArgb(64, 64, 64);
            Icon_ID.BorderStyle = BorderStyle.None;
            Icon_ID.ForeColor = Color.FromArgb(219, 219, 219);
            Icon_ID.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            Icon_ID.Location = new System.Drawing.Point(74, 109);
            Icon_ID.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            Icon_ID.Name = "Icon_ID";
            Icon_ID.Size = new System.Drawing.Size(66, 19);
            Icon_ID.TabIndex = 104;
            // 
            // VarName
            // 
            VarName.BackColor = Color.FromArgb(64, 64, 64);
            VarName.BorderStyle = BorderStyle.None;
            VarName.ForeColor = Color.FromArgb(219, 219, 219);
            VarName.Location = new System.Drawing.Point(74, 4);
            VarName.Name = "VarName";
            VarName.Size = new System.Drawing.Size(121, 16);
            VarName.TabIndex = 103;
            // 
            // ICON_Xc
            // 
            ICON_Xc.BackColor = Color.FromArgb(64, 64, 64);
            ICON_Xc.BorderStyle = BorderStyle.None;
            ICON_Xc.ForeColor = Color.FromArgb(219, 219, 219);
            ICON_Xc.Location = new System.Drawing.Point(37, 159);
            ICON_Xc.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            ICON_Xc.Name = "ICON_Xc";
            ICON_Xc.Size = new System.Drawing.Size(49, 19);
            ICON_Xc.TabIndex = 99;
            // 
            // ICO_Position
            // 
            ICO_Position.Location = new System.Drawing.Point(146, 189);
            ICO_Position.Maximum = new Decimal(new int[] {
            255,
            0,
            0,
            0});
            ICO_Position.Name = "ICO_Position";
            ICO_Position.Size = new System.Drawing.Size(47, 21);
            ICO_Position.TabIndex = 98;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(115, 443);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(71, 16);
            radioButton2.TabIndex = 96;
            radioButton2.TabStop = true;
            radioButton2.Text = "动态分配";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.Visible = false;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(26, 376);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(95, 16);
            radioButton1.TabIndex = 95;
            radioButton1.TabStop = true;
            radioButton1.Text = "配置文件加载";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.Visible = false;
            // 
            // Var_Address
            // 
            Var_Address.BackColor = Color.FromArgb(64, 64, 64);
            Var_Address.BorderStyle = BorderStyle.None;
            Var_Address.ForeColor = Color.FromArgb(219, 219, 219);
            Var_Address.Location = new System.Drawing.Point(113, 58);
            Var_Address.MaxLength = 4;
            Var_Address.Name = "Var_Address";
            Var_Address.Size = new System.Drawing.Size(81, 16);
            Var_Address.TabIndex = 94;
            Var_Address.KeyDown += new KeyEventHandler(this.TxtSP_KeyDown);
            Var_Address.KeyPress += new KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // comboBox1
            // 
            comboBox1.BackColor = Color.FromArgb(64, 64, 64);
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FlatStyle = FlatStyle.Flat;
            comboBox1.ForeColor = Color.FromArgb(219, 219, 219);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "透明", "显示背景" });
            comboBox1.Location = new System.Drawing.Point(86, 381);
            comboBox1.Margin = new Padding(0);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(112, 25);
            comboBox1.TabIndex = 93;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(7, 385);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(56, 17);
            label8.TabIndex = 92;
            label8.Text = "显示模式";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 138);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(96, 17);
            label3.TabIndex = 87;
            label3.Text = "图标旋转中心 ：";
            // 
            // SP_Address
            // 
            SP_Address.Enabled = false;
            SP_Address.Location = new System.Drawing.Point(94, -2);
            SP_Address.Name = "SP_Address";
            SP_Address.Size = new System.Drawing.Size(101, 21);
            SP_Address.TabIndex = 86;
            SP_Address.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(18, 1);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 84;
            label1.Text = "描述指针(SP)";
            label1.Visible = false;
            // 
            // comboBox2
            // 
            comboBox2.BackColor = Color.FromArgb(64, 64, 64);
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FlatStyle = FlatStyle.Flat;
            comboBox2.ForeColor = Color.FromArgb(219, 219, 219);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "指向整型变量", "指向高字节数据", "指向低字节数据" });
            comboBox2.Location = new System.Drawing.Point(86, 460);
            comboBox2.Margin = new Padding(0);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(112, 25);
            comboBox2.TabIndex = 109;
            comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(8, 464);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(63, 17);
            label10.TabIndex = 108;
            label10.Text = "VP_Mode";
            // 
            // ICON_Yc
            // 
            ICON_Yc.BackColor = Color.FromArgb(64, 64, 64);
            ICON_Yc.BorderStyle = BorderStyle.None;
            ICON_Yc.ForeColor = Color.FromArgb(219, 219, 219);
            ICON_Yc.Location = new System.Drawing.Point(119, 159);
            ICON_Yc.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            ICON_Yc.Name = "ICON_Yc";
            ICON_Yc.Size = new System.Drawing.Size(55, 19);
            ICON_Yc.TabIndex = 111;
            // 
            // Yc
            // 
            Yc.Location = new System.Drawing.Point(140, 228);
            Yc.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            Yc.Name = "Yc";
            Yc.Size = new System.Drawing.Size(66, 21);
            Yc.TabIndex = 115;
            Yc.Visible = false;
            // 
            // Xc
            // 
            Xc.Location = new System.Drawing.Point(26, 228);
            Xc.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            Xc.Name = "Xc";
            Xc.Size = new System.Drawing.Size(66, 21);
            Xc.TabIndex = 113;
            Xc.Visible = false;
            // 
            // label6
            // 
            label6.ForeColor = Color.WhiteSmoke;
            label6.Location = new System.Drawing.Point(10, 191);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(182, 34);
            label6.TabIndex = 112;
            label6.Text = "屏幕旋转中心，系统自动默认为配置按钮的左上坐标";
            // 
            // V_End
            // 
            V_End.BackColor = Color.FromArgb(64, 64, 64);
            V_End.BorderStyle = BorderStyle.None;
            V_End.ForeColor = Color.FromArgb(219, 219, 219);
            V_End.Location = new System.Drawing.Point(133, 260);
            V_End.Maximum = new Decimal(new int[] {
            32767,
            0,
            0,
            0});
            V_End.Minimum = new Decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            V_End.Name = "V_End";
            V_End.Size = new System.Drawing.Size(66, 19);
            V_End.TabIndex = 119;
            // 
            // V_Begain
            // 
            V_Begain.BackColor = Color.FromArgb(64, 64, 64);
            V_Begain.BorderStyle = BorderStyle.None;
            V_Begain.ForeColor = Color.FromArgb(219, 219, 219);
            V_Begain.Location = new System.Drawing.Point(133, 233);
            V_Begain.Maximum = new Decimal(new int[] {
            32767,
            0,
            0,
            0});
            V_Begain.Minimum = new Decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            V_Begain.Name = "V_Begain";
            V_Begain.Size = new System.Drawing.Size(66, 19);
            V_Begain.TabIndex = 117;
            // 
            // AL_End
            // 
            AL_End.BackColor = Color.FromArgb(64, 64, 64);
            AL_End.BorderStyle = BorderStyle.None;
            AL_End.ForeColor = Color.FromArgb(219, 219, 219);
            AL_End.Location = new System.Drawing.Point(133, 312);
            AL_End.Maximum = new Decimal(new int[] {
            720,
            0,
            0,
            0});
            AL_End.Name = "AL_End";
            AL_End.Size = new System.Drawing.Size(66, 19);
            AL_End.TabIndex = 123;
            // 
            // AL_Begain
            // 
            AL_Begain.BackColor = Color.FromArgb(64, 64, 64);
            AL_Begain.BorderStyle = BorderStyle.None;
            AL_Begain.ForeColor = Color.FromArgb(219, 219, 219);
            AL_Begain.Location = new System.Drawing.Point(133, 285);
            AL_Begain.Maximum = new Decimal(new int[] {
            720,
            0,
            0,
            0});
            AL_Begain.Name = "AL_Begain";
            AL_Begain.Size = new System.Drawing.Size(66, 19);
            AL_Begain.TabIndex = 121;
            // 
            // Ed_Varms
            // 
            Ed_Varms.Location = new System.Drawing.Point(64, 516);
            Ed_Varms.Name = "Ed_Varms";
            Ed_Varms.Size = new System.Drawing.Size(100, 21);
            Ed_Varms.TabIndex = 160;
            Ed_Varms.Visible = false;
            Ed_Varms.WordWrap = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(102, 161);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(15, 17);
            label11.TabIndex = 110;
            label11.Text = "Y";
            // 
            // Comb_Iconfile
            // 
            Comb_Iconfile.BackColor = Color.FromArgb(64, 64, 64);
            Comb_Iconfile.DropDownStyle = ComboBoxStyle.DropDownList;
            Comb_Iconfile.FlatStyle = FlatStyle.Flat;
            Comb_Iconfile.ForeColor = Color.FromArgb(219, 219, 219);
            Comb_Iconfile.FormattingEnabled = true;
            Comb_Iconfile.Location = new System.Drawing.Point(74, 82);
            Comb_Iconfile.Margin = new Padding(0);
            Comb_Iconfile.Name = "Comb_Iconfile";
            Comb_Iconfile.Size = new System.Drawing.Size(121, 25);
            Comb_Iconfile.TabIndex = 161;
            Comb_Iconfile.SelectedIndexChanged += new EventHandler(this.Comb_Iconfile_SelectedIndexChanged);
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(64, 64, 64);
            button1.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            button1.FlatStyle = FlatStyle.Flat;
            button1.Image = Properties.Resources.add;
            button1.Location = new System.Drawing.Point(140, 108);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(45, 23);
            button1.TabIndex = 162;
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(this.button1_Click);
            // 
            // label17
            // 
            label17.ForeColor = Color.WhiteSmoke;
            label17.Location = new System.Drawing.Point(7, 340);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(189, 47);
            label17.TabIndex = 165;
            label17.Text = "旋转角度，0-720（0x000-0x2D0），单位0.5°";
            // 
            // TxtSP
            // 
            TxtSP.BackColor = Color.FromArgb(64, 64, 64);
            TxtSP.BorderStyle = BorderStyle.None;
            TxtSP.ForeColor = Color.FromArgb(219, 219, 219);
            TxtSP.Location = new System.Drawing.Point(113, 32);
            TxtSP.MaxLength = 4;
            TxtSP.Name = "TxtSP";
            TxtSP.Size = new System.Drawing.Size(81, 16);
            TxtSP.TabIndex = 166;
            TxtSP.KeyDown += new KeyEventHandler(this.TxtSP_KeyDown);
            TxtSP.KeyPress += new KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(17, 161);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(16, 17);
            label18.TabIndex = 172;
            label18.Text = "X";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = Color.FromArgb(51, 51, 51);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(numericUpDown1);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(label19);
            panel1.Controls.Add(ICON_Yc);
            panel1.Controls.Add(numericUpDown6);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(Var_Address);
            panel1.Controls.Add(comboBox2);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(ICON_Xc);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(comboBox1);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(VarName);
            panel1.Controls.Add(AL_End);
            panel1.Controls.Add(TxtSP);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(AL_Begain);
            panel1.Controls.Add(Comb_Iconfile);
            panel1.Controls.Add(Icon_ID);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(V_End);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(V_Begain);
            panel1.Controls.Add(label6);
            panel1.Dock = DockStyle.Fill;
            panel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            panel1.ForeColor = Color.FromArgb(219, 219, 219);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(209, 594);
            panel1.TabIndex = 173;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 425);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 17);
            label5.TabIndex = 232;
            label5.Text = "背景色滤除强度";
            // 
            // numericUpDown1
            // 
            numericUpDown1.BackColor = Color.FromArgb(64, 64, 64);
            numericUpDown1.BorderStyle = BorderStyle.None;
            numericUpDown1.ForeColor = Color.FromArgb(219, 219, 219);
            numericUpDown1.Location = new System.Drawing.Point(140, 425);
            numericUpDown1.Maximum = new Decimal(new int[] {
            63,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(61, 19);
            numericUpDown1.TabIndex = 231;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(9, 319);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(80, 17);
            label13.TabIndex = 219;
            label13.Text = "终止旋转角度";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(9, 293);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(80, 17);
            label14.TabIndex = 218;
            label14.Text = "起始旋转角度";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(9, 264);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(116, 17);
            label9.TabIndex = 217;
            label9.Text = "终止旋转角度变量值";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(9, 237);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(116, 17);
            label12.TabIndex = 216;
            label12.Text = "起始旋转角度变量值";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 61);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(77, 17);
            label2.TabIndex = 215;
            label2.Text = "变量地址(0x)";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(7, 35);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(77, 17);
            label15.TabIndex = 214;
            label15.Text = "描述指针(0x)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(9, 113);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(45, 17);
            label4.TabIndex = 211;
            label4.Text = "图标ID";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(7, 86);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 17);
            label7.TabIndex = 212;
            label7.Text = "图标文件";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(10, 8);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(56, 17);
            label16.TabIndex = 213;
            label16.Text = "名称定义";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(8, 499);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(44, 17);
            label19.TabIndex = 210;
            label19.Text = "初始值";
            // 
            // numericUpDown6
            // 
            numericUpDown6.BackColor = Color.FromArgb(64, 64, 64);
            numericUpDown6.BorderStyle = BorderStyle.None;
            numericUpDown6.ForeColor = Color.FromArgb(219, 219, 219);
            numericUpDown6.Location = new System.Drawing.Point(140, 497);
            numericUpDown6.Maximum = new Decimal(new int[] {
            65535,
            0,
            0,
            0});
            numericUpDown6.Name = "numericUpDown6";
            numericUpDown6.Size = new System.Drawing.Size(61, 19);
            numericUpDown6.TabIndex = 209;
            numericUpDown6.ValueChanged += new EventHandler(this.numericUpDown6_ValueChanged);
            // 
            // com_Datawindow
            // 
            com_Datawindow.FormattingEnabled = true;
            com_Datawindow.Location = new System.Drawing.Point(86, 511);
            com_Datawindow.Name = "com_Datawindow";
            com_Datawindow.NullValue = "";
            com_Datawindow.PopupGridAutoSize = false;
            com_Datawindow.RowFilterVisible = false;
            com_Datawindow.sDisplayField = "";
            com_Datawindow.sDisplayMember = "";
            com_Datawindow.SeparatorChar = "|";
            com_Datawindow.Size = new System.Drawing.Size(101, 20);
            com_Datawindow.sKeyWords = "";
            com_Datawindow.sValueMember = "";
            com_Datawindow.TabIndex = 157;
            com_Datawindow.Value = "";
            com_Datawindow.Visible = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(Touch_area);
            groupBox2.LineColor = Color.FromArgb(18, 150, 219);
            groupBox2.Location = new System.Drawing.Point(20, 509);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(75, 28);
            groupBox2.TabIndex = 83;
            groupBox2.TabStop = false;
            groupBox2.Text = "变量显示区域";
            groupBox2.Visible = false;
            // 
            // Touch_area
            // 
            Touch_area.Enabled = false;
            Touch_area.Location = new System.Drawing.Point(21, 207);
            Touch_area.Name = "Touch_area";
            Touch_area.Size = new System.Drawing.Size(135, 21);
            Touch_area.TabIndex = 32;
            // 
            // Frm_ICONRotate
            // 
            AllowEndUserDocking = false;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(209, 594);
            CloseButton = false;
            CloseButtonVisible = false;
            Controls.Add(panel1);
            Controls.Add(Ed_Varms);
            Controls.Add(com_Datawindow);
            Controls.Add(radioButton2);
            Controls.Add(radioButton1);
            Controls.Add(SP_Address);
            Controls.Add(label1);
            Controls.Add(groupBox2);
            Controls.Add(Xc);
            Controls.Add(Yc);
            Controls.Add(ICO_Position);
            DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Name = "Frm_ICONRotate";
            ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            TabText = "图标旋转指示";
            Text = "图标旋转指示";
            Load += new EventHandler(this.Anim_DisICO_Load);
            ((System.ComponentModel.ISupportInitialize)(Icon_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ICON_Xc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ICO_Position)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ICON_Yc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Yc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Xc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(V_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(V_Begain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AL_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AL_Begain)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown6)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }


        #endregion

        private NumericUpDown Icon_ID;
        private TextBox VarName;
        private NumericUpDown ICON_Xc;
        private NumericUpDown ICO_Position;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox Var_Address;
        private ComboBox comboBox1;
        private Label label8;
        private Label label3;
        private TextBox SP_Address;
        private Label label1;
        private MyGroupBox groupBox2;
        internal TextBox Touch_area;
        private ComboBox comboBox2;
        private Label label10;
        private NumericUpDown ICON_Yc;
        private NumericUpDown Yc;
        private NumericUpDown Xc;
        private Label label6;
        private NumericUpDown V_End;
        private NumericUpDown V_Begain;
        private NumericUpDown AL_End;
        private NumericUpDown AL_Begain;
        public BizDraw.ComDataGrid.DataWindow com_Datawindow;
        private TextBox Ed_Varms;
        private Label label11;
        private ComboBox Comb_Iconfile;
        private Button button1;
        private Label label17;
        private TextBox TxtSP;
        private Label label18;
        private Panel panel1;
        private Label label19;
        private NumericUpDown numericUpDown6;
        private Label label13;
        private Label label14;
        private Label label9;
        private Label label12;
        private Label label2;
        private Label label15;
        private Label label4;
        private Label label7;
        private Label label16;
        private Label label5;
        private NumericUpDown numericUpDown1;
    }
}
