using System;
using System.Windows.Forms;

namespace Converter
{
    static class Program
    {
        /// <summary>
        /// Starts the converter. The Converter constructor reads the command line itself: with no
        /// arguments it builds the window, otherwise it converts the files given and exits.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Converter());
        }
    }
}
