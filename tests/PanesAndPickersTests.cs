/*
 * Opens a real workspace on the UI thread and lets it create a new two-page project in a temporary
 * folder. Controls are placed from the toolbox and selected so that their property panes open. The
 * panes are then driven through private handlers and fields reached by reflection. Answer is
 * handed to UiThread.WithWorkspace to deal with open dialogs. It fills the project-properties
 * dialog with the folder and an 800 by 480 size, and passes every other modal form to the answer
 * delegate that Pick installs. Exceptions thrown while answering are kept and rethrown by Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.Tools;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// The six written property panes, opened by selecting a control on the canvas of a new two-page
    /// project, and the pickers they open. Pickers are answered by a timer through Pick.
    /// </summary>
    public class PanesAndPickersTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own project folder.
        /// </summary>
        string folder = Path.Combine(Path.GetTempPath(), "pp" + Guid.NewGuid().ToString("N"));
        TDocumentSpace ws;
        /// <summary>
        /// By default an open dialog is left untouched. Pick replaces this delegate for a single
        /// dialog.
        /// </summary>
        Action<Form> answer = f => { };
        /// <summary>
        /// Set when an answer throws. The dialog is then cancelled so its modal loop ends, and Run
        /// rethrows the exception after WithWorkspace returns.
        /// </summary>
        Exception pickError;

        void Run(Action body)
        {
            // TwoPages creates the project in folder before body runs. A failed answer only
            // cancels its dialog, so it is checked here to make the test fail.
            UiThread.WithWorkspace(Answer, w => { ws = w; UiThread.TwoPages(ws, folder); body(); });
            if (pickError != null)
                throw pickError;
        }

        void Answer()
        {
            // OpenForms is copied first because answering a dialog can close forms while the list
            // is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is FrmDocumentPropertiesEditor d)
                {
                    d.textBox1.Text = folder;
                    // The first two NumericUpDowns of groupBox2, in Controls order, receive 800
                    // and 480.
                    NumericUpDown[] size = d.groupBox2.Controls.OfType<NumericUpDown>().ToArray();
                    size[0].Value = 800;
                    size[1].Value = 480;
                    d.btOk.PerformClick();
                }
                else if (f.Modal)
                {
                    try
                    {
                        answer(f);
                    }
                    catch (Exception e)
                    {
                        pickError = e;
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        /// <summary>
        /// Reads an instance field by name, whether public or not. A missing name fails with a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Collects every descendant control depth-first, with each parent listed before its
        /// children.
        /// </summary>
        static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();

        DrawRectangle Place(int type)
        {
            // Each toolbox button carries its control type number in Tag. Invoking the protected
            // OnClick raises Click just as a user click would, which must leave a ToolRectangle as
            // the active tool.
            Control button = All(ws.FindForm()).First(c => c.Tag is int t && t == type);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            // After AddNewRect, r is on the page and carries a config for the chosen type.
            DrawRectangle r = new DrawRectangle(10, 10, 60, 30);
            ((ToolRectangle)ws.tempeditor.ActiveTool).AddNewRect(ws.tempeditor.drawArea1, r);
            return r;
        }

        Form Select(DrawRectangle r)
        {
            // Only r is selected. Calling the selection handler directly opens the pane for it,
            // and DoEvents lets the pane show before the Frm_Property field is read.
            ws.tempeditor.Document.Items.UnselectAll();
            r.SetSelectedState(true);
            ws.TempDocument_SelectedObjectChanged(null, null);
            Application.DoEvents();
            return Field<Form>(ws, "Frm_Property");
        }

        /// <summary>
        /// Invokes a private event handler with a null sender and null event args.
        /// </summary>
        static void Call(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, null });

        /// <summary>Answers the next picker: sets its choice, then presses its OK button.</summary>
        void Pick<T>(Action<T> choose) where T : Form
        {
            // The answer removes itself before running choose, so each Pick answers exactly one
            // dialog. Forms of any other type are ignored.
            answer = f =>
            {
                if (!(f is T))
                    return;
                answer = g => { };
                choose((T)f);
                ((Button)f.AcceptButton)?.PerformClick();
            };
        }

        /// <summary>
        /// Touch configs return their record from GetByte. Display configs fill Data through
        /// GetData, and that buffer is returned.
        /// </summary>
        static byte[] Record(object config)
        {
            if (config is ConfigInput.InputBase input)
                return input.GetByte();
            ConfigShow.ShowBase show = (ConfigShow.ShowBase)config;
            show.GetData();
            return show.Data;
        }

        /// <summary>
        /// Selects, in the image viewer, the list item whose text equals id.
        /// </summary>
        void PickPage(string id) => Pick<frm_imgview>(v => ((ListView)v.imageListView1).Items.Cast<ListViewItem>().First(i => i.Text == id).Selected = true);

        /// <summary>
        /// Sets the icon number and the x and y values in the icon selector before its OK button is
        /// pressed.
        /// </summary>
        void PickIcon(int id, int x, int y) => Pick<frm_ICON_Sel>(d =>
        {
            Field<NumericUpDown>(d, "icon").Value = id;
            Field<NumericUpDown>(d, "x").Value = x;
            Field<NumericUpDown>(d, "y").Value = y;
        });

        void PickParam(string address)
        {
            // A page parameter is added first so the PageSet list has a row. Selecting item 0 and
            // activating it is how the row is chosen.
            ws.tempeditor.Document.PageParamList.Add(new PageParam { ParamName = "speed", ParamAddress = address, ParamMS = "m" });
            Pick<PageSet>(d =>
            {
                ListView list = All(d).OfType<ListView>().First();
                list.Items[0].Selected = true;
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            });
        }

        static void Fill(Form pane, string box, string text) => Field<TextBox>(pane, box).Text = text;

        /// <summary>
        /// Returns a slice of a record: count bytes starting at offset start.
        /// </summary>
        static byte[] Bytes(byte[] record, int start, int count) => record.Skip(start).Take(count).ToArray();

        // Per pane: edits through its fields and pickers, then what the control's config and record hold.
        [Theory]
        [InlineData(10), InlineData(11), InlineData(102), InlineData(105), InlineData(113), InlineData(120)]
        public void PaneEditsTheSelectedControlAndItsRecord(int type)
        {
            Run(() =>
            {
                DrawRectangle r = Place(type);
                Form pane = Select(r);
                Assert.Same(r, Field<DrawRectangle>(pane, "o"));
                object c = r.ConfigObject;
                // P reads a property of the config, or a field when no property has that name, and
                // converts it to int.
                int P(string name) => Convert.ToInt32(c.GetType().GetProperty(name)?.GetValue(c) ?? c.GetType().GetField(name).GetValue(c));
                switch (type)
                {
                    case 10:
                        // Page "1" is picked as the next page, the text 0A1B is typed, and code
                        // 0xA5 is entered through the code dialog.
                        PickPage("1");
                        Call(pane, "button1_Click");
                        Fill(pane, "textBox1", "0A1B");
                        Pick<frm_codecmd>(d => All(d).OfType<NumericUpDown>().First().Value = 0xA5);
                        Call(pane, "button8_Click");
                        Assert.Equal(1, P("Pic_Next"));
                        // The code is shown as four hex digits, so 0xA5 appears as 00A5.
                        Assert.Equal("00A5", Field<TextBox>(pane, "textBox4").Text);
                        // Pic_Next 1 is stored big-endian at bytes 10 and 11, as 00 01.
                        Assert.Equal(new byte[] { 0, 1 }, Bytes(Record(c), 10, 2));
                        // The hex text 0A1B becomes the bytes 0A 1B at offset 18, followed by a
                        // zero byte.
                        Assert.Equal(new byte[] { 0x0A, 0x1B, 0 }, Bytes(Record(c), 18, 3));
                        break;
                    case 11:
                        PickPage("1");
                        Call(pane, "button5_Click");
                        Fill(pane, "textBox1", "1234");
                        // Here the picked page lands in Pic_On, stored at bytes 12 and 13, and the
                        // text 1234 becomes the bytes 12 34 at offset 18.
                        Assert.Equal(1, P("Pic_On"));
                        Assert.Equal(new byte[] { 0, 1 }, Bytes(Record(c), 12, 2));
                        Assert.Equal(new byte[] { 0x12, 0x34 }, Bytes(Record(c), 18, 2));
                        break;
                    case 102:
                        // The first listed icon library is selected before the icon picker is
                        // opened.
                        Field<ComboBox>(pane, "Comb_Iconfile").SelectedIndex = 0;
                        PickIcon(9, 0, 0);
                        Call(pane, "button1_Click");
                        Assert.Equal(9, P("Icon_Id"));
                        // Icon_Id 9 is stored big-endian at bytes 16 and 17.
                        Assert.Equal(new byte[] { 0, 9 }, Bytes(Record(c), 16, 2));
                        break;
                    case 105:
                        Field<ComboBox>(pane, "Comb_Iconfile").SelectedIndex = 0;
                        PickIcon(7, 3, 4);
                        Call(pane, "button1_Click");
                        Assert.Equal(new[] { 7, 3, 4 }, new[] { P("ICon_ID"), P("ICon_Xc"), P("ICon_Yc") });
                        // The icon id, X and Y are stored as three big-endian words from offset 8:
                        // 7, 3 and 4.
                        Assert.Equal(new byte[] { 0, 7, 0, 3, 0, 4 }, Bytes(Record(c), 8, 6));
                        break;
                    case 113:
                        // PickParam adds the parameter speed at address 1234 and picks it. The
                        // pane must show that address, and the record must hold 12 34 at offset 6.
                        PickParam("1234");
                        Call(pane, "button2_Click");
                        Assert.Equal("1234", Field<TextBox>(pane, "Var_Address").Text);
                        Assert.Equal(new byte[] { 0x12, 0x34 }, Bytes(Record(c), 6, 2));
                        break;
                    case 120:
                        // Typing the address alone updates the record, with no button press.
                        Fill(pane, "Var_Address", "0120");
                        Assert.Equal(new byte[] { 0x01, 0x20 }, Bytes(Record(c), 6, 2));
                        break;
                }
            });
        }
        [Theory]
        [InlineData(102), InlineData(105)]
        public void IconFileComboShowsTheControlsLibrary(int type)
        {
            Run(() =>
            {
                // A 16-byte file of zeros named 3a.icl is written in the project folder. The combo
                // box must show the control's own ICOFileName, not just any library in the folder.
                File.WriteAllBytes(Path.Combine(folder, Globel.ProjectPathName_Simple, "3a.icl"), new byte[16]);
                DrawRectangle r = Place(type);
                ((ConfigShow.ShowBase)r.ConfigObject).ICOFileName = "3a.icl";
                Assert.Equal("3a.icl", Field<ComboBox>(Select(r), "Comb_Iconfile").Text);
            });
        }

        [Fact]
        public void PageNumberPastTheShortRangeIsClampedNotThrown()
        {
            Run(() =>
            {
                DrawRectangle r = Place(11);
                NumericUpDown box = Field<NumericUpDown>(Select(r), "numericUpDown1");
                // ValidateEditText is the protected UpDownBase step that parses typed text and
                // keeps Value within Minimum and Maximum. Invoking it commits 40000 as if the user
                // had left the box.
                box.Text = "40000";
                typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, null);
                // The box's Maximum is expected to be 32767, the largest short.
                Assert.Equal(32767, box.Maximum);
                // The config's Pic_Next is expected to stay at -1 after the typed value is
                // clamped.
                Assert.Equal(-1, ((ConfigInput.InputBase)r.ConfigObject).Pic_Next);
            });
        }

        // Every ValueChanged of a typed colour code sees the colour typed (F800 is red).
        [Fact]
        public void TypedColourIsSetBeforeValueChanged()
        {
            Run(() =>
            {
                List<int> seen = new List<int>();
                // Setting Text to a code raises ValueChanged. Every call of the handler must
                // already read the colour that was typed.
                using (Objects.Editors.ColorEditor editor = new Objects.Editors.ColorEditor())
                {
                    editor.ValueChanged += (s, e) => seen.Add(editor.Color.ToArgb());
                    editor.Text = "F800";
                }
                // NotEmpty makes the test fail if ValueChanged never fires.
                Assert.NotEmpty(seen);
                Assert.All(seen, c => Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), c));
            });
        }

        [Fact]
        public void BitDialogShowsAndReturnsTheBitPattern()
        {
            Run(() =>
            {
                DrawRectangle r = Place(114);
                Select(r);
                // The dialog edits the listed objects. Its grid cell at row 7, column 2 holds a
                // 16-character bit string.
                using (PropertyConfig.cfg_ICOBit dialog = new PropertyConfig.cfg_ICOBit { FDocSpace = ws, objects = new List<DrawObject> { r } })
                {
                    dialog.Show();
                    SourceGrid.Grid grid = Field<SourceGrid.Grid>(dialog, "grid");
                    grid[7, 2].Editor.SetCellValue(new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2)), "0000000000000101");
                    bool[] shown = null;
                    // The bit dialog shows the string reversed: bits[i] is character 15 - i. So
                    // "0000000000000101" shows bits 0 to 3 as true, false, true, false. Checking
                    // bits[15] sets the first character, giving "1000000000000101".
                    Pick<frm_Actbitset>(d =>
                    {
                        CheckBox[] bits = Field<CheckBox[]>(d, "bits");
                        shown = bits.Select(b => b.Checked).ToArray();
                        bits[15].Checked = true;
                    });
                    // Opens the bit dialog for the cell, and Pick answers it.
                    Call(dialog, "CellButton_Pos3");
                    Assert.Equal(new[] { true, false, true, false }, shown.Take(4));
                    Assert.Equal("1000000000000101", grid[7, 2].ToString());
                }
            });
        }

        [Fact]
        public void VariableOverviewListsTheProjectsAddresses()
        {
            Run(() =>
            {
                ((ConfigShow.BaseApply)Place(113).ConfigObject).VarStrPoint = "2000";
                Place(10);
                string[] addresses = null;
                // This answer is not one-shot. It reads the third column of the first ListView in
                // any modal form and then cancels that form.
                answer = f =>
                {
                    addresses = All(f).OfType<ListView>().First().Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
                    f.DialogResult = DialogResult.Cancel;
                };
                // Opens the variable overview the same way its toolbar button does.
                ws.toolStripButton40_Click(null, null);
                // Control 113 has address 2000 and control 10 reports 0000. The addresses are
                // sorted so the order of the rows does not matter.
                Assert.Equal(new[] { "0x0000", "0x2000" }, addresses.OrderBy(a => a));
            });
        }
    }
}
