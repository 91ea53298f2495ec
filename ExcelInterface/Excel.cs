using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace ExcelInterface
{
    public class Excel
    {
        public Excel()
        {
            Sheets = new List<Sheet>();
        }
        public List<Sheet> Sheets { get; set; }
        public string fileAddress { get; set; }
        internal void save()
        {
            /* Initialize a new Excel Application named oXL*/
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();

            /* Create a new book and name it oWB */
            Workbook oWB = oXL.Workbooks.Add("");

            /* Create the sheets and fill them */
            for(int i=0; i<Sheets.Count; i++)
            {
                // Sheets are written in list order, each one added before the workbook's default
                // sheet, which stays last.
                Sheets[i].save(oWB);
            }

            // Clearing UserControl lets Quit close the application once the file is saved.
            oXL.UserControl = false;
            // With alerts off, an existing file is replaced without a prompt in the hidden
            // application.
            oXL.DisplayAlerts = false;

            try
            {
                /* Save the sheets */
                oWB.SaveAs(fileAddress, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing,
                    false, false,
                    XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);

                /* Close the workbook and the Excel application after all done */
                oWB.Close(Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // Quit runs even when SaveAs or Close throws, so no application is left open.
                oXL.Quit();
            }

        }
    }
}
