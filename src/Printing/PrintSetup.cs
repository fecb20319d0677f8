/*
 * Declarations of the print settings DocumentPrintEngine lays its cells out by and of the dialog
 * its ShowDialog opens; the issue "Preview, variable overview, array, screen settings, about,
 * print, page picture" writes them.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BizDraw.Printing
{
    public class PrintFormat
    {
        public PageSettings PageSettings;
        public RectangleF PrintableArea;
        public float ColumnsSepWidth;
        public float RowsSepHeight;
    }

    public class FrmPrintSetup : Form
    {
        public DocumentPrintEngine PrintEngine;
    }
}
