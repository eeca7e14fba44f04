using System;
using System.Windows.Forms;

namespace Skeeter_Buster
{
    internal static class Program
    {
        /// <summary>
        /// Runs the window where a run is set up and its configuration saved.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
