/*
 * Places an image frame on the canvas. A press adds a one-by-one DrawImage at the pointer, and
 * each move with the left button held drags handle 5 of the first document item to the pointer,
 * resizing that frame.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BizDraw.Attributes;
using BizDraw.Objects;
using BizDraw.Controls;

namespace BizDraw.Tools
{
    [ComVisible(true)]// 设置对COM实体可见
    [ToolAtribute("图片", "Resources.image.gif", Order = 8)]
    public class ToolImage : ToolObject
    {
        public ToolImage() : base()
        {
            Cursor = GetCursor("Rectangle");
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Create and add new image
            AddNewObject(drawArea, new DrawImage(e.X, e.Y, 1, 1));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;

            // Resize new image if currently adding
            if (e.Button == MouseButtons.Left)
            {
                Point dragTo = new Point(e.X, e.Y);
                // Items[0] is taken to be the image the press just added.
                drawArea.Document.Items[0].MoveHandleTo(dragTo, 5);
                drawArea.Refresh();
            }
        }
    }
}
