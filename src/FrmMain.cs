/*
 * The main window: a ribbon-like row of tab pages across the top, each holding the MyNewBtn
 * buttons that ClassLanguage.change_language_formmain groups under it. Tab pages and buttons are
 * built from the Layout table and named after their FormMain caption fields, so Set_Text copies
 * every caption by field name. The workspace is to fill the space below the tabs.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BizDraw.PropertyFrm;

namespace BizDraw
{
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

        private ClassLanguage classlanguage = new ClassLanguage();
        internal TabControl tabControl1;
        internal Button btnDebug;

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
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.ResumeLayout(false);
        }

        /// <summary>"DGUS 串口工具" (myButton97, myButton58): the serial download window for the open project.</summary>
        private void SerialTool_Click(object sender, EventArgs e)
        {
            using (frmTextA frm = new frmTextA())
            {
                frm.filepath = Globel.ProjectPath;
                frm.ShowDialog(this);
            }
        }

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
                page.Text = (string)typeof(FormMain).GetField(page.Name).GetValue(captions);
                foreach (Control button in page.Controls)
                {
                    button.Text = (string)typeof(FormMain).GetField(button.Name).GetValue(captions);
                }
            }
            this.btnDebug.Text = classlanguage.myFormMain.btnDebug;
        }
    }
}
