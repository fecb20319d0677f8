using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.PropertyConfig;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// The batch-settings dialogs on three controls of their type, driven through their own handlers.
    /// </summary>
    public class BatchTests
    {
        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Call(Form dialog, string handler)
        {
            dialog.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
        }

        static void Set(SourceGrid.Grid grid, int row, int col, object value)
        {
            grid[row, col].Editor.SetCellValue(new SourceGrid.CellContext(grid, new SourceGrid.Position(row, col)), value);
        }

        static string Read(DrawObject o, string name)
        {
            object config = o.ConfigObject;
            PropertyInfo p = config.GetType().GetProperty(name);
            return Convert.ToString(p != null ? p.GetValue(config) : config.GetType().GetField(name).GetValue(config));
        }

        // Three controls of the dialog's type on a page, the dialog shown on them.
        static void OnDialog(Type dialogType, Type configType, Action<Form, SourceGrid.Grid, List<DrawObject>> test)
        {
            Exception error = null;
            UiThread.Run(() =>
            {
                try
                {
                    TDocumentSpace ws = new TDocumentSpace();
                    Document page = new Document();
                    List<DrawObject> objects = new List<DrawObject>();
                    for (int i = 0; i < 3; i++)
                    {
                        DrawRectangle r = new DrawRectangle(10 + 60 * i, 10, 50, 30) { ConfigObject = Activator.CreateInstance(configType) };
                        page.Items.Add(r);
                        objects.Add(r);
                    }
                    ws.tempeditor.drawArea1.Document = page;
                    using (Form dialog = (Form)Activator.CreateInstance(dialogType))
                    {
                        dialogType.GetField("FDocSpace").SetValue(dialog, ws);
                        dialogType.GetField("objects").SetValue(dialog, objects);
                        dialog.Show();
                        test(dialog, Get<SourceGrid.Grid>(dialog, "grid"), objects);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Per dialog one ticked row (row, value, the field it sets, what all three then hold); the
        // variable address row 3 is ticked too, stepped by 2 from 0100. The second entry is the one
        // shown when the batch runs.
        [Theory]
        [InlineData(typeof(cfg_AsciiInput), typeof(ConfigInput.TextInput), 6, "20", "VP_Len_Max", "20")]
        [InlineData(typeof(cfg_DisText), typeof(ConfigShow.TextShow), 5, true, "Encode_Mode", "128")]
        [InlineData(typeof(cfg_ICOBit), typeof(ConfigShow.bitIcon), 6, "7", "DIS_MOV", "7")]
        [InlineData(typeof(cfg_RollText), typeof(ConfigShow.ScrTextShow), 7, "5", "Rolling_Dis", "5")]
        [InlineData(typeof(cfg_Varinput), typeof(ConfigInput.VarInput), 23, "1234", "Return_StrVP", "1234")]
        public void BatchCopiesTickedRowsAndStepsTheAddress(Type dialogType, Type configType, int row, object value, string field, string expected)
        {
            OnDialog(dialogType, configType, (dialog, grid, objects) =>
            {
                Get<ListBox>(dialog, "listBox1").SelectedIndex = 1;
                Set(grid, row, 0, true);
                Set(grid, row, 2, value);
                Set(grid, 3, 0, true);
                Set(grid, 3, 2, "0100");
                Get<CheckBox>(dialog, "checkBox2").Checked = true;
                Get<NumericUpDown>(dialog, "numericUpDown3").Value = 2;
                Call(dialog, "button1_Click");
                Assert.Equal(new[] { expected, expected, expected }, objects.Select(o => Read(o, field)));
                Assert.Equal(new[] { "0100", "0102", "0104" }, objects.Select(o => Read(o, "VarStrPoint")));
            });
        }

        // Moving down with no entry selected, as after deleting the selected one, leaves the list as it is.
        [Theory]
        [InlineData(typeof(cfg_RollText), typeof(ConfigShow.ScrTextShow))]
        [InlineData(typeof(cfg_ICOBit), typeof(ConfigShow.bitIcon))]
        [InlineData(typeof(cfg_DisText), typeof(ConfigShow.TextShow))]
        public void MoveDownWithNoEntrySelectedKeepsTheOrder(Type dialogType, Type configType)
        {
            OnDialog(dialogType, configType, (dialog, grid, objects) =>
            {
                ListBox list = Get<ListBox>(dialog, "listBox1");
                object[] before = list.Items.Cast<object>().ToArray();
                list.SelectedIndex = -1;
                Call(dialog, "button6_Click");
                Assert.Equal(before, list.Items.Cast<object>());
            });
        }

        // The next-page number is a short: the editor takes no more than 32767, and showing another entry stores that.
        [Fact]
        public void PageNumberAboveTheShortRangeIsNotTaken()
        {
            OnDialog(typeof(cfg_Varinput), typeof(ConfigInput.VarInput), (dialog, grid, objects) =>
            {
                Get<ListBox>(dialog, "listBox1").SelectedIndex = 0;
                Set(grid, 5, 2, 40000);
                Get<ListBox>(dialog, "listBox1").SelectedIndex = 1;
                Assert.Equal("32767", Read(objects[0], "Pic_Next"));
            });
        }

        [Fact]
        public void TextDisplayKeepsItsAlignmentWhenAnotherEntryIsShown()
        {
            OnDialog(typeof(cfg_DisText), typeof(ConfigShow.TextShow), (dialog, grid, objects) =>
            {
                SourceGrid.CellContext cell = new SourceGrid.CellContext(grid, new SourceGrid.Position(16, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[16, 2].Editor).SetIndex(cell, 2);
                Get<ListBox>(dialog, "listBox1").SelectedIndex = 1;
                Assert.Equal(new[] { "2", "0" }, objects.Take(2).Select(o => Read(o, "duiqi")));
            });
        }
    }
}
