/*
 * Main window that turns the houses' files into Excel reports. The constructor builds one
 * Processor per file and a single Manager over all of them. Both buttons reuse these: each asks
 * for a destination and hands it to Waiting together with the manager and the processors. The step
 * bar moves from loading (0) to the county file (1) or the houses' files (2) as a save starts.
 */
using NiyazSanji;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace shahrestan
{
    public partial class MainForm : Form
    {
        string[] files;
        List<Processor> processList;
        Manager manager;

        /// <summary>
        /// Loads the health houses' files into Processors and one Manager.
        /// </summary>
        public MainForm(string[] files)
        {
            InitializeComponent();
            this.files = files;
            processList = files.Select(f => new Processor(f)).ToList();
            manager = new Manager(processList);
            stepProgress1.SelectedIndex = 0;
        }

        private void btnShahrestan_Click(object sender, EventArgs e)
        {
            string path = askFile();
            if (path != null)
            {
                startWaiting(1, path, false, true);
            }
        }

        /// <summary>
        /// One file for each house in a folder; with only one house, that house's file at the
        /// chosen path.
        /// </summary>
        private void btnKhane_Click(object sender, EventArgs e)
        {
            // With one house there is one report, so a file path is asked for instead of a folder.
            if (processList.Count == 1)
            {
                string path = askFile();
                if (path != null)
                {
                    startWaiting(2, path, false);
                }
                return;
            }

            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (files.Length > 0)
                {
                    // The folder dialog opens in the folder that holds the first input file.
                    dialog.SelectedPath = Path.GetDirectoryName(Path.GetFullPath(files[0]));
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    startWaiting(2, dialog.SelectedPath, true);
                }
            }
        }

        private string askFile()
        {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = "Excel|*.xlsx" })
            {
                // Cancelling returns null, which the callers take to mean there is nothing to
                // save.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void startWaiting(int step, string path, bool isFolder, bool isShahrestan = false)
        {
            stepProgress1.SelectedIndex = step;
            // Invalidate(true) repaints the step bar and its child controls, so the new step shows
            // at once.
            stepProgress1.Invalidate(true);
            new Waiting(this, manager, processList, path, isFolder, isShahrestan).Show();
        }
    }
}
