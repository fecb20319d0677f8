/*
 * Replaces the cell editors of the SourceGrid grid control (not available as a package) for the
 * batch-settings dialogs of src/PropertyConfig, written from those callers. An editor converts a
 * value to its cell's type (a string of digits to an int, "x,y" to a Point, "x,y,w,h" to a
 * Rectangle) and shows it in its own WinForms control, whose edits go back into the cell.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
        private Type valueType;
        internal Cell Owner;

        public EditorBase(Type valueType)
        {
            this.valueType = valueType;
        }

        internal virtual Control EditControl
        {
            get { return null; }
        }

        /// <summary>
        /// Puts the value, converted to the cell's type, into the cell; false if it can't be.
        /// </summary>
        public bool SetCellValue(CellContext cellContext, object newValue)
        {
            object value;
            if (!TryConvert(newValue, out value))
                return false;
            cellContext.Cell.Value = value;
            return true;
        }

        internal virtual bool TryConvert(object value, out object result)
        {
            result = value;
            if (value == null || valueType.IsInstanceOfType(value))
                return true;
            try
            {
                string[] parts = value.ToString().Split(',');
                if (valueType == typeof(Point))
                    result = new Point(int.Parse(parts[0]), int.Parse(parts[1]));
                else if (valueType == typeof(Rectangle))
                    result = new Rectangle(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
                else
                    result = Convert.ChangeType(value, valueType);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException || e is InvalidCastException)
            {
                return false;
            }
        }

        internal virtual void Show(string text)
        {
        }
    }

    public class TextBox : EditorBase
    {
        private System.Windows.Forms.TextBox control = new System.Windows.Forms.TextBox();

        public TextBox(Type type)
            : base(type)
        {
            control.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (KeyPress != null)
                    KeyPress(sender, e);
            };
            control.TextChanged += delegate { Owner.Edited(control.Text); };
        }

        public event KeyPressEventHandler KeyPress;

        public int MaxLength
        {
            get { return control.MaxLength; }
            set { control.MaxLength = value; }
        }

        internal override Control EditControl
        {
            get { return control; }
        }

        internal override void Show(string text)
        {
            control.Text = text;
        }
    }

    /// <summary>
    /// A number between minimum and maximum; values outside are brought to the nearer end.
    /// </summary>
    public class NumericUpDown : EditorBase
    {
        private System.Windows.Forms.NumericUpDown control = new System.Windows.Forms.NumericUpDown();

        public NumericUpDown(Type cellType, decimal maximum, decimal minimum, decimal increment)
            : base(cellType)
        {
            control.Maximum = maximum;
            control.Minimum = minimum;
            control.Increment = increment;
            control.ValueChanged += delegate { Owner.Edited((int)control.Value); };
        }

        internal override Control EditControl
        {
            get { return control; }
        }

        internal override bool TryConvert(object value, out object result)
        {
            if (!base.TryConvert(value, out result) || result == null)
                return false;
            result = (int)Math.Min(control.Maximum, Math.Max(control.Minimum, (int)result));
            return true;
        }

        internal override void Show(string text)
        {
            control.Value = decimal.Parse(text);
        }
    }

    /// <summary>
    /// A choice among the standard values; exclusive takes no other value. No choice is null.
    /// </summary>
    public class ComboBox : EditorBase
    {
        private System.Windows.Forms.ComboBox control = new System.Windows.Forms.ComboBox();
        private bool exclusive;

        public ComboBox(Type cellType, ICollection standardValues, bool exclusive)
            : base(cellType)
        {
            foreach (object value in standardValues)
                control.Items.Add(value);
            this.exclusive = exclusive;
            control.SelectedIndexChanged += delegate { Owner.Edited(control.SelectedItem); };
        }

        public System.Windows.Forms.ComboBox Control
        {
            get { return control; }
        }

        internal override Control EditControl
        {
            get { return control; }
        }

        /// <summary>
        /// Chooses the index-th standard value; an index outside the list chooses none.
        /// </summary>
        public void SetIndex(CellContext cellContext, int index)
        {
            SetCellValue(cellContext, index >= 0 && index < control.Items.Count ? control.Items[index] : null);
        }

        internal override bool TryConvert(object value, out object result)
        {
            result = value;
            if (exclusive && value != null && !control.Items.Contains(value))
                return false;
            return base.TryConvert(value, out result);
        }

        internal override void Show(string text)
        {
            control.SelectedIndex = control.Items.IndexOf(text);
        }
    }
}
