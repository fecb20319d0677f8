/*
 * Docked panel that edits the name, descriptor address and variable address of the configuration
 * object held by o, with label text taken from the language set in Lang.ini. On Load the text
 * boxes are bound to o.ConfigObject, so o must be assigned before the form loads. The address
 * boxes accept only hex-like keys unless Ctrl+V was just pressed. The picker opened by
 * button2_Click fills them from a chosen point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BizDraw.ConfigShow;
using BizDraw.ComDataGrid;
using BizDraw.ConfigInput;
using BizDraw.Objects;

namespace BizDraw.Controls
{
    public class frm_BaseApply : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        internal TDocumentSpace FDocSpace = null;
        internal BizDraw.Objects.DrawRectangle o = null;
        private int CurrImgIndex = 0;
        private PageSet FPageSet;
        private ClassLanguage classlanguage = new ClassLanguage();
        private System.ComponentModel.IContainer components = null;
        private bool CV = false;
        /// <summary>
        /// Reads the Language key from the Language section of Lang.ini in the application folder,
        /// defaulting to Chinese, and applies that language's strings to the three labels and the
        /// tab.
        /// </summary>
        public void Set_Text()
        {
            string fullPath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            string fileName = fullPath;
            string language;
            System.Text.StringBuilder writeValue = new System.Text.StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", writeValue, 1024, fileName);
            language = writeValue.ToString().Trim();
            classlanguage.change_language(language);
            classlanguage.change_language_frm_BaseApplyForm();
            label2.Text = classlanguage.myfrm_BaseApplyForm.label2;
            label3.Text = classlanguage.myfrm_BaseApplyForm.label3;
            label16.Text = classlanguage.myfrm_BaseApplyForm.label16;
            this.TabText = classlanguage.myfrm_BaseApplyForm.TabText;
        }
        /// <summary>
        /// InitializeComponent must run first because Set_Text writes into labels it creates.
        /// </summary>
        public frm_BaseApply()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }
        /// <summary>
        /// OnPropertyChanged pushes each keystroke into the matching property, so typing in
        /// Var_Address sets VarStrPoint at once. Passing false does nothing, and bindings are only
        /// added, never removed.
        /// </summary>
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                VarName.DataBindings.Add("Text", o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                TxtSP.DataBindings.Add("Text", o.ConfigObject, "VarDescAddress", true, DataSourceUpdateMode.OnPropertyChanged);
                Ed_Varms.DataBindings.Add("Text", o.ConfigObject, "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);
                Var_Address.DataBindings.Add("Text", o.ConfigObject, "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
            }
        }

        private void frm_ImgAnimate_Load(object sender, EventArgs e)
        {
            UIBindingData(true);
        }

        /// <summary>
        /// Needs FDocSpace set. Shows the point table modally in address-select mode; when a point
        /// is chosen, its address and MS value go into the text boxes and, through the bindings,
        /// into the configuration object.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FPageSet = new PageSet();
            FPageSet.FDocument = FDocSpace.tempeditor.Document;   //传递组态图对象到点位表
            FPageSet.FDocSpace = FDocSpace;
            FPageSet.AddressSelect = true;
            FPageSet.ShowDialog();
            if (FPageSet.SelParam != null)
            {
                Var_Address.Text = FPageSet.SelParam.ParamAddress.ToString();
                Ed_Varms.Text = FPageSet.SelParam.ParamMS.ToString();
            }
        }

        /// <summary>
        /// Shared by both address boxes: lets through hex digits, space, backspace (char 8) and
        /// '.', and blocks other keys unless the KeyDown handler has just seen Ctrl+V.
        /// </summary>
        private void Var_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar == ' ') || (e.KeyChar == (char)8) || (e.KeyChar == '.')) || CV == true)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Runs before KeyPress for the same key, and CV is cleared on every key, so only the
        /// keypress that comes with Ctrl+V itself is let through.
        /// </summary>
        private void TxtSP_KeyDown(object sender, KeyEventArgs e)
        {
            CV = false;
            Keys k = e.KeyData;
            if (k == (Keys.V | Keys.Control))
                CV = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.VarName = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.SP_Address = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Var_Address = new System.Windows.Forms.TextBox();
            this.com_Datawindow = new BizDraw.ComDataGrid.DataWindow();
            this.Ed_Varms = new System.Windows.Forms.TextBox();
            this.TxtSP = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VarName
            // 
            this.VarName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.VarName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VarName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.VarName.Location = new System.Drawing.Point(86, 7);
            this.VarName.Name = "VarName";
            this.VarName.Size = new System.Drawing.Size(110, 16);
            this.VarName.TabIndex = 113;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(113, 367);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 111;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "动态分配";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 367);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 110;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "配置文件加载";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // SP_Address
            // 
            this.SP_Address.Enabled = false;
            this.SP_Address.Location = new System.Drawing.Point(95, 411);
            this.SP_Address.Name = "SP_Address";
            this.SP_Address.Size = new System.Drawing.Size(101, 21);
            this.SP_Address.TabIndex = 108;
            this.SP_Address.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 414);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 106;
            this.label1.Text = "描述指针(SP)";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.VarName);
            this.panel1.Controls.Add(this.Var_Address);
            this.panel1.Controls.Add(this.TxtSP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 444);
            this.panel1.TabIndex = 146;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 17);
            this.label2.TabIndex = 145;
            this.label2.Text = "变量地址(0x)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 17);
            this.label3.TabIndex = 144;
            this.label3.Text = "描述指针(0x)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 143;
            this.label16.Text = "名称定义";
            // 
            // Var_Address
            // 
            this.Var_Address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Var_Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Var_Address.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Var_Address.Location = new System.Drawing.Point(86, 66);
            this.Var_Address.MaxLength = 4;
            this.Var_Address.Name = "Var_Address";
            this.Var_Address.Size = new System.Drawing.Size(81, 16);
            this.Var_Address.TabIndex = 116;
            this.Var_Address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSP_KeyDown);
            this.Var_Address.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // com_Datawindow
            // 
            this.com_Datawindow.FormattingEnabled = true;
            this.com_Datawindow.Location = new System.Drawing.Point(48, 186);
            this.com_Datawindow.Name = "com_Datawindow";
            this.com_Datawindow.NullValue = "";
            this.com_Datawindow.PopupGridAutoSize = false;
            this.com_Datawindow.RowFilterVisible = false;
            this.com_Datawindow.sDisplayField = "";
            this.com_Datawindow.sDisplayMember = "";
            this.com_Datawindow.SeparatorChar = "|";
            this.com_Datawindow.Size = new System.Drawing.Size(125, 20);
            this.com_Datawindow.sKeyWords = "";
            this.com_Datawindow.sValueMember = "";
            this.com_Datawindow.TabIndex = 125;
            this.com_Datawindow.Value = "";
            this.com_Datawindow.Visible = false;
            // 
            // Ed_Varms
            // 
            this.Ed_Varms.Location = new System.Drawing.Point(73, 212);
            this.Ed_Varms.Name = "Ed_Varms";
            this.Ed_Varms.Size = new System.Drawing.Size(100, 21);
            this.Ed_Varms.TabIndex = 126;
            this.Ed_Varms.Visible = false; 
            this.Ed_Varms.WordWrap = false; 
            // 
            // TxtSP
            // 
            this.TxtSP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.TxtSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtSP.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.TxtSP.Location = new System.Drawing.Point(86, 38);
            this.TxtSP.MaxLength = 4;
            this.TxtSP.Name = "TxtSP";
            this.TxtSP.Size = new System.Drawing.Size(81, 16);
            this.TxtSP.TabIndex = 142;
            this.TxtSP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSP_KeyDown);
            this.TxtSP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Var_Address_KeyPress);
            // 
            // frm_BaseApply
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 444);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Ed_Varms);
            this.Controls.Add(this.com_Datawindow);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.SP_Address);
            this.Controls.Add(this.label1);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frm_BaseApply";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.TabText = "特殊行业应用";
            this.Text = "特殊行业应用";
            this.Load += new System.EventHandler(this.frm_ImgAnimate_Load); 
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox VarName;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox SP_Address;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Var_Address;
        public BizDraw.ComDataGrid.DataWindow com_Datawindow;
        private System.Windows.Forms.TextBox Ed_Varms;
        private System.Windows.Forms.TextBox TxtSP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label16;
        
        #endregion
    }
}
