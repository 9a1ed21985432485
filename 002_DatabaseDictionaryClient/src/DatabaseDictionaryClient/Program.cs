using System;
using System.Windows.Forms;

namespace DatabaseDictionaryClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Runs the main window's message loop; the process ends when frmMain closes.
            Application.Run(new frmMain());
        }
    }
}
