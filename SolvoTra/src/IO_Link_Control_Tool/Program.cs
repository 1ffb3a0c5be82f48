/*
 * Starts the WinForms application: enables visual styles, shows a message box for unhandled
 * UI-thread exceptions, then runs MainWindow until it closes.
 */
using System;
using System.Windows.Forms;

namespace IO_Link_Control_Tool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must be attached before Run; exceptions on other threads don't reach it.
            Application.ThreadException += Application_ThreadException;
            MainWindow _mainWindow = new MainWindow();
            Application.Run(_mainWindow);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            MessageBox.Show("Unhandled exception occured:" + e.Exception, "Fatal Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
