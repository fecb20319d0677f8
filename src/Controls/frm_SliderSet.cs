/*
 * Edits a slider-scale drawing object's settings in a panel docked on the right. The constructor
 * localizes labels and combo box items from the language INI file. Load fills the icon-file list
 * and then binds each control two-way to a property of `o.ConfigObject`, so every edit is written
 * to the object at once. The initial value is not bound: it is parsed from the `DataConfig` string
 * into `numericUpDown6` and written back as a string on each change. `FDocSpace` and `o` must be
 * assigned before the form loads, because Load dereferences both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BizDraw.ConfigShow;


namespace BizDraw.Controls
{
    public partial class frm_SliderSet : DockContent
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used to fill the icon-file list, to resolve the folder of the chosen icon file, and to
        /// supply the document for the page-set dialog.
        /// </summary>
        internal TDocumentSpace FDocSpace = null; //说明参看 LampsSet
        /// <summary>
        /// The object being edited. Its `ConfigObject` is the binding source, and its
        /// `configObject` is cast to ShowBase to read and write `DataConfig`.
        /// </summary>
        internal Objects.DrawRectangle o = null;

        int CurrImgIndex = 0;
        /// <summary>
        /// Holds the localized strings. Set_Text reads them once, and the comboBox2 handler reads
        /// them again each time it relabels the coordinate fields.
        /// </summary>
        ClassLanguage classlanguage = new ClassLanguage();
        public frm_SliderSet()
        {
            // Set_Text overwrites the designer's texts and item lists, so it must run after the
            // controls exist.
            InitializeComponent();
            Set_Text();
            Globel.SetType(this); 
        }

        public void Set_Text()
        {
            // Reads the `Language` key of the `[Language]` section in Language\Lang.ini under the
            // application folder. It falls back to "Chinese" when the key is absent and reads at
            // most 1024 characters.
            string iniPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder buffer = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", buffer, 1024, iniPath);
            string language = buffer.ToString().Trim();
            classlanguage.change_language(language);
            classlanguage.change_language_SliderSetForm();
            label10.Text = classlanguage.mySliderSetForm.label10;
            LableA.Text = classlanguage.mySliderSetForm.LableA;
            label13.Text = classlanguage.mySliderSetForm.label13;
            label6.Text = classlanguage.mySliderSetForm.label6;
            label4.Text = classlanguage.mySliderSetForm.label4;
            label8.Text = classlanguage.mySliderSetForm.label8;
            label7.Text = classlanguage.mySliderSetForm.label7;
            label5.Text = classlanguage.mySliderSetForm.label5;
            label14.Text = classlanguage.mySliderSetForm.label14;
            label9.Text = classlanguage.mySliderSetForm.label9;
            label16.Text = classlanguage.mySliderSetForm.label16;
            label3.Text = classlanguage.mySliderSetForm.label3;
            label2.Text = classlanguage.mySliderSetForm.label2;
            label15.Text = classlanguage.mySliderSetForm.label15;
            label12.Text = classlanguage.mySliderSetForm.label12;
            this.Text = classlanguage.mySliderSetForm.Text;

            // Clear before AddRange so the localized items replace the designer items instead of
            // being appended. The bound `SelectedIndex` values (`Icon_Mod`, `Mode`, `VP_Mod`,
            // `BackMode`) are item positions, so the localized items must keep the same order.
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(new object[] {
                classlanguage.mySliderSetForm.comboBox1String_1,
                classlanguage.mySliderSetForm.comboBox1String_2 });
            comboBox2.Items.Clear();
            comboBox2.Items.AddRange(new object[] {
                classlanguage.mySliderSetForm.comboBox2String_1,
                classlanguage.mySliderSetForm.comboBox2String_2 });
            comboBox3.Items.Clear();
            comboBox3.Items.AddRange(new object[] {
                classlanguage.mySliderSetForm.comboBox3String_1,
                classlanguage.mySliderSetForm.comboBox3String_2,
                classlanguage.mySliderSetForm.comboBox3String_3 });

            label18.Text = classlanguage.mySliderSetForm.label18;
            label17.Text = classlanguage.mySliderSetForm.label17;
            label19.Text = classlanguage.mySliderSetForm.label19;
            label20.Text = classlanguage.mySliderSetForm.label20;
            comboBox4.Items.Clear();
            comboBox4.Items.AddRange(new object[] {
                classlanguage.mySliderSetForm.cb4_item0,
                classlanguage.mySliderSetForm.cb4_item1,
                classlanguage.mySliderSetForm.cb4_item2 });

            // Hides the background-mode and brightness controls. The filter-strength label and box
            // stay visible.
            if (Globel.Project_Custom == 0)
            {
                label18.Visible = false;
                label17.Visible = false;
                label19.Visible = false;
                comboBox4.Visible = false;
                numericUpDown11.Visible = false;
                numericUpDown13.Visible = false;
            }
        }

        #region UIBindingData
        /// <summary>
        /// With true, adds one binding per control; with false, it does nothing. Load calls it
        /// once. Binding the same control property a second time makes WinForms throw.
        /// </summary>
        void UIBindingData(bool isBinding)
        {
            if (isBinding == true)
            {
                VarName.DataBindings.Add("Text", o.ConfigObject,
                    "Var_Name", true, DataSourceUpdateMode.OnPropertyChanged);
                Ed_Varms.DataBindings.Add("Text", o.ConfigObject,
                    "Var_MS", true, DataSourceUpdateMode.OnPropertyChanged);

                //增加描述指针
                TxtSP.DataBindings.Add("Text", o.ConfigObject,
                    "VarDescAddress", true, DataSourceUpdateMode.OnPropertyChanged);

                // Bound as text, so the object receives whatever characters the KeyPress filter
                // and the four-character limit let through.
                Var_Address.DataBindings.Add("Text", o.ConfigObject,
                    "VarStrPoint", true, DataSourceUpdateMode.OnPropertyChanged);
                S_ScaleValue.DataBindings.Add("Value", o.ConfigObject,
                    "V_Begin", true, DataSourceUpdateMode.OnPropertyChanged);
                E_ScaleValue.DataBindings.Add("Value", o.ConfigObject,
                    "V_End", true, DataSourceUpdateMode.OnPropertyChanged);
                S_ScalePosition.DataBindings.Add("Value", o.ConfigObject,
                    "X_Begin", true, DataSourceUpdateMode.OnPropertyChanged);
                E_ScalePosition.DataBindings.Add("Value", o.ConfigObject,
                    "X_End", true, DataSourceUpdateMode.OnPropertyChanged);
                ICO_ID.DataBindings.Add("Value", o.ConfigObject,
                    "Icon_Id", true, DataSourceUpdateMode.OnPropertyChanged);
                // This box is read-only. It changes only when Comb_Iconfile's handler sets it, and
                // the binding then carries that number into `Icon_lib`.
                ICO_Position.DataBindings.Add("Value", o.ConfigObject,
                    "Icon_lib", true, DataSourceUpdateMode.OnPropertyChanged);  //ico位置
                numericUpDown4.DataBindings.Add("Value", o.ConfigObject,
                    "Y", true, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown5.DataBindings.Add("Value", o.ConfigObject,
                    "X_Adj", true, DataSourceUpdateMode.OnPropertyChanged);
                // These combo boxes store the item index, where -1 means no selection. Setting the
                // index from the object also fires the box's SelectedIndexChanged handler.
                comboBox2.DataBindings.Add("SelectedIndex", o.ConfigObject,
                    "Mode", true, DataSourceUpdateMode.OnPropertyChanged);
                comboBox1.DataBindings.Add("SelectedIndex", o.ConfigObject,
                    "Icon_Mod", true, DataSourceUpdateMode.OnPropertyChanged);

                comboBox3.DataBindings.Add("SelectedIndex", o.ConfigObject,
                   "VP_Mod", true, DataSourceUpdateMode.OnPropertyChanged);

                // Bound by Text, so a stored file name shows only if Load has already added a
                // matching item. This is why the list is filled before UIBindingData runs.
                Comb_Iconfile.DataBindings.Add("Text", o.ConfigObject,
                   "ICOFileName", true, DataSourceUpdateMode.OnPropertyChanged);

                comboBox4.DataBindings.Add("SelectedIndex", o.ConfigObject,
                   "BackMode", true, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown13.DataBindings.Add("Value", o.ConfigObject,
                "ICONLight", true, DataSourceUpdateMode.OnPropertyChanged);
                numericUpDown11.DataBindings.Add("Value", o.ConfigObject,
                    "BackLight", true, DataSourceUpdateMode.OnPropertyChanged);
                //滤除强度
                numericUpDown1.DataBindings.Add("Value", o.ConfigObject,
                "Filter_Set", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
        #endregion

        #region comboBox2_SelectedIndexChanged
        /// <summary>
        /// Index 0 uses String_1 and String_2 for the two coordinate labels. Any other index, -1
        /// included, uses String_3 and String_4.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                label4.Text = classlanguage.mySliderSetForm.String_1;
                label6.Text = classlanguage.mySliderSetForm.String_2;
            }
            else
            {
                label4.Text = classlanguage.mySliderSetForm.String_3;
                label6.Text = classlanguage.mySliderSetForm.String_4;
            }
        }
        #endregion

        #region button2_Click
        /// <summary>
        /// Opens the page-set dialog modally in address-select mode. When a parameter is chosen, it
        /// writes the address and the MS value into the two text boxes, and their bindings pass
        /// them on to `VarStrPoint` and `Var_MS`.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            FPageSet = new PageSet();
            FPageSet.FDocument = this.FDocSpace.tempeditor.Document;
            FPageSet.FDocSpace = this.FDocSpace;          //DocumentSpace父指针传过去
            FPageSet.AddressSelect = true;                //地址选择必须为true
            FPageSet.ShowDialog();
            if (FPageSet.SelParam != null)
            {
                Var_Address.Text = FPageSet.SelParam.ParamAddress.ToString();
                Ed_Varms.Text = FPageSet.SelParam.ParamMS.ToString();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            FPageSet.Dispose();
        }
        #endregion
        private frm_ICON_Sel Ffrm_ICON_Sel;
        #region 初始化回调函数
        private PageSet FPageSet;
        private void frm_SliderSet_Load(object sender, System.EventArgs e)
        {
            // "0.icl" is always the first entry, ahead of whatever LoadIconfile adds. The items
            // must exist before binding so the bound file name can match one.
            Comb_Iconfile.Items.Clear();
            Comb_Iconfile.Items.Add("0.icl");
            FDocSpace.LoadIconfile(Comb_Iconfile);
            UIBindingData(true);
            int n;
            // A parse failure leaves n at 0. Setting the value fires numericUpDown6_ValueChanged,
            // so a `DataConfig` of "abc" is rewritten as "0". The number must lie in the range
            // comboBox3's handler set during binding, or the assignment throws.
            int.TryParse(((ShowBase)(o.configObject)).DataConfig, out n);
            numericUpDown6.Value = n;
            // The wheel handlers stop these boxes from changing value while the user scrolls the
            // panel.
            numericUpDown1.MouseWheel += new MouseEventHandler(MyMouseWheel);
            numericUpDown11.MouseWheel += new MouseEventHandler(MyMouseWheel);
            numericUpDown13.MouseWheel += new MouseEventHandler(MyMouseWheel);
            numericUpDown4.MouseWheel += new MouseEventHandler(MyMouseWheel);
            numericUpDown5.MouseWheel += new MouseEventHandler(MyMouseWheel);
            numericUpDown6.MouseWheel += new MouseEventHandler(MyMouseWheel);
            E_ScalePosition.MouseWheel += new MouseEventHandler(MyMouseWheel);
            E_ScaleValue.MouseWheel += new MouseEventHandler(MyMouseWheel);
            ICO_ID.MouseWheel += new MouseEventHandler(MyMouseWheel);
            ICO_Position.MouseWheel += new MouseEventHandler(MyMouseWheel);
            S_ScalePosition.MouseWheel += new MouseEventHandler(MyMouseWheel);
            S_ScaleValue.MouseWheel += new MouseEventHandler(MyMouseWheel);
        }
        #endregion

        private void Comb_Iconfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The returned number must be within ICO_Position's range of 0 to 255, or the Value
            // setter throws.
            ICO_Position.Value = FDocSpace.Get_DigitName(Comb_Iconfile.Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no file selected, nothing opens. The path joins the project folder and the file
            // name with no separator added here.
            if (Comb_Iconfile.Text != "")
            {
                //实例化              
                Ffrm_ICON_Sel = new frm_ICON_Sel();
                Ffrm_ICON_Sel.FDocSpace = this.FDocSpace;                    //DocumentSpace父指针传过去
                Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath + Globel.ProjectPathName + Comb_Iconfile.Text;
                if (Ffrm_ICON_Sel.ShowDialog() == DialogResult.OK)
                {
                    // The chosen icon number flows through the binding into `Icon_Id`; ICO_ID
                    // accepts 0 to 65535.
                    ICO_ID.Value = Ffrm_ICON_Sel.SelICONID;
                }
                Ffrm_ICON_Sel.Dispose();
            }
        }

        /// <summary>
        /// Lets through hex digits, space, backspace (char 8) and '.'. The filter acts only on
        /// typed keys, so text set from code is not checked.
        /// </summary>
        private void Var_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            //非法字符不能输入 
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar == ' ' || e.KeyChar == (char)8) || e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void TxtSP_KeyPress(object sender, KeyPressEventArgs e)
        {
            //非法字符不能输入 
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar == ' ' || e.KeyChar == (char)8) || e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Stores the decimal as its string form, for example 12 becomes "12".
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            ((BizDraw.ConfigShow.ShowBase)(o.configObject)).DataConfig = numericUpDown6.Value.ToString();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 allows -32768 to 32767, and index 1 or 2 allows -128 to 255. Index -1 leaves
            // the range unchanged. Lowering Maximum clamps the current value: 1000 becomes 255
            // when switching to index 1, which fires ValueChanged and stores "255".
            if (comboBox3.SelectedIndex == 0)
            {
                numericUpDown6.Maximum = 32767;
                numericUpDown6.Minimum = -32768;           
            }
            if (comboBox3.SelectedIndex == 1 || comboBox3.SelectedIndex == 2)
            {
                numericUpDown6.Maximum = 255;
                numericUpDown6.Minimum = -128;
            }
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 2 shows the icon and background brightness controls; any other index
            // hides them.
            if (comboBox4.SelectedIndex == 2)
            {
                label17.Visible = true;
                label19.Visible = true;
                numericUpDown13.Visible = true;
                numericUpDown11.Visible = true;
            }
            else
            {
                label17.Visible = false;
                label19.Visible = false;
                numericUpDown13.Visible = false;
                numericUpDown11.Visible = false;
            }

        }
        /// <summary>
        /// WinForms raises MouseWheel with HandledMouseEventArgs. Marking it handled stops the
        /// control from stepping its value.
        /// </summary>
        private void MyMouseWheel(object sender, MouseEventArgs e) { ((HandledMouseEventArgs)e).Handled = true; }
    }
}
