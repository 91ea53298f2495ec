// Stand-in for Excel's automation library (Microsoft.Office.Interop.Excel). Excel is not on these
// machines and no registry serves its library, so these types hand the work on to ClosedXML and
// write a real .xlsx file. Only the members that ExcelInterface calls are here.
using ClosedXML.Excel;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            DisplayAlerts = true;
        }
        public Workbooks Workbooks { get; private set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
            // No process stands behind the stand-in, so there is nothing left to close.
        }
    }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// A new workbook with one sheet, Sheet1; the template is not used.
        /// </summary>
        public Workbook Add(object template)
        {
            return new Workbook(application);
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();
        private readonly Application application;

        internal Workbook(Application application)
        {
            this.application = application;
            Worksheets = new Sheets(book);
        }
        public Sheets Worksheets { get; private set; }

        /// <summary>
        /// Writes the workbook as .xlsx. A name with no extension gets ".xlsx"; a folder that does
        /// not exist throws and writes nothing. With DisplayAlerts on, Excel would ask whether to
        /// replace an existing file, which no one can answer in a hidden application: that throws.
        /// </summary>
        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            string path = (string)fileName;
            if (Path.GetExtension(path) == "")
            {
                path += ".xlsx";
            }
            if (application.DisplayAlerts && File.Exists(path))
            {
                throw new IOException("Replacing " + path + " waits for an answer to Excel's alert.");
            }
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                book.SaveAs(stream);
            }
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;
        private int created;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
            book.Worksheets.Add("Sheet" + (++created));
        }
        public int Count
        {
            get { return book.Worksheets.Count; }
        }

        /// <summary>
        /// The sheet at a position from 1.
        /// </summary>
        public _Worksheet this[object index]
        {
            get { return new _Worksheet(book.Worksheet((int)index)); }
        }

        /// <summary>
        /// A sheet with the next default name goes before the sheet given as before.
        /// </summary>
        public _Worksheet Add(object before, object after, object count, object type)
        {
            return new _Worksheet(book.Worksheets.Add("Sheet" + (++created), ((_Worksheet)before).sheet.Position));
        }
    }

    public class _Worksheet
    {
        internal readonly IXLWorksheet sheet;

        internal _Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }
        public string Name
        {
            get { return sheet.Name; }
            set { sheet.Name = value; }
        }
        public bool DisplayRightToLeft
        {
            get { return sheet.RightToLeft; }
            set { sheet.RightToLeft = value; }
        }
        public Range Cells
        {
            get { return new Range(sheet); }
        }
    }

    public class Range
    {
        private readonly IXLRangeBase range;

        internal Range(IXLRangeBase range)
        {
            this.range = range;
        }

        /// <summary>
        /// The cell at row and col of the worksheet, both from 1; a value set here is stored as
        /// the spreadsheet would take it when typed.
        /// </summary>
        public dynamic this[object row, object col]
        {
            get { return new Range(range.Worksheet.Cell((int)row, (int)col).AsRange()); }
            set { range.Worksheet.Cell((int)row, (int)col).Value = value; }
        }
        public IXLFont Font
        {
            get { return range.Style.Font; }
        }
        public Interior Interior
        {
            get { return new Interior(range.Style.Fill); }
        }
        public Range EntireColumn
        {
            get { return new Range(range.Worksheet.Column(range.RangeAddress.FirstAddress.ColumnNumber)); }
        }

        /// <summary>
        /// Fits the width of the range's columns to their contents.
        /// </summary>
        public void AutoFit()
        {
            range.Worksheet.Columns(range.RangeAddress.FirstAddress.ColumnNumber,
                range.RangeAddress.LastAddress.ColumnNumber).AdjustToContents();
        }
    }

    public class Interior
    {
        private readonly IXLFill fill;

        internal Interior(IXLFill fill)
        {
            this.fill = fill;
        }

        /// <summary>
        /// The fill as an OLE colour, 0x00BBGGRR, as ColorTranslator.ToOle makes it.
        /// </summary>
        public int Color
        {
            set { fill.BackgroundColor = XLColor.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF); }
        }
    }
}
