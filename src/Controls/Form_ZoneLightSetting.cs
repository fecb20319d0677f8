/*
 * A docked property panel that edits the name, description pointer, variable address and Var_MS of
 * o.ConfigObject through two-way bindings created when the form loads. The field o must be
 * assigned before Load fires, because UIBindingData dereferences it. Set_Text reads a language
 * name from Language\Lang.ini under the application base and picks Chinese or English captions.
 * The KeyPress filter limits the two hex address boxes to hex digits, space, backspace and dot,
 * unless the last key down was Ctrl+V.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    public class Form_ZoneLightSetting : DockContent
    {
        internal TDocumentSpace FDocSpace = null;
        internal BizDraw.Objects.DrawRectangle o = null;
        /// <summary>
        /// Set by TxtSP_KeyDown on every key down in the address boxes; it is true only after
        /// Ctrl+V, which lets the next KeyPress through unfiltered.
        /// </summary>
        bool CV = false;
        int CurrImgIndex = 0;
        ClassLanguage classlanguage = new ClassLanguage();
        private TextBox VarName;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox Var_Address;
        private TextBox SP_Address;
        private Label label1;
        private MyGroupBox groupBox2;
        internal TextBox Touch_area;
        public BizDraw.ComDataGrid.DataWindow com_Datawindow;
        
        private TextBox Ed_Varms;
        private TextBox TxtSP;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label2;
        private Label label4;
        private Label label16;

        #region 允许多语言
        /// <summary>
        /// "Chinese" is passed as the default value. Any other trimmed value selects the English
        /// captions.
        /// </summary>
        public void Set_Text()
        {
   
                string языкФайл = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini"; //文件路径

                StringBuilder языкСИ = new StringBuilder(1024);
                ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", языкСИ, 1024, языкФайл);
                String языкИМЯ = языкСИ.ToString().Trim();
                classlanguage.change_language(языкИМЯ);
                if (языкИМЯ == "Chinese")
                {
                    label1.Text = "描述指针(SP)";
                    label2.Text =  "变量地址(0x)";
                    label4.Text= "描述指针(0x)" ;
                    label16.Text = "名称定义";

                    groupBox2.Text = "变量显示区域";
                   
                    this.TabText = "区域亮度调节";
                    this.Text = "区域亮度调节";


                }
                else
                {
                    label1.Text = "SP";
                    label2.Text = "VP(0x)";
                    label4.Text = "SP(0x)";
                    label16.Text = "Name";

                    groupBox2.Text = "Variable display area";
        
                    this.TabText = "Brightness";

                    this.Text = "Brightness";


                }
            
        

         
        }
        #endregion
       
       
        public Form_ZoneLightSetting()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
            
        }

        private void Form_ZoneLightSetting_Load(object sender, EventArgs e)
        {
            UIBindingData(true);
        }
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                // OnPropertyChanged pushes every keystroke into the bound object, so the
                // VarStrPoint setter runs on each edit, including on partial text.
                VarName.DataBindings.Add("Text", o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                TxtSP.DataBindings.Add("Text", o.ConfigObject, "VarDescAddress", true, DataSourceUpdateMode.OnPropertyChanged);
                Var_Address.DataBindings.Add("Text", o.ConfigObject, "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
                Ed_Varms.DataBindings.Add("Text", o.ConfigObject, "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
            }
        }
        /// <summary>
        /// Accepts 0-9, A-F, a-f, space, backspace (char 8) and dot; every other key is swallowed
        /// unless CV is set.
        /// </summary>
        private void Var_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == ' ' || e.KeyChar == (char)8 || e.KeyChar == '.' || CV)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == ' ' || e.KeyChar == (char)8 || e.KeyChar == '.' || CV)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Handles key down for both Var_Address and TxtSP, and resets CV each time, so only the
        /// keystroke right after Ctrl+V bypasses the filter.
        /// </summary>
        private void TxtSP_KeyDown(object sender, KeyEventArgs e)
        {
            CV = false;
            if (e.KeyData == (Keys.Control | Keys.V))
                CV = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.VarName = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Var_Address = new System.Windows.Forms.TextBox();
            this.SP_Address = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Ed_Varms = new System.Windows.Forms.TextBox();
            this.TxtSP = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox2 = new BizDraw.Controls.MyGroupBox();
            this.Touch_area = new System.Windows.Forms.TextBox();
            this.com_Datawindow = new BizDraw.ComDataGrid.DataWindow();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // VarName
            // 
            this.VarName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.VarName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VarName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.VarName.Location = new System.Drawing.Point(80, 4);
            this.VarName.Name = "VarName";
            this.VarName.Size = new System.Drawing.Size(110, 16);
            this.VarName.TabIndex = 103;
            //
            // radioButton2
            //
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(127, 500);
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
            this.radioButton1.Location = new System.Drawing.Point(27, 500);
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
            this.Var_Address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Var_Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Var_Address.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Var_Address.Location = new System.Drawing.Point(107, 76);
            this.Var_Address.MaxLength = 4;
            this.Var_Address.Name = "Var_Address";
            this.Var_Address.Size = new System.Drawing.Size(85, 16);
            this.Var_Address.TabIndex = 94;
            this.Var_Address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSP_KeyDown);
            this.Var_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // SP_Address
            // 
            this.SP_Address.Enabled = false;
            this.SP_Address.Location = new System.Drawing.Point(93, -2);
            this.SP_Address.Name = "SP_Address";
            this.SP_Address.Size = new System.Drawing.Size(101, 21);
            this.SP_Address.TabIndex = 86;
            this.SP_Address.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 84;
            this.label1.Text = "描述指针(SP)";
            this.label1.Visible = false;
            // 
            // Ed_Varms
            // 
            this.Ed_Varms.Location = new System.Drawing.Point(40, 532);
            this.Ed_Varms.Name = "Ed_Varms";
            this.Ed_Varms.Size = new System.Drawing.Size(100, 21);
            this.Ed_Varms.TabIndex = 156;
            this.Ed_Varms.Visible = false;
            this.Ed_Varms.WordWrap = false;
            // 
            // TxtSP
            // 
            this.TxtSP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.TxtSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtSP.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSP.Location = new System.Drawing.Point(107, 41);
            this.TxtSP.MaxLength = 4;
            this.TxtSP.Name = "TxtSP";
            this.TxtSP.Size = new System.Drawing.Size(85, 16);
            this.TxtSP.TabIndex = 189;
            this.TxtSP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSP_KeyDown);
            this.TxtSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.Var_Address);
            this.panel1.Controls.Add(this.TxtSP);
            this.panel1.Controls.Add(this.VarName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 565);
            this.panel1.TabIndex = 191;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 197;
            this.label2.Text = "变量地址(0x)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 17);
            this.label4.TabIndex = 196;
            this.label4.Text = "描述指针(0x)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 192;
            this.label16.Text = "名称定义";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Touch_area);
            this.groupBox2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.groupBox2.Location = new System.Drawing.Point(40, 468);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(80, 10);
            this.groupBox2.TabIndex = 83;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "变量显示区域";
            this.groupBox2.Visible = false;
            // 
            // Touch_area
            // 
            this.Touch_area.Enabled = false;
            this.Touch_area.Location = new System.Drawing.Point(21, 207);
            this.Touch_area.Name = "Touch_area";
            this.Touch_area.Size = new System.Drawing.Size(135, 21);
            this.Touch_area.TabIndex = 32;
            // 
            // com_Datawindow
            // 
            this.com_Datawindow.FormattingEnabled = true;
            this.com_Datawindow.Location = new System.Drawing.Point(34, 48);
            this.com_Datawindow.Name = "com_Datawindow";
            this.com_Datawindow.NullValue = "";
            this.com_Datawindow.PopupGridAutoSize = false;
            this.com_Datawindow.RowFilterVisible = false;
            this.com_Datawindow.sDisplayField = "";
            this.com_Datawindow.sDisplayMember = "";
            this.com_Datawindow.SeparatorChar = "|";
            this.com_Datawindow.Size = new System.Drawing.Size(106, 20);
            this.com_Datawindow.sKeyWords = "";
            this.com_Datawindow.sValueMember = "";
            this.com_Datawindow.TabIndex = 155;
            this.com_Datawindow.Value = "";
            this.com_Datawindow.Visible = false;
            // 
            // Form_ZoneLightSetting
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(220, 565);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Ed_Varms);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.SP_Address);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.com_Datawindow);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Form_ZoneLightSetting";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "区域亮度调节";
            this.Text = "区域亮度调节";
            this.Load += new System.EventHandler(this.Form_ZoneLightSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
