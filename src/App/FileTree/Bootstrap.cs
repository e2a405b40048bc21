/*
 * Runs the app as a single instance and logs failures. The static constructor sets the log path
 * from the startup folder. Main claims a named mutex without waiting. If another process holds it,
 * Main only shows an error. Otherwise it sends UI-thread exceptions to OnThreadException and runs
 * the fenbeTix form. Any exception that escapes Run is logged through WriteLog and reported in a
 * message box. WriteLog writes to the file only when LoggingEnabled is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace App.FileTree
{
    static class Bootstrap
    {
        public static bool ReservedFlag = false;
        public static bool LoggingEnabled = false;
        public static bool ShowDialogs = false;
        public static string LogFilePath;

        static Bootstrap()
        {
            // No separator is added here, so any path separator has to come from the table string.
            LogFilePath = Application.StartupPath + Resources.StringTable.amb();
        }

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex = new System.Threading.Mutex(false, Resources.StringTable.aMy());
            // A zero timeout returns at once; false means another process holds the mutex.
            if (!mutex.WaitOne(0, false))
            {
                MessageBox.Show(Resources.StringTable.aMZ(), Resources.StringTable.FQ(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
                // This has to be called before Run creates the first window, or Windows Forms
                // throws.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                try
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new fenbeTix.fenbeTix());
                }
                catch (Exception ex)
                {
                    WriteLog(false, Resources.StringTable.aMz() + ex.Message, true);
                    WriteLog(false, ex.StackTrace, true);
                    MessageBox.Show(Resources.StringTable.amA(), Resources.StringTable.FQ(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Keeps the mutex reachable until Main returns, so it is not collected and released
            // while the form runs.
            GC.KeepAlive(mutex);
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show(Resources.StringTable.amA(), Resources.StringTable.FQ(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block ends the application even if showing the message throws.
                Application.Exit();
            }
        }

        public static void WriteLog(bool showDialog, string message, bool append)
        {
            if (Bootstrap.LoggingEnabled)
            {
                App.Dialogs.ShellUtils.WriteTextFileSjis(LogFilePath, Resources.StringTable.Fx() + DateTime.Now.ToString() + string.Format(Resources.StringTable.ama(), GC.GetTotalMemory(false)) + Resources.StringTable.gb() + message + Resources.StringTable.eZ(), append);
            }
            // A dialog appears only when both the global ShowDialogs flag and the caller's
            // showDialog are true.
            if (Bootstrap.ShowDialogs & showDialog)
            {
                MessageBox.Show(message, Resources.StringTable.amB(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }
    }
}
