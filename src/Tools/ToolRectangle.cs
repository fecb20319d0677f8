/*
 * Rectangle-drawing tool. A right-button press switches the area back to the pointer tool, and any
 * other press adds a 1 by 1 DrawRectangle at the click point through AddNewObject. Moving with the
 * left button held drags handle 5 of the item at index 0 to the mouse position, and the inherited
 * OnMouseUp finishes the shape.
 */
using System.Windows.Forms;
using System.Drawing;
using BizDraw.Objects;
using BizDraw.Attributes;
using System.Runtime.InteropServices;
using BizDraw.Controls;

namespace BizDraw.Tools
{
    [ToolAtribute("画矩形", "Resources.rectangle.png", Order = 4)]
    [ComVisible(true)]
    public class ToolRectangle : ToolObject
    {
        bool DrawBtn = false;

        public ToolRectangle()
        {
            // Both constructors load the same cached "Rectangle" cursor.
            Cursor = GetCursor("Rectangle");
        }
        public ToolRectangle(bool Btn)
        {
            DrawBtn = Btn;
            Cursor = GetCursor("Rectangle");
        }

        public override void OnMouseDown(BizDraw.Controls.DrawArea drawArea, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                drawArea.ActiveTool = new ToolPointer();
            else
                AddNewObject(drawArea, new DrawRectangle(e.X, e.Y, 1, 1));
        }

        public override void OnMouseMove(BizDraw.Controls.DrawArea drawArea, MouseEventArgs e)
        {
            // Any exception raised while resizing or repainting is caught and ignored, so the
            // mouse event ends quietly.
            try
            {
                drawArea.Cursor = this.Cursor;

                if (e.Button == MouseButtons.Left)
                {
                    Point p = new Point(e.X, e.Y);
                    drawArea.Document.Items[0].MoveHandleTo(p, 5);
                    drawArea.Refresh();
                }
            }
            catch { }

        }

        /// <summary>
        /// Public entry point to the protected AddNewObject. Callers can add a prepared object and
        /// it gets the same colouring, configuration, numbering and selection.
        /// </summary>
        public void AddNewRect(DrawArea drawArea, DrawObject o)
        {
            AddNewObject(drawArea, o);
        }
    }
}
