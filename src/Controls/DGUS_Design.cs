/*
 * A dockable document window that takes its tab caption from the language chosen in
 * Language\Lang.ini. It keeps its drawing panel sized to the window and passes resizes on to the
 * attached document space.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    public class DGUS_Design : ToolWindow
    {
        internal BizDraw.Controls.DW_Panel panel5;
        internal System.Windows.Forms.TextBox ED_Desc;
        private IContainer components = null;
        ClassLanguage classlanguage = new ClassLanguage();
        public DGUS_Design()
        {
            // Set_Text must run after InitializeComponent, which assigns the default TabText that
            // Set_Text then replaces.
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);

           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Set_Text()
        {

            // The path is built from the application base directory. The Language key is read with
            // "Chinese" as the default and trimmed before use.
            string Language_INI_DIR = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder str1 = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", str1, 1024, Language_INI_DIR);
            string Language = str1.ToString().Trim();
            classlanguage.change_language(Language);
            classlanguage.change_language_DGUSDesign();
            this.TabText = classlanguage.myDesign.TabText;




        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DGUS_Design));
            this.panel5 = new BizDraw.Controls.DW_Panel(this.components);
            this.ED_Desc = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel5.Location = new System.Drawing.Point(33, 6);
            this.panel5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(128, 125);
            this.panel5.TabIndex = 2;
            // 
            // ED_Desc
            // 
            this.ED_Desc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ED_Desc.ForeColor = System.Drawing.Color.Red;
            this.ED_Desc.Location = new System.Drawing.Point(3, 432);
            this.ED_Desc.Multiline = true;
            this.ED_Desc.Name = "ED_Desc";
            this.ED_Desc.ReadOnly = true;
            this.ED_Desc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ED_Desc.Size = new System.Drawing.Size(73, 6);
            this.ED_Desc.TabIndex = 9;
            this.ED_Desc.Visible = false;
            // 
            // DGUS_Design
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.ClientSize = new System.Drawing.Size(515, 377);
            this.Controls.Add(this.ED_Desc);
            this.Controls.Add(this.panel5);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DGUS_Design";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.TabText = "触控及变量配置";
            this.Text = "触控及变量配置";
            this.Load += new System.EventHandler(this.DGUS_Design_Load);
            this.SizeChanged += new System.EventHandler(this.DGUS_Design_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public TDocumentSpace FDocSpace;

        private void DGUS_Design_SizeChanged(object sender, EventArgs e)
        {
            // The panel fills the whole window. The document space is told of the resize only once
            // both it and its tempeditor exist.
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Size = new System.Drawing.Size(Width, Height);
            if (FDocSpace != null &&
            FDocSpace.tempeditor != null) FDocSpace.tabPage4_SizeChanged(null,null);
        }

        private void DGUS_Design_Load(object sender, EventArgs e)
        {
        }
    }


   
}
