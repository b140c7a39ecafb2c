/*
 * Sets the UI thread's culture, hooks a domain-wide handler for unhandled exceptions, then runs
 * the DataFileManager form until it closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using DataFileManager.Globals.Functions;

namespace DataFileManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Assigned before the form is created, so code it runs on this thread sees the
            // converted culture.
            Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);

            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(DoUnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new DataFileManager());
        }

        public static void DoUnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            // A null exception object also exits, so only an ObjectDisposedException skips
            // Application.Exit.
            if (e.ExceptionObject == null || e.ExceptionObject.GetType() != typeof(ObjectDisposedException))
            {
                Application.Exit();
            }
        }
    }
}
