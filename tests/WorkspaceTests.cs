/*
 * Runs the workspace through its jobs on a UI thread via UiThread.WithWorkspace, passing Answer so
 * dialogs opened by a call get filled in and closed. Each test builds a project in its own temp
 * folder with NewProject, places controls with Place, selects them with Select, then calls
 * workspace handlers directly and checks objects, grids and files on disk. The folder and screen
 * fields are shared with Answer, so a test that changes screen before opening the properties
 * dialog changes what the dialog receives. Every body must go inside Run, since only Run assigns
 * the workspace.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.ConfigInput;
using BizDraw.Controls;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.PropertyFrm;
using BizDraw.Tools;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// The workspace's jobs as the main window runs them. Dialogs are answered by a timer: the screen
    /// properties dialog gets the project folder and screen size, message boxes get Yes/OK.
    /// </summary>
    public class WorkspaceTests
    {
        /// <summary>
        /// A GUID gives each test instance its own folder, so tests never read each other's project
        /// files; Answer types this path into the properties dialog.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), "ws" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Answer reads this whenever the properties dialog is filled, and NewProject uses it for
        /// the bitmap size, so reassigning it before a dialog opens changes the project's
        /// resolution.
        /// </summary>
        Size screen = new Size(800, 480);
        /// <summary>
        /// Assigned only inside Run, so every helper below needs a Run body around it.
        /// </summary>
        TDocumentSpace ws;

        /// <summary>
        /// The workspace is stored before the body runs so the helpers can reach it.
        /// </summary>
        void Run(Action body) => UiThread.WithWorkspace(Answer, w => { ws = w; body(); });

        void Answer()
        {
            // Copied to an array first, since clicking OK closes forms and would change OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is FrmDocumentPropertiesEditor d)
                {
                    d.textBox1.Text = folder;
                    // Takes the first two NumericUpDowns in groupBox2's control order as width
                    // then height; fewer than two would throw.
                    NumericUpDown[] size = d.groupBox2.Controls.OfType<NumericUpDown>().ToArray();
                    size[0].Value = screen.Width;
                    size[1].Value = screen.Height;
                    d.btOk.PerformClick();
                }
                else if (f.Modal)
                {
                    // Searches nested controls too, because the button may sit inside a panel; the
                    // first Yes or OK button in depth-first order wins.
                    Button yes = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                    if (yes != null)
                        yes.PerformClick();
                    else
                        f.DialogResult = DialogResult.Yes;
                }
            }
        }

        /// <summary>
        /// Flattens depth-first: each child comes right before its own descendants. The control
        /// passed in is not part of the result.
        /// </summary>
        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

        /// <summary>
        /// Reads a field by name whether public or not; an unknown name makes GetField return null
        /// and the call throw.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>New project with one page per picture name, each a bitmap in the output folder.</summary>
        void NewProject(params string[] pictures)
        {
            // The new project lands in folder with screen's size, as the first test checks.
            ws.NewDocument();
            string output = Path.Combine(folder, Globel.ProjectPathName_Simple);
            foreach (string name in pictures)
                new Bitmap(screen.Width, screen.Height).Save(Path.Combine(output, name));
            // Full paths are added in the order given, which sets the page order in the picture
            // grid.
            ws.m_taskList.AddPictures(pictures.Select(p => Path.Combine(output, p)).ToArray());
            // Lets queued UI messages from adding the pictures run before the test goes on.
            Application.DoEvents();
        }

        /// <summary>Places a control as the ribbon button or palette entry then a drag on the page does.</summary>
        DrawRectangle Place(Control button, int x, int y)
        {
            // Control.OnClick is protected, so reflection raises Click as a user click would,
            // choosing the drawing tool before the cast below.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            // Every placed object is 60 by 30, which the position-panel test builds on: X set to
            // 40 and height to 50 give (40, 10, 60, 50).
            DrawRectangle r = new DrawRectangle(x, y, 60, 30);
            ((ToolRectangle)ws.tempeditor.ActiveTool).AddNewRect(ws.tempeditor.drawArea1, r);
            return r;
        }

        /// <summary>
        /// Searches nested controls by name; a missing button makes the [0] throw.
        /// </summary>
        Control Ribbon(int number) => ws.FindForm().Controls.Find("myButton" + number, true)[0];

        void Select(params DrawRectangle[] objects)
        {
            ws.tempeditor.Document.Items.UnselectAll();
            foreach (DrawRectangle r in objects)
                r.SetSelectedState(true);
            // The handler is called directly with nulls so the workspace refreshes its panes for
            // the new selection.
            ws.TempDocument_SelectedObjectChanged(null, null);
        }

        [Fact]
        public void NewProjectMakesFoldersAndShowsPanes()
        {
            Run(() =>
            {
                ws.NewDocument();
                Assert.True(File.Exists(Path.Combine(folder, "BEprj.hmi")));
                Assert.True(new[] { "image", "ICON", "TFT", Globel.ProjectPathName_Simple }.All(d => Directory.Exists(Path.Combine(folder, d))));
                Assert.Equal(800, ws.currentDocument.Width);
                Assert.True(ws.m_taskList.Visible && ws.m_controlList.DockPanel != null);
            });
        }

        [Fact]
        public void PagesAddReorderAndDelete()
        {
            Run(() =>
            {
                NewProject("3.bmp", "1.bmp", "x.bmp");
                DataGridView grid = ws.m_taskList.dgvPictureList;
                // Column 0 shows the number in each name: 3.bmp gives 3, 1.bmp gives 1, and the
                // non-numeric x.bmp gives 0.
                Assert.Equal(new[] { "3", "1", "0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                grid.Rows[0].Selected = true;
                ws.Img_DownClick(null, null);
                // Moving row 0 down swaps the first two pages, so 1.bmp now leads.
                Assert.Equal("1.bmp", grid.Rows[0].Cells[1].Value);
                grid.ClearSelection();
                grid.Rows[2].Selected = true;
                ws.Img_DelselClick(null, null);
                // After the swap the order is 1, 3, x; deleting row 2 removes x.bmp.
                Assert.Equal(new[] { "1.bmp", "3.bmp" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            });
        }

        [Fact]
        public void EveryControlTypeIsPlacedFromRibbonAndPalette()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                Control[] buttons = All(ws.FindForm()).OfType<MyNewBtn>().Where(b => b.Tag != null).ToArray();
                Control[] palette = All(ws.m_controlList).OfType<Label>().ToArray();
                // The ribbon may repeat a type code, hence Distinct, but the palette must list
                // each code once.
                Assert.Equal(palette.Select(c => (int)c.Tag).OrderBy(t => t), buttons.Select(c => (int)c.Tag).Distinct().OrderBy(t => t));
                foreach (Control c in buttons.Concat(palette))
                    Assert.Equal((int)c.Tag, Place(c, 10, 10).f13Type);
                Assert.Equal(buttons.Length + palette.Length, ws.tempeditor.Document.Items.Count);
            });
        }

        [Fact]
        public void SelectedControlIsEditedInItsPaneAndPositionPanel()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                DrawRectangle r = Place(Ribbon(25), 10, 10);
                Select(r);
                Assert.Contains(ws.m_taskList.DockPanel.Contents, c => c.GetType().Name == "Form6");
                // numericUpDown5 moves X from 10 to 40 and numericUpDown8 changes the height from
                // 30 to 50.
                Field<NumericUpDown>(ws, "numericUpDown5").Value = 40;
                Field<NumericUpDown>(ws, "numericUpDown8").Value = 50;
                Field<CheckBox>(ws, "checkBox3").Checked = true;
                Field<CheckBox>(ws, "checkBox1").Checked = true;
                Field<NumericUpDown>(ws, "numericUpDown3").Value = 0x21;
                Assert.Equal(new Rectangle(40, 10, 60, 50), r.Rectangle);
                Assert.True(r.bLocked && ((InputBase)r.ConfigObject).Keying);
                Assert.Equal(0x21, ((InputBase)r.ConfigObject).KeyCode);
                Field<CheckBox>(ws, "checkBox2").Checked = true;
                Field<NumericUpDown>(ws, "numericUpDown4").Value = 5;
                // Turning checkBox2 on switches IVRing on and Keying off, so the two never stay on
                // together.
                Assert.True(((InputBase)r.ConfigObject).IVRing && !((InputBase)r.ConfigObject).Keying);
                Assert.Equal(5, ((InputBase)r.ConfigObject).IVRCode);
            });
        }

        [Fact]
        public void AlignAndSameSizeTakeTheClickedTarget()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                DrawRectangle a = Place(Ribbon(25), 10, 10), b = Place(Ribbon(29), 100, 60);
                // b is resized to 80 by 40 so the same-size step has a different size to copy.
                b.Rectangle = new Rectangle(100, 60, 80, 40);
                Select(a, b);
                // This puts the draw area in target mode, as IsSetTarget shows.
                ws.tUndo_Click(null, null);
                Assert.True(ws.tempeditor.drawArea1.IsSetTarget);
                ws.tempeditor.Document.Items.DrawTarget = b;
                ws.Document_MutiSelectedObjectChanged(null, null);
                // With b as target, a's X moves from 10 to b's 100.
                Assert.Equal(100, a.Rectangle.X);
                ws.tEqual_Click();
                ws.tempeditor.Document.Items.DrawTarget = b;
                ws.Document_MutiSelectedObjectChanged(null, null);
                Assert.Equal(b.Rectangle.Size, a.Rectangle.Size);
                // The same-size step leaves target mode once applied.
                Assert.False(ws.tempeditor.drawArea1.IsSetTarget);
            });
        }

        [Fact]
        public void CopyPasteDeleteUndoAndOrder()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                // The canvas menu keeps its own items (3 copy) and takes the workspace's.
                string[] menu = ws.tempeditor.drawArea1.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                Assert.Contains("复制", menu);
                Assert.Contains("保存界面为图片", menu);
                Document page = ws.tempeditor.Document;
                DrawRectangle a = Place(Ribbon(25), 10, 10), b = Place(Ribbon(81), 100, 10);
                // A copy of the page holding both objects is pushed to BackItems; the restore
                // check at the end expects exactly these two.
                page.BackItems.Add(page.Clone());
                Select(b);
                ws.SendSelectionToBack();
                Assert.Same(b, page.Items[page.Items.Count - 1]);
                ws.BringSelectionToFront();
                // Index 0 is the front and the last index the back.
                Assert.Same(b, page.Items[0]);
                ws.CopySelection();
                ws.PasteSelection();
                Assert.Equal(3, page.Items.Count);
                ws.DeleteSelection();
                // The paste adds one copy and deleting the selection takes one away.
                Assert.Equal(2, page.Items.Count);
                page.Items.Clear();
                Globel.nDrawClickNum = 6;
                // Setting nDrawClickNum to 6 and letting the message loop run for 250 ms restores
                // the cleared page from the BackItems copy, giving types 1 and 100.
                Thread.Sleep(250);
                Application.DoEvents();
                Assert.Equal(new[] { 1, 100 }, page.Items.Cast<DrawRectangle>().Select(r => r.f13Type).OrderBy(t => t));
            });
        }

        [Fact]
        public void ZoomDoublesUpToFive()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                // EditorZoom is static, so it is reset to stop an earlier test's value carrying
                // over.
                Globel.EditorZoom = 1;
                ws.tZoomIn_Click(null, null);
                Assert.Equal(2f, ws.tempeditor.Zoom);
                for (int i = 0; i < 3; i++)
                    ws.tZoomIn_Click(null, null);
                // From 1 the steps go 2, 4, then stop at 5 rather than 8.
                Assert.Equal(5f, Globel.EditorZoom);
                ws.tZoomOut_Click(null, null);
                // Zooming out halves 5 to 2.5.
                Assert.Equal(2.5f, ws.tempeditor.Zoom);
            });
        }

        [Fact]
        public void GridAndShowTypeOptionsReachTheEditor()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                ws.m_Btnproperty.numericUpDown4.Value = 16;
                ws.m_Btnproperty.checkBox2.Checked = true;
                ws.m_Btnproperty.comboBox1.SelectedIndex = 2;
                // No handler is called; changing the controls alone must reach the editor.
                Assert.True(ws.tempeditor.drawArea1.DisplayGrid);
                Assert.Equal(16, ws.tempeditor.drawArea1.GriddingSize);
                Assert.Equal(2, ws.tempeditor.Document.Showtype);
            });
        }

        [Fact]
        public void SavedProjectReopensFromTheRecentList()
        {
            Run(() =>
            {
                NewProject("0.bmp", "1.bmp");
                Place(Ribbon(25), 10, 10);
                Place(Ribbon(74), 100, 10);
                // Selecting a cell in row 1 switches the editor to the second page, so the next
                // control lands there.
                ws.m_taskList.dgvPictureList.CurrentCell = ws.m_taskList.dgvPictureList.Rows[1].Cells[1];
                Application.DoEvents();
                Place(Ribbon(9), 50, 50);
                ws.SaveDocument();
                // Closing clears the picture grid, so the rows checked later must come from
                // reopening.
                Assert.True(ws.CloseDocument(true));
                Assert.Equal(0, ws.m_taskList.dgvPictureList.RowCount);
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ws.m_DGUS.Path_Prj1, new object[] { new LinkLabelLinkClickedEventArgs(ws.m_DGUS.Path_Prj1.Links[0]) });
                DataGridView grid = ws.m_taskList.dgvPictureList;
                Assert.Equal(2, grid.RowCount);
                // Column 2 holds each page's Document; page 0 keeps its two controls and page 1
                // its one.
                Assert.Equal(new[] { 1, 106 }, ((Document)grid.Rows[0].Cells[2].Value).Items.Cast<DrawRectangle>().Select(r => r.f13Type).OrderBy(t => t));
                Assert.Equal(100, ((DrawRectangle)((Document)grid.Rows[1].Cells[2].Value).Items[0]).f13Type);
            });
        }

        [Fact]
        public void MissingPageFileKeepsTheLaterPages()
        {
            Run(() =>
            {
                NewProject("0.bmp", "1.bmp", "2.bmp");
                ws.SaveDocument();
                // Each page is saved in TFT as its picture name plus .tft; removing the middle one
                // must not drop the pages after it.
                File.Delete(Path.Combine(folder, "TFT", "1.bmp.tft"));
                ws.OpenDocument(Path.Combine(folder, "BEprj.hmi"));
                Assert.Equal(3, ws.m_taskList.dgvPictureList.RowCount);
            });
        }

        [Fact]
        public void ResolutionSettingsResizePagesAndControls()
        {
            Run(() =>
            {
                NewProject("0.bmp");
                DrawRectangle r = Place(Ribbon(25), 10, 10);
                // Changed before the dialog opens so Answer enters 1024 by 600.
                screen = new Size(1024, 600);
                ws.ShowDocumentProperties();
                Assert.Equal(new Point(1024, 600), r.ScreenSize);
                Assert.Equal(1024, ((Document)ws.m_taskList.dgvPictureList.Rows[0].Cells[2].Value).Width);
                // The new size is also written into the project file on disk.
                Assert.Contains("SCREENDSIZE=1024X600", File.ReadAllText(Path.Combine(folder, "BEprj.hmi")));
            });
        }
    }
}
