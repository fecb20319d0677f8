/*
 * Exercises the drawing document model without a UI. It covers saving and loading pages through
 * DocumentManager, undo from BackItems snapshots, alignment triggered by re-clicking a selected
 * object, z-order moves, and clipboard copy, cut and paste. Rect adds a DrawRectangle whose
 * VarInput config carries a name the tests can check. Undo copies the snapshot at index 0 of
 * BackItems back into Items. Tests that save or load first set the static Globel.Project_Custom to
 * 0, because that setting is shared by all tests.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using BizDraw.Core;
using BizDraw.IO;
using BizDraw.Objects;
using Xunit;

namespace BizDraw.Tests
{
    public class ModelTests
    {
        static DrawRectangle Rect(Document doc, int x, int y, int w, int h, string name)
        {
            DrawRectangle r = new DrawRectangle(x, y, w, h);
            r.f13Type = 1;
            r.ConfigObject = new VarInput { Var_Name = name };
            doc.Items.Add(r);
            return r;
        }

        // Restores the last undo snapshot as TDocumentSpace does.
        static void Undo(Document doc)
        {
            // In the undo test, index 0 yields the snapshot taken before the move and rename, so
            // the restored items show the earlier state.
            GraphicsList items = (GraphicsList)doc.BackItems.Display(0);
            // UnselectAll is called only when something is selected, and before Clear removes the
            // objects.
            if (doc.Items.SelectionCount > 0) doc.Items.UnselectAll();
            doc.Items.Clear();
            // Items receives clones, not the snapshot's own objects, so later edits to the page
            // leave the stored snapshot as it was.
            for (int i = 0; i < items.Count; i++)
                doc.Items.Add((DrawObject)items[i].Clone());
        }

        [Fact]
        public void SavedPageReopensWithItemsAndConfig()
        {
            Globel.Project_Custom = 0;
            // The path file first receives a 20-item page and then the 4-item page. The fresh file
            // receives only the 4-item page.
            string path = Path.GetTempFileName(), fresh = Path.GetTempFileName();
            Document big = new Document();
            for (int i = 0; i < 20; i++) Rect(big, i, i, 5, 5, "big" + i);
            DocumentManager.Save(big, path);

            Document doc = new Document();
            Rect(doc, 10, 20, 30, 40, "V1");
            DrawRectangle show = new DrawRectangle(1, 2, 3, 4) { f13Type = 100, ConfigObject = new TextShow { Var_Name = "S1" } };
            doc.Items.Add(show);
            doc.Items.Add(new DrawEllipse { DisMode = DrawEllipse.TDismode.前景色显示实心圆 });
            doc.Items.Add(new DrawFillEllipse { DisMode = DrawFillEllipse.TDismode.频谱仪演示, Color = Color.Red, BColor = Color.Green, PointNumber = 50 });
            DocumentManager.Save(doc, path);
            DocumentManager.Save(doc, fresh);
            // Equal lengths show that saving a small page over a larger file leaves no bytes
            // behind from the earlier save.
            Assert.Equal(new FileInfo(fresh).Length, new FileInfo(path).Length);

            Document back = DocumentManager.Load(path, 0);
            Assert.Equal(4, back.Items.Count);
            // Loaded items come back in reverse order of addition. The fill ellipse added last is
            // at index 0, and the first rectangle is at index 3.
            DrawFillEllipse fe = (DrawFillEllipse)back.Items[0];
            // Colours are compared by ToArgb because Color equality also compares the known-colour
            // name. A colour read back can hold the same ARGB value as Color.Red and still not be
            // equal to it.
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Green.ToArgb(), 50 }, new[] { fe.Color.ToArgb(), fe.BColor.ToArgb(), fe.PointNumber });
            Assert.Equal(DrawEllipse.TDismode.前景色显示实心圆, ((DrawEllipse)back.Items[1]).DisMode);
            Assert.Equal("S1", ((TextShow)((DrawRectangle)back.Items[2]).ConfigObject).Var_Name);
            DrawRectangle r = (DrawRectangle)back.Items[3];
            Assert.Equal(new Rectangle(10, 20, 30, 40), r.Rectangle);
            Assert.Equal("V1", ((VarInput)r.ConfigObject).Var_Name);
            File.Delete(path);
            File.Delete(fresh);
        }

        // A page whose control holds a type that no project class is does not load.
        [Fact]
        public void PageHoldingAnotherTypeDoesNotLoad()
        {
            Globel.Project_Custom = 0;
            string path = Path.GetTempFileName();
            Document doc = new Document();
            // A Hashtable config must not stop Save. Only Load rejects the page, and it returns
            // null rather than throwing.
            doc.Items.Add(new DrawRectangle(1, 2, 3, 4) { ConfigObject = new System.Collections.Hashtable() });
            DocumentManager.Save(doc, path);
            Assert.Null(DocumentManager.Load(path, 0));
            File.Delete(path);
        }

        [Fact]
        public void UndoRestoresPositionAndConfigAndClickStillWorks()
        {
            Document doc = new Document();
            DrawRectangle r = Rect(doc, 10, 10, 20, 20, "before");
            // Two snapshots are taken, one before and one after the move and rename, so undo has
            // an earlier state to return to.
            doc.BackItems.Add(doc.Clone());
            r.Move(50, 0);
            ((VarInput)r.ConfigObject).Var_Name = "after";
            doc.BackItems.Add(doc.Clone());

            Undo(doc);
            DrawRectangle back = (DrawRectangle)doc.Items[0];
            Assert.Equal(10, back.Rectangle.X);
            Assert.Equal("before", ((VarInput)back.ConfigObject).Var_Name);

            // The restored clone must still raise the document's ClickObjectChanged. Selecting it,
            // marking it for re-click and clicking it once must count exactly one event.
            int clicks = 0;
            doc.ClickObjectChanged += (s, e) => clicks++;
            back.SetSelectedState(true);
            back.SetReClickState();
            back.SetClickState(true);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void AlignLeftAndSameSizeToTarget()
        {
            Document doc = new Document();
            DrawRectangle a = Rect(doc, 10, 10, 20, 20, "a");
            DrawRectangle b = Rect(doc, 50, 60, 30, 40, "b");
            DrawRectangle target = Rect(doc, 100, 5, 70, 80, "t");
            a.SetSelectedState(true);
            b.SetSelectedState(true);
            target.SetSelectedState(true);
            doc.FristSelection = a;

            // With UAlign still at None, re-clicking the target leaves a at X 10 and b at X 50.
            target.SetReClickState();
            Assert.Equal(new[] { 10, 50 }, new[] { a.Rectangle.X, b.Rectangle.X });

            // With Left set, re-clicking the target moves every other selected object to the
            // target's X of 100. UAlign then falls back to None, so each alignment applies once.
            doc.UAlign = Document.TUAlignment.Left;
            target.SetReClickState();
            Assert.Equal(new[] { 100, 100 }, new[] { a.Rectangle.X, b.Rectangle.X });
            Assert.Equal(Document.TUAlignment.None, doc.UAlign);

            // SizeEqual copies the target's 70 by 80 size to both a and b.
            doc.UAlign = Document.TUAlignment.SizeEqual;
            target.SetReClickState();
            Assert.Equal(new Size(70, 80), a.Rectangle.Size);
            Assert.Equal(new Size(70, 80), b.Rectangle.Size);
        }

        [Fact]
        public void ZOrderMovesKeepOneHandlerPerItem()
        {
            Document doc = new Document();
            DrawRectangle a = Rect(doc, 0, 0, 5, 5, "a");
            Rect(doc, 10, 10, 5, 5, "b");
            a.SetSelectedState(true);
            // Each back-then-front round trip ends with a at index 0, the front position.
            for (int i = 0; i < 3; i++)
            {
                doc.MoveSelectionToBack();
                doc.MoveSelectionToFront();
            }
            Assert.Same(a, doc.Items[0]);

            int changes = 0;
            // After six moves, a single deselect must raise SelectedObjectChanged exactly once, so
            // each item keeps one handler.
            doc.SelectedObjectChanged += (s, e) => changes++;
            a.SetSelectedState(false);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void PasteCopiesEveryClipboardItem()
        {
            Document doc = new Document();
            DrawRectangle r = Rect(doc, 10, 10, 20, 20, "V1");
            DrawPolygon p = new DrawPolygon(0, 0, 1, 1);
            p.AddPoint(new Point(30, 0));
            p.AddPoint(new Point(0, 30));

            // The two objects are handed to the clipboard directly, without being selected.
            doc.ToClopBoard(new List<DrawObject> { r, p });
            doc.Paste();

            // The page holds the original rectangle plus two pasted copies, so the count is 3. The
            // rectangle copy is at index 0 and the polygon copy at index 1.
            Assert.Equal(3, doc.Items.Count);
            DrawRectangle pasted = (DrawRectangle)doc.Items[0];
            Assert.Equal(r.Rectangle, pasted.Rectangle);
            // The pasted config is a separate object with the same Var_Name, so editing one
            // control's config leaves the other alone.
            Assert.NotSame(r.ConfigObject, pasted.ConfigObject);
            Assert.Equal("V1", ((InputBase)pasted.ConfigObject).Var_Name);
            DrawPolygon pp = (DrawPolygon)doc.Items[1];
            // The pasted polygon is offset by 20 in X and Y, so its third point (0,30) becomes
            // (20,50). The source polygon still holds (0,30).
            Assert.Equal(new Point(20, 50), pp.PointArray[2]);
            Assert.Equal(new Point(0, 30), p.PointArray[2]);
        }

        [Fact]
        public void CutImageIsPastedNotLost()
        {
            Document doc = new Document();
            DrawImage image = new DrawImage(10, 10, 20, 20);
            doc.Items.Add(image);
            image.SetSelectedState(true);
            // CutSelection removes the image and Paste puts it back shifted by 20 and 20. Exactly
            // one image remains, at (30,30), keeping its 20 by 20 size.
            doc.CutSelection();
            doc.Paste();
            Assert.Equal(new Rectangle(30, 30, 20, 20), ((DrawImage)Assert.Single(doc.Items)).Rectangle);
        }
    }
}
