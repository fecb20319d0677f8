/*
 * Adds three Windows Forms controls: a panel that paints through a back buffer, a context menu
 * that sets its own renderer, and a group box that draws its caption and a one-pixel frame in a
 * chosen colour. The menu and the group box each hold a component container that Dispose releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    class MyPanel : Panel
    {
         public MyPanel()
        {
            // With these three styles, all painting happens in WM_PAINT into an off-screen buffer,
            // which reduces flicker when the panel is redrawn.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
        
        
    }
    /// <summary>
    /// 扩宽菜单项的宽度
    /// </summary>
    public class MyNewMenu : ContextMenuStrip
    {
        private System.ComponentModel.IContainer components = null;

        public MyNewMenu()
            : base()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so every menu instance draws through MyMenuRender.
            this.Renderer = new MyMenuRender();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not when called from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
    /// <summary>
    /// 自定义GroupBox视觉效果
    /// </summary>
    public class MyGroupBox : GroupBox
    {
        private Color penColor= Color.FromArgb(18, 150, 219);
        private System.ComponentModel.IContainer components = null;
        public MyGroupBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取或设置边框的颜色
        /// </summary>
       [Description("外框边缘线颜色")]
        public Color LineColor
        {
            get { return this.penColor; }
            // Setting the colour does not invalidate the control; the new frame colour appears on
            // the next paint.
            set { this.penColor = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint is not called, so this method draws the whole box; clearing first
            // erases the previous drawing.
            e.Graphics.Clear(this.BackColor);
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                e.Graphics.DrawString(this.Text, this.Font, brush, 10, 1);
            SizeF strSize = e.Graphics.MeasureString(this.Text, this.Font);
            using (Pen pen = new Pen(penColor))
            {
                // The lines sit at half the caption height and leave a gap from x=8 to the caption
                // width plus 8 around the text drawn at x=10; a 60×16 caption puts the top edge at y=8
                // and resumes it at x=68.
                e.Graphics.DrawLine(pen, 1, strSize.Height / 2, 8, strSize.Height / 2);
                e.Graphics.DrawLine(pen, strSize.Width + 8, strSize.Height / 2, this.Width - 2, strSize.Height / 2);
                e.Graphics.DrawLine(pen, 1, strSize.Height / 2, 1, this.Height - 2);
                // The right and bottom edges use Width-2 and Height-2 so they stay inside the client
                // area.
                e.Graphics.DrawLine(pen, 1, this.Height - 2, this.Width - 2, this.Height - 2);
                e.Graphics.DrawLine(pen, this.Width - 2, strSize.Height / 2, this.Width - 2, this.Height - 2);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The null check matters here because InitializeComponent leaves components null in
            // this class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {

        }

        #endregion
    }
}
