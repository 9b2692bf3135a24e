using System;
using System.Windows.Forms;

namespace Bribeto.Stethoscope.DesktopViewer
{
    internal static class Program
    {
        /// <summary>
        /// A recording's path, given as the only argument, is opened by MainForm itself.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new MainForm() );
        }
    }
}
