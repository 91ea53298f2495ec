/*
 * Builds three houses' text files in dir, drives Waiting the same way MainForm does, and then
 * reads back the Excel reports. Each house file starts with a tab-separated header whose fourth
 * field is the house name, followed by score lines. save returns the status text that answer
 * yields, either the success text or the error text.
 */
using ClosedXML.Excel;
using NiyazSanji;
using shahrestan;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The reports, written through Waiting as MainForm starts it, from three houses' files.
    /// </summary>
    public class WaitingTests : UiTest
    {
        const string success = "موفق", error = "خطا";
        readonly string[] houses;

        public WaitingTests()
        {
            houses = new[]
            {
                house("خانه یک", "1\t2\t0.9", "2\t4\t0.7", "3\t8\t0.5"),
                house("خانه دو", "1\t2\t0.4", "2\t5\t0.8", "2\t4\t0.3"),
                house("خانه سه", "1\t1\t0.6", "2\t4\t0.2")
            };
        }

        string house(string name, params string[] scores)
        {
            // Only the file-name part of the house name names the text file, so a name that
            // contains a folder still writes its input into dir.
            string path = Path.Combine(dir, Path.GetFileName(name) + ".txt");
            File.WriteAllLines(path, new[] { "دانشگاه تبریز\tمرند\tمرکز یک\t" + name + "\t1405/09/24" }.Concat(scores));
            return path;
        }

        static string save(string address, bool isFolder, bool isShahrestan, params string[] files)
        {
            List<Processor> processList = files.Select(f => new Processor(f)).ToList();
            Form parent = new Form();
            // The parent form is passed to Waiting, and its Enabled state is given to answer as
            // the condition.
            return answer(() => new Waiting(parent, new Manager(processList), processList, address, isFolder, isShahrestan).Show(), () => parent.Enabled);
        }

        /// <summary>
        /// Compares the text and the fill colour of consecutive cells in one row, starting at
        /// column 1.
        /// </summary>
        static void assertRow(IXLWorksheet sheet, int row, Color color, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                Assert.Equal(values[i], sheet.Cell(row, i + 1).GetString());
                Assert.Equal(color.ToArgb(), sheet.Cell(row, i + 1).Style.Fill.BackgroundColor.Color.ToArgb());
            }
        }

        [Fact]
        public void countyFile_listsEachGroupsItemsByTheShareOfHouses()
        {
            string path = Path.Combine(dir, "county.xlsx");

            Assert.Equal(success, save(path, false, true, houses));

            using (XLWorkbook book = new XLWorkbook(path))
            {
                IXLWorksheet details = book.Worksheet("مشخصات");
                // The details sheet carries three of the header fields, not the house name, in
                // rows 2 to 4 of column 3.
                Assert.Equal(new[] { "دانشگاه تبریز", "مرند", "1405/09/24" }, new[] { 2, 3, 4 }.Select(r => details.Cell(r, 3).GetString()));
                IXLWorksheet group = book.Worksheet("بهداشت محیط");
                // Shares count the houses that list an item: two of three shows as 66%, and an
                // item that no house lists keeps its share cell empty.
                assertRow(group, 2, Color.White, "1", "دفع بهداشتی زباله", "66%", "خانه بهداشت");
                // Row colours and level labels follow ResultItem for each item's level.
                assertRow(group, 3, Color.Yellow, "2", "آب آشامیدنی سالم", "33%", "شهرستان");
                assertRow(group, 4, Color.White, "3", "بهداشت مواد غذایی");
                Assert.True(group.Cell(4, 3).IsEmpty());
                assertRow(book.Worksheet("بهداشت خانواده"), 2, Color.White, "1", "مراقبت مادران باردار", "100%");
                assertRow(book.Worksheet("بیماری‌های غیرواگیر"), 2, Color.Orange, "1", "فشار خون بالا", "33%", "دانشگاه");
            }
        }

        [Fact]
        public void housesFiles_listEachHousesItemsByScore()
        {
            Assert.Equal(success, save(dir, true, false, houses));

            Assert.All(new[] { "خانه یک", "خانه دو", "خانه سه" }, h => Assert.True(File.Exists(Path.Combine(dir, h + ".xlsx"))));
            using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "خانه یک.xlsx")))
            {
                IXLWorksheet sheet = book.Worksheets.First();
                Assert.Equal("نام خانه بهداشت", sheet.Cell(5, 2).GetString());
                Assert.Equal("خانه یک", sheet.Cell(5, 3).GetString());
                // Items are listed by descending score, 0.9, 0.7 and then 0.5. Items at the white
                // level are filled light green, and the others keep their level colour.
                assertRow(sheet, 9, Color.LightGreen, "1", "دفع بهداشتی زباله", "بهداشت محیط");
                assertRow(sheet, 10, Color.LightGreen, "2", "مراقبت مادران باردار", "بهداشت خانواده");
                assertRow(sheet, 11, Color.Orange, "3", "فشار خون بالا", "بیماری‌های غیرواگیر");
            }
        }

        [Fact]
        public void housesFiles_withoutKhaneBehdashtTurnOnlyTheFirstWhiteItemGreen()
        {
            // The static flag is cleared for this test only and restored in finally, so the other
            // tests run with it set.
            Program.isKhaneBehdasht = false;
            try
            {
                save(dir, true, false, houses[0]);
            }
            finally
            {
                Program.isKhaneBehdasht = true;
            }

            using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "خانه یک.xlsx")))
            {
                assertRow(book.Worksheets.First(), 9, Color.LightGreen, "1");
                // With the flag off, only the first white item turns green and the next one stays
                // white.
                assertRow(book.Worksheets.First(), 10, Color.White, "2");
            }
        }

        [Fact]
        public void singleHouse_isWrittenToTheGivenPath()
        {
            string path = Path.Combine(dir, "one.xlsx");

            // With one house and isFolder false, the report goes to the exact path given.
            Assert.Equal(success, save(path, false, false, houses[1]));

            using (XLWorkbook book = new XLWorkbook(path))
            {
                Assert.Equal("خانه دو", book.Worksheets.First().Cell(5, 3).GetString());
            }
        }

        [Fact]
        public void failedSaves_areReportedAndTheOtherHousesStillWritten()
        {
            string path = Path.Combine(dir, "missing", "county.xlsx");

            // Saving the county file into a missing folder reports the error text and creates no
            // folder.
            Assert.Equal(error, save(path, false, true, houses));
            Assert.False(Directory.Exists(Path.GetDirectoryName(path)));

            // In folder mode, this house's report path points into a missing subfolder, so the run
            // reports the error text while the next house's file is still written.
            Assert.Equal(error, save(dir, true, false, house("missing/خانه", "1\t1\t1"), houses[0]));
            Assert.True(File.Exists(Path.Combine(dir, "خانه یک.xlsx")));
        }
    }
}
