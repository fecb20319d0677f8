/*
 * DrawWindow's working part: shows the page picture stretched over the control and lets the user
 * drag a rectangle on it (a click without a drag gives an empty rectangle at the point). Every
 * change of Rect raises RectChanged. With GrawCut, CutBmp (the popup keyboard) is drawn at CutPoint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using BizDraw.Objects;

namespace BizDraw.AreaPoint
{
    public class DrawCanvas : Control
    {
        public enum MouseState
        {
            None,
            Drawing
        }

        public delegate void RectChangedHandle(object sender, Rectangle rect);

        public event RectChangedHandle RectChanged;

        private string picture = "";
        private Image image;
        private Rectangle rect;
        private Point start;

        public DrawCanvas()
        {
            // Double buffering with all painting done in OnPaint stops the picture from flickering
            // while the rectangle is repainted on each mouse move. ResizeRedraw repaints the whole
            // control on resize, so the stretched picture follows the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string Picture
        {
            get { return picture; }
            set
            {
                picture = value;
                // The old image is released before the path is checked. A path that is empty or
                // names no file leaves no picture, and only the rectangle is painted.
                if (image != null) image.Dispose();
                image = null;
                if (!string.IsNullOrEmpty(value) && File.Exists(value))
                {
                    // The bytes are read first and the decoded image is copied into a new Bitmap.
                    // The kept image then needs neither the file nor the stream, so the temporary
                    // image can be disposed here.
                    using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(value))))
                    {
                        image = new Bitmap(img);
                    }
                }
                Invalidate();
            }
        }

        public Rectangle Rect
        {
            get { return rect; }
            // Assigning Rect directly only repaints. RectChanged is raised only through SetRect
            // during mouse input.
            set { rect = value; Invalidate(); }
        }

        public Bitmap CutBmp { get; set; }

        public Point CutPoint { get; set; }

        public bool GrawCut { get; set; }

        public MouseState MSate { get; set; }

        private void SetRect(Rectangle r)
        {
            Rect = r;
            if (RectChanged != null) RectChanged(this, r);
        }

        private Point Clamp(Point p)
        {
            // Keeps both coordinates inside the client area. With Width 200 and Height 100, a drag
            // point of (250, -5) becomes (199, 0).
            return new Point(System.Math.Max(0, System.Math.Min(p.X, Width - 1)), System.Math.Max(0, System.Math.Min(p.Y, Height - 1)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a drag. Other buttons change neither the state nor the
            // rectangle.
            if (e.Button != MouseButtons.Left) return;
            MSate = MouseState.Drawing;
            start = Clamp(e.Location);
            SetRect(new Rectangle(start, Size.Empty));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // start stays the anchor, so each move rebuilds the whole rectangle from it and the
            // clamped current point.
            if (MSate == MouseState.Drawing) SetRect(DrawRectangle.GetNormalizedRectangle(start, Clamp(e.Location)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends drawing. The last rectangle stays and is not reported again.
            MSate = MouseState.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null) e.Graphics.DrawImage(image, ClientRectangle);
            if (GrawCut && CutBmp != null) e.Graphics.DrawImage(CutBmp, CutPoint);
            using (Pen pen = new Pen(Color.Red))
            {
                pen.DashStyle = DashStyle.Dash;
                // The rectangle is painted last, so the dashed outline stays visible over the
                // picture and over CutBmp, which is drawn at its own size rather than stretched.
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && image != null) image.Dispose();
            base.Dispose(disposing);
        }
    }
}
