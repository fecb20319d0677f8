/*
 * Replaces the cells, views and controllers of the SourceGrid grid control (not available as a
 * package) for the batch-settings dialogs of src/PropertyConfig, written from those callers.
 * A cell holds its value and shows it: a caption in a label, an edited value in its editor's
 * control, a tick in a check box, a button that runs its controllers. ToString() is the text the
 * callers parse: "True"/"False", decimal digits, "x,y" for a Point, "x,y,w,h" for a Rectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells
{
    public class Cell
    {
        private object value;
        private Editors.EditorBase editor;
        private Views.Cell view;
        private Control control;
        private Grid grid;
        private int column;
        private bool showing;

        public Cell(object value)
        {
            this.value = value;
        }

        public Cell(object value, Type type)
            : this(value, new Editors.TextBox(type))
        {
        }

        public Cell(object value, Editors.EditorBase editor)
            : this(value)
        {
            Editor = editor;
        }

        public int ColumnSpan { get; set; } = 1;

        public Controllers.ControllerContainer Controller { get; } = new Controllers.ControllerContainer();

        public GridColumn Column
        {
            get { return grid.Columns[column]; }
        }

        public Editors.EditorBase Editor
        {
            get { return editor; }
            set
            {
                editor = value;
                editor.Owner = this;
                if (grid != null)
                {
                    Grid g = grid;
                    Detach();
                    Attach(g, column);
                }
            }
        }

        public Views.Cell View
        {
            get { return view; }
            set
            {
                view = value;
                ApplyView();
            }
        }

        internal Control Control
        {
            get { return control; }
        }

        internal object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (control != null)
                {
                    showing = true;
                    Show(control, value);
                    showing = false;
                }
            }
        }

        public override string ToString()
        {
            if (value is Point)
                return ((Point)value).X + "," + ((Point)value).Y;
            if (value is Rectangle)
            {
                Rectangle r = (Rectangle)value;
                return r.X + "," + r.Y + "," + r.Width + "," + r.Height;
            }
            return value == null ? "" : value.ToString();
        }

        internal void Attach(Grid grid, int column)
        {
            this.grid = grid;
            this.column = column;
            control = editor != null && editor.EditControl != null ? editor.EditControl : CreateControl();
            object v;
            Value = editor != null && editor.TryConvert(value, out v) ? v : value;
            ApplyView();
            grid.Controls.Add(control);
        }

        internal void Detach()
        {
            grid.Controls.Remove(control);
            grid = null;
            control = null;
        }

        /// <summary>
        /// The value the user typed or picked, taken unless the editor can't convert it.
        /// </summary>
        internal void Edited(object text)
        {
            object v;
            if (!showing && editor.TryConvert(text, out v))
                value = v;
        }

        protected virtual Control CreateControl()
        {
            return new Label();
        }

        protected virtual void Show(Control control, object value)
        {
            if (editor != null && editor.EditControl != null)
                editor.Show(ToString());
            else
                control.Text = ToString();
        }

        private void ApplyView()
        {
            if (view == null || control == null)
                return;
            if (!view.BackColor.IsEmpty)
                control.BackColor = view.BackColor;
            if (!view.ForeColor.IsEmpty)
                control.ForeColor = view.ForeColor;
            if (control is Label)
                ((Label)control).TextAlign = view.TextAlignment == DevAge.Drawing.ContentAlignment.MiddleCenter ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleLeft;
            if (view.Background != null)
            {
                control.Paint += delegate(object sender, PaintEventArgs e)
                {
                    view.Background.Draw(new DevAge.Drawing.GraphicsCache(e.Graphics), control.ClientRectangle);
                    TextRenderer.DrawText(e.Graphics, control.Text, control.Font, control.ClientRectangle, control.ForeColor);
                };
            }
        }
    }

    /// <summary>
    /// A tick box cell; its value is a bool.
    /// </summary>
    public class CheckBox : Cell
    {
        public CheckBox(string caption, bool? checkValue)
            : base(checkValue == true)
        {
            Editor = new Editors.EditorBase(typeof(bool));
        }

        protected override Control CreateControl()
        {
            System.Windows.Forms.CheckBox box = new System.Windows.Forms.CheckBox();
            box.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            box.CheckedChanged += delegate { Edited(box.Checked); };
            return box;
        }

        protected override void Show(Control control, object value)
        {
            ((System.Windows.Forms.CheckBox)control).Checked = (bool)value;
        }
    }

    /// <summary>
    /// A button cell; a click runs the Executed handlers of its controllers.
    /// </summary>
    public class Button : Cell
    {
        public Button(object caption)
            : base(caption)
        {
        }

        protected override Control CreateControl()
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Click += delegate { Controller.Execute(this); };
            return button;
        }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>
    /// How a cell looks: colours, text alignment and an optional painted background.
    /// </summary>
    public class Cell
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; } = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public DevAge.Drawing.VisualElements.VisualElementBase Background { get; set; }
        public DevAge.Drawing.RectangleBorder Border { get; set; }
    }
}

namespace SourceGrid.Cells.Controllers
{
    public class Button
    {
        public event EventHandler Executed;

        internal void OnExecuted(object sender)
        {
            if (Executed != null)
                Executed(sender, EventArgs.Empty);
        }
    }

    public class ControllerContainer
    {
        private List<Button> controllers = new List<Button>();

        public void AddController(Button controller)
        {
            controllers.Add(controller);
        }

        internal void Execute(object sender)
        {
            foreach (Button controller in controllers)
                controller.OnExecuted(sender);
        }
    }
}
