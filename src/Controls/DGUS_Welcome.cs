/*
 * Builds the start page. Its links call the workspace to create or open a project, five
 * recent-project links each open the entry at their own slot, and each option control writes its
 * value straight into Globel whenever it changes. Set_Text captions everything from the language
 * file and refills the two language-dependent combo boxes without losing their selection.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    /// <summary>
    /// The start page: new and open, the recent projects (filled by the workspace from
    /// Terminal.ini) and the options new controls take (variable count, version, icon mode, data
    /// upload, font colour, library and size).
    /// </summary>
    public class DGUS_Welcome : DockContent
    {
        /// <summary>
        /// Assigned by the workspace after construction; the link handlers read it only when
        /// clicked.
        /// </summary>
        public TDocumentSpace FDocSpace;
        public LinkLabel Path_Prj1, Path_Prj2, Path_Prj3, Path_Prj4, Path_Prj5;
        public ComboBox comboBox1, comboBox2, comboBox3;
        public CheckBox CK_AutoData;
        public TextBox Ed_Color;
        public NumericUpDown numericUpDown2, numericUpDown3;
        LinkLabel linkLabel1, linkLabel2;
        GroupBox groupBox2, groupBox5, groupBox4;
        Label linkLabel12, label1, label8, label4, label3, label15, label11;
        ClassLanguage classlanguage = new ClassLanguage();

        public DGUS_Welcome()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        private void InitializeComponent()
        {
            groupBox2 = new GroupBox { Location = new Point(12, 12), Size = new Size(420, 220) };
            linkLabel1 = Link(groupBox2, 16, 24, (s, e) => FDocSpace.NewDocument());
            linkLabel2 = Link(groupBox2, 16, 48, (s, e) => FDocSpace.OpenDocument());
            linkLabel12 = Caption(groupBox2, 16, 80);
            Path_Prj1 = Recent(0);
            Path_Prj2 = Recent(1);
            Path_Prj3 = Recent(2);
            Path_Prj4 = Recent(3);
            Path_Prj5 = Recent(4);

            groupBox5 = new GroupBox { Location = new Point(444, 12), Size = new Size(300, 116) };
            label1 = Caption(groupBox5, 12, 24);
            comboBox2 = new ComboBox { Location = new Point(180, 20), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox2.Items.AddRange(new object[] { "64", "128", "256" });
            comboBox2.SelectedIndex = 0;
            comboBox2.SelectedIndexChanged += (s, e) => Globel.VarCount = ushort.Parse(comboBox2.Text);
            label8 = Caption(groupBox5, 12, 52);
            comboBox1 = new ComboBox { Location = new Point(180, 48), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox1.SelectedIndexChanged += (s, e) => Globel.IconDisMode = (ushort)comboBox1.SelectedIndex;
            CK_AutoData = new CheckBox { Location = new Point(12, 80), AutoSize = true };
            CK_AutoData.CheckedChanged += (s, e) => Globel.AutoData = CK_AutoData.Checked;
            groupBox5.Controls.AddRange(new Control[] { comboBox2, comboBox1, CK_AutoData });

            groupBox4 = new GroupBox { Location = new Point(444, 136), Size = new Size(300, 96) };
            label3 = Caption(groupBox4, 12, 22);
            Ed_Color = new TextBox { Location = new Point(180, 18), Width = 100, MaxLength = 4 };
            Ed_Color.TextChanged += (s, e) =>
            {
                ushort color;
                if (ushort.TryParse(Ed_Color.Text, NumberStyles.HexNumber, null, out color))
                    Globel.ColorValue = color;
            };
            label15 = Caption(groupBox4, 12, 46);
            numericUpDown3 = new NumericUpDown { Location = new Point(180, 42), Width = 100, Maximum = 255 };
            numericUpDown3.ValueChanged += (s, e) => Globel.FontID = (ushort)numericUpDown3.Value;
            label11 = Caption(groupBox4, 12, 70);
            numericUpDown2 = new NumericUpDown { Location = new Point(180, 66), Width = 100, Maximum = 255 };
            numericUpDown2.ValueChanged += (s, e) => Globel.FontSize = (ushort)numericUpDown2.Value;
            groupBox4.Controls.AddRange(new Control[] { Ed_Color, numericUpDown3, numericUpDown2 });

            label4 = Caption(this, 456, 248);
            comboBox3 = new ComboBox { Location = new Point(624, 244), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox3.SelectedIndexChanged += (s, e) => Globel.VersionBh = comboBox3.SelectedIndex;
            Controls.AddRange(new Control[] { groupBox2, groupBox5, groupBox4, comboBox3 });

            ShowHint = DockState.Document;
            CloseButton = false;
            CloseButtonVisible = false;
            Name = "DGUS_Welcome";
        }

        /// <summary>
        /// Adds an empty auto-sized label to the parent; Set_Text fills in its text later.
        /// </summary>
        static Label Caption(Control parent, int x, int y)
        {
            Label label = new Label { Location = new Point(x, y), AutoSize = true };
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Adds a link to the parent with the given click handler attached.
        /// </summary>
        LinkLabel Link(Control parent, int x, int y, LinkLabelLinkClickedEventHandler clicked)
        {
            LinkLabel link = new LinkLabel { Location = new Point(x, y), AutoSize = true };
            link.LinkClicked += clicked;
            parent.Controls.Add(link);
            return link;
        }

        /// <summary>
        /// Recent project n of the workspace's PrjInfo list; an empty slot does nothing.
        /// </summary>
        LinkLabel Recent(int n)
        {
            // Slot n sits at y = 104 + 22n (slot 4 at 192); each call captures its own n, so each
            // link opens its own entry.
            return Link(groupBox2, 32, 104 + n * 22, (s, e) =>
            {
                // A null list, or one shorter than n + 1, leaves the click without effect.
                if (FDocSpace.PrjInfo != null && n < FDocSpace.PrjInfo.Count)
                    FDocSpace.OpenDocument(FDocSpace.PrjInfo[n]);
            });
        }

        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            // When Lang.ini has no Language key, "Chinese" is used.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_WelcomeForm();
            WelcomeForm t = classlanguage.myWelcome;
            TabText = Text = t.TabText;
            linkLabel1.Text = t.linkLabel1;
            linkLabel2.Text = t.linkLabel2;
            groupBox2.Text = t.groupBox2;
            linkLabel12.Text = t.linkLabel12;
            groupBox5.Text = t.groupBox5;
            label1.Text = t.label1;
            label8.Text = t.label8;
            CK_AutoData.Text = t.CK_AutoData;
            groupBox4.Text = t.groupBox4;
            label3.Text = t.label3;
            label15.Text = t.label15;
            label11.Text = t.label11;
            label4.Text = t.label4;
            // On the first call nothing is selected, so SetItems selects item 0; that fires
            // SelectedIndexChanged, which sets Globel.IconDisMode, and for comboBox3
            // Globel.VersionBh, to 0.
            SetItems(comboBox1, t.comboBox1_item0, t.comboBox1_item1);
            SetItems(comboBox3, t.comboBox3_item0, t.comboBox3_item1);
        }

        static void SetItems(ComboBox box, string item0, string item1)
        {
            // The index is saved before Clear resets the selection; -1 becomes 0.
            int index = Math.Max(box.SelectedIndex, 0);
            box.Items.Clear();
            box.Items.AddRange(new object[] { item0, item1 });
            box.SelectedIndex = index;
        }
    }
}
