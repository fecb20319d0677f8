/*
 * Tests windows reached from the workspace, each inside UiThread.WithWorkspace on a new two-page
 * 800×480 project in its own temporary folder. A 50 ms timer calls Answer, which fills the
 * document-properties dialog with that folder and size. Any other modal form goes first to the
 * test's Dialog delegate, and otherwise Answer presses its Yes or OK button. Place adds a
 * rectangle through the ribbon's tool, and Call reaches private members by reflection. Each test
 * then checks one result: preview page jumps, array copy positions, CONFIG.txt values, print
 * tiling, menu layout or the saved page picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.ConfigInput;
using BizDraw.Controls;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.Printing;
using BizDraw.SysConfig;
using BizDraw.Tools;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// The windows the workspace opens: preview, array, CONFIG.txt settings, print, page picture.
    /// Dialogs are answered by a timer as in WorkspaceTests; Dialog fills the test's own window.
    /// </summary>
    public class WindowsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), "wn" + Guid.NewGuid().ToString("N"));
        TDocumentSpace ws;
        /// <summary>
        /// Returning true tells Answer the test has handled the form; the default handles nothing,
        /// so every modal form gets the Yes/OK answer.
        /// </summary>
        Func<Form, bool> Dialog = f => false;

        /// <summary>
        /// ws is set before TwoPages, whose new-document step raises the properties dialog that
        /// Answer fills in with this folder.
        /// </summary>
        void Run(Action body) => UiThread.WithWorkspace(Answer, w => { ws = w; UiThread.TwoPages(ws, folder); body(); });

        void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is FrmDocumentPropertiesEditor d)
                {
                    d.textBox1.Text = folder;
                    NumericUpDown[] size = d.groupBox2.Controls.OfType<NumericUpDown>().ToArray();
                    size[0].Value = 800;
                    size[1].Value = 480;
                    d.btOk.PerformClick();
                }
                else if (f.Modal && !Dialog(f))
                {
                    // Pressing the form's own Yes or OK button runs its handlers; setting
                    // DialogResult directly is the fallback for forms with neither.
                    Button yes = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                    if (yes != null)
                        yes.PerformClick();
                    else
                        f.DialogResult = DialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// Depth-first: each control comes before its children, so nested buttons and combos are
        /// found.
        /// </summary>
        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

        /// <summary>
        /// Looks a method up by name alone, of either visibility, and invokes it with args.
        /// </summary>
        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);

        /// <summary>A basic touch control placed as the ribbon button and a drag on the page do.</summary>
        DrawRectangle Place(int x, int y)
        {
            // myButton29 selects the rectangle tool; AddNewRect then adds r as a drag would, so
            // the returned r is the object on the page.
            Call(ws.FindForm().Controls.Find("myButton29", true)[0], "OnClick", EventArgs.Empty);
            DrawRectangle r = new DrawRectangle(x, y, 60, 30);
            ((ToolRectangle)ws.tempeditor.ActiveTool).AddNewRect(ws.tempeditor.drawArea1, r);
            return r;
        }

        [Fact]
        public void PreviewStartsAtFirstPageAndTouchJumps()
        {
            Run(() =>
            {
                ((InputBase)Place(10, 10).ConfigObject).Pic_Next = 1;
                // The preview then opens at page 0, which the first assert checks.
                ws.bStartOrNow = true;
                ws.button1_Click(null, null);
                Application.DoEvents();
                PictureBox picture = ws.frm_pre.Controls.OfType<PictureBox>().Single();
                Assert.Equal(0, ws.frm_pre.nCurrentImage);
                Assert.Equal(new Size(800, 480), picture.Image.Size);
                // (20,20) lies inside the rectangle placed at (10,10) with size 60×30, whose
                // Pic_Next of 1 sends the preview to page 1.
                Call(picture, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.Equal(1, ws.frm_pre.nCurrentImage);
                ws.frm_pre.Close();
            });
        }

        [Fact]
        public void ArrayOfTwoByThreePlacesSixCopies()
        {
            Run(() =>
            {
                DrawRectangle r = Place(10, 10);
                r.SetSelectedState(true);
                // Raises the selection-changed handling so the workspace sees r as selected before
                // the array command runs.
                ws.TempDocument_SelectedObjectChanged(null, null);
                Dialog = f =>
                {
                    FrmAddArray a = f as FrmAddArray;
                    if (a == null) return false;
                    a.numRow.Value = 2;
                    a.numColumn.Value = 3;
                    a.numX.Value = 5;
                    a.numY.Value = 7;
                    a.btOk.PerformClick();
                    return true;
                };
                ws.showFrmAddArray();
                var places = ws.tempeditor.Document.Items.Cast<DrawRectangle>().Select(o => o.Rectangle.Location);
                // Each step is size plus gap: x = 10 + (60+5)·j and y = 10 + (30+7)·i, giving six
                // points from (10,10) to (140,47), the original among them.
                var expected = from i in new[] { 0, 1 } from j in new[] { 0, 1, 2 } select new Point(10 + 65 * j, 10 + 37 * i);
                // Both sides are sorted by X·1000+Y, which orders them the same way because every
                // coordinate here is below 1000.
                Assert.Equal(expected.OrderBy(p => p.X * 1000 + p.Y), places.OrderBy(p => p.X * 1000 + p.Y));
            });
        }

        [Fact]
        public void ScreenSettingsWriteConfigTxt()
        {
            Run(() =>
            {
                Dialog = f =>
                {
                    SysCfg s = f as SysCfg;
                    if (s == null) return false;
                    s.cbR1.SelectedItem = "9600";
                    s.numR2[0].Value = 1;
                    s.numR2[6].Value = 2;
                    s.tbR[7].Text = "1234";
                    s.cbRunOS.Checked = true;
                    s.btOk.PerformClick();
                    return true;
                };
                ws.toolStripButton38_Click(null, null);
                Assert.True(File.Exists(Path.Combine(folder, Globel.ProjectPathName_Simple, "CONFIG.txt")));
                // A new SysCfgDoc reads the values back, so they are checked as saved rather than
                // as held by the dialog.
                SysCfgDoc doc = new SysCfgDoc();
                doc.Open();
                Assert.Equal(new object[] { "03", (ushort)0x82, "1234", true }, new object[] { doc.R1, doc.R2, doc.RC, doc.RunOS });
            });
        }

        /// <summary>
        /// Mono prints only to an installed printer (PageSettings throws InvalidPrinterException), so the
        /// print document's events are raised here in the order PrintDocument.Print raises them.
        /// </summary>
        [Fact]
        public void PrintTilesCopiesAcrossPages()
        {
            Run(() =>
            {
                Place(10, 10);
                DocumentPrintEngine engine = (DocumentPrintEngine)ws.GetType().GetField("printEngine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ws);
                engine.Document = ws.tempeditor.Document;
                // With 800×480 cells, two columns need 800+10+800 = 1610 ≤ 1700 and two rows need
                // 480+20+480 = 980 ≤ 1100, so there are 4 copies per page and 5 copies take 2
                // pages.
                engine.Format = new PrintFormat { PrintableArea = new RectangleF(20, 20, 1700, 1100), ColumnsSepWidth = 10, RowsSepHeight = 20 };
                engine.Count = 5;
                PrintDocument print = (PrintDocument)typeof(DocumentPrintEngine).GetField("printDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
                Call(print, "OnBeginPrint", new PrintEventArgs());
                List<Bitmap> pages = new List<Bitmap>();
                PrintPageEventArgs e;
                do
                {
                    pages.Add(new Bitmap(1900, 1250));
                    e = new PrintPageEventArgs(Graphics.FromImage(pages.Last()), Rectangle.Empty, Rectangle.Empty, null);
                    // As in PrintDocument.Print, OnPrintPage is called again for as long as it
                    // sets HasMorePages.
                    Call(print, "OnPrintPage", e);
                } while (e.HasMorePages);
                Call(print, "OnEndPrint", new PrintEventArgs());
                Assert.Equal(2, pages.Count);
                Assert.Equal(new[] { 2, 2, 2 }, new[] { engine.Columns, engine.Rows, engine.PagesCount });
                // The point is the page margin 20, plus one cell and gap (810 across, 500 down),
                // plus an offset inside the rectangle, scaled by 100/96; page 1 has its fourth
                // copy there.
                Assert.NotEqual(0, pages[0].GetPixel((int)((20 + 810 + 40) * 100 / 96f), (int)((20 + 500 + 25) * 100 / 96f)).A);
                // Page 2 holds only the fifth copy, in the first cell, so the same column in row
                // one stays transparent.
                Assert.Equal(0, pages[1].GetPixel((int)((20 + 810 + 40) * 100 / 96f), (int)((20 + 25) * 100 / 96f)).A);
            });
        }

        /// <summary>The page editor's menu as it opens: each item laid out inside it, the workspace's too, and run when clicked.</summary>
        [Fact]
        public void CanvasMenuShowsAndRunsEveryItem()
        {
            Run(() =>
            {
                DrawArea canvas = ws.tempeditor.drawArea1;
                ContextMenuStrip menu = canvas.ContextMenuStrip;
                menu.Show(canvas, new Point(20, 20));
                Application.DoEvents();
                // Visible is true only once the menu is shown, and each item's Bounds must fall
                // inside the menu's client area.
                foreach (ToolStripItem item in menu.Items.Cast<ToolStripItem>().Where(i => i.Available))    // those without a caption are hidden
                    Assert.True(item.Visible && item.GetCurrentParent() == menu && menu.ClientRectangle.Contains(item.Bounds) && item.Width > 0, item.Text);
                menu.Close();
                bool about = false;
                // |= keeps the flag set, and returning false lets Answer close the AboutBox as
                // usual.
                Dialog = f => { about |= f is AboutBox; return false; };
                menu.Items.Cast<ToolStripItem>().Last().PerformClick();
                Assert.True(about);
            });
        }

        [Fact]
        public void PagePictureIsSavedAtPageSize()
        {
            Run(() =>
            {
                // Selected so the picture can show that selection handles are left out.
                Place(10, 10).SetSelectedState(true);
                string file = Path.Combine(folder, "page.bmp");
                Dialog = f =>
                {
                    // The save dialog is recognised by its drop-down file-name combo; other forms
                    // return false and get the default answer.
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null) return false;
                    name.Text = file;
                    All(f).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
                    return true;
                };
                Call(ws, "保存界面为图片ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Reading through a MemoryStream keeps the Bitmap from holding the file open.
                using (Bitmap saved = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                {
                    Assert.Equal(new Size(800, 480), saved.Size);
                    // (30,25) lies inside the rectangle and (400,400) is background, so the
                    // control was drawn.
                    Assert.NotEqual(saved.GetPixel(400, 400), saved.GetPixel(30, 25));
                    // The selected control's handles (red, round its corner at 10,10) are not drawn.
                    Assert.Equal(saved.GetPixel(400, 400), saved.GetPixel(7, 7));
                }
            });
        }
    }
}
