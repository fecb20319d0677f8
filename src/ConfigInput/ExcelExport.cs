/*
 * Builds an in-memory legacy-format Excel workbook with NPOI, one row of string cells per call,
 * and writes it to disk. OpenFile must run first to create the workbook and its single sheet.
 * WriteFile then adds rows at the shared curRow counter, and Close saves the whole book to
 * fileName. A separate routine dumps the text of an existing workbook and uses none of that state.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Data.OleDb;

using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.SS.UserModel;

namespace BizDraw.ConfigInput
{
    public class ExcelExport
    {
        HSSFWorkbook book;
        ISheet cursheet;
        /// <summary>
        /// Index of the next row WriteFile will create; OpenFile resets it to zero, so the first
        /// WriteFile call lands on row 0.
        /// </summary>
        private int curRow = 0;
        string _fileName;
        public string fileName 
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Replaces any previous workbook, so rows written before a second OpenFile are lost unless
        /// Close ran in between.
        /// </summary>
        public void OpenFile() 
        {
            book = new HSSFWorkbook();
            curRow = 0;

            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "Beijing FENTAVIO";
            book.DocumentSummaryInformation = dsi;

            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Subject = "VAR";
            book.SummaryInformation = si;

            cursheet = book.CreateSheet("VAR DATA");

            for (int i = 0; i < 10; i++)
            {
                IRow row = cursheet.CreateRow(0);
                row.CreateCell(i);
            }
        }

        /// <summary>
        /// Each array element becomes a string cell in column order, e.g. {"A","B"} fills columns 0
        /// and 1 of the current row, then curRow advances; cursheet is null until OpenFile runs.
        /// </summary>
        public void WriteFile(string[] sfile) 
        {
            IRow row = cursheet.CreateRow(curRow);
            for (int i = 0; i < sfile.Length; i++)
            {
                row.CreateCell(i).SetCellValue(sfile[i]);
            }
            curRow++;
        }

        /// <summary>
        /// Walks every sheet and row of the workbook at the fixed path and skips missing rows and
        /// cells. Before each present row it writes a dashed separator, then the row's cell texts
        /// with no delimiter, and appends the result to the text file rather than replacing it.
        /// </summary>
        public void readfile() 
        {
            //读取文件 
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            using (FileStream file = File.OpenRead(@"c:/myxls.xls"))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(file);
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    ISheet sheet = workbook.GetSheetAt(i);
                    for (int r = 0; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        if (row == null) continue;
                        sbText.Append("-------------------------------------\r\n");
                        for (int j = 0; j <= row.LastCellNum; j++)
                        {
                            ICell cell = row.GetCell(j);
                            if (cell == null) continue;
                            sbText.Append(cell.ToString());
                        }
                    }
                }
            }

            ///保存到文件 
            using (StreamWriter strw = new StreamWriter(new FileStream(@"c:/myText.txt", FileMode.Append)))
            {
                strw.Write(sbText.ToString());
                strw.Flush();
            }
        }

        public void Close() 
        {
            // FileMode.Create truncates an existing file; fileName must be set and OpenFile called
            // beforehand.
            using (FileStream file = File.Open(fileName, FileMode.Create))
            {
                book.Write(file);
                file.Flush();
            }
        }
    }
}
