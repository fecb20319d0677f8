/*
 * The page editor: a scrolling surface that holds the canvas drawArea1, sized to the page times
 * the zoom and kept 43 pixels in from the top-left corner, or centred when there is room.
 */
using System.Drawing;
using System.Windows.Forms;
using BizDraw.Core;
using BizDraw.Tools;

namespace BizDraw.Controls
{
    public class DocumentArea : UserControl
    {
        public DrawArea drawArea1;
        private float zoom = 1f;

        public DocumentArea()
        {
            drawArea1 = new DrawArea();
            drawArea1.Location = new Point(43, 43);
            BackColor = SystemColors.AppWorkspace;
            Controls.Add(drawArea1);
            Document = new Document();
        }

        /// <summary>
        /// The page shown; the same object as drawArea1.Document.
        /// </summary>
        public Document Document
        {
            get { return drawArea1.Document; }
            set
            {
                drawArea1.Document = value;
                Fit();
            }
        }

        public Tool ActiveTool
        {
            get { return drawArea1.ActiveTool; }
            set { drawArea1.ActiveTool = value; }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                drawArea1.Zoom = value;
                Fit();
            }
        }

        private void Fit()
        {
            if (drawArea1.Document != null)
            {
                drawArea1.Size = new Size((int)(drawArea1.Document.Width * zoom), (int)(drawArea1.Document.Height * zoom));
            }
            Place();
        }

        private void Place()
        {
            drawArea1.Location = new Point(System.Math.Max(43, (ClientSize.Width - drawArea1.Width) / 2),
                System.Math.Max(43, (ClientSize.Height - drawArea1.Height) / 2));
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Place();
        }
    }
}
