/*
 * A ruler strip: a tick every 10 pixels, a longer one with its number every 50, along its direction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    public enum RulerDirection
    {
        Horizontal,
        Vertical
    }

    public class Ruler : UserControl
    {
        public RulerDirection Direction { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool hor = Direction == RulerDirection.Horizontal;
            // length runs along the ruler and depth across it; a horizontal ruler 20 pixels high
            // gives ticks of 5 pixels, and 10 pixels at multiples of 50.
            int length = hor ? Width : Height, depth = hor ? Height : Width;
            for (int i = 0; i < length; i += 10)
            {
                int tick = i % 50 == 0 ? depth / 2 : depth / 4;
                // Ticks grow inward from the bottom edge (horizontal) or the right edge
                // (vertical).
                if (hor) e.Graphics.DrawLine(Pens.Black, i, depth - tick, i, depth);
                else e.Graphics.DrawLine(Pens.Black, depth - tick, i, depth, i);
                // Each multiple of 50 gets its number at the opposite edge, starting at that
                // position.
                if (i % 50 == 0) e.Graphics.DrawString(i.ToString(), Font, Brushes.Black, hor ? i : 0, hor ? 0 : i);
            }
        }
    }
}
