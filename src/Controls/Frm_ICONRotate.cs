/*
 * A docked property panel for one icon-rotation drawing object: it shows localized labels, binds
 * its controls two-way to that object's ConfigObject, and edits the initial value separately as
 * the DataConfig string. The constructor builds the controls and sets their text. FDocSpace and o
 * must be assigned before the Load event, which fills the icon-file list, creates the bindings and
 * reads DataConfig. After that, each control edit writes into the config object at once. Helper
 * handlers pick an icon through a modal selector, limit address boxes to hex-style keys, and
 * resize the initial-value range to match the pointer mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using BizDraw.Objects;
namespace BizDraw.Controls
{
    public partial class Frm_ICONRotate : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Reads the Language key from Language\Lang.ini under the application base directory,
        /// falling back to "Chinese", then loads that language's strings before copying them onto
        /// the controls. The combo items are rebuilt in a fixed order because comboBox1 and
        /// comboBox2 bind SelectedIndex, not text, to Mode and VP_Mode.
        /// </summary>
        public void Set_Text()
        {
            string executable = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder lan = new StringBuilder(1024);

            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", lan, 1024, executable);
            string id = lan.ToString().Trim();
            classlanguage.change_language(id);
            classlanguage.change_language_ICONRotateForm();
            this.label6.Text = classlanguage.myICONRotateForm.label6;
            this.label17.Text = classlanguage.myICONRotateForm.label17;
            this.label13.Text = classlanguage.myICONRotateForm.label13;
            this.label14.Text = classlanguage.myICONRotateForm.label14;
            this.label9.Text = classlanguage.myICONRotateForm.label9;
            this.label12.Text = classlanguage.myICONRotateForm.label12;
            this.label2.Text = classlanguage.myICONRotateForm.label2;
            this.label15.Text = classlanguage.myICONRotateForm.label15;
            this.label4.Text = classlanguage.myICONRotateForm.label4;
            this.label7.Text = classlanguage.myICONRotateForm.label7;
            this.label16.Text = classlanguage.myICONRotateForm.label16;
            this.label19.Text = classlanguage.myICONRotateForm.label19;
            this.label3.Text = classlanguage.myICONRotateForm.label3;
            this.label8.Text = classlanguage.myICONRotateForm.label8;
            this.TabText = classlanguage.myICONRotateForm.TabText;
            this.label5.Text = classlanguage.myICONRotateForm.label5;

            this.comboBox1.Items.Clear();
            this.comboBox1.Items.AddRange(new object[] {
            classlanguage.myICONRotateForm.comboBox1String_1,
            classlanguage.myICONRotateForm.comboBox1String_2});
            this.comboBox2.Items.Clear();
            this.comboBox2.Items.AddRange(new object[] {
           classlanguage.myICONRotateForm.comboBox2String_1,
            classlanguage.myICONRotateForm.comboBox2String_2,
            classlanguage.myICONRotateForm.comboBox2String_3});
        }
        /// <summary>
        /// Both are dereferenced in Load and in the handlers, so the caller has to set them before
        /// the form is shown.
        /// </summary>
        internal TDocumentSpace FDocSpace = null;
        internal DrawRectangle o = null;
        private int CurrImgIndex = 0;
        private ClassLanguage classlanguage = new ClassLanguage();
        frm_ICON_Sel Ffrm_ICON_Sel;
        public Frm_ICONRotate()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since Set_Text writes to labels and combo boxes
            // created there.
            Set_Text();
            Globel.SetType(this);
        }
        private void Anim_DisICO_Load(object sender, EventArgs e)
        {
            // The list starts with "0.icl", and the combo itself is then handed to
            // FDocSpace.LoadIconfile to be filled further.
            Comb_Iconfile.Items.Clear();
            Comb_Iconfile.Items.Add("0.icl");
            FDocSpace.LoadIconfile(Comb_Iconfile);
            // Runs before numericUpDown6 is set, so binding VP_Mode can already fire
            // comboBox2_SelectedIndexChanged and widen that control's range.
            UIBindingData(true);
            Int32 YcValue = 0;
            // If parsing fails, TryParse leaves YcValue at 0. For example, "-5" gives -5 and "abc"
            // gives 0.
            if (Int32.TryParse(((BizDraw.ConfigShow.ShowBase)o.configObject).DataConfig, System.Globalization.NumberStyles.Integer, null, out YcValue) == true)
            {
            }
            // Setting Value raises numericUpDown6_ValueChanged, which writes the value back to
            // DataConfig as text.
            numericUpDown6.Value = Convert.ToDecimal(YcValue);
            // Every spinner gets the same handler, so scrolling the panel never changes a value by
            // accident.
            this.AL_Begain.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.AL_End.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.ICO_Position.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.Icon_ID.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.ICON_Xc.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.ICON_Yc.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.numericUpDown1.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.numericUpDown6.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.V_Begain.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.V_End.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.Xc.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
            this.Yc.MouseWheel += new MouseEventHandler(this.MyMouseWheel);
        }

        /// <summary>
        /// Only true does anything. Calling it twice with true would add a second binding to the
        /// same property, which DataBindings rejects. OnPropertyChanged pushes every edit into
        /// ConfigObject immediately, not on focus loss.
        /// </summary>
        private void UIBindingData(bool isBinding)
        {
            if (isBinding)
            {
                VarName.DataBindings.Add("Text", this.o.ConfigObject, "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                Ed_Varms.DataBindings.Add("Text", this.o.ConfigObject, "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);
                Var_Address.DataBindings.Add("Text", this.o.ConfigObject, "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
                TxtSP.DataBindings.Add("Text", this.o.ConfigObject, "VarDescAddress", true, DataSourceUpdateMode.OnPropertyChanged);
                Touch_area.DataBindings.Add("Text", this.o.ConfigObject, "VarDis_Positon", true, DataSourceUpdateMode.OnPropertyChanged);

                ICON_Xc.DataBindings.Add("Value", this.o.ConfigObject, "ICon_Xc", true, DataSourceUpdateMode.OnPropertyChanged);
                ICON_Yc.DataBindings.Add("Value", this.o.ConfigObject, "ICon_Yc", true, DataSourceUpdateMode.OnPropertyChanged);
                Xc.DataBindings.Add("Value", this.o.ConfigObject, "Xc", true, DataSourceUpdateMode.OnPropertyChanged);
                Yc.DataBindings.Add("Value", this.o.ConfigObject, "Yc", true, DataSourceUpdateMode.OnPropertyChanged);
                V_Begain.DataBindings.Add("Value", this.o.ConfigObject, "V_Begain", true, DataSourceUpdateMode.OnPropertyChanged);
                V_End.DataBindings.Add("Value", this.o.ConfigObject, "V_End", true, DataSourceUpdateMode.OnPropertyChanged);
                AL_Begain.DataBindings.Add("Value", this.o.ConfigObject, "AL_Begain", true, DataSourceUpdateMode.OnPropertyChanged);
                AL_End.DataBindings.Add("Value", this.o.ConfigObject, "AL_End", true, DataSourceUpdateMode.OnPropertyChanged);
                ICO_Position.DataBindings.Add("Value", this.o.ConfigObject, "Icon_lib", true, DataSourceUpdateMode.OnPropertyChanged);
                Icon_ID.DataBindings.Add("Value", this.o.ConfigObject, "ICon_ID", true, DataSourceUpdateMode.OnPropertyChanged);
                comboBox1.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                comboBox2.DataBindings.Add("SelectedIndex", this.o.ConfigObject, "VP_Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                this.Comb_Iconfile.DataBindings.Add("Text", this.o.ConfigObject, "ICOFileName", true, DataSourceUpdateMode.OnPropertyChanged);
                this.numericUpDown1.DataBindings.Add("Value", this.o.ConfigObject, "Filter_Set", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Requires an icon file first. The selector gets the full path built from the document
        /// folder, project path and chosen file name. On OK, the icon ID and the selected
        /// rectangle's top-left corner are written into the bound spinners, and through them into
        /// ConfigObject. The dialog is disposed explicitly because a form shown with ShowDialog is
        /// only hidden when it closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Comb_Iconfile.Text == "")
            {
                Globel.MessageShow("Please Select ICL File");
                return;
            }
            Ffrm_ICON_Sel = new frm_ICON_Sel();
            Ffrm_ICON_Sel.FDocSpace = this.FDocSpace;
            this.Ffrm_ICON_Sel.isSelRect = true;
            Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath + Globel.ProjectPathName + Comb_Iconfile.Text;
            if (Ffrm_ICON_Sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Icon_ID.Value = Ffrm_ICON_Sel.SelICONID;
                ICON_Xc.Value = Ffrm_ICON_Sel.SelRectangle.X;
                ICON_Yc.Value = Ffrm_ICON_Sel.SelRectangle.Y;
            }
            Ffrm_ICON_Sel.Dispose();
        }

        private void Comb_Iconfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ICO_Position is bound to Icon_lib, so changing the file also updates the stored
            // library number.
            ICO_Position.Value = FDocSpace.Get_DigitName(Comb_Iconfile.Text);
        }

        /// <summary>
        /// Set by a Ctrl+V KeyDown and cleared by every other KeyDown. While it is true,
        /// Var_Address_KeyPress lets any character through.
        /// </summary>
        private bool CV = false;
        private void Var_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by TxtSP and Var_Address, both limited to four characters. It accepts 0-9,
            // A-F, a-f, space, backspace (0x08) and '.', and blocks everything else unless CV is
            // set.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                (e.KeyChar == ' ') ||
                (e.KeyChar == 0x08) ||
                (e.KeyChar == '.') || CV == true)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// KeyDown fires before KeyPress for the same key, so CV is already decided when the
        /// KeyPress filter runs.
        /// </summary>
        private void TxtSP_KeyDown(object sender, KeyEventArgs e)
        {
            CV = false;
            Keys kc = e.KeyData;
            if (kc == (Keys.V | Keys.Control))
            {
                CV = true;
                return;
            }
        }

        /// <summary>
        /// Stores the decimal as text, so -5 becomes "-5", the form Load parses back.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            ((BizDraw.ConfigShow.ShowBase)this.o.configObject).DataConfig = this.numericUpDown6.Value.ToString();
        }



        /// <summary>
        /// Index 0 allows -32768..65535, while indices 1 and 2 allow -128..255. Any other index,
        /// such as -1, keeps the current range. Narrowing the range clamps the current value, so
        /// 300 becomes 255 when switching to index 1, and the ValueChanged handler then saves the
        /// clamped value.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                numericUpDown6.Maximum = 65535;
                numericUpDown6.Minimum = -32768;
            }
            if (comboBox2.SelectedIndex == 1 || comboBox2.SelectedIndex == 2)
            {
                numericUpDown6.Maximum = 255;
                numericUpDown6.Minimum = -128;
            }
        }
        /// <summary>
        /// The cast relies on WinForms passing HandledMouseEventArgs for MouseWheel. Marking the
        /// event handled stops the spinner from stepping its value.
        /// </summary>
        private void MyMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((HandledMouseEventArgs)(e)).Handled = true;
        }
    }
}
