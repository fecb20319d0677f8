/*
 * Defines a text tool with a pencil cursor. While the left button is held during a mouse move, it
 * drags handle 5 of the document's first item and repaints. ToolBarCode reuses this behaviour
 * under its own tool attribute.
 */
using System;
using System.Windows.Forms;
using BizDraw.Attributes;
using BizDraw.Controls;
using BizDraw.Objects;
using System.Drawing;
using System.Runtime.InteropServices;


namespace BizDraw.Tools
{
    [ComVisible(true)]
    [ToolAtribute("文本", "Resources.text.png", Order = 5)]
    public class ToolText : ToolObject
    {
        public ToolText()
        {
            this.Cursor = GetCursor("Pencil");
        }


        public override void OnMouseDown(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
        {
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = this.Cursor;
            if (e.Button == MouseButtons.Left)
            {
                Point p = new Point(e.X, e.Y);
                // Always targets the first item in the document, not the item under the pointer.
                drawArea.Document.Items[0].MoveHandleTo(p, 5);
                drawArea.Refresh();
            }
        }

        public override void OnDoubleClick(DrawArea drawArea, System.EventArgs e)
        {
            DrawObject drawObject = drawArea.Document.Items[0];
        }
    }


    [ComVisible(true)]
    [ToolAtribute("Bar code", "Resources.barcode.png", Order = 7)]
    public class ToolBarCode : ToolText
    {
        public ToolBarCode()
        {
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
        }
    }
}
