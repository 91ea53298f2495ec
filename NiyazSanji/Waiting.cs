/*
 * A progress form that saves results on a BackgroundWorker while its parent form stays disabled.
 * The constructor picks a marquee or continuous bar, wires one of two completion handlers and
 * starts the worker. DoWork does one of two things. With isShahrestan it writes a single
 * multi-sheet workbook from the Manager's results. Otherwise it writes one single-sheet workbook
 * per Processor and reports a percentage after each. The save methods catch every exception and
 * return a non-empty string instead; the completion handler turns that string into an error or
 * success box, then re-enables the parent.
 */
using ExcelInterface;
using shahrestan;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NiyazSanji
{
    public partial class Waiting : Form
    {
        /// <summary>
        /// Disabled in the constructor and enabled again only by the completion handlers.
        /// </summary>
        Form parent;
        List<Processor> processList;
        Manager manager;
        string address;
        /// <summary>
        /// When true, address is a directory, and each Processor's file is named by its
        /// KhaneBehdasht inside it.
        /// </summary>
        bool isFolder;
        bool isShahrestan;

        public Waiting(Form parent, Manager m, List<Processor> p, string fileAddress,bool isFolder,bool isShahrestan=false)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            this.processList = p;
            this.manager = m;
            this.isShahrestan = isShahrestan;
            this.isFolder = isFolder;
            this.address = fileAddress;
            this.parent = parent;
            parent.Enabled = false;

            // A single workbook gives no useful in-between percentages, so those cases show a
            // marquee.
            if (isShahrestan || p.Count == 1)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                progressBar1.Style = ProgressBarStyle.Continuous;
            }

            // The two handlers differ only in their message text; both close this form and
            // re-enable the parent.
            if (isShahrestan)
                bgwSave.RunWorkerCompleted += bgwSave_RunWorkerCompleted;
            else
                bgwSave.RunWorkerCompleted += bgwSave_RunWorkerCompleted2;

            // This must be set before the worker calls ReportProgress, which otherwise throws
            // InvalidOperationException.
            bgwSave.WorkerReportsProgress = true;
            bgwSave.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and writes only the result; the UI is updated by the progress
        /// and completion events.
        /// </summary>
        private void bgwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            if (isShahrestan)
            {
                e.Result = saveFileShahrestan(manager);
                return;
            }

            string s = "";
            // A failed save does not stop the loop; each failing name is added on its own line.
            // With 3 processors, progress goes 33, 66, 100.
            for (int i = 0; i < processList.Count; i++)
            {
                string a = saveFileKhane(processList[i]);
                if (!string.IsNullOrEmpty(a))
                {
                    s += Environment.NewLine + a;
                }
                bgwSave.ReportProgress(100 * (i+1) / processList.Count);
            }

            e.Result = s;
        }

        private void bgwSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the thread that started the worker, so the bar can be set directly.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void bgwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string s = (string)e.Result;
            // The window is closed before the message box, so the box does not appear over the
            // progress window.
            Close();
            if (!string.IsNullOrEmpty(s))
            {
                // The single-workbook path returns "error" on failure, and that word is appended
                // after this prefix.
                s = "در ذخیره فایل مشکلی رخ داده است." + s;
                MessageBox.Show(s, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(" فایل" + "\u200c " + "با موفقیت ذخیره شده" + "\u200c" + "است.", "موفق", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            parent.Enabled = true;
        }

        private void bgwSave_RunWorkerCompleted2(object sender, RunWorkerCompletedEventArgs e)
        {
            string s = (string)e.Result;
            Close();
            if (!string.IsNullOrEmpty(s))
            {
                // s already holds one failed name per line, built in DoWork.
                s = "فایل(های) زیر به درستی ذخیره نشده اند:" + s;
                MessageBox.Show(s, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("تمام فایل" + "\u200c" + "ها با موفقیت ذخیره شده" + "\u200c" + "اند.", "موفق", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            parent.Enabled = true;
        }

        /// <summary>
        /// Writes labelled header values in rows 2 to 6 (caption in column 2, value in column 3)
        /// and column headings in row 8. Items follow from row 9 in sortedScores order. The method
        /// returns an empty string on success and the KhaneBehdasht name after any exception.
        /// </summary>
        private string saveFileKhane(Processor p)
        {
            try
            {
                Sheet list = new Sheet();
                list.AutoFit = true;
                list.Cells.Add(new Cell(2, 2) { Value = "نام دانشکده / دانشگاه علوم پزشکی و خدمات بهداشتی درمانی" });
                list.Cells.Add(new Cell(2, 3) { Value = p.Daneshgah });

                list.Cells.Add(new Cell(3, 2) { Value = "نام شهرستان" });
                list.Cells.Add(new Cell(3, 3) { Value = p.Shahrestan });

                list.Cells.Add(new Cell(4, 2) { Value = "نام مرکز بهداشت" });
                list.Cells.Add(new Cell(4, 3) { Value = p.Markaz });

                list.Cells.Add(new Cell(5, 2) { Value = "نام " + shahrestan.Properties.Resources.dest });
                list.Cells.Add(new Cell(5, 3) { Value = p.KhaneBehdasht });

                list.Cells.Add(new Cell(6, 2) { Value = "تاریخ" });
                list.Cells.Add(new Cell(6, 3) { Value = p.Date });

                list.Cells.Add(new Cell(8, 1) { Value = "ردیف", IsBold = true });
                list.Cells.Add(new Cell(8, 2) { Value = "عنوان", IsBold = true });
                list.Cells.Add(new Cell(8, 3) { Value = "گروه", IsBold = true });

                int count = 0;
                int st = 9;
                for (int i = 0; i < p.sortedScores.Count; i++)
                {
                    var pair = p.sortedScores[i];
                    System.Drawing.Color c = manager.getResultItem(pair.Item1.Item1,pair.Item1.Item2).getColor();
                    // The first one White item, or the first two when Program.isKhaneBehdasht, in
                    // sortedScores order turn LightGreen. For example, colors Red, White, White,
                    // White with the flag set give Red, LightGreen, LightGreen, White.
                    if(count < (Program.isKhaneBehdasht? 2 : 1) && c == System.Drawing.Color.White){
                        c = System.Drawing.Color.LightGreen;
                        count++;
                    }
                    list.Cells.Add(new Cell(st + i, 1) { Value = "" + (i + 1), color = c });
                    // Item1.Item2 is used as the item id and Item1.Item1 as the group id, matching
                    // the getResultItem call above.
                    list.Cells.Add(new Cell(st + i, 2) { Value = Data.getInstance().getItemById(p.sortedScores[i].Item1.Item2).title, color = c });
                    list.Cells.Add(new Cell(st + i, 3) { Value = Data.getInstance().getGroupById(p.sortedScores[i].Item1.Item1).title, color = c });
                }

                Excel ex = new Excel();
                ex.Sheets.Add(list);
                if (isFolder)
                {
                    // The name is joined under the folder as given; no extension is added here.
                    ex.fileAddress = System.IO.Path.Combine(address, p.KhaneBehdasht);
                }
                else
                {
                    ex.fileAddress = address;
                }

                ExcelManager.saveExcelFile(ex);

                return "";
            }
            catch (Exception)
            {
                // The returned name lets the completion handler list which files failed.
                return p.KhaneBehdasht;
            }

          
        }

        /// <summary>
        /// Writes a details sheet first, then one sheet per group in m.result, titled with the
        /// group's title. Each row holds a row number, a title, a percentage and a level string in
        /// the item's color. Ids found in manager.other for that group follow in White, with only a
        /// number and a title. The method returns an empty string on success and "error" after any
        /// exception.
        /// </summary>
        private string saveFileShahrestan(Manager m)
        {
            try
            {
                Excel ex = new Excel();
                Data d = Data.getInstance();
                Sheet sheet = new Sheet() { Name = "مشخصات" };
                sheet.AutoFit = true;
                sheet.Cells.Add(new Cell(2, 2) { Value = "نام دانشکده / دانشگاه علوم پزشکی و خدمات بهداشتی درمانی" });
                sheet.Cells.Add(new Cell(2, 3) { Value = m.Daneshgah });

                sheet.Cells.Add(new Cell(3, 2) { Value = "نام مرکز بهداشت شهرستان" });
                sheet.Cells.Add(new Cell(3, 3) { Value = m.Shahrestan });

                sheet.Cells.Add(new Cell(4, 2) { Value = "تاریخ" });
                sheet.Cells.Add(new Cell(4, 3) { Value = m.Date });

                ex.Sheets.Add(sheet);

                foreach (var group in m.result)
                {
                    sheet = new Sheet() { Name = d.getGroupById(group.Key).title };
                    sheet.AutoFit = true;
                    sheet.Cells.Add(new Cell(1, 1) { Value = "ردیف", IsBold = true });
                    sheet.Cells.Add(new Cell(1, 2) { Value = "عنوان", IsBold = true });
                    sheet.Cells.Add(new Cell(1, 3) { Value = "درصد", IsBold = true });
                    sheet.Cells.Add(new Cell(1, 4) { Value = "سطح مداخله", IsBold = true });
                    // Data starts at row 2 under the heading row, and count carries on into the
                    // manager.other rows, so numbering continues without a break.
                    int count = 1;
                    foreach (var item in group.Value)
                    {
                        ResultItem ri =  manager.getResultItem(group.Key, item.Item1);
                        System.Drawing.Color c = ri.getColor();
                        sheet.Cells.Add(new Cell(count + 1, 1) { Value = "" + count, color = c });
                        sheet.Cells.Add(new Cell(count + 1, 2) { Value = d.getItemById(item.Item1).title, color = c });
                        // The fraction is scaled and truncated, so 0.876 becomes 87%.
                        sheet.Cells.Add(new Cell(count + 1, 3) { Value = ((int)(item.Item2 * 100)) + "%", color = c });
                        sheet.Cells.Add(new Cell(count + 1, 4) { Value = ri.getLevelString(), color = c });
                        count++;
                    }

                    // Only groups that have an entry in manager.other get the extra rows.
                    if (manager.other.ContainsKey(group.Key))
                    {
                        foreach (var item in manager.other[group.Key].Keys)
                        {
                            sheet.Cells.Add(new Cell(count + 1, 1) { Value = "" + count, color = System.Drawing.Color.White });
                            sheet.Cells.Add(new Cell(count + 1, 2) { Value = d.getItemById(item).title, color = System.Drawing.Color.White });
                            count++;
                        }
                    }

                    ex.Sheets.Add(sheet);

                }

                ex.fileAddress = address;

                ExcelManager.saveExcelFile(ex);

                return "";
            }
            catch (Exception)
            {
                // Any non-empty result marks failure for bgwSave_RunWorkerCompleted.
                return "error";
            }
            
        }
    }
}
