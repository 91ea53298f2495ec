/*
 * Holds one cell's position, text and formatting, and writes it into an Interop worksheet. Save
 * sets the text only when it is non-empty, then applies bold and a fill color to that same cell.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;

namespace ExcelInterface
{
    public class Cell
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public string Value { get; set; }
        public Color? color { get; set; }
        public bool IsBold { get; set; }
        
        public Cell(int row, int col)
        {
            Row = row;
            Col = col;
            color = null;
            IsBold = false;
        }

        internal void Save(_Worksheet oSheet)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                oSheet.Cells[Row, Col] = Value;
            }

            Microsoft.Office.Interop.Excel.Range range = oSheet.Cells[Row, Col];
            if (IsBold)
            {
                range.Font.Bold = true;
            }

            if (color != null)
            {
                // ToOle gives the integer color form Interop expects; Color.Red becomes 255.
                range.Interior.Color = System.Drawing.ColorTranslator.ToOle((Color)color);
            }
        }
    }
}
