/*
 * The main window: a ribbon-like row of tab pages across the top, each holding the MyNewBtn
 * buttons that ClassLanguage.change_language_formmain groups under it. Tab pages and buttons are
 * built from the Layout table and named after their FormMain caption fields, so Set_Text copies
 * every caption by field name. The workspace fills the space below the tabs; each button runs the
 * workspace method its caption names, or arms the page editor to place its control type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.PropertyFrm;

namespace BizDraw
{
    /// <summary>
    /// InitializeComponent builds the tabs and buttons from the tables and sets their names.
    /// Set_Text then looks up each caption by those names, so it must run after
    /// InitializeComponent.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Tab pages in display order, each followed by its button numbers (the FormMain field order).
        /// </summary>
        static readonly int[][] Layout =
        {
            new[] { 1, 1, 2, 3, 4, 5, 6, 7, 8, 126, 127 },
            new[] { 13, 61, 65, 64, 62, 96, 95, 94, 98, 97, 81, 80, 79, 78, 77, 76, 75, 74, 73, 72, 71, 70, 112, 68, 67, 66, 107,
                    93, 92, 90, 82, 91, 88, 87, 108, 89, 86, 85, 84, 83, 110, 102, 101, 100, 104, 103, 99 },
            new[] { 3, 9, 10, 11, 12, 13, 14, 15, 18, 21, 115, 116, 118, 119, 121, 123 },
            new[] { 14, 16, 17, 19, 114, 113, 24, 120 },
            new[] { 15, 105, 20, 23, 22, 109, 129 },
            new[] { 2, 25, 26, 27, 28, 29, 30, 31, 106, 32, 33, 34, 35, 36, 117, 124 },
            new[] { 4, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 52, 53, 125 },
            new[] { 6, 57, 58, 128 },
            new[] { 5, 54, 55, 56 },
        };

        /// <summary>
        /// Pairs of control type number (GUIType) and button on the 常用控件 page; the other pages'
        /// control buttons are those of the palette (ControlList.Palette).
        /// </summary>
        static readonly int[] CommonTypes =
        {
            100, 81, 101, 80, 102, 79, 103, 78, 104, 77, 105, 76, 114, 75, 106, 74, 107, 73, 109, 72, 108, 71, 112, 70,
            113, 112, 117, 68, 118, 67, 119, 66, 110, 107, 1, 93, 2, 92, 3, 90, 4, 82, 6, 91, 7, 88, 8, 87, 9, 108, 10, 89,
            11, 86, 12, 85, 13, 84, 14, 83, 120, 110,
        };

        /// <summary>
        /// The workspace method each command button runs, by button number.
        /// </summary>
        static readonly Dictionary<int, Action<TDocumentSpace>> Commands = new Dictionary<int, Action<TDocumentSpace>>
        {
            { 1, w => w.NewDocument() }, { 61, w => w.NewDocument() }, { 2, w => w.OpenDocument() },
            { 3, w => w.SaveDocument() }, { 65, w => w.SaveDocument() }, { 4, w => w.toolStripButton39_Click(null, null) },
            { 5, w => w.toolStripButton3_Click(null, null) }, { 64, w => w.toolStripButton3_Click(null, null) },
            { 6, w => w.CloseDocument(true) }, { 7, w => w.toolStripButton35_Click(null, null) },
            { 8, w => w.toolStripButton1_Click(null, null) }, { 62, w => w.toolStripButton1_Click(null, null) },
            { 96, w => w.toolStripButton40_Click(null, null) }, { 54, w => w.toolStripButton40_Click(null, null) },
            { 95, w => Preview(w, false) }, { 55, w => Preview(w, false) }, { 94, w => Preview(w, true) }, { 56, w => Preview(w, true) },
            { 98, w => w.ShowDocumentProperties() }, { 57, w => w.ShowDocumentProperties() },
            { 102, w => w.CopySelection() }, { 46, w => w.CopySelection() }, { 101, w => w.PasteSelection() },
            { 47, w => w.PasteSelection() }, { 100, w => w.DeleteSelection() }, { 48, w => w.DeleteSelection() },
            { 104, w => w.BringSelectionToFront() }, { 52, w => w.BringSelectionToFront() },
            { 103, w => w.SendSelectionToBack() }, { 53, w => w.SendSelectionToBack() },
            { 99, w => Globel.nDrawClickNum = 6 }, { 49, w => Globel.nDrawClickNum = 6 },
            { 37, w => w.tUndo_Click(null, null) }, { 38, w => w.tXCenter_Click() }, { 39, w => w.tRigth_Click() },
            { 40, w => w.tRedo_Click() }, { 41, w => w.tYCenter_Click() }, { 42, w => w.tBottom_Click() },
            { 43, w => w.tEqual_Click() }, { 44, w => w.TmpWidth_Click(null, null) }, { 45, w => w.TmpHeight_Click(null, null) },
            { 125, w => w.showFrmAddArray() }, { 128, w => w.toolStripButton39_Click(null, null) },
        };

        /// <summary>
        /// The Windows message number of WM_COPYDATA.
        /// </summary>
        internal const int WM_COPYDATA = 74;
        private ClassLanguage classlanguage = new ClassLanguage();
        internal TabControl tabControl1;
        internal Button btnDebug;
        internal TDocumentSpace documentSpace;

        public FrmMain()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tabControl1 = new TabControl();
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Height = 112;
            foreach (int[] row in Layout)
            {
                TabPage page = new TabPage();
                page.Name = "tabPage" + row[0];
                page.AutoScroll = true;
                for (int i = 1; i < row.Length; i++)
                {
                    MyNewBtn button = new MyNewBtn();
                    button.Name = "myButton" + row[i];
                    button.TextAlign = ContentAlignment.MiddleCenter;
                    button.Location = new Point((i - 1) * 74, 0);
                    JoinButton(button, row[i]);
                    if (row[i] == 97 || row[i] == 58)
                        button.Click += new EventHandler(this.SerialTool_Click);
                    page.Controls.Add(button);
                }
                this.tabControl1.TabPages.Add(page);
            }
            this.btnDebug = new Button();
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.AutoSize = true;
            this.btnDebug.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ClientSize = new Size(1024, 640);
            this.btnDebug.Location = new Point(this.ClientSize.Width - 90, 0);
            this.documentSpace = new TDocumentSpace();
            this.documentSpace.Dock = DockStyle.Fill;
            this.documentSpace.ProVersion = "1";
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.documentSpace);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.ResumeLayout(false);
        }

        /// <summary>"DGUS 串口工具" (myButton97, myButton58): the serial download window for the open project.</summary>
        private void SerialTool_Click(object sender, EventArgs e)
        {
            // Modal, with the open project's path, and disposed when it closes.
            using (frmTextA frm = new frmTextA())
            {
                frm.filepath = Globel.ProjectPath;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the language from Lang.ini, as the other windows do, then copies captions by name.
        /// The workspace then sets its own captions.
        /// </summary>
        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_formmain();
            object captions = classlanguage.myFormMain;
            foreach (TabPage page in tabControl1.TabPages)
            {
                // Each tab page and button name must be a string field of FormMain. For example,
                // myButton16 reads FormMain.myButton16, and a missing name makes GetField return
                // null.
                page.Text = (string)typeof(FormMain).GetField(page.Name).GetValue(captions);
                foreach (Control button in page.Controls)
                {
                    button.Text = (string)typeof(FormMain).GetField(button.Name).GetValue(captions);
                }
            }
            this.btnDebug.Text = classlanguage.myFormMain.btnDebug;
            this.documentSpace.Set_Text();
        }

        /// <summary>
        /// Searches CommonTypes and then the palette, both as (control type, button) pairs, so each
        /// array must have an even length. On the first match the Tag holds the type and the click
        /// goes to toolStripButton17_Click with the button as sender. Button 81 gets Tag 100. A
        /// control button never also gets a Commands entry, and a button in neither table gets no
        /// handler here.
        /// </summary>
        void JoinButton(MyNewBtn button, int number)
        {
            foreach (int[] pairs in new[] { CommonTypes, ControlList.Palette })
            {
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    if (pairs[i + 1] == number)
                    {
                        button.Tag = pairs[i];
                        button.Click += (s, e) => documentSpace.toolStripButton17_Click(s, e);
                        return;
                    }
                }
            }
            if (Commands.ContainsKey(number))
                button.Click += (s, e) => Commands[number](documentSpace);
        }

        static void Preview(TDocumentSpace workspace, bool fromFirstPage)
        {
            // Buttons 94 and 56 pass true and buttons 95 and 55 pass false.
            workspace.bStartOrNow = fromFirstPage;
            workspace.button1_Click(null, null);
        }

        /// <summary>
        /// WM_COPYDATA: the controls another running copy of the program copied (touch records
        /// at 0, display records at 4800) are pasted on the current page.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Handled only while a page is open in the editor. Otherwise the message goes on to
            // the base window procedure.
            if (m.Msg == WM_COPYDATA && documentSpace.tempeditor != null && documentSpace.tempeditor.Document != null)
            {
                COPYDATASTRUCT data = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                byte[] bytes = new byte[data.cbData];
                // The bytes are copied out because the sender's buffer is only valid while the
                // message is being handled.
                Marshal.Copy(data.lpData, bytes, 0, data.cbData);
                // Clearing the clipboard means the paste takes only these records. The touch
                // reader and the display reader each get their own stream over the same bytes.
                Globel.tmpclipBoard.Clear();
                documentSpace.ReCreatInputFile(new MemoryStream(bytes), bytes.Length);
                documentSpace.ReCreatShowFile(new MemoryStream(bytes), bytes.Length);
                documentSpace.PasteSelection();
                // Returns without calling the base handler, since the message is fully handled
                // here.
                return;
            }
            base.WndProc(ref m);
        }
    }
}
