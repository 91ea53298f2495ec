/*
 * Demo form whose button builds one workbook in memory, with five sheets and a few styled cells on
 * the first, and saves it through ExcelManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelInterface
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Excel excel = new Excel();
            // Fixed path; an existing file there is overwritten without a prompt.
            excel.fileAddress = @"D:\test\t1.xlsx";

            Sheet sheet1 = new Sheet();
            sheet1.Name = "dana";
            sheet1.AutoFit = true;
            sheet1.Cells.Add(new Cell(1, 1) { Value = "سلام", IsBold = true, color = Color.Red });
            sheet1.Cells.Add(new Cell(1, 2) { Value = "خوبی سیخه  شسنت س بنشت ب نیستبخهتب", color = System.Drawing.Color.Green });
            sheet1.Cells.Add(new Cell(1, 3) { Value = "سلامنت منسش یبمشنم", IsBold = true });
            sheet1.Cells.Add(new Cell(2, 1) { Value = "alk asldf k li  kj;o", color = Color.Red });
            sheet1.Cells.Add(new Cell(2, 2) { Value = "5" });
            excel.Sheets.Add(sheet1);

            // The next four sheets have no cells, so they are saved empty.
            excel.Sheets.Add(new Sheet() { Name = "dana2" });

            excel.Sheets.Add(new Sheet() { Name = "dana3" });

            excel.Sheets.Add(new Sheet() { Name = "dana4" });

            excel.Sheets.Add(new Sheet() { Name = "dana5" });

            ExcelManager.saveExcelFile(excel);

            // Reached only if saving did not throw; the save blocks the UI thread until Excel
            // quits.
            MessageBox.Show("OK");
        }
    }
}
