/*
 * The page canvas. It paints the page picture, the grid, the page's objects and the rubber band,
 * scaled by Zoom, and hands the mouse to ActiveTool in page coordinates (divided by Zoom). Its
 * right-click menu items 1..28 only set Globel.nDrawClickNum to their number; TDocumentSpace's
 * timer carries the action out. Items 1 and 2 open the align (20..25) and same-size (26..28) lists.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BizDraw.Core;
using BizDraw.Tools;

namespace BizDraw.Controls
{
    /// <summary>
    /// Holds no page data of its own: Document, ActiveTool, Zoom and the grid fields only steer
    /// painting and mouse routing, and most setters call Invalidate so the next paint reflects the
    /// change.
    /// </summary>
    public class DrawArea : Control
    {
        private Document document;
        /// <summary>
        /// New canvases start with the pointer tool.
        /// </summary>
        private Tool activeTool = new ToolPointer();
        private float zoom = 1f;
        /// <summary>
        /// The loaded page picture; screenPicture is its RGB565 copy, built on first use and
        /// dropped whenever the path changes.
        /// </summary>
        private Bitmap picture;
        private Bitmap screenPicture;
        private bool isSetTarget;
        private bool showScreenColor;
        private bool displayGrid;
        /// <summary>
        /// A size of 0 or 1 disables drawing the grid in OnPaint, and also avoids a modulo by zero
        /// there.
        /// </summary>
        private ushort griddingSize = 10;
        private ushort griddingColor;
        private ushort xoffset;
        private ushort yoffset;
        private ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// Sized 29 so that each item sits at the index of its own number 1..28; slot 0 stays null.
        /// </summary>
        private ToolStripMenuItem[] menuItems = new ToolStripMenuItem[29];
        private ClassLanguage classlanguage = new ClassLanguage();

        public DrawArea()
        {
            // Double-buffered, self-painted drawing that also repaints after every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            for (int i = 1; i <= 28; i++)
            {
                menuItems[i] = new ToolStripMenuItem();
                menuItems[i].Name = "toolStripMenuItem" + i;
                menuItems[i].Tag = i;
                // Items 1 and 2 get no click handler, so they never set Globel.nDrawClickNum.
                if (i > 2)
                {
                    menuItems[i].Click += new EventHandler(menuItem_Click);
                }
                // Items 3 to 19 go straight into the menu together with items 1 and 2.
                if (i < 20)
                {
                    menu.Items.Add(menuItems[i]);
                }
                else
                {
                    // The index picks the parent: 25 goes under item 1 and 26 under item 2.
                    menuItems[i < 26 ? 1 : 2].DropDownItems.Add(menuItems[i]);
                }
            }
            // Setting the canvas's own menu makes OnContextMenuStripChanged return at once.
            ContextMenuStrip = menu;
            Set_Text();
        }

        public Document Document
        {
            get { return document; }
            set { document = value; Invalidate(); }
        }

        public Tool ActiveTool
        {
            get { return activeTool; }
            set { activeTool = value; }
        }

        /// <summary>
        /// Scale of the view; set by DocumentArea.Zoom.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
            // A zero or negative zoom becomes 1, so ToPage never divides by zero or flips
            // coordinates.
            set { zoom = value > 0 ? value : 1f; Invalidate(); }
        }

        public Rectangle NetRectangle { get; set; }

        public bool DrawNetRectangle { get; set; }

        /// <summary>
        /// Outline and fill colours given to new objects.
        /// </summary>
        public Color FColor { get; } = Color.Red;

        public Color backColor { get; } = Color.White;

        /// <summary>
        /// Type code (f13Type) of the object ToolRectangle places next.
        /// </summary>
        public int VarType { get; set; }

        /// <summary>
        /// While the user is to click the target of an alignment, the cursor is a hand.
        /// </summary>
        public bool IsSetTarget
        {
            get { return isSetTarget; }
            // Turning it off also restores the default cursor.
            set { isSetTarget = value; Cursor = value ? Cursors.Hand : Cursors.Default; }
        }

        /// <summary>
        /// Shows the page picture as the screen shows it, reduced to RGB565.
        /// </summary>
        public bool ShowScreenColor
        {
            // Write-only; the RGB565 copy is not built here but on the next paint that needs it.
            set { showScreenColor = value; Invalidate(); }
        }

        public bool DisplayGrid
        {
            get { return displayGrid; }
            set { displayGrid = value; Invalidate(); }
        }

        public ushort GriddingSize
        {
            get { return griddingSize; }
            set { griddingSize = value; Invalidate(); }
        }

        /// <summary>
        /// RGB565.
        /// </summary>
        public ushort GriddingColor
        {
            set { griddingColor = value; Invalidate(); }
        }

        public ushort Xoffset
        {
            set { xoffset = value; Invalidate(); }
        }

        public ushort Yoffset
        {
            set { yoffset = value; Invalidate(); }
        }

        /// <summary>
        /// The page's background image file; "" or a missing file shows none.
        /// </summary>
        public string PicturePath
        {
            set
            {
                // Both bitmaps are released and cleared first, so the cache is rebuilt from the
                // new picture and an empty or missing path leaves none.
                if (picture != null) picture.Dispose();
                if (screenPicture != null) screenPicture.Dispose();
                picture = null;
                screenPicture = null;
                if (!string.IsNullOrEmpty(value) && File.Exists(value))
                {
                    // Decoding from an in-memory copy of the bytes avoids keeping the file open,
                    // and new Bitmap copies the pixels so the decoded image can be disposed at
                    // once.
                    using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(value))))
                    {
                        picture = new Bitmap(img);
                    }
                }
                Invalidate();
            }
        }

        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            classlanguage.change_language(langName.ToString().Trim());
            classlanguage.change_language_DrawAreaForm();
            object captions = classlanguage.mycfg_DrawAreaForm;
            for (int i = 1; i <= 28; i++)
            {
                // Each item takes the DrawAreaForm field named like the item, for example
                // toolStripMenuItem7 for item 7.
                menuItems[i].Text = (string)typeof(DrawAreaForm).GetField(menuItems[i].Name).GetValue(captions);
                // An empty caption hides the item; hiding item 1 or 2 also hides its sub-list.
                menuItems[i].Visible = menuItems[i].Text != "";
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the item's own number as a boxed int; the menu action itself happens
            // elsewhere, when the workspace timer reads this value.
            Globel.nDrawClickNum = (int)((ToolStripItem)sender).Tag;
        }

        private static Color Rgb565(ushort c)
        {
            // Each channel is scaled to 0..255: 0xF800 gives (255, 0, 0) and 0x07E0 gives (0, 255,
            // 0).
            return Color.FromArgb((c >> 11) * 255 / 31, ((c >> 5) & 0x3F) * 255 / 63, (c & 0x1F) * 255 / 31);
        }

        private Bitmap ScreenPicture()
        {
            // Built once per picture and then reused on every paint until PicturePath replaces it.
            if (screenPicture == null)
            {
                screenPicture = new Bitmap(picture);
                for (int y = 0; y < screenPicture.Height; y++)
                {
                    for (int x = 0; x < screenPicture.Width; x++)
                    {
                        Color c = screenPicture.GetPixel(x, y);
                        // The low 3, 2 and 3 bits are dropped, as RGB565 would: white (255, 255,
                        // 255) becomes (248, 252, 248).
                        screenPicture.SetPixel(x, y, Color.FromArgb(c.R & 0xF8, c.G & 0xFC, c.B & 0xF8));
                    }
                }
            }
            return screenPicture;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The control is cleared before scaling so that the whole surface is blanked, not just
            // the page area.
            g.Clear(BackColor);
            if (document == null) return;
            // From here on every drawing call uses page coordinates, and Zoom scales them.
            g.ScaleTransform(zoom, zoom);
            Rectangle page = new Rectangle(0, 0, document.Width, document.Height);
            if (picture != null)
            {
                // The picture is stretched to the page's width and height, whatever its own size.
                g.DrawImage(showScreenColor ? ScreenPicture() : picture, page);
            }
            if (displayGrid && griddingSize > 1)
            {
                using (Pen pen = new Pen(Rgb565(griddingColor)))
                {
                    // The first line starts at the offset modulo the size: an offset of 25 and a
                    // size of 10 draw lines at 5, 15, 25 and so on.
                    for (int x = xoffset % griddingSize; x < page.Width; x += griddingSize)
                        g.DrawLine(pen, x, 0, x, page.Height);
                    for (int y = yoffset % griddingSize; y < page.Height; y += griddingSize)
                        g.DrawLine(pen, 0, y, page.Width, y);
                }
            }
            // The page's objects are drawn over the picture and the grid.
            document.Items.Draw(g);
            if (DrawNetRectangle)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    // NetRectangle is in page coordinates, so the rubber band scales with the
                    // zoom.
                    g.DrawRectangle(pen, NetRectangle);
                }
            }
        }

        private MouseEventArgs ToPage(MouseEventArgs e)
        {
            // For example, with Zoom 2 a click at (100, 60) reaches the tool as (50, 30);
            // fractions are truncated.
            return new MouseEventArgs(e.Button, e.Clicks, (int)(e.X / zoom), (int)(e.Y / zoom), e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (document != null) activeTool.OnMouseDown(this, ToPage(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (document != null) activeTool.OnMouseMove(this, ToPage(e));
            // While waiting for an alignment target, the hand cursor is set again on every move.
            if (isSetTarget) Cursor = Cursors.Hand;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (document != null) activeTool.OnMouseUp(this, ToPage(e));
        }

        /// <summary>
        /// TDocumentSpace hands each canvas it makes its own page-editor menu: the canvas menu, which
        /// stays the one shown, gets an item of its own for each of that menu's items, clicking it.
        /// One item can't stand in two menus: each canvas showed them blank, or had none.
        /// </summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            // Setting the canvas menu again at the end re-enters this method, and this check stops
            // it there.
            if (ContextMenuStrip == menu) return;
            if (ContextMenuStrip != null)
            {
                foreach (ToolStripItem item in ContextMenuStrip.Items)
                {
                    ToolStripItem handed = item;
                    // Each new item only calls PerformClick on the handed item, so the handed
                    // menu's own handlers do the work; handing another menu adds its items after
                    // those already there.
                    menu.Items.Add(handed.Text, handed.Image, delegate { handed.PerformClick(); });
                }
            }
            ContextMenuStrip = menu;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Double clicks go to the tool as plain EventArgs with no page coordinates.
            if (document != null) activeTool.OnDoubleClick(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The canvas owns both bitmaps and the menu, so it releases them here.
            if (disposing)
            {
                if (picture != null) picture.Dispose();
                if (screenPicture != null) screenPicture.Dispose();
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
