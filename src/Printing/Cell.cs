/*
 * Records one grid position by row and column together with a selected flag. The two-argument
 * constructor marks the cell as selected, and every property can be changed after construction.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BizDraw.Printing
{
    [ComVisible(true)]
    public class Cell
    {
        private int _row;
        private int _column;
        private bool _selected;

        public Cell(int row, int column, bool selected)
        {
            this._row = row;
            this._column = column;
            this._selected = selected;
        }

        /// <summary>
        /// Defaults Selected to true, so callers that omit the flag get a selected cell.
        /// </summary>
        public Cell(int row, int column)
        {
            this._row = row;
            this._column = column;
            this._selected = true;
        }

        public int Row
        {
            get
            {
                return this._row;
            }
            set
            {
                this._row = value;
            }
        }

        public int Column
        {
            get
            {
                return this._column;
            }
            set
            {
                this._column = value;
            }
        }

        public bool Selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                this._selected = value;
            }
        }
    }
}
