/*
 * Shows a picture on a canvas and lets the user drag out a rectangle, echoing its corners in a
 * label and exposing it through Rect once OK closes the dialog. A caller sets intW, IntH and
 * CurrImg before the form loads, since the Load handler copies them onto the canvas. When
 * diskeyboard is true, a checkbox appears, and checking it overlays a crop of another project
 * picture on the canvas. The crop region, the picture number and the overlay position come from
 * the configuration object of o. A static row collection assigned through ImageSource is shared by
 * every instance and feeds both GetPicture and the static ls list.
 */
namespace BizDraw.AreaPoint
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class DrawWindow : Form
    {
        /// <summary>
        /// Static, so one assignment through ImageSource is seen by every DrawWindow; column 0
        /// holds a numeric key and column 1 the picture text returned by GetPicture.
        /// </summary>
        private static DataGridViewRowCollection imageSource;
        private Button OKB;
        private CheckBox checkBox1;
        private ComboBox comboBox1;
        private IContainer components = null;
        private bool fdiskeyboard;
        /// <summary>
        /// Handed to the canvas as its Picture in DrawWindow_Load, so it must be set before the
        /// form is shown.
        /// </summary>
        public string CurrImg = null;
        private DrawCanvas drawCanvas1;
        private BizDraw.Controls.DW_Panel panel1;
        /// <summary>
        /// Canvas height and, on the next line, width, applied in DrawWindow_Load; both start at -1
        /// until a caller sets them.
        /// </summary>
        public int IntH = -1;
        public int intW = -1;
        private Label label1;
        private Label label2;
        private string lt;
        private Label mval;
        /// <summary>
        /// Its f13Type selects which configuration class configObject is cast to when the keyboard
        /// overlay is built.
        /// </summary>
        internal BizDraw.Objects.DrawRectangle o = null;
        /// <summary>
        /// Rebuilt by InitData on every ImageSource assignment; being static, it is shared across
        /// windows.
        /// </summary>
        private static List<string> ls = new List<string>(100);

        /// <summary>
        /// Load is subscribed here rather than in InitializeComponent, while FormClosing is wired
        /// there; together they toggle Globel.bPreviewTopMost for the life of the dialog.
        /// </summary>
        public DrawWindow()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.DrawWindow_Load);
            this.drawCanvas1.RectChanged += new DrawCanvas.RectChangedHandle(this.drawCanvas1_RectChanged);
        }

        /// <summary>
        /// Rebuilds the overlay each time the box is checked; unchecking only turns the overlay off
        /// and repaints.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            string str = "";
            if (this.checkBox1.Checked)
            {
                // Turns the overlay off and repaints first, so a previous crop disappears before a
                // new one is loaded.
                this.drawCanvas1.GrawCut = false;
                this.drawCanvas1.Refresh();
                if (this.diskeyboard)
                {
                    this.drawCanvas1.GrawCut = true;
                    Rectangle rectangle = new Rectangle(0, 0, 0, 0);
                    // Types 1, 8 and 9 read keyboard area fields and 2 reads menu area fields; any
                    // other type loads nothing.
                    switch (this.o.f13Type)
                    {
                        case 1:
                        {
                            int kB_Source = ((BizDraw.ConfigInput.VarInput) this.o.configObject).KB_Source;
                            // A KB_Source of zero or less means no picture is loaded for this
                            // input.
                            if (kB_Source <= 0)
                            {
                                break;
                            }
                            int num2 = ((BizDraw.ConfigInput.VarInput) this.o.configObject).Pic_KB;
                            // Width and height are end minus start, e.g. start (10,20) and end
                            // (110,70) give a 100x50 region at (10,20).
                            rectangle = new Rectangle((int) ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Start.X, (int) ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Start.Y, ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_End.X - ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Start.X, ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_End.Y - ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Start.Y);
                            // A zero-width or zero-height region leaves the handler before any
                            // file is read.
                            if ((rectangle.Width == 0) || (rectangle.Height == 0))
                            {
                                return;
                            }
                            // When the number has no entry, str stays empty and the path becomes
                            // the project folder itself, which File.Exists rejects because it is a
                            // directory.
                            if (Globel.Refimglist.ContainsKey((ushort) num2))
                            {
                                str = Globel.Refimglist[(ushort) num2];
                            }
                            str = Globel.PrjFilePath + Globel.ProjectPathName + str;
                            if (!File.Exists(str))
                            {
                                break;
                            }
                            // The picture is stretched to the global screen size before cropping,
                            // so the area coordinates are read in that space rather than in the
                            // file's own pixel size.
                            Bitmap img = this.KiResizeImage(new Bitmap(new MemoryStream(File.ReadAllBytes(str))), Globel.Width, Globel.Height);
                            Bitmap bitmap2 = Cut(img, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                            // CutPoint is where the canvas draws the crop, separate from where it
                            // was taken from.
                            this.drawCanvas1.CutPoint = new Point((int) ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Positon.X, (int) ((BizDraw.ConfigInput.VarInput) this.o.configObject).Area_KB_Positon.Y);
                            this.drawCanvas1.CutBmp = bitmap2;
                            this.drawCanvas1.Refresh();
                            break;
                        }
                        case 2:
                        {
                            // Unlike the keyboard cases, the menu case has no source check and
                            // always uses Pic_Menu.
                            int pic_Menu = ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Pic_Menu;
                            rectangle = new Rectangle((int) ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_Start.X, (int) ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_Start.Y, ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_End.X - ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_Start.X, ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_End.Y - ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Area_Menu_Start.Y);
                            if ((rectangle.Width == 0) || (rectangle.Height == 0))
                            {
                                return;
                            }
                            if (Globel.Refimglist.ContainsKey((ushort) pic_Menu))
                            {
                                str = Globel.Refimglist[(ushort) pic_Menu];
                            }
                            str = Globel.PrjFilePath + Globel.ProjectPathName + str;
                            if (!File.Exists(str))
                            {
                                break;
                            }
                            Bitmap bitmap3 = this.KiResizeImage(new Bitmap(new MemoryStream(File.ReadAllBytes(str))), Globel.Width, Globel.Height);
                            Bitmap bitmap4 = Cut(bitmap3, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                            this.drawCanvas1.CutPoint = new Point((int) ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Menu_Position_X, (int) ((BizDraw.ConfigInput.PopMenu) this.o.configObject).Menu_Position_Y);
                            this.drawCanvas1.CutBmp = bitmap4;
                            this.drawCanvas1.Refresh();
                            break;
                        }
                        case 8:
                        {
                            int pIC_KB = ((BizDraw.ConfigInput.TextInput) this.o.configObject).KB_Source;
                            if (pIC_KB <= 0)
                            {
                                break;
                            }
                            // The same variable is reused: first the source flag, then the picture
                            // number.
                            pIC_KB = ((BizDraw.ConfigInput.TextInput) this.o.configObject).PIC_KB;
                            rectangle = new Rectangle((int) ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Start.X, (int) ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Start.Y, ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_End.X - ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Start.X, ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_End.Y - ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Start.Y);
                            if ((rectangle.Width == 0) || (rectangle.Height == 0))
                            {
                                return;
                            }
                            if (Globel.Refimglist.ContainsKey((ushort) pIC_KB))
                            {
                                str = Globel.Refimglist[(ushort) pIC_KB];
                            }
                            str = Globel.PrjFilePath + Globel.ProjectPathName + str;
                            if (!File.Exists(str))
                            {
                                break;
                            }
                            Bitmap bitmap5 = this.KiResizeImage(new Bitmap(new MemoryStream(File.ReadAllBytes(str))), Globel.Width, Globel.Height);
                            Bitmap bitmap6 = Cut(bitmap5, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                            this.drawCanvas1.CutPoint = new Point((int) ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Positon.X, (int) ((BizDraw.ConfigInput.TextInput) this.o.configObject).Area_KB_Positon.Y);
                            this.drawCanvas1.CutBmp = bitmap6;
                            this.drawCanvas1.Refresh();
                            break;
                        }
                        case 9:
                        {
                            int pIC_KB = ((BizDraw.ConfigInput.GBKInput) this.o.configObject).KB_Source;
                            if (pIC_KB <= 0)
                            {
                                break;
                            }
                            pIC_KB = ((BizDraw.ConfigInput.GBKInput) this.o.configObject).PIC_KB;
                            rectangle = new Rectangle((int) ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Start.X, (int) ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Start.Y, ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_End.X - ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Start.X, ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_End.Y - ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Start.Y);
                            if ((rectangle.Width == 0) || (rectangle.Height == 0))
                            {
                                return;
                            }
                            if (Globel.Refimglist.ContainsKey((ushort) pIC_KB))
                            {
                                str = Globel.Refimglist[(ushort) pIC_KB];
                            }
                            str = Globel.PrjFilePath + Globel.ProjectPathName + str;
                            if (!File.Exists(str))
                            {
                                break;
                            }
                            Bitmap bitmap7 = this.KiResizeImage(new Bitmap(new MemoryStream(File.ReadAllBytes(str))), Globel.Width, Globel.Height);
                            Bitmap bitmap8 = Cut(bitmap7, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                            this.drawCanvas1.CutPoint = new Point((int) ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Positon.X, (int) ((BizDraw.ConfigInput.GBKInput) this.o.configObject).Area_KB_Positon.Y);
                            this.drawCanvas1.CutBmp = bitmap8;
                            this.drawCanvas1.Refresh();
                            break;
                        }
                    }
                }
            }
            else
            {
                this.drawCanvas1.GrawCut = false;
                this.drawCanvas1.Refresh();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies a region of b into a new 24-bit RGB bitmap, so any alpha is dropped. A region
        /// running past the right or bottom edge is clamped; for example, on an 800-pixel-wide
        /// image, StartX 700 with width 200 yields width 100. It returns null when b is null, when
        /// the start lies at or beyond the image size, or when drawing throws, for instance if the
        /// Bitmap constructor rejects a zero size.
        /// </summary>
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int width = b.Width;
            int height = b.Height;
            if ((StartX >= width) || (StartY >= height))
            {
                return null;
            }
            if ((StartX + iWidth) > width)
            {
                iWidth = width - StartX;
            }
            if ((StartY + iHeight) > height)
            {
                iHeight = height - StartY;
            }
            try
            {
                Bitmap image = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
                Graphics graphics = Graphics.FromImage(image);
                graphics.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                graphics.Dispose();
                return image;
            }
            catch
            {
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores the flag that DrawWindow_Load cleared while the dialog is open.
        /// </summary>
        private void DrawWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Globel.bPreviewTopMost = true;
        }

        private void DrawWindow_Load(object sender, EventArgs e)
        {
            // Any exception while sizing the canvas or assigning the picture is swallowed, so the
            // form still opens.
            try
            {
                this.drawCanvas1.Width = this.intW;
                this.drawCanvas1.Height = this.IntH;
                this.drawCanvas1.Picture = this.CurrImg;
                Globel.bPreviewTopMost = false;
            }
            catch (Exception)
            {
            }
        }

        private void drawCanvas1_RectChanged(object sender, Rectangle rect)
        {
            // Shows the top-left corner and the Right and Bottom edges, which are X+Width and
            // Y+Height; a rectangle at (5,5) sized 10x10 reads x2:15,y2:15.
            this.mval.Text = string.Format("x1:{0},y1:{1}   x2:{2},y2:{3}", new object[] { rect.X, rect.Y, rect.Right, rect.Bottom });
            this.mval.Refresh();
        }

        /// <summary>
        /// Scans the shared rows in order and returns column 1 of the first row whose column 0,
        /// parsed as Int16, equals index. It returns an empty string when no source is set or
        /// nothing matches, and Convert.ToInt16 throws if a key cell is not a number within Int16
        /// range.
        /// </summary>
        public string GetPicture(int index)
        {
            string str = "";
            if (imageSource == null)
            {
                return "";
            }
            for (int i = 0; i < imageSource.Count; i++)
            {
                if (index == Convert.ToInt16(imageSource[i].Cells[0].Value.ToString()))
                {
                    str = imageSource[i].Cells[1].Value.ToString();
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Rebuilds ls with "-1" first and then each distinct column-0 value in row order;
        /// duplicates keep their first position.
        /// </summary>
        private static void InitData()
        {
            ls.Clear();
            ls.Add("-1");
            if (imageSource != null)
            {
                foreach (DataGridViewRow row in imageSource)
                {
                    string item = row.Cells[0].Value.ToString();
                    if (!ls.Contains(item))
                    {
                        ls.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Designer layout: the canvas sits inside a scrolling panel. The picture list label, the
        /// combo box and the keyboard checkbox all start hidden, and the checkbox is only revealed
        /// through diskeyboard.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new BizDraw.Controls.DW_Panel(this.components);
            this.drawCanvas1 = new DrawCanvas();
            this.OKB = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.mval = new Label();
            this.checkBox1 = new CheckBox();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new Size(10, 10);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.drawCanvas1);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x309, 0x1c7);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.drawCanvas1.BackColor = Color.PaleTurquoise;
            this.drawCanvas1.Cursor = Cursors.Cross;
            this.drawCanvas1.CutBmp = null;
            this.drawCanvas1.CutPoint = new Point(0, 0);
            this.drawCanvas1.GrawCut = false;
            this.drawCanvas1.Location = new Point(3, 3);
            this.drawCanvas1.MSate = DrawCanvas.MouseState.None;
            this.drawCanvas1.Name = "drawCanvas1";
            this.drawCanvas1.Picture = "";
            this.drawCanvas1.Rect = new Rectangle(0, 0, 2, 2);
            this.drawCanvas1.Size = new Size(0x261, 0x1bf);
            this.drawCanvas1.TabIndex = 0;
            this.OKB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OKB.Location = new Point(0x2c1, 0x1db);
            this.OKB.Name = "OKB";
            this.OKB.Size = new Size(0x4b, 0x17);
            this.OKB.TabIndex = 2;
            this.OKB.Text = "OK";
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new EventHandler(this.OKB_Click);
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x16b, 0x1db);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "图片列表:";
            this.label1.Visible = false;
            this.comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0x1ad, 0x1d9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 20);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Visible = false;
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(1, 0x1db);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5f, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Coordinate:";
            this.mval.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mval.AutoSize = true;
            this.mval.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.mval.ForeColor = Color.Blue;
            this.mval.Location = new Point(0x66, 0x1db);
            this.mval.Name = "mval";
            this.mval.Size = new Size(0, 14);
            this.mval.TabIndex = 6;
            this.checkBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(0x220, 0x1e2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x84, 0x10);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Displayed Keyboard";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x310, 510);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.mval);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.OKB);
            base.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            base.Name = "DrawWindow";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Image Area Setting";
            base.FormClosing += new FormClosingEventHandler(this.DrawWindow_FormClosing);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stretches the whole source to exactly newW by newH with bicubic interpolation, without
        /// keeping the aspect ratio; the caller owns the returned bitmap.
        /// </summary>
        internal Bitmap KiResizeImage(Image inImage, int newW, int newH)
        {
            Bitmap image = new Bitmap(newW, newH);
            Graphics graphics = Graphics.FromImage(image);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(inImage, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, inImage.Width, inImage.Height), GraphicsUnit.Pixel);
            graphics.Dispose();
            return image;
        }

        private void OKB_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and returns Yes to the
            // caller, who then reads Rect.
            base.DialogResult = DialogResult.Yes;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Returns the canvas rectangle in canvas pixel coordinates, which track the intW by IntH
        /// canvas size.
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                return this.drawCanvas1.Rect;
            }
        }

        public bool diskeyboard
        {
            get
            {
                return this.fdiskeyboard;
            }
            // Only shows or hides the checkbox; turning it off does not uncheck the box or clear
            // an overlay already drawn.
            set
            {
                this.fdiskeyboard = value;
                if (value)
                {
                    this.checkBox1.Visible = true;
                }
                else
                {
                    this.checkBox1.Visible = false;
                }
            }
        }

        public static DataGridViewRowCollection ImageSource
        {
            get
            {
                return imageSource;
            }
            // Assigning the collection immediately rebuilds the shared ls list.
            set
            {
                imageSource = value;
                InitData();
            }
        }

        public string Sel
        {
            get
            {
                return this.lt;
            }
            set
            {
                this.lt = value;
            }
        }
    }
}
