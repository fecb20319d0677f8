/*
 * The images the property panes name: blank placeholders of the button size until the program's
 * own pictures are drawn.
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
    }
}
