/*
 * Draws a rectangle-shaped object with a picture scaled to fill its bounds, on top of whatever the
 * base rectangle draws. The picture comes either from a file path or from direct assignment, and
 * both the image and its path are saved and restored through the ISerializable members. An image
 * editor form is supplied for editing, and four string properties are hidden from property grids
 * and always return an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BizDraw.Objects.Editors;
using System.Windows.Forms;

namespace BizDraw.Objects
{
    [Serializable(), ComVisible(true)]
    public class DrawImage : DrawRectangle, ISerializable
    {


        public override IDrawObjectEditor GetEditor()
        {
            return new FrmImageEditor();
        }

        private Image picture;
        [Browsable(false)]
        public string PicturePath
        {
            get
            {
                return picturePath;
            }
            set
            {
                // The file is opened into a temporary Bitmap and copied, so disposing the
                // temporary releases the file while the copy keeps the pixels. A missing or
                // unreadable file throws and Picture stays unchanged, though the path has already
                // been stored.
                picturePath = value;
                using (Bitmap loaded = new Bitmap(value))
                {
                    this.Picture = new Bitmap(loaded);
                }
            }
        }

        private string picturePath;
        [Browsable(false)]
        public Image Picture
        {
            get
            {
                return this.picture;
            }
            set
            {
                this.picture = value;
            }
        }

        [Browsable(false)]
        public string Toimage
        {
            get
            {
                return "";
            }
        }

        [Browsable(false)]
        public string DHXG
        {
            get
            {
                return "";
            }
        }

        [Browsable(false)]
        public string CodeCMD
        {
            get
            {
                return "";
            }
        }
        [Browsable(false)]
        public string CodeMS
        {
            get
            {
                return "";
            }
        }

        public DrawImage() { }
        public DrawImage(int x, int y, int width, int height) : base(x, y, width, height) { }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (this.picture != null)
            {
                g.DrawImage(this.picture, Rectangle);
            }
        }


        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Picture", this.Picture);
            info.AddValue("PicturePath", this.PicturePath);
        }
        public DrawImage(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.Picture = (Image)info.GetValue("Picture", typeof(Image));
            // The path is restored into the field rather than the property, so loading does not
            // reopen the file.
            this.picturePath = info.GetString("PicturePath");
        }
    }
}
