/*
 * A Label subclass that draws its own image with a caption beneath it, and swaps the background,
 * image and caption colour while the pointer is over it. MouseMove applies the hover state and
 * MouseLeave restores the leave state. Both handlers only change the fields imageShow and
 * fontColor and the BackColorM property, and OnPaint reads those fields to decide what to draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace BizDraw.PropertyFrm
{
    public class MyNewBtn : Label
    {
        /// <summary>
        /// Setting BackColorM also sets BackColor, so the mouse handlers change the visible
        /// background through this property.
        /// </summary>
        Color backColorM = Color.Transparent;
        [Description("控件的背景色")]
        public Color BackColorM
        {
            set
            {
                backColorM = value;
                this.BackColor = backColorM;
            }
            get
            {
                return backColorM;
            }
        }

        Color backColorMove = Color.Transparent;
        [Description("光标移动到控件上方显示的颜色")]
        public Color BackColorMove
        {
            set { backColorMove = value; }
            get { return backColorMove; }
        }

        Color backColorLeave = Color.Transparent;
        [Description("光标离开控件显示的背景色")]
        public Color BackColorLeave
        {
            set { backColorLeave = value; }
            get { return backColorLeave; }
        }
        /// <summary>
        /// This is the image OnPaint actually draws. The ImageM setter resets it, and the mouse
        /// handlers switch it between ImageM and ImageMove.
        /// </summary>
        Image imageShow = null;

        Image imageM = null;
        [Description("控件的默认图片")]
        public Image ImageM
        {
            set { imageM = value; imageShow = value; }
            get { return imageM; }
        }
        Image imageMove = null;
        [Description("光标移动到控件上方显示的图片")]
        public Image ImageMove
        {
            set { imageMove = value; }
            get { return imageMove; }
        }
        Color fontColor = Color.Black;
        public MyNewBtn()
        {
            InitializeComponent();
            this.AutoSize = false;
            // AutoSize is turned off first so that the fixed 72 by 64 size is kept.
            this.Size = new System.Drawing.Size(72, 64);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without an image the Label paints its caption itself.
            if (imageShow == null)
            {
                base.OnPaint(e);
            }
            else
            {
                // The image is scaled into a 64 by 64 box centred across the width, 4 pixels from
                // the top; for a width of 72 the box starts at x = 4.
                e.Graphics.DrawImage(imageShow, new Rectangle((this.ClientRectangle.Width /2 - 32), 4, 64,64), 0, 0, imageShow.Width, imageShow.Height, GraphicsUnit.Pixel);
                using (StringFormat format = new StringFormat(System.Drawing.StringFormatFlags.DirectionRightToLeft))
                using (SolidBrush brush = new SolidBrush(fontColor))
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, brush, new RectangleF(0, 72, this.ClientRectangle.Width, (this.ClientRectangle.Height - 70)), format);
                }
            }
        }
        private void MyButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Transparent counts as unset here, so the background is left unchanged.
            if (backColorMove != Color.Transparent)
            {
                this.BackColorM = backColorMove;
            }
            if (imageMove != null) imageShow = imageMove;
            this.fontColor = Color.FromArgb(17, 150, 219);
            this.Invalidate();
        }
        private void MyButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.backColorLeave != Color.Transparent)
            {
                this.BackColorM = backColorLeave;
            }
            // The default image is restored even when ImageMove was never set.
            imageShow = imageM;
            this.fontColor = Color.Black;
            this.Invalidate();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseLeave += new System.EventHandler(this.MyButton_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.MyButton_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
