/*
 * A docked panel that turns its controls' events into calls on the workspace FDocSpace and into
 * grid values in Globel. Grid inputs first store their value in Globel, and then ApplyGrid copies
 * every grid value onto the canvas of the editor that is open. The constructor builds the controls
 * and then sets their captions from the language file, so the combo box gets its items only in
 * Set_Text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using BizDraw.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    /// <summary>
    /// Display options of the page editor: which controls show (all, touch, display), text on
    /// the controls, the screen colour under the mouse, and the grid (offsets, size, colour).
    /// Its copy button repeats the selected control as an array; its property button opens the
    /// batch settings of the selected controls of one type.
    /// </summary>
    public class Btn_Property : DockContent
    {
        /// <summary>
        /// Set by the workspace after construction; the handlers read it only when they fire.
        /// </summary>
        public TDocumentSpace FDocSpace;
        public DrawRectangle o;
        public Button button1, button5;
        public ComboBox comboBox1;
        public CheckBox checkBox1, checkBox2, checkBox3;
        public NumericUpDown numericUpDown2, numericUpDown3, numericUpDown4;
        public TextBox Ed_Color;
        Label label2, label5, label6, label7, label8;
        GroupBox groupBox1, groupBox2;
        ClassLanguage classlanguage = new ClassLanguage();

        public Btn_Property()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        private void InitializeComponent()
        {
            label2 = new Label { Location = new Point(8, 12), AutoSize = true };
            comboBox1 = new ComboBox { Location = new Point(80, 8), Width = 130, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox1.SelectedIndexChanged += (s, e) => FDocSpace?.comboBox1_SelectedIndexChanged(s, e);
            checkBox1 = new CheckBox { Location = new Point(8, 36), AutoSize = true, Checked = true };
            checkBox1.CheckedChanged += (s, e) => FDocSpace?.ShowTextClick(s);
            checkBox3 = new CheckBox { Location = new Point(8, 60), AutoSize = true };
            checkBox3.CheckedChanged += (s, e) => FDocSpace?.checkBox3_CheckedChanged(s, e);

            groupBox1 = new GroupBox { Location = new Point(4, 86), Size = new Size(210, 52) };
            button1 = new Button { Location = new Point(8, 18), Width = 90, Enabled = false };
            button1.Click += (s, e) => FDocSpace.showFrmAddArray();
            button5 = new Button { Location = new Point(104, 18), Width = 90 };
            button5.Click += (s, e) => FDocSpace.ShowBatchDialog();
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(button5);

            groupBox2 = new GroupBox { Location = new Point(4, 144), Size = new Size(210, 150) };
            checkBox2 = new CheckBox { Location = new Point(8, 18), AutoSize = true };
            label5 = Row(groupBox2, 44, numericUpDown2 = new NumericUpDown());
            label6 = Row(groupBox2, 70, numericUpDown3 = new NumericUpDown());
            label7 = Row(groupBox2, 96, numericUpDown4 = new NumericUpDown());
            label8 = Row(groupBox2, 122, Ed_Color = new TextBox { MaxLength = 4, Text = "0000" });
            checkBox2.CheckedChanged += (s, e) => ApplyGrid(Globel.DisplayGrid = checkBox2.Checked);
            numericUpDown2.ValueChanged += (s, e) => ApplyGrid(Globel.Xoffset = (ushort)numericUpDown2.Value);
            numericUpDown3.ValueChanged += (s, e) => ApplyGrid(Globel.Yoffset = (ushort)numericUpDown3.Value);
            numericUpDown4.ValueChanged += (s, e) => ApplyGrid(Globel.GriddingSize = (ushort)numericUpDown4.Value);
            Ed_Color.TextChanged += (s, e) =>
            {
                ushort color;
                if (ushort.TryParse(Ed_Color.Text, NumberStyles.HexNumber, null, out color))
                    ApplyGrid(Globel.GriddingColor = color);
            };
            groupBox2.Controls.Add(checkBox2);

            Controls.AddRange(new Control[] { label2, comboBox1, checkBox1, checkBox3, groupBox1, groupBox2 });
            ShowHint = DockState.DockRight;
            CloseButton = false;
            CloseButtonVisible = false;
            Name = "Btn_Property";
        }

        /// <summary>
        /// Lays out one grid row: the caption sits 4 pixels lower than the input at x = 120, and
        /// numeric inputs are capped at 1000.
        /// </summary>
        static Label Row(GroupBox box, int y, Control input)
        {
            Label label = new Label { Location = new Point(8, y + 4), AutoSize = true };
            input.Location = new Point(120, y);
            input.Width = 80;
            if (input is NumericUpDown)
                ((NumericUpDown)input).Maximum = 1000;
            box.Controls.Add(label);
            box.Controls.Add(input);
            return label;
        }

        /// <summary>
        /// Each grid input sets its own Globel value (saved to Terminal.ini with the project); then
        /// the page editor takes all of them.
        /// </summary>
        private void ApplyGrid(object changed)
        {
            // The Globel assignment runs while the call's argument is evaluated, so Globel is
            // updated even when there is no editor and this returns early.
            if (FDocSpace == null || FDocSpace.tempeditor == null)
                return;
            // All five values are copied, not just the one that changed, so the canvas always
            // matches Globel.
            FDocSpace.tempeditor.drawArea1.GriddingSize = Globel.GriddingSize;
            FDocSpace.tempeditor.drawArea1.Xoffset = Globel.Xoffset;
            FDocSpace.tempeditor.drawArea1.Yoffset = Globel.Yoffset;
            FDocSpace.tempeditor.drawArea1.GriddingColor = Globel.GriddingColor;
            FDocSpace.tempeditor.drawArea1.DisplayGrid = Globel.DisplayGrid;
            FDocSpace.tempeditor.drawArea1.Refresh();
        }

        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            // When Lang.ini has no Language key, "Chinese" is used.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_Btn_PropertyFrom();
            Btn_PropertyFrom t = classlanguage.mybtnForm;
            TabText = Text = t.TabText;
            label2.Text = t.label2;
            // Clearing the items resets the selection, so the index is saved first; -1 (nothing
            // selected on the first call) becomes 0.
            int index = Math.Max(comboBox1.SelectedIndex, 0);
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(new object[] { t.ComboBox1String_1, t.ComboBox1String_2, t.ComboBox1String_3 });
            // This fires SelectedIndexChanged, which the ?. in the handler keeps harmless while
            // FDocSpace is still null.
            comboBox1.SelectedIndex = index;
            checkBox1.Text = t.checkBox1;
            checkBox3.Text = t.checkBox3;
            groupBox1.Text = t.groupBox1;
            button1.Text = t.button1;
            button5.Text = t.button5;
            groupBox2.Text = t.groupBox2;
            checkBox2.Text = t.checkBox2;
            label5.Text = t.label5;
            label6.Text = t.label6;
            label7.Text = t.label7;
            label8.Text = t.label8;
        }
    }
}
