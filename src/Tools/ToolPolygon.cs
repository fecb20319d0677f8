/*
 * Draws a polygon on the canvas. The first mouse press creates it, releasing that press adds the
 * first vertex, every later press adds another vertex, and a double click finishes it and returns
 * to the pointer tool. newPolygon and bFrist carry this state from one mouse event to the next.
 */
using System;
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
    [ToolAtribute("多边形", "Resources.pencil.png", Order = 3)]
    public class ToolPolygon : ToolObject
    {
        private const  int minDistance = 225;
        private int lastX, lastY;
        private DrawPolygon newPolygon = null;
        private bool bFrist = false;

        public ToolPolygon() : base()
        {
            Cursor = GetCursor("Pencil");
        }

        // Called when the user presses a mouse
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // A null newPolygon means no polygon is in progress. The new object is built from the
            // press point and the point one pixel right and below it; for example, a press at
            // (40,60) also passes (41,61).
            if (newPolygon == null)
            {
                newPolygon = new DrawPolygon(e.X, e.Y, e.X + 1, e.Y + 1);
                AddNewObject(drawArea, newPolygon);
                lastX = e.X; lastY = e.Y;
                bFrist = true;
            }
            else
            {
                // bFrist is true only between the first press and its release, so that press adds
                // no vertex here; OnMouseUp adds it instead.
                if (!bFrist)
                {
                    Point p = new Point(e.X, e.Y);
                    newPolygon.AddPoint(p);

                    drawArea.Refresh();
                }
            }
        }
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;

            if (e.Button != MouseButtons.Left)
                return;

            if (newPolygon == null)
            {               
            }
        }
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (newPolygon == null)
                return;
            if (bFrist)
            {
                bFrist = false;
                Point p = new Point(e.X, e.Y);
                newPolygon.AddPoint(p);
            }

            drawArea.Refresh();
        }

        public override void OnDoubleClick(DrawArea drawArea, EventArgs e)
        {
            if (newPolygon != null)
            {
                // The second press of a double click has already passed through OnMouseDown and
                // added a vertex before this runs. DelPoint is called while newPolygon still
                // refers to the polygon, and clearing the field afterwards makes the OnMouseUp
                // that follows return at once.
                newPolygon.DelPoint();

                // Now that we're done drawing, normalize the object to make its
                // width and height positive.
                newPolygon = null;
                // Normalize is applied to Items[0], so the finished polygon is expected to be the
                // first document item.
                drawArea.Document.Items[0].Normalize();
                drawArea.ActiveTool = new ToolPointer();
                drawArea.Capture = false;

                drawArea.Refresh();
            }
        }
    }
}
