/*
 * The images the property panes and batch dialogs name: blank placeholders of the button size
 * until the program's own pictures are drawn.
 */
using System.Drawing;

namespace BizDraw.Properties
{
    public static partial class Resources
    {
        public static Bitmap add
        {
            get { return new Bitmap(16, 16); }
        }

        public static Bitmap Arrow_Up
        {
            get { return new Bitmap(16, 16); }
        }

        public static Bitmap Arrow_Down
        {
            get { return new Bitmap(16, 16); }
        }

        public static Bitmap closewindow16x16
        {
            get { return new Bitmap(16, 16); }
        }

        public static Bitmap A_图标旋转副本
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
