/*
 * The program's shared images, one static property each. Until the real pictures come they are
 * blank placeholders; a new image is one more line calling Blank().
 */
using System.Drawing;

namespace BizDraw.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap Arrow_Up { get { return Blank(); } }
        internal static Bitmap Arrow_Down { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap closewindow16x16 { get { return Blank(); } }
        internal static Bitmap A_图标旋转副本 { get { return Blank(); } }
    }
}
