/*
 * Describes one worksheet and writes it into a workbook: adds a sheet, names it, turns on
 * right-to-left display, saves each cell, then optionally autofits columns.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExcelInterface
{
    public class Sheet
    {
        public Sheet()
        {
            Cells = new List<Cell>();
            AutoFit = false;
        }
        public List<Cell> Cells { get; set; }
        public string Name { get; set; }
        public bool AutoFit { get; set; }
        
        internal void save(Workbook oWB)
        {
            // Added before the workbook's last sheet, its default one, so sheets keep their list
            // order.
            _Worksheet oSheetWorksheet = oWB.Worksheets.Add(oWB.Worksheets[oWB.Worksheets.Count],
                                    System.Type.Missing, System.Type.Missing, System.Type.Missing);
            // A null or empty name keeps Excel's default sheet name.
            if (!string.IsNullOrEmpty(Name))
            {
                oSheetWorksheet.Name = Name;
            }

            oSheetWorksheet.DisplayRightToLeft = true;

            for (int i = 0; i < Cells.Count; i++)
            {
                Cells[i].Save(oSheetWorksheet);
            }

            // The count check matters because Min and Max throw on an empty list.
            if(AutoFit && Cells.Count > 0)
            {
                int minCol = 0, maxCol = 0;
                minCol = Cells.Select(c => c.Col).Min();
                maxCol = Cells.Select(c => c.Col).Max();

                // Every column between the smallest and largest used one is fitted, so cells in
                // columns 1 and 3 also fit column 2.
                for (int i=minCol; i<=maxCol; i++)
                {
                    oSheetWorksheet.Cells[1, i].EntireColumn.AutoFit();
                }
            }
        }
    }
}
