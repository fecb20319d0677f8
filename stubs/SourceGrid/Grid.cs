/*
 * Replaces the SourceGrid grid control (not available as a package) for the batch-settings dialogs
 * of src/PropertyConfig, with only what they use. Written from those callers: a scrolling panel
 * that lays its cells out row by row (22 pixels high, columns 80 pixels unless set, a cell
 * covering ColumnSpan columns), each cell shown by an ordinary WinForms control.
 */
using System.Windows.Forms;

namespace SourceGrid
{
    public enum CellOptimizeMode
    {
        ForRows
    }

    public enum GridSelectionMode
    {
        Cell,
        Row
    }

    public struct Position
    {
        public int Row;
        public int Column;

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    /// <summary>
    /// A cell of a grid by its position, as the editors take it.
    /// </summary>
    public struct CellContext
    {
        private Grid grid;
        private Position position;

        public CellContext(Grid grid, Position position)
        {
            this.grid = grid;
            this.position = position;
        }

        public Cells.Cell Cell
        {
            get { return grid[position.Row, position.Column]; }
        }
    }

    public class GridColumn
    {
        private Grid grid;
        private int width = 80;

        internal GridColumn(Grid grid)
        {
            this.grid = grid;
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                grid.PerformLayout();
            }
        }
    }

    public class Grid : Panel
    {
        private const int RowHeight = 22;
        private Cells.Cell[,] cells = new Cells.Cell[0, 0];
        internal GridColumn[] Columns = new GridColumn[0];

        public Grid()
        {
            AutoScroll = true;
        }

        public bool EnableSort { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public GridSelectionMode SelectionMode { get; set; }
        public string ToolTipText { get; set; }

        public int RowsCount
        {
            get { return cells.GetLength(0); }
        }

        public void Redim(int rows, int cols)
        {
            foreach (Cells.Cell cell in cells)
            {
                if (cell != null)
                    cell.Detach();
            }
            cells = new Cells.Cell[rows, cols];
            Columns = new GridColumn[cols];
            for (int c = 0; c < cols; c++)
                Columns[c] = new GridColumn(this);
            PerformLayout();
        }

        public Cells.Cell this[int row, int col]
        {
            get { return cells[row, col]; }
            set
            {
                if (cells[row, col] != null)
                    cells[row, col].Detach();
                cells[row, col] = value;
                if (value != null)
                    value.Attach(this, col);
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                int x = AutoScrollPosition.X;
                int covered = 0;
                for (int c = 0; c < Columns.Length; c++)
                {
                    Cells.Cell cell = cells[r, c];
                    if (covered > 0)
                    {
                        covered--;
                        if (cell != null)
                            cell.Control.Visible = false;
                    }
                    else if (cell != null)
                    {
                        int span = System.Math.Max(1, System.Math.Min(cell.ColumnSpan, Columns.Length - c));
                        int width = 0;
                        for (int s = c; s < c + span; s++)
                            width += Columns[s].Width;
                        cell.Control.SetBounds(x, AutoScrollPosition.Y + r * RowHeight, width, RowHeight);
                        cell.Control.Visible = true;
                        covered = span - 1;
                    }
                    x += Columns[c].Width;
                }
            }
            base.OnLayout(levent);
        }
    }
}
