/*
 * The windows TDocumentSpace opens from the main window's buttons and the canvas menu: the two
 * previews, the array dialog, the screen's CONFIG.txt settings, the touch tool, the command help
 * and the two about boxes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BizDraw.ConfigInput;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.SysConfig;

namespace BizDraw.Controls
{
    /// <summary>
    /// Shows the pages as the screen would, from row nCurrentImage of the page list: the page
    /// picture with its controls drawn. A click on a touch control with a jump page (Pic_Next, the
    /// page ID the screen switches to; -1 or 0xFFxx is none) shows that page; a double-click on
    /// the border round the page closes the window.
    /// </summary>
    public class Form_Preview : Form
    {
        /// <summary>
        /// The workspace whose page list supplies each row: cell 0 is the page ID, cell 1 the
        /// picture file name and cell 2 the Document. It must be set before the form loads, because
        /// OnLoad draws from it at once.
        /// </summary>
        public TDocumentSpace FDocSpace;
        /// <summary>
        /// Row index in the page list of the page on show. The caller sets it before showing the
        /// form, and a click on a touch control with a jump page changes it.
        /// </summary>
        public int nCurrentImage;
        /// <summary>
        /// The page size the caller sets before showing the form. OnLoad sizes the picture box to
        /// it and adds a 6 px margin on each side.
        /// </summary>
        public int m_nWidth;
        public int m_nHeight;
        PictureBox pictureBox1 = new PictureBox();
        string hint;

        public Form_Preview()
        {
            // Reads the Language key of Lang.ini, with "Chinese" when the key is absent, and loads
            // the preview form's strings. Only label2 is kept, as the title suffix.
            ClassLanguage classlanguage = new ClassLanguage();
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini");
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_PreviewForm();
            hint = classlanguage.myPreviewFrm.label2;
            pictureBox1.Location = new Point(6, 6);
            pictureBox1.MouseClick += pictureBox1_MouseClick;
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Clicks on the picture box go to the picture box, not the form, so only a
            // double-click on the 6 px margin round the page closes the window.
            DoubleClick += (s, e) => Close();
            Globel.SetType(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sized here rather than in the constructor because the caller sets m_nWidth and
            // m_nHeight after constructing the form. For an 800×480 page the client area is
            // 812×492.
            pictureBox1.Size = new Size(m_nWidth, m_nHeight);
            ClientSize = new Size(m_nWidth + 12, m_nHeight + 12);
            ShowPage();
        }

        void ShowPage()
        {
            // Every call renders a new bitmap. The old one is disposed only after the new one is
            // assigned, so the box never holds a disposed image.
            Image old = pictureBox1.Image;
            pictureBox1.Image = PagePicture(FDocSpace, nCurrentImage);
            if (old != null) old.Dispose();
            // Title is the page ID, then " - " and the hint text.
            Text = FDocSpace.m_taskList.dgvPictureList.Rows[nCurrentImage].Cells[0].Value + " - " + hint;
        }

        void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView pages = FDocSpace.m_taskList.dgvPictureList;
            // Items are tested in list order, and the first rectangle with an InputBase config
            // that contains the click handles it. Click points are in page pixels because the
            // picture is drawn unscaled at the box's top-left.
            foreach (DrawObject o in ((Document)pages.Rows[nCurrentImage].Cells[2].Value).Items)
            {
                DrawRectangle r = o as DrawRectangle;
                InputBase touch = r == null ? null : r.ConfigObject as InputBase;
                // Normalizing lets rectangles drawn right-to-left or bottom-to-top, with negative
                // width or height, still hit-test.
                if (touch == null || !DrawRectangle.GetNormalizedRectangle(r.Rectangle).Contains(e.Location))
                    continue;
                // A negative jump page means the control switches nowhere, and the click ends
                // here.
                if (touch.Pic_Next < 0)
                    return;
                // Pages are matched by the text of the ID cell against Pic_Next's decimal text, so
                // Pic_Next 3 matches "3" but not "03". The loop goes on after a match, so with
                // duplicate IDs the last matching row stays on show. With no match the page is
                // unchanged.
                foreach (DataGridViewRow row in pages.Rows)
                {
                    if (row.Cells[0].Value.ToString() == touch.Pic_Next.ToString())
                    {
                        nCurrentImage = row.Index;
                        ShowPage();
                    }
                }
                // Only the first hit control is handled, even when no page matched its jump.
                return;
            }
        }

        /// <summary>
        /// Row row of the page list drawn at the page's size: its picture, then its controls as the
        /// canvas orders them, without the selection handles.
        /// </summary>
        public static Bitmap PagePicture(TDocumentSpace space, int row)
        {
            // row must be a valid index into the page list, and the caller owns the returned
            // bitmap.
            DataGridViewRow page = space.m_taskList.dgvPictureList.Rows[row];
            Document doc = (Document)page.Cells[2].Value;
            Bitmap bmp = new Bitmap(doc.Width, doc.Height);
            // Picture path is the workspace folder, then Globel.ProjectPathName, then the file
            // name in cell 1.
            string picture = space.filepath + Globel.ProjectPathName + page.Cells[1].Value;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Black is what remains when the picture file is missing.
                g.Clear(Color.Black);
                if (File.Exists(picture))
                {
                    // Reading the bytes into a MemoryStream means the image does not keep the file
                    // open. The picture is stretched to the page size.
                    using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(picture))))
                    {
                        g.DrawImage(img, 0, 0, doc.Width, doc.Height);
                    }
                }
                // Drawn from last item to first, so item 0 ends up on top, which matches
                // Form_Preview's click test taking the first hit.
                for (int i = doc.Items.Count - 1; i >= 0; i--)
                    doc.Items[i].Draw(g);
            }
            return bmp;
        }
    }

    /// <summary>
    /// The second preview: the page list on the left, the chosen page drawn on the right.
    /// </summary>
    public class frm_Privew1 : Form
    {
        public TDocumentSpace FDocSpace;
        ListBox listBox1 = new ListBox();
        PictureBox pictureBox1 = new PictureBox();

        public frm_Privew1()
        {
            listBox1.Dock = DockStyle.Left;
            // Each selection renders a fresh page picture through Form_Preview.PagePicture and
            // disposes the one it replaces.
            listBox1.SelectedIndexChanged += (s, e) =>
            {
                Image old = pictureBox1.Image;
                pictureBox1.Image = Form_Preview.PagePicture(FDocSpace, listBox1.SelectedIndex);
                if (old != null) old.Dispose();
            };
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox1);
            // Added after the picture box, so the docked list takes its left strip first and the
            // Fill picture box gets the rest.
            Controls.Add(listBox1);
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Globel.SetType(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // One entry per page row, showing the ID and the file name. The list index equals the
            // row index that PagePicture is given.
            foreach (DataGridViewRow row in FDocSpace.m_taskList.dgvPictureList.Rows)
                listBox1.Items.Add(row.Cells[0].Value + "  " + row.Cells[1].Value);
            // Selecting entry 0 fires SelectedIndexChanged and draws the first page, so the page
            // list must hold at least one row.
            listBox1.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Rows, columns and the gaps between copies; OK raises addArrayEvent(rows, columns, x gap, y gap).
    /// </summary>
    public class FrmAddArray : Form
    {
        /// <summary>
        /// Raised from the OK click with rows, columns and the x and y gaps as whole numbers.
        /// </summary>
        public event AddArrayHandler addArrayEvent;
        public NumericUpDown numRow, numColumn, numX, numY;
        public Button btOk = new Button();

        public FrmAddArray()
        {
            // Rows and columns start at and cannot go below 1, gaps at 0, and all are capped at
            // 1000. Each line sits 30 px below the previous one.
            numRow = Row("行数", 10, 1);
            numColumn = Row("列数", 40, 1);
            numX = Row("X间距", 70, 0);
            numY = Row("Y间距", 100, 0);
            btOk.Text = "确定";
            btOk.Location = new Point(80, 136);
            btOk.DialogResult = DialogResult.OK;
            // Runs before the form closes through the button's DialogResult, so subscribers get
            // the values while the dialog is still open.
            btOk.Click += (s, e) =>
            {
                if (addArrayEvent != null)
                    addArrayEvent((int)numRow.Value, (int)numColumn.Value, (int)numX.Value, (int)numY.Value);
            };
            Controls.Add(btOk);
            AcceptButton = btOk;
            Text = "阵列";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 172);
            Globel.SetType(this);
        }

        /// <summary>
        /// The label is set 3 px lower so its text lines up with the box text. The box starts at
        /// its minimum.
        /// </summary>
        NumericUpDown Row(string caption, int y, int min)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            NumericUpDown box = new NumericUpDown { Location = new Point(100, y), Width = 100, Minimum = min, Maximum = 1000, Value = min };
            Controls.Add(box);
            return box;
        }
    }

    /// <summary>
    /// The touch controls of the page being edited: number, area and jump page.
    /// </summary>
    public class TouchTool : Form
    {
        public TDocumentSpace FDocSpace;
        ListBox listBox1 = new ListBox();

        public TouchTool()
        {
            listBox1.Dock = DockStyle.Fill;
            Controls.Add(listBox1);
            Text = "触控";
            Size = new Size(360, 400);
            Globel.SetType(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no page open in the editor the list stays empty.
            if (FDocSpace.tempeditor == null || FDocSpace.tempeditor.Document == null) return;
            foreach (DrawObject o in FDocSpace.tempeditor.Document.Items)
            {
                DrawRectangle r = o as DrawRectangle;
                // Each line reads like "T3  {X=10,Y=20,Width=100,Height=50}  → 5", using the
                // control's number, the Rectangle's own text and its jump page.
                if (r != null && r.ConfigObject is InputBase)
                    listBox1.Items.Add("T" + r.nBianhao + "  " + r.Rectangle + "  → " + ((InputBase)r.ConfigObject).Pic_Next);
            }
        }
    }

    /// <summary>
    /// The screen's CONFIG.txt in the project's output folder (SysCfgDoc): baud rate (R1), the
    /// seven fields of the flag word R2, R3, R5-RA, RC, run OS and touch calibration. OK saves.
    /// </summary>
    public class SysCfg : Form
    {
        /// <summary>
        /// Loaded by Open in the constructor and written back by Save when OK is clicked.
        /// </summary>
        SysCfgDoc doc = new SysCfgDoc();
        public ComboBox cbR1 = new ComboBox();
        public NumericUpDown[] numR2 = new NumericUpDown[7];
        public TextBox[] tbR = new TextBox[8];
        public CheckBox cbRunOS = new CheckBox(), cbTP = new CheckBox();
        public Button btOk = new Button();
        /// <summary>
        /// Names of string properties of SysCfgDoc, read and written through reflection in this
        /// order, matching tbR by index. A name with no such property makes GetProperty return
        /// null.
        /// </summary>
        static readonly string[] Keys = { "R3", "R5", "R6", "R7", "R8", "R9", "RA", "RC" };

        public SysCfg()
        {
            doc.Open();
            Controls.Add(new Label { Text = "R1", Location = new Point(12, 15), AutoSize = true });
            cbR1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbR1.Location = new Point(60, 12);
            // Builds 0x12 entries, codes 00 to 11 hex, each formatted by a throwaway SysCfgDoc's
            // GetR1. The items therefore use the same text as doc.GetR1, and SelectedItem finds
            // the loaded value by that text.
            for (int i = 0; i <= 0x11; i++)
                cbR1.Items.Add(new SysCfgDoc { R1 = i.ToString("X2") }.GetR1());
            cbR1.SelectedItem = doc.GetR1();
            Controls.Add(cbR1);
            Controls.Add(new Label { Text = "R2", Location = new Point(12, 45), AutoSize = true });
            byte[] r2 = doc.GetR2();
            for (int i = 0; i < 7; i++)
            {
                // The first six fields range over 0–1 and the seventh over 0–3. Maximum is set
                // before Value, and r2 must fit these ranges because NumericUpDown rejects a Value
                // outside them.
                numR2[i] = new NumericUpDown { Location = new Point(60 + i * 44, 42), Width = 40, Maximum = i < 6 ? 1 : 3, Value = r2[i] };
                Controls.Add(numR2[i]);
            }
            for (int i = 0; i < Keys.Length; i++)
            {
                Controls.Add(new Label { Text = Keys[i], Location = new Point(12, 75 + i * 28), AutoSize = true });
                tbR[i] = new TextBox { Location = new Point(60, 72 + i * 28), Width = 200 };
                // Each text box shows the current value of the property named in Keys.
                tbR[i].Text = (string)typeof(SysCfgDoc).GetProperty(Keys[i]).GetValue(doc, null);
                Controls.Add(tbR[i]);
            }
            cbRunOS.Text = "RUN_DWIN_OS";
            cbRunOS.Checked = doc.RunOS;
            cbRunOS.Location = new Point(12, 300);
            cbTP.Text = "TP_CORRECT";
            cbTP.Checked = doc.TP_CORRECT;
            cbTP.Location = new Point(180, 300);
            btOk.Text = "确定";
            btOk.DialogResult = DialogResult.OK;
            btOk.Location = new Point(140, 336);
            btOk.Click += btOk_Click;
            Controls.AddRange(new Control[] { cbRunOS, cbTP, btOk });
            Text = "CONFIG.txt";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 372);
            Globel.SetType(this);
        }

        /// <summary>
        /// Copies every field back into doc in form order and then saves. The form closes through
        /// the button's DialogResult.
        /// </summary>
        void btOk_Click(object sender, EventArgs e)
        {
            doc.CreatR1((string)cbR1.SelectedItem);
            doc.CreatR2((byte)numR2[0].Value, (byte)numR2[1].Value, (byte)numR2[2].Value, (byte)numR2[3].Value,
                (byte)numR2[4].Value, (byte)numR2[5].Value, (byte)numR2[6].Value);
            for (int i = 0; i < Keys.Length; i++)
                typeof(SysCfgDoc).GetProperty(Keys[i]).SetValue(doc, tbR[i].Text.Trim(), null);
            doc.RunOS = cbRunOS.Checked;
            doc.TP_CORRECT = cbTP.Checked;
            doc.Save();
        }
    }

    /// <summary>The program's name and version.</summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            // Name and version come from the running assembly's product attributes.
            Controls.Add(new Label
            {
                Text = Application.ProductName + "\r\n" + Application.ProductVersion,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 100);
            Globel.SetType(this);
        }
    }

    /// <summary>
    /// The same window as AboutBox under a second type name.
    /// </summary>
    public class FrmAbout : AboutBox
    {
    }

    /// <summary>The window of help on the screen's commands (TDocumentSpace keeps only the field).</summary>
    public class frm_cmdhelp : Form
    {
        public frm_cmdhelp()
        {
            Text = "指令帮助";
            Size = new Size(400, 300);
            Globel.SetType(this);
        }
    }
}
