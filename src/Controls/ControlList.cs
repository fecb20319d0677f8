/*
 * Builds the palette as one clickable label per pair in Palette: the label's Tag holds the control
 * type and its Name is "myButton" plus the button number. Set_Text then finds, by reflection, the
 * FormMain field with that same name in the language's caption object and uses its text as the
 * label's caption. A click hands the label itself to the workspace, which reads the type from it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    /// <summary>
    /// The palette: one entry per control type, captioned like the main window's button for that
    /// type; a click arms the page editor to place one (TDocumentSpace.toolStripButton17_Click).
    /// </summary>
    public class ControlList : DockContent
    {
        /// <summary>
        /// Pairs of control type number (GUIType) and the main window button whose caption it takes.
        /// </summary>
        public static readonly int[] Palette =
        {
            1, 25, 2, 26, 3, 27, 4, 28, 6, 29, 7, 30, 8, 31, 9, 106, 10, 32, 11, 33, 12, 34, 13, 35, 14, 36, 15, 117, 16, 124,
            100, 9, 101, 10, 102, 11, 103, 12, 104, 13, 105, 14, 114, 15, 109, 18, 113, 21, 122, 115, 123, 116, 124, 118,
            125, 119, 127, 121, 129, 123, 106, 16, 107, 17, 108, 19, 115, 114, 116, 113, 119, 24, 126, 120,
            110, 105, 112, 20, 118, 23, 117, 22, 120, 109, 130, 129,
        };

        /// <summary>
        /// Assigned by the workspace after construction; a click before that would dereference
        /// null.
        /// </summary>
        public TDocumentSpace FDocSpace;
        FlowLayoutPanel panel1;
        ClassLanguage classlanguage = new ClassLanguage();

        public ControlList()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        private void InitializeComponent()
        {
            panel1 = new FlowLayoutPanel();
            panel1.Dock = DockStyle.Fill;
            panel1.FlowDirection = FlowDirection.TopDown;
            panel1.WrapContents = false;
            panel1.AutoScroll = true;
            for (int i = 0; i < Palette.Length; i += 2)
            {
                Label entry = new Label();
                entry.Tag = Palette[i];
                entry.Name = "myButton" + Palette[i + 1];
                entry.Size = new Size(150, 22);
                entry.TextAlign = ContentAlignment.MiddleLeft;
                entry.BorderStyle = BorderStyle.FixedSingle;
                entry.Cursor = Cursors.Hand;
                entry.Click += (s, e) => FDocSpace.toolStripButton17_Click(s, e);
                panel1.Controls.Add(entry);
            }
            Controls.Add(panel1);
            ShowHint = DockState.DockLeft;
            CloseButton = false;
            CloseButtonVisible = false;
            Name = "ControlList";
        }

        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_formmain();
            object captions = classlanguage.myFormMain;
            foreach (Control entry in panel1.Controls)
            {
                // For the pair (129, 123), the label named "myButton123" takes
                // FormMain.myButton123; a name with no matching field makes GetField return null,
                // and the call then throws.
                entry.Text = ((string)typeof(FormMain).GetField(entry.Name).GetValue(captions)).Trim();
            }
            // The tab's caption comes from the tabPage13 field of the same caption object.
            TabText = Text = classlanguage.myFormMain.tabPage13;
        }
    }
}
