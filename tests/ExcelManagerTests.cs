/*
 * Tests how ExcelManager writes Excel, Sheet and Cell objects through ClosedXML by reading the
 * saved workbooks back, and also tests Form1's sample button. Each test writes into dir. The Form1
 * test changes the current directory for its run and restores it in finally.
 */
using ClosedXML.Excel;
using ExcelInterface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ExcelManagerTests : UiTest
    {
        const string longText = "a text long enough to need a wider column";

        [Fact]
        public void saveExcelFile_writesTheSheetsInListOrderWithTheirCells()
        {
            Excel excel = new Excel() { fileAddress = Path.Combine(dir, "book.xlsx") };
            Sheet fitted = new Sheet() { Name = "fitted", AutoFit = true };
            fitted.Cells.Add(new Cell(1, 1) { Value = longText, IsBold = true });
            fitted.Cells.Add(new Cell(2, 2) { Value = "5", color = Color.Red });
            // A second cell at the same address restyles it: its empty value leaves 5 in place,
            // while its bold font and green fill are applied.
            fitted.Cells.Add(new Cell(2, 2) { Value = "", IsBold = true, color = Color.Green });
            // A cell with no value stays empty but still takes its style.
            fitted.Cells.Add(new Cell(3, 3) { IsBold = true });
            excel.Sheets.Add(fitted);
            excel.Sheets.Add(new Sheet());
            Sheet plain = new Sheet() { Name = "plain" };
            plain.Cells.Add(new Cell(1, 1) { Value = longText });
            excel.Sheets.Add(plain);

            ExcelManager.saveExcelFile(excel);

            using (XLWorkbook book = new XLWorkbook(excel.fileAddress))
            {
                // A sheet with no name is written as Sheet3, and one more sheet, Sheet1, follows
                // the listed ones. Only that extra sheet is left to right.
                Assert.Equal(new[] { "fitted", "Sheet3", "plain", "Sheet1" }, book.Worksheets.Select(w => w.Name));
                Assert.Equal(new[] { true, true, true, false }, book.Worksheets.Select(w => w.RightToLeft));
                IXLWorksheet sheet = book.Worksheet("fitted");
                Assert.Equal(longText, sheet.Cell(1, 1).GetString());
                Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
                Assert.Equal(5, sheet.Cell(2, 2).GetDouble());
                Assert.True(sheet.Cell(2, 2).Style.Font.Bold);
                Assert.Equal(Color.Green.ToArgb(), sheet.Cell(2, 2).Style.Fill.BackgroundColor.Color.ToArgb());
                Assert.True(sheet.Cell(3, 3).IsEmpty());
                Assert.True(sheet.Cell(3, 3).Style.Font.Bold);
                // AutoFit on the first sheet makes column 1 wider than the same text in a sheet
                // without it.
                Assert.True(sheet.Column(1).Width > book.Worksheet("plain").Column(1).Width);
            }
        }

        [Fact]
        public void saveExcelFiles_writesEveryWorkbook()
        {
            List<Excel> excels = new[] { "one", "two" }.Select(n => new Excel() { fileAddress = Path.Combine(dir, n + ".xlsx") }).ToList();

            ExcelManager.saveExcelFiles(excels);

            Assert.All(excels, e => Assert.True(File.Exists(e.fileAddress)));
        }

        [Fact]
        public void saveExcelFile_replacesAnEarlierFile()
        {
            string path = Path.Combine(dir, "book.xlsx");
            ExcelManager.saveExcelFile(new Excel() { fileAddress = path });

            // Saving to the same path again overwrites the file, so only the second workbook's
            // sheets are read back.
            ExcelManager.saveExcelFile(new Excel() { fileAddress = path, Sheets = { new Sheet() { Name = "again" } } });

            using (XLWorkbook book = new XLWorkbook(path))
            {
                Assert.Equal("again", book.Worksheets.First().Name);
            }
        }

        [Fact]
        public void saveExcelFile_intoAMissingFolderThrowsAndWritesNothing()
        {
            string path = Path.Combine(dir, "missing", "book.xlsx");

            // A missing folder is not created; the save throws instead.
            Assert.ThrowsAny<Exception>(() => ExcelManager.saveExcelFile(new Excel() { fileAddress = path }));
            Assert.False(Directory.Exists(Path.GetDirectoryName(path)));
        }

        [Fact]
        public void form1Button_writesTheSampleWorkbookAndSaysOK()
        {
            string folder = Environment.CurrentDirectory;
            // Switching the current directory makes any relative paths the form writes resolve
            // inside dir.
            Environment.CurrentDirectory = dir;
            try
            {
                Form1 form = new Form1();
                form.Show();
                bool clicked = false;
                // The click runs inside answer, and the flag records that PerformClick has
                // returned.
                Assert.NotNull(answer(() => { ((Button)form.Controls["button1"]).PerformClick(); clicked = true; }, () => clicked));
                using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, @"D:\test\t1.xlsx")))
                {
                    // The sample workbook holds five named sheets plus Sheet1, with text in A1 of
                    // the first sheet.
                    Assert.Equal(new[] { "dana", "dana2", "dana3", "dana4", "dana5", "Sheet1" }, book.Worksheets.Select(w => w.Name));
                    Assert.Equal("سلام", book.Worksheet("dana").Cell(1, 1).GetString());
                }
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }
    }
}
