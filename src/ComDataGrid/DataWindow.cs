/*
 * The address picker the property panes hold: a drop-down list with one entry per row of its
 * table (the sDisplayField columns joined by SeparatorChar). The rows stay in a grid bound to the
 * table; picking an entry raises AfterSelector with that grid row (its DataBoundItem is the
 * DataRowView) and the previous Value, then Value becomes the row's sValueMember column, or
 * sDisplayMember when no value column is named.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BizDraw.ComDataGrid
{
    public class DataWindow : ComboBox
    {
        private DataGridView grid = new DataGridView();
        private object dataSource;

        public event AfterSelectorEventHandler AfterSelector;

        public string sDisplayField { get; set; } = "";
        public string sDisplayMember { get; set; } = "";
        public string sValueMember { get; set; } = "";
        public string sKeyWords { get; set; } = "";
        public string SeparatorChar { get; set; } = "|";
        public string NullValue { get; set; } = "";
        public bool RowFilterVisible { get; set; }
        public bool PopupGridAutoSize { get; set; }
        public object Value { get; set; } = "";

        public DataWindow()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            grid.AllowUserToAddRows = false;
            grid.BindingContext = new BindingContext();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                grid.DataSource = value;
                Items.Clear();
                string[] fields = sDisplayField.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string text = "";
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (fields.Length > 0 && Array.IndexOf(fields, grid.Columns[cell.ColumnIndex].DataPropertyName) < 0)
                            continue;
                        text += (text == "" ? "" : SeparatorChar) + Convert.ToString(cell.Value);
                    }
                    Items.Add(text);
                }
                Value = NullValue;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex < 0 || SelectedIndex >= grid.Rows.Count)
                return;
            DataGridViewRow row = grid.Rows[SelectedIndex];
            object oldValue = Value;
            string member = sValueMember != "" ? sValueMember : sDisplayMember;
            Value = member != "" && grid.Columns.Contains(member) ? row.Cells[member].Value : row.Cells[0].Value;
            if (AfterSelector != null)
                AfterSelector(this, new AfterSelectorEventArgs(row, oldValue));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                grid.Dispose();
            base.Dispose(disposing);
        }
    }
}
