/*
 * Lays copies of a Document out in a grid on printed pages and prints them through a
 * PrintDocument. Setting Count or Format runs Prepare, which works out how many copies fit across
 * and down the printable area, builds one Cell per copy and counts the pages. Print passes the
 * page settings to the PrintDocument, whose PrintPage handler draws one page of cells per call.
 * Design mode is switched off while printing and back on at the end, and a data-bound document
 * advances its data source once per drawn copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BizDraw.Core;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace BizDraw.Printing
{
    [ComVisible(true)]
    public class DocumentPrintEngine
    {
        #region fields
        Document _document;
        int _count = 0;
        int _pagesCount = 0;
        int _columns = 0;
        int _rows = 0;
        int currentPage;
        List<Cell> _cells;
        internal PrintDocument printDocument;
        PrintFormat _format;
        #endregion

        #region constructor
        public DocumentPrintEngine()
        {
            printDocument = new PrintDocument();
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);
        }
        #endregion

        #region properties
        public Document Document
        {
            get { return _document; }
            set { _document = value; }
        }

        public int Count
        {
            get { return _count; }
            set
            {
                if ( _count != value )
                {
                    _count = value;
                    Prepare();
                }
            }
        }

        public int Columns
        {
            get { return _columns; }
        }

        public int Rows
        {
            get { return _rows; }
        }

        public int DocumentsPerPage
        {
            get { return Columns * Rows; }
        }

        public int PagesCount
        {
            get { return _pagesCount; }
        }

        public PrintFormat Format
        {
            get { return _format; }
            set
            {
                if (_format != value )
                {
                    _format = value;
                    Prepare();
                }
            }
        }

        public List<Cell> Cells
        {
            get { return _cells; }
        }
        #endregion

        #region event handlers

        internal event EventHandler ParametersChanged;

        #endregion

        #region methods
        /// <summary>
        /// For a data-bound document, setting Count re-enters Prepare once when the row count
        /// differs. The inner call sees an equal count and finishes, and the outer call then
        /// repeats the layout.
        /// </summary>
        internal void Prepare()
        {
            if (Document.IsDataBound())
            {
                Count = Document.DataSource.RowsCount;
            }

            // One separator is added to the available width because n copies need only n−1 gaps.
            // For example, width 800, gap 20 and document width 250 give floor(820/270) = 3, and
            // 3·250 + 2·20 = 790 fits.
            _columns = Convert.ToInt32(Math.Floor((double)(Format.PrintableArea.Width + Format.ColumnsSepWidth)/(Format.ColumnsSepWidth + Document.Width)));
            _rows = Convert.ToInt32(Math.Floor((double)(Format.PrintableArea.Height + Format.RowsSepHeight) / (Format.RowsSepHeight + Document.Height)));

            _cells = new List<Cell>(Count);

            _pagesCount = 0;
            bool done = false;
            // A Count of 0, or zero rows or columns, leaves no cells and 0 pages. With 2×2 per
            // page and Count 5, the first pass fills 4 cells and counts page 1. The second pass
            // adds one cell, hits the end and counts page 2.
            for (int i = 0; i < Count && !done && _rows > 0 && _columns > 0; )
            {
                for (int row = 0; row < _rows && !done; row++)
                {
                    for (int col = 0; col < _columns; col++)
                    {
                        if (i >= Count)
                        {
                            _pagesCount++;
                            done = true;
                            break;
                        }

                        Cells.Add(new Cell(row,col));
                        i++;
                    }
                }
                if (!done)
                    _pagesCount++;
            }

            if (ParametersChanged != null)
                ParametersChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// currentPage is reset so a repeated print starts from the first cell again.
        /// </summary>
        public void Print()
        {
            currentPage = 0;
            printDocument.DefaultPageSettings = Format.PageSettings;

            printDocument.Print();
        }

        public void ShowDialog()
        {
            new FrmPrintSetup() { PrintEngine = this }.ShowDialog();
        }
        #endregion

        #region handlers
        void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            Document.DesignMode = false;
         }

        void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            Document.DesignMode = true;

            if (Document.IsDataBound())
                Document.DataSource.EndInitialize();
        }

        /// <summary>
        /// Each call draws cells from DocumentsPerPage·currentPage up to the next page's first
        /// index; with 4 per page, the second call draws indices 4–7.
        /// </summary>
        void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int index = 0;
            float mm_scale = 1.0416666f;
            
            e.Graphics.ScaleTransform(mm_scale, mm_scale);
            index = DocumentsPerPage * currentPage;
            for (; index < (currentPage + 1) * DocumentsPerPage; index++)
            {
                
                // Reaching Count ends the job at once without advancing currentPage.
                if (index >= Count)
                {
                    e.HasMorePages = false;
                    return;
                }             
                Cell cell = Cells[index];

                // With column 2, document width 250, gap 20 and printable X 50, the copy starts at
                // 2·270 + 50 = 590.
                int x = Convert.ToInt32(cell.Column * (Document.Width + Format.ColumnsSepWidth) + Format.PrintableArea.X);
                int y = Convert.ToInt32(cell.Row * (Document.Height + Format.RowsSepHeight) + Format.PrintableArea.Y);

                // The container keeps each cell's translation from piling onto the next while the
                // page-wide scale stays in force.
                System.Drawing.Drawing2D.GraphicsContainer container = e.Graphics.BeginContainer();

                e.Graphics.TranslateTransform(x, y);
                Document.Items.Draw(e.Graphics);

                e.Graphics.EndContainer(container);

                if (Document.IsDataBound())
                    Document.DataSource.MoveNext();
            }

            currentPage++;

            // The page count from Prepare decides whether the printing system requests another
            // page.
            if (currentPage >= PagesCount)    e.HasMorePages = false;
            else e.HasMorePages = true;
        }
        #endregion
    }
}
