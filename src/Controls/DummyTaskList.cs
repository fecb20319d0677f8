/*
 * Shows the project's pages as grid rows and keeps three records of them in step: the rows, idList
 * of IDs in use, and idDic plus the global Refimglist, which map each ID to its picture file name.
 * Adding goes through AddPictures, which writes all of these together. Deleting and moving rows
 * are passed to FDocSpace's Img_ handlers, so FDocSpace must be set before those buttons are used.
 * Set_Text must run after InitializeComponent, because it writes captions into the controls built
 * there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    /// <summary>
    /// The page list: one row per page with its ID, its picture file in the output folder and its
    /// Document (hidden column). The toolbar adds pictures as pages and calls the workspace to
    /// delete and move them.
    /// </summary>
    public class DummyTaskList : DockContent
    {
        /// <summary>
        /// Workspace holding the current document and the project folder. Only the add button
        /// checks it for null; the delete and move buttons call it directly.
        /// </summary>
        public TDocumentSpace FDocSpace;
        public DataGridView dgvPictureList;
        /// <summary>
        /// IDs already given to rows. AddPictures checks it to skip IDs in use and appends each new
        /// one.
        /// </summary>
        public List<int> idList = new List<int>();
        /// <summary>
        /// Maps an ID to its file name. Dictionary.Add throws on a repeated key, so this depends on
        /// the idList check handing out unique IDs.
        /// </summary>
        public Dictionary<int, string> idDic = new Dictionary<int, string>();
        ToolStrip toolStrip1;
        ToolStripButton toolStripButton5, toolStripButton6, toolStripButton7;
        ToolStripDropDownButton toolStripDropDownButton2;
        ToolStripMenuItem 删除ToolStripMenuItem, 删除所有ToolStripMenuItem;
        DataGridViewTextBoxColumn Position, Column1, ColumnDocument;
        ClassLanguage classlanguage = new ClassLanguage();

        public DummyTaskList()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        private void InitializeComponent()
        {
            toolStripButton5 = new ToolStripButton();
            toolStripButton5.Click += new EventHandler(toolStripButton5_Click);
            删除ToolStripMenuItem = new ToolStripMenuItem();
            删除ToolStripMenuItem.Click += (s, e) => FDocSpace.Img_DelselClick(s, e);
            删除所有ToolStripMenuItem = new ToolStripMenuItem();
            删除所有ToolStripMenuItem.Click += (s, e) => FDocSpace.Img_DelAllClick(s, e);
            toolStripDropDownButton2 = new ToolStripDropDownButton();
            toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] { 删除ToolStripMenuItem, 删除所有ToolStripMenuItem });
            toolStripButton6 = new ToolStripButton();
            toolStripButton6.Click += (s, e) => FDocSpace.Img_UpClick(s, e);
            toolStripButton7 = new ToolStripButton();
            toolStripButton7.Click += (s, e) => FDocSpace.Img_DownClick(s, e);
            toolStrip1 = new ToolStrip();
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton5, toolStripDropDownButton2, toolStripButton6, toolStripButton7 });

            Position = new DataGridViewTextBoxColumn();
            Position.Width = 50;
            Column1 = new DataGridViewTextBoxColumn();
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColumnDocument = new DataGridViewTextBoxColumn();
            ColumnDocument.Visible = false;
            dgvPictureList = new DataGridView();
            dgvPictureList.Columns.AddRange(new DataGridViewColumn[] { Position, Column1, ColumnDocument });
            dgvPictureList.Dock = DockStyle.Fill;
            dgvPictureList.AllowUserToAddRows = false;
            dgvPictureList.AllowUserToDeleteRows = false;
            dgvPictureList.ReadOnly = true;
            dgvPictureList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPictureList.MultiSelect = true;
            dgvPictureList.Name = "dgvPictureList";

            Controls.Add(dgvPictureList);
            Controls.Add(toolStrip1);
            ShowHint = DockState.DockLeft;
            CloseButton = false;
            CloseButtonVisible = false;
            Name = "DummyTaskList";
        }

        /// <summary>
        /// 增加: pictures chosen in the project's output folder (others are copied there) become pages.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Without a workspace or an open document there is no page size and no project folder,
            // so a message is shown instead of the dialog.
            if (FDocSpace == null || FDocSpace.currentDocument == null)
            {
                Globel.MessageShow(classlanguage.myDummy.string_1);
                return;
            }
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = true;
            open.Filter = "*.bmp;*.jpg;*.png|*.bmp;*.jpg;*.png";
            // The folder is filepath and ProjectPathName joined with no separator added between
            // them.
            open.InitialDirectory = FDocSpace.filepath + Globel.ProjectPathName;
            if (open.ShowDialog() == DialogResult.OK)
                AddPictures(open.FileNames);
        }

        /// <summary>
        /// Adds one page per picture file. The page ID is the file name's leading number, or the
        /// next free ID when that one is taken; the page is a new Document of the project's size.
        /// </summary>
        public void AddPictures(string[] files)
        {
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                // A file not yet in the project folder is copied there under the same bare name.
                // When a file of that name already exists, no copy is made.
                if (!File.Exists(FDocSpace.filepath + Globel.ProjectPathName + name))
                    FDocSpace.fileCopyto(file, name);
                int id = FDocSpace.Get_DigitName(name);
                // Example: with 3 and 4 already used, a file whose leading number is 3 becomes
                // page 5.
                while (idList.Contains(id))
                    id++;
                BizDraw.Core.Document page = new BizDraw.Core.Document();
                page.filename = "";
                page.FilePath = FDocSpace.filepath;
                page.Width = FDocSpace.currentDocument.Width;
                page.Height = FDocSpace.currentDocument.Height;
                // Cells follow the column order: ID text, file name, then the Document object in
                // the hidden column.
                dgvPictureList.Rows.Add(id.ToString(), name, page);
                idList.Add(id);
                idDic.Add(id, name);
                // The global table is indexed by the ID cast to ushort.
                Globel.Refimglist[(ushort)id] = name;
            }
            // The grid raises SelectionChanged for a first row before it has a current row, so the
            // first page added is made current here; the workspace then shows it.
            if (files.Length > 0)
            {
                dgvPictureList.ClearSelection();
                // Rows.Count - files.Length is the index of the first row added in this call. With
                // 2 rows before and 3 files added, it is row 2.
                dgvPictureList.CurrentCell = dgvPictureList.Rows[dgvPictureList.Rows.Count - files.Length].Cells[1];
            }
        }

        public void Set_Text()
        {
            // The language name comes from Language\Lang.ini under the application folder. When
            // the key is missing, it falls back to Chinese.
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_DummyTaskList();
            DummyTaskListForm t = classlanguage.myDummy;
            toolStripButton5.Text = t.toolStripButton5;
            toolStripButton5.ToolTipText = t.toolStripButton5_ToolTipText;
            toolStripDropDownButton2.Text = t.toolStripDropDownButton2;
            删除ToolStripMenuItem.Text = t.删除ToolStripMenuItem;
            删除ToolStripMenuItem.ToolTipText = t.删除ToolStripMenuItem_ToolTipText;
            删除所有ToolStripMenuItem.Text = t.删除所有ToolStripMenuItem;
            删除所有ToolStripMenuItem.ToolTipText = t.删除所有ToolStripMenuItem_ToolTipText;
            toolStripButton6.Text = t.toolStripButton6;
            toolStripButton7.Text = t.toolStripButton7;
            Position.HeaderText = t.Position;
            Column1.HeaderText = t.Column1;
            // The tab and window title reuse the header text of the file-name column.
            TabText = Text = t.Column1;
        }
    }
}
