/*
 * Drives the drawing editor through its own mouse handlers and checks the objects it places,
 * moves, resizes and selects, its context menu, an area picker window and the rendered page. Every
 * test runs inside OnCanvas, which builds a shown form holding a fresh DocumentArea on the UI
 * thread. Place and Drag feed synthetic down, move and up events into drawArea1 through Mouse, so
 * the canvas sees the sequence a real drag produces. MenuItemSetsDrawClickNumber resets the static
 * click number it changes.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.Objects;
using BizDraw.Tools;
using Xunit;

namespace BizDraw.Tests
{
    public class CanvasTests
    {
        /// <summary>
        /// Runs test against a docked DocumentArea in a shown form; the using block disposes the
        /// form and editor whether test returns or throws.
        /// </summary>
        static void OnCanvas(Action<DocumentArea> test)
        {
            // An exception thrown inside the UI-thread delegate is stored here and rethrown after
            // Run returns, so the failure is raised on the test's own thread.
            Exception error = null;
            UiThread.Run(() =>
            {
                try
                {
                    using (Form form = new Form())
                    {
                        DocumentArea editor = new DocumentArea();
                        editor.Dock = DockStyle.Fill;
                        form.Controls.Add(editor);
                        // Showing the form creates the window handles and applies docking before
                        // any handler is called.
                        form.Show();
                        test(editor);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
            {
                throw error;
            }
        }

        // The canvas's own handlers, as the window system calls them for a real mouse.
        static void Mouse(DrawArea area, string handler, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // The protected method is looked up on Control and invoked on area, and reflection
            // dispatches the virtual call to the canvas's override. handler must be an exact
            // Control method name, or GetMethod returns null and Invoke throws. Each event carries
            // one click and a zero wheel delta.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(area, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>
        /// One down, a single move straight to the end point and an up there, so the tool sees only
        /// the start and end positions.
        /// </summary>
        static void Drag(DrawArea area, int x1, int y1, int x2, int y2)
        {
            Mouse(area, "OnMouseDown", x1, y1);
            Mouse(area, "OnMouseMove", x2, y2);
            Mouse(area, "OnMouseUp", x2, y2);
        }

        /// <summary>
        /// Draws one rectangle-tool object of the given VarType from (x1,y1) to (x2,y2) and returns
        /// Items[0]; tests that call it twice expect the newer object at index 0.
        /// </summary>
        static DrawRectangle Place(DocumentArea editor, int type, int x1, int y1, int x2, int y2)
        {
            editor.ActiveTool = new ToolRectangle();
            editor.drawArea1.VarType = type;
            Drag(editor.drawArea1, x1, y1, x2, y2);
            return (DrawRectangle)editor.Document.Items[0];
        }

        [Fact]
        public void PlacesTouchAndDisplayControlsInPageCoordinates()
        {
            OnCanvas(editor =>
            {
                DrawRectangle input = Place(editor, 8, 10, 10, 60, 40);
                // Zoom 2 is set between placements: the second drag from 200,100 to 300,160 is
                // expected to be halved into page coordinates, 100,50 with size 50 by 30, while
                // the first object keeps its unzoomed rectangle.
                editor.Zoom = 2f;
                DrawRectangle show = Place(editor, 107, 200, 100, 300, 160);
                Assert.Equal(new[] { 8, 107 }, new[] { input.f13Type, show.f13Type });
                Assert.IsType<BizDraw.ConfigInput.TextInput>(input.ConfigObject);
                Assert.IsType<BizDraw.ConfigShow.TextShow>(show.ConfigObject);
                Assert.Equal(new Rectangle(10, 10, 50, 30), input.Rectangle);
                Assert.Equal(new Rectangle(100, 50, 50, 30), show.Rectangle);
                // After zoom 2 the canvas itself is expected to be 1200 by 960 pixels.
                Assert.Equal(new Size(1200, 960), editor.drawArea1.Size);
                Assert.Equal(new[] { 0, 0 }, new[] { input.nBianhao, show.nBianhao });
            });
        }

        [Fact]
        public void PointerMovesResizesAndSelectsByRubberBand()
        {
            OnCanvas(editor =>
            {
                DrawRectangle a = Place(editor, 1, 10, 10, 60, 40);
                DrawRectangle b = Place(editor, 100, 100, 100, 150, 150);
                editor.ActiveTool = new ToolPointer();
                DrawArea area = editor.drawArea1;
                // Pressing at 20,20 inside a (10,10 to 60,40) and releasing at 30,25 moves it by
                // 10,5 to 20,15 with its size unchanged.
                Drag(area, 20, 20, 30, 25);
                Assert.Equal(new Rectangle(20, 15, 50, 30), a.Rectangle);
                // 70,45 is a's bottom-right corner after the move (20+50, 15+30); dragging it to
                // 90,55 grows a to 70 by 40 while the top-left stays put.
                Drag(area, 70, 45, 90, 55);
                Assert.Equal(new Rectangle(20, 15, 70, 40), a.Rectangle);
                // A drag starting on empty page at 300,300 and ending at 5,5 spans both objects,
                // so both become selected and the rubber band is off once the button is released.
                Drag(area, 300, 300, 5, 5);
                Assert.False(area.DrawNetRectangle);
                Assert.Equal(2, editor.Document.Items.SelectionCount);
                // This band from 300,300 to 95,95 covers b (100 to 150) but not a, which now ends
                // at 90,55, so the new selection replaces the old one.
                Drag(area, 300, 300, 95, 95);
                Assert.True(b.Selected);
                Assert.False(a.Selected);
            });
        }

        [Fact]
        public void MenuItemSetsDrawClickNumber()
        {
            OnCanvas(editor =>
            {
                // Menu items are found by their Name, not by their caption.
                ToolStripItemCollection items = editor.drawArea1.ContextMenuStrip.Items;
                ToolStripMenuItem delete = (ToolStripMenuItem)items["toolStripMenuItem5"];
                Assert.Equal("删除", delete.Text);
                delete.PerformClick();
                Assert.Equal(5, Globel.nDrawClickNum);
                ((ToolStripMenuItem)items["toolStripMenuItem1"]).DropDownItems["toolStripMenuItem22"].PerformClick();
                Assert.Equal(22, Globel.nDrawClickNum);
                // nDrawClickNum is static, so it is cleared to keep this click from reaching other
                // tests.
                Globel.nDrawClickNum = 0;
            });
        }

        [Fact]
        public void AreaPickerReturnsDraggedRectangle()
        {
            OnCanvas(editor =>
            {
                // The editor from OnCanvas is not used here; the picker only needs the UI thread
                // that OnCanvas provides.
                using (BizDraw.AreaPoint.DrawWindow window = new BizDraw.AreaPoint.DrawWindow())
                {
                    window.intW = 480;
                    window.IntH = 272;
                    window.Show();
                    Control canvas = window.Controls.Find("drawCanvas1", true)[0];
                    MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                    MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Only down and move are sent, with no up, so the check is on the rectangle
                    // tracked while dragging.
                    down.Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0) });
                    move.Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 600, 60, 0) });
                    Assert.Equal(new Size(480, 272), canvas.Size);
                    // The drag ends at x 600, past the 480-pixel canvas; x2 is expected to stop at
                    // 479, giving width 479 - 10 = 469 and height 60 - 20 = 40.
                    Assert.Equal(new Rectangle(10, 20, 469, 40), window.Rect);
                    Assert.Equal("x1:10,y1:20   x2:479,y2:60", window.Controls.Find("mval", true)[0].Text);
                }
            });
        }

        [Fact]
        public void PageDrawnIntoBitmapShowsPlacedObject()
        {
            OnCanvas(editor =>
            {
                Place(editor, 106, 20, 20, 120, 60);
                DrawArea area = editor.drawArea1;
                // The bitmap covers the whole canvas, so pixel positions equal canvas coordinates.
                using (Bitmap bmp = new Bitmap(area.Width, area.Height))
                {
                    area.DrawToBitmap(bmp, new Rectangle(0, 0, area.Width, area.Height));
                    // 200,200 lies outside the object placed from 20,20 to 120,60 and must stay
                    // white; 100,50 lies inside it, and 20,30 on its left edge is expected to be
                    // red.
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(200, 200).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(100, 50).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(20, 30).ToArgb());
                }
            });
        }
    }
}
