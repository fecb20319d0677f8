/*
 * Drives two property panes and a DataWindow on the UI thread through OnSta, which catches any
 * exception there and rethrows it on the test thread. The tests check that a pane shows the
 * selected control's config, and that a PropertyGrid edit and combo box choices write into that
 * config. They also check that DataWindow reports each pick with the chosen row and the value that
 * was picked before it.
 */
using System;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BizDraw.ComDataGrid;
using BizDraw.ConfigInput;
using BizDraw.Controls;
using BizDraw.Objects;
using Xunit;

namespace BizDraw.Tests
{
    public class PaneTests
    {
        static void OnSta(Action action)
        {
            Exception error = null;
            UiThread.Run(() =>
            {
                try
                {
                    action();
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

        /// <summary>
        /// A depth-first search of the grid item tree by label. It returns the first item whose
        /// label matches, or null when none does.
        /// </summary>
        static GridItem Find(GridItem item, string label)
        {
            if (item.Label == label)
                return item;
            foreach (GridItem child in item.GridItems)
            {
                GridItem found = Find(child, label);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void PaneShowsTheSelectedConfigAndGridEditsChangeIt()
        {
            OnSta(() =>
            {
                PopMenu menu = new PopMenu();
                DrawRectangle rect = new DrawRectangle(10, 20, 30, 40) { ConfigObject = menu };
                using (frm_PopMenu pane = new frm_PopMenu { o = rect })
                {
                    pane.Show();
                    Application.DoEvents();
                    Assert.Same(menu, pane.propertyGrid1.SelectedObject);
                    Assert.Equal("弹出菜单配置", pane.Text);

                    // SelectedGridItem may be any row, so the loop climbs Parent to the root and
                    // Find can then search every category.
                    GridItem root = pane.propertyGrid1.SelectedGridItem;
                    while (root.Parent != null)
                        root = root.Parent;
                    GridItem item = Find(root, "Pic_On");
                    // SetValue(object, out string) is found on the grid item's runtime type by
                    // reflection. After Invoke, args[1] holds the out message, which becomes the
                    // assertion message if the call returns false.
                    object[] args = { "12", null };
                    Assert.True((bool)item.GetType().GetMethod("SetValue", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(item, args), (string)args[1]);
                    // The string "12" is converted to the property's type, so Pic_On reads back as
                    // the number 12.
                    Assert.Equal(12, menu.Pic_On);
                }
            });
        }

        [Fact]
        public void DragPaneWritesBothNibblesOfAdjMode()
        {
            OnSta(() =>
            {
                DragManager drag = new DragManager();
                using (frm_DragManager pane = new frm_DragManager { o = new DrawRectangle { ConfigObject = drag } })
                {
                    // Adj_Mode packs two nibbles. Index 2 of comboBox1 lands in the high nibble
                    // and index 1 of comboBox2 in the low nibble, giving 0x21.
                    pane.comboBox1.SelectedIndex = 2;
                    pane.comboBox2.SelectedIndex = 1;
                    Assert.Equal(0x21, drag.Adj_Mode);
                }
            });
        }

        [Fact]
        public void DataWindowHandsThePickedRowAndThePreviousValue()
        {
            OnSta(() =>
            {
                DataTable table = new DataTable();
                table.Columns.Add("Name");
                table.Columns.Add("Address");
                table.Columns.Add("Description");
                table.Rows.Add("Load Config file", "FFFF", "");
                table.Rows.Add("speed", "1000", "motor");
                // sDisplayField lists the columns joined into each item's text, for example
                // "speed|1000". sDisplayMember picks the Address column as the Value.
                using (DataWindow window = new DataWindow { sDisplayField = "Name,Address", sDisplayMember = "Address" })
                {
                    window.DataSource = table;
                    AfterSelectorEventArgs picked = null;
                    window.AfterSelector += (s, e) => picked = e;

                    // On the first pick, OldValue is the empty string because nothing was picked
                    // before.
                    window.SelectedIndex = 1;
                    Assert.Equal("speed|1000", window.Items[1]);
                    Assert.Equal("1000", ((DataRowView)((DataGridViewRow)picked.Value).DataBoundItem)["Address"]);
                    Assert.Equal("", picked.OldValue);

                    // The second pick reports the previous value 1000 as OldValue, hands over the
                    // row whose Address is FFFF, and updates Value to FFFF.
                    window.SelectedIndex = 0;
                    Assert.Equal("FFFF", ((DataRowView)((DataGridViewRow)picked.Value).DataBoundItem)["Address"]);
                    Assert.Equal("1000", picked.OldValue);
                    Assert.Equal("FFFF", window.Value);
                }
            });
        }
    }
}
