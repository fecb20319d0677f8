/*
 * Editor window of a DrawImage: shows its picture.
 */
using System.Drawing;
using System.Windows.Forms;
using BizDraw.Objects;

namespace BizDraw.Objects.Editors
{
    /// <summary>
    /// Shows the picture of the object being edited. Setting DrawSource stores the object and, when
    /// it is a DrawImage, puts its Picture in a zoomed picture box that fills the window. Document
    /// is only stored.
    /// </summary>
    public class FrmImageEditor : Form, IDrawObjectEditor
    {
        private readonly PictureBox pictureBox1 = new PictureBox();
        private DrawObject drawSource;

        public FrmImageEditor()
        {
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox1);
            ClientSize = new Size(320, 240);
            Text = "Image";
        }

        public DrawObject DrawSource
        {
            get { return drawSource; }
            set
            {
                drawSource = value;
                DrawImage image = value as DrawImage;
                // Any other object, or null, clears the box rather than keeping the previous
                // picture.
                pictureBox1.Image = image == null ? null : image.Picture;
            }
        }

        public BizDraw.Core.Document Document { get; set; }
    }
}
