using System;
using System.Windows.Forms;

namespace shahrestan
{
    static class Program
    {
        /// <summary>
        /// This build's dest is the health house.
        /// </summary>
        public static bool isKhaneBehdasht = true;

        /// <summary>
        /// The health houses' files to load are named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
