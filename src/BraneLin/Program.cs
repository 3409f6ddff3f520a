using System;
using System.Windows.Forms;
using BraneLin;

namespace BraneLin
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            
            // Visual styles and the text rendering default must be set before the first form is
            // created, or the calls have no effect or throw.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
