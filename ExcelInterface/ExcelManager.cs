/*
 * Saves Excel descriptions one after another in list order; each save starts, fills and quits its
 * own Excel application.
 */
using System.Collections.Generic;

namespace ExcelInterface
{
    public class ExcelManager
    {
        public static void saveExcelFiles(List<Excel> excels)
        {
            for (int i = 0; i < excels.Count; i++)
            {
                saveExcelFile(excels[i]);
            }
        }
        public static void saveExcelFile(Excel excel)
        {
            excel.save();
        }
    }
}
