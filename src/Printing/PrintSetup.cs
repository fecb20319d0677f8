/*
 * The print settings DocumentPrintEngine lays its cells out by, and the dialog its ShowDialog
 * opens: page setup, copies, the gaps between copies, print.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BizDraw.Printing
{
    /// <summary>
    /// PrintableArea (the paper inside its margins) and the gaps between copies are in page pixels
    /// (1/96 inch), the units the document is drawn in.
    /// </summary>
    public class PrintFormat
    {
        public PageSettings PageSettings;
        public RectangleF PrintableArea;
        public float ColumnsSepWidth;
        public float RowsSepHeight;
    }

    /// <summary>
    /// Copies and gaps of the document tiled across the pages; the page setup dialog picks paper,
    /// orientation and margins; the label shows columns × rows per page and the page count.
    /// </summary>
    public class FrmPrintSetup : Form
    {
        public DocumentPrintEngine PrintEngine;
        public NumericUpDown numCount, numColumnsSep, numRowsSep;
        public Button btPrint = new Button();
        Button btPage = new Button();
        Label lblInfo = new Label();
        PageSettings pageSettings = new PageSettings();

        public FrmPrintSetup()
        {
            numCount = Row("份数", 10, 1);
            numColumnsSep = Row("列间距", 40, 0);
            numRowsSep = Row("行间距", 70, 0);
            lblInfo.Location = new Point(12, 104);
            lblInfo.AutoSize = true;
            btPage.Text = "页面设置";
            btPage.Location = new Point(12, 132);
            btPage.Click += btPage_Click;
            btPrint.Text = "打印";
            btPrint.Location = new Point(130, 132);
            btPrint.DialogResult = DialogResult.OK;
            btPrint.Click += (s, e) => PrintEngine.Print();
            Controls.AddRange(new Control[] { lblInfo, btPage, btPrint });
            Text = "打印";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(250, 168);
            Globel.SetType(this);
        }

        NumericUpDown Row(string caption, int y, int min)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            NumericUpDown box = new NumericUpDown { Location = new Point(100, y), Width = 100, Minimum = min, Maximum = 10000, Value = min };
            box.ValueChanged += (s, e) => Apply();
            Controls.Add(box);
            return box;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                Apply();
            }
            catch (InvalidPrinterException ex)
            {
                Globel.MessageShow(ex.Message);
                Close();
            }
        }

        void btPage_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog dialog = new PageSetupDialog { PageSettings = pageSettings })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    Apply();
            }
        }

        /// <summary>The format from the page settings (1/100 inch) and the gaps, then the copies.</summary>
        void Apply()
        {
            PaperSize paper = pageSettings.PaperSize;
            Size b = pageSettings.Landscape ? new Size(paper.Height, paper.Width) : new Size(paper.Width, paper.Height);
            Margins m = pageSettings.Margins;
            PrintEngine.Format = new PrintFormat
            {
                PageSettings = pageSettings,
                PrintableArea = new RectangleF(m.Left * 0.96f, m.Top * 0.96f, (b.Width - m.Left - m.Right) * 0.96f, (b.Height - m.Top - m.Bottom) * 0.96f),
                ColumnsSepWidth = (float)numColumnsSep.Value,
                RowsSepHeight = (float)numRowsSep.Value,
            };
            PrintEngine.Count = (int)numCount.Value;
            lblInfo.Text = PrintEngine.Columns + " × " + PrintEngine.Rows + ", " + PrintEngine.PagesCount;
        }
    }
}
