/*
 * A dialog for a Document's screen width and height that also holds a folder path in textBox1. The
 * caller sets Document before showing it, and the setter copies the size into the two number
 * boxes. OK writes the boxes back into the same Document, while Cancel leaves it unchanged. The
 * folder text is only filled here, by the caller or by the browse button, and is left for the
 * caller to read. Captions come from the language named in Lang.ini.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BizDraw.Core
{
    /// <summary>
    /// The screen properties dialog: the screen size of a Document and, for a new project, the
    /// project folder (textBox1). OK writes the size into the Document.
    /// </summary>
    public class FrmDocumentPropertiesEditor : Form
    {
        public TextBox textBox1;
        public Button button1, btOk, btCancel;
        public GroupBox groupBox2, groupBox4;
        public CheckBox checkBox1;
        public bool showproperty = false;
        NumericUpDown numericUpDown1, numericUpDown2;
        Label label7, label6, label5;
        Document document;
        ClassLanguage classlanguage = new ClassLanguage();

        public FrmDocumentPropertiesEditor()
        {
            InitializeComponent();
            Set_Text();
            Globel.SetType(this);
        }

        /// <summary>
        /// The Document must be non-null with Width and Height in 1–65535, since the number boxes
        /// reject values outside that range.
        /// </summary>
        public Document Document
        {
            get { return document; }
            set
            {
                document = value;
                numericUpDown1.Value = document.Width;
                numericUpDown2.Value = document.Height;
            }
        }

        private void InitializeComponent()
        {
            groupBox2 = new GroupBox { Location = new Point(12, 8), Size = new Size(400, 56) };
            label7 = new Label { Location = new Point(10, 24), AutoSize = true };
            numericUpDown1 = new NumericUpDown { Location = new Point(120, 20), Width = 80, Minimum = 1, Maximum = 65535 };
            numericUpDown2 = new NumericUpDown { Location = new Point(224, 20), Width = 80, Minimum = 1, Maximum = 65535 };
            groupBox2.Controls.AddRange(new Control[] { label7, numericUpDown1, new Label { Text = "X", Location = new Point(206, 24), AutoSize = true }, numericUpDown2 });
            groupBox4 = new GroupBox { Location = new Point(12, 72), Size = new Size(400, 91) };
            textBox1 = new TextBox { Location = new Point(10, 20), Width = 340 };
            button1 = new Button { Location = new Point(356, 18), Size = new Size(34, 23), Text = "..." };
            button1.Click += new EventHandler(button1_Click);
            label6 = new Label { Location = new Point(10, 50), AutoSize = true };
            label5 = new Label { Location = new Point(60, 50), AutoSize = true };
            groupBox4.Controls.AddRange(new Control[] { textBox1, button1, label6, label5 });
            checkBox1 = new CheckBox { Location = new Point(24, 191), AutoSize = true, Visible = false };
            btOk = new Button { Location = new Point(236, 191), DialogResult = DialogResult.OK };
            btOk.Click += new EventHandler(btOk_Click);
            btCancel = new Button { Location = new Point(326, 191), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { groupBox2, groupBox4, checkBox1, btOk, btCancel });
            AcceptButton = btOk;
            CancelButton = btCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(424, 226);
            Name = "FrmDocumentPropertiesEditor";
        }

        /// <summary>
        /// The browser opens at the current text, and a cancelled browse keeps the text as it was.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.SelectedPath = textBox1.Text;
            if (folder.ShowDialog() == DialogResult.OK)
                textBox1.Text = folder.SelectedPath;
        }

        /// <summary>
        /// Writes straight into the Document given through the property, which must be set before
        /// OK is clicked.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            document.Width = (int)numericUpDown1.Value;
            document.Height = (int)numericUpDown2.Value;
        }

        /// <summary>
        /// Must run after InitializeComponent, since it writes captions into the controls built
        /// there.
        /// </summary>
        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_NewDocumentForm();
            NewDocumentForm t = classlanguage.myNewDocumentForm;
            Text = t.Text;
            groupBox2.Text = t.groupBox2;
            label7.Text = t.label7;
            groupBox4.Text = t.groupBox4;
            label6.Text = t.label6;
            label5.Text = t.label5;
            btOk.Text = t.btOk;
            btCancel.Text = t.btCancel;
        }
    }
}
