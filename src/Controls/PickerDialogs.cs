/*
 * The pickers the property panes and property dialogs open. PageSet picks a page parameter
 * (SelParam) in its AddressSelect mode and is also the variable overview; frm_imgview picks a page
 * picture; frm_ICON_Sel an icon of an icon library; frm_Actbitset a bit pattern; frm_codecmd a key
 * code. Each returns its choice when closed with OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BizDraw.AreaPoint;
using BizDraw.Core;

namespace BizDraw.Controls
{
    /// <summary>
    /// Shared helpers for the picker dialogs: Load builds the language object that supplies their
    /// captions, and AddButtons adds the bottom bar whose buttons close the dialog with OK or
    /// Cancel.
    /// </summary>
    static class PickerCaptions
    {
        /// <summary>Language object pointed at the chosen language file (Lang.ini), as each pane's Set_Text does.</summary>
        public static ClassLanguage Load()
        {
            ClassLanguage language = new ClassLanguage();
            StringBuilder name = new StringBuilder(1024);
            // Reads the Language key of the [Language] section in Language\Lang.ini under the
            // application base folder into a 1024-character buffer; "Chinese" is used when the key
            // is absent, and Trim removes surrounding spaces before the name is passed to
            // change_language.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", name, 1024,
                AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini");
            language.change_language(name.ToString().Trim());
            return language;
        }

        /// <summary>OK and Cancel buttons docked at the bottom of a dialog.</summary>
        public static void AddButtons(Form form, string ok, string cancel)
        {
            // Because DialogResult is set on the buttons, a click closes a modally shown dialog
            // with that result, so no click handler is needed.
            Button okButton = new Button { Text = ok, DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancelButton = new Button { Text = cancel, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            bar.Controls.Add(okButton);
            bar.Controls.Add(cancelButton);
            form.Controls.Add(bar);
            // AcceptButton makes Enter act as OK, and CancelButton makes Esc act as Cancel.
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>
    /// The page parameters of FDocument (PageParamList): page, name, address (the SP address when
    /// SPparam) and description. With AddressSelect, activating a row returns it in SelParam.
    /// </summary>
    public class PageSet : Form
    {
        /// <summary>
        /// Of these inputs, only FDocument supplies rows; CurrDocument is used only for the
        /// caption, and SPparam picks which address column is shown.
        /// </summary>
        public TDocumentSpace FDocSpace;
        public Document FDocument;
        public Document CurrDocument;
        public bool SPparam;
        /// <summary>
        /// When AddressSelect is false, activating a row does nothing, so the dialog only views the
        /// list and SelParam stays null.
        /// </summary>
        public bool AddressSelect;
        public PageParam SelParam;
        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] in the ItemActivate handler is the one activated
        /// row.
        /// </summary>
        ListView listView1 = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        Label label1 = new Label { Dock = DockStyle.Top, Height = 20 };

        public PageSet()
        {
            ClassLanguage language = PickerCaptions.Load();
            language.change_language_PageSetForm();
            PageSetForm t = language.myPageSetForm;
            Text = t.Text;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            TabPage tabPage1 = new TabPage(t.tabPage1);
            tabPage1.Controls.Add(listView1);
            tabs.TabPages.Add(tabPage1);
            Controls.Add(tabs);
            // The label is added after the tab control, and WinForms docks controls in reverse
            // z-order, so the label takes the top strip first and the Fill tab control gets the
            // rest.
            Controls.Add(label1);
            label1.Text = t.label1;
            listView1.Columns.Add("Page", 50);
            listView1.Columns.Add("Name", 140);
            listView1.Columns.Add("Address", 80);
            listView1.Columns.Add("Description", 160);
            listView1.ItemActivate += (s, e) =>
            {
                if (AddressSelect)
                {
                    // The Tag set in OnLoad holds the row's PageParam; setting DialogResult then
                    // closes the modal dialog with OK.
                    SelParam = (PageParam)listView1.SelectedItems[0].Tag;
                    DialogResult = DialogResult.OK;
                }
            };
            Size = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The caption gets the ImageIndex of CurrDocument appended, or of FDocument when
            // CurrDocument is null; nothing is appended when both are null.
            Document page = CurrDocument ?? FDocument;
            if (page != null)
                label1.Text += page.ImageIndex;
            // A null FDocument yields an empty list, so the dialog opens with no rows instead of
            // throwing.
            foreach (PageParam p in FDocument?.PageParamList ?? new System.Collections.Generic.List<PageParam>())
            {
                // The first column shows Paramlen. The address column shows ParamSP when SPparam
                // is set, and ParamAddress otherwise.
                ListViewItem item = new ListViewItem(new[] { p.Paramlen.ToString(), p.ParamName, SPparam ? p.ParamSP : p.ParamAddress, p.ParamMS });
                item.Tag = p;
                listView1.Items.Add(item);
            }
        }
    }

    /// <summary>ListView of pictures: Items.Add(path, text) shows the picture's thumbnail captioned text.</summary>
    public class ImageListView : ListView
    {
        /// <summary>
        /// The new Items hides ListView.Items so that callers add through PictureItems.Add(path,
        /// text); the real item collection is still reached by casting to ListView.
        /// </summary>
        public new PictureItems Items;

        public ImageListView()
        {
            Items = new PictureItems(this);
            MultiSelect = false;
            // Thumbnails are scaled to 96×64 at 24-bit depth and show in the default LargeIcon
            // view.
            LargeImageList = new ImageList { ImageSize = new Size(96, 64), ColorDepth = ColorDepth.Depth24Bit };
        }

        public class PictureItems
        {
            ImageListView owner;

            public PictureItems(ImageListView owner)
            {
                this.owner = owner;
            }

            public void Add(string path, string text)
            {
                // The image key is the file path, so each path is loaded only once and later items
                // reuse it; a missing file still adds the item, but its key matches no image and
                // no thumbnail appears.
                if (File.Exists(path) && !owner.LargeImageList.Images.ContainsKey(path))
                {
                    // The bytes are read into memory, so no handle stays open on the file; the
                    // image list copies the picture, so img can be disposed right after Add.
                    using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                        owner.LargeImageList.Images.Add(path, img);
                }
                ((ListView)owner).Items.Add(new ListViewItem(text, path) { Tag = path });
            }
        }
    }

    /// <summary>
    /// The project's page pictures; on OK the chosen page ID (SelectFileIndex, −1 for none) and file
    /// (SelectFileName). With SetArea the chosen picture is shown full size to drag an area on (AreaRG).
    /// </summary>
    public class frm_imgview : Form
    {
        public TDocumentSpace FDocSpace;
        public ImageListView imageListView1 = new ImageListView { Dock = DockStyle.Fill };
        public bool SetArea;
        /// <summary>
        /// Stays −1 and the file name stays empty until an item is selected.
        /// </summary>
        public int SelectFileIndex = -1;
        public string SelectFileName = "";
        DrawCanvas canvas = new DrawCanvas();
        Panel area = new Panel { Dock = DockStyle.Right, Width = 420, AutoScroll = true, Visible = false };

        /// <summary>
        /// Passes straight through to the canvas, so a caller sets the area before ShowDialog and
        /// reads it back afterwards.
        /// </summary>
        public Rectangle AreaRG
        {
            get { return canvas.Rect; }
            set { canvas.Rect = value; }
        }

        public frm_imgview()
        {
            ClassLanguage language = PickerCaptions.Load();
            language.change_language_imgviewForm();
            Text = language.myimgviewForm.Text;
            Controls.Add(imageListView1);
            area.Controls.Add(canvas);
            Controls.Add(area);
            PickerCaptions.AddButtons(this, language.myimgviewForm.button1, language.myimgviewForm.button2);
            imageListView1.ItemActivate += (s, e) => DialogResult = DialogResult.OK;
            // Choose runs on every selection change, so SelectFileIndex and SelectFileName already
            // hold the latest choice whether the dialog closes by activation or by the OK button.
            imageListView1.SelectedIndexChanged += (s, e) => Choose();
            Size = new Size(480, 420);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetArea is read here rather than in the constructor, so callers set it between
            // construction and ShowDialog; the wider form leaves room for the 420-pixel area
            // panel.
            area.Visible = SetArea;
            if (SetArea)
                Width = 900;
        }

        void Choose()
        {
            // SelectedIndexChanged also fires when the selection is cleared; an empty selection
            // keeps the previous choice.
            if (imageListView1.SelectedItems.Count == 0)
                return;
            ListViewItem item = imageListView1.SelectedItems[0];
            // The item text must be a number. The callers in TDocumentSpace pass the grid's
            // page-ID cell, and text that is not a number throws a FormatException.
            SelectFileIndex = int.Parse(item.Text);
            SelectFileName = (string)item.Tag;
            if (SetArea && File.Exists(SelectFileName))
            {
                using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(SelectFileName))))
                    canvas.Size = img.Size;
                canvas.Picture = SelectFileName;
            }
        }
    }

    /// <summary>
    /// Picks an icon of the icon library ICOFileName by its ID (SelICONID); with isSelRect also a
    /// point on the icon (SelRectangle.X/Y, the rotation centre).
    /// </summary>
    public class frm_ICON_Sel : Form
    {
        public TDocumentSpace FDocSpace;
        public string ICOFileName;
        public bool isSelRect;
        public int SelICONID;
        public Rectangle SelRectangle { get; set; }
        Label LabToICO = new Label { Location = new Point(8, 10), Size = new Size(300, 20) };
        /// <summary>
        /// Each spinner runs from 0 to 65535, since the default Minimum is 0.
        /// </summary>
        NumericUpDown icon = new NumericUpDown { Location = new Point(40, 38), Maximum = 65535 };
        NumericUpDown x = new NumericUpDown { Location = new Point(40, 66), Maximum = 65535 };
        NumericUpDown y = new NumericUpDown { Location = new Point(40, 94), Maximum = 65535 };

        public frm_ICON_Sel()
        {
            ClassLanguage language = PickerCaptions.Load();
            language.change_language_frm_ICON_SelForm();
            frm_ICON_SelForm t = language.myfrm_ICON_SelForm;
            Text = t.Text;
            LabToICO.Text = t.LabToICO;
            Controls.AddRange(new Control[] { LabToICO, icon, x, y,
                new Label { Text = "ID", Location = new Point(8, 40), AutoSize = true },
                new Label { Text = "X", Location = new Point(8, 68), AutoSize = true },
                new Label { Text = "Y", Location = new Point(8, 96), AutoSize = true } });
            PickerCaptions.AddButtons(this, t.button7, t.button8);
            ClientSize = new Size(320, 160);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Appends only the file name of ICOFileName; a null name leaves the caption unchanged.
            LabToICO.Text += Path.GetFileName(ICOFileName);
            // X and Y are hidden unless isSelRect is set, but OnFormClosing still reads their
            // values.
            x.Visible = y.Visible = isSelRect;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The results are written on every close, Cancel included, so callers must check
            // DialogResult. SelRectangle has zero size because only its X and Y carry the point.
            SelICONID = (int)icon.Value;
            SelRectangle = new Rectangle((int)x.Value, (int)y.Value, 0, 0);
        }
    }

    /// <summary>Sixteen bits, 15 on the left; BitCount sets them, bitValue returns them on OK.</summary>
    public class frm_Actbitset : Form
    {
        public ushort BitCount;
        public int bitValue;
        CheckBox[] bits = new CheckBox[16];

        public frm_Actbitset()
        {
            ClassLanguage language = PickerCaptions.Load();
            language.change_language_ActBitSetForm();
            Text = language.myActBitSetForm.Text;
            for (int i = 0; i < 16; i++)
            {
                // Places bit 15 in the top-left corner: i=15 gives column 0 on row 0, i=8 gives
                // column 7 on row 0, i=7 gives column 0 on row 1, and i=0 gives column 7 on row 1.
                // Each cell is 44 pixels wide and 26 pixels high.
                bits[i] = new CheckBox { Text = i.ToString(), Location = new Point(8 + (15 - i) % 8 * 44, 8 + (15 - i) / 8 * 26), Width = 42 };
                Controls.Add(bits[i]);
            }
            PickerCaptions.AddButtons(this, language.myActBitSetForm.button1, language.myActBitSetForm.button2);
            ClientSize = new Size(364, 96);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < 16; i++)
                bits[i].Checked = (BitCount >> i & 1) == 1;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The value is rebuilt from zero on every close, Cancel included; boxes 0 and 2 give
            // 5, and the result always lies in 0–65535.
            bitValue = 0;
            for (int i = 0; i < 16; i++)
                bitValue |= bits[i].Checked ? 1 << i : 0;
        }
    }

    /// <summary>A key code in hex; KeyValue holds it as four hex digits on OK.</summary>
    public class frm_codecmd : Form
    {
        public string inifilepath;
        public bool Basetouch;
        public string KeyValue;
        /// <summary>
        /// Displays and edits the value in hex over the range 0–0xFFFF.
        /// </summary>
        NumericUpDown code = new NumericUpDown { Location = new Point(8, 8), Maximum = 0xFFFF, Hexadecimal = true };

        public frm_codecmd()
        {
            Text = "Key code";
            Controls.Add(code);
            PickerCaptions.AddButtons(this, "OK", "Cancel");
            ClientSize = new Size(220, 70);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ushort value;
            // KeyValue is parsed as bare hex digits with no "0x" prefix; "1A2F" gives 6703, and a
            // null or invalid string leaves the spinner at 0.
            if (ushort.TryParse(KeyValue, NumberStyles.HexNumber, null, out value))
                code.Value = value;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only an OK close writes back. X4 pads to four upper-case digits, so 0x1F becomes
            // "001F".
            if (DialogResult == DialogResult.OK)
                KeyValue = ((int)code.Value).ToString("X4");
        }
    }
}
