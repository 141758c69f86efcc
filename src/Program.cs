/*
 * Starts the application. It registers crash handlers, then asks for a logging folder while a
 * startup form is shown, and quits if the user cancels. The NLog file target is pointed into that
 * folder, and the CSV loggers and the Manager are built there. The user then picks a probe;
 * cancelling ends the program, otherwise the main form runs. The folder must be chosen before
 * logging is configured.
 */
using System;
using System.Windows.Forms;
using NLog;
using TelriNor.Logic;
using System.IO;

namespace TelriNor
{
    static class Program
    {
        static NLog.Logger logger;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are registered first, so failures in the startup dialogs also reach
            // the crash form.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            UI.StartupForm startupForm = new UI.StartupForm();
            startupForm.Show();

            string loggingFolder = askUserLoggingDirectory(startupForm);
            // With ThrowExceptions set, NLog raises its own errors instead of hiding them.
            LogManager.ThrowExceptions = true;
            logger = NLog.LogManager.GetCurrentClassLogger();
            // The NLog configuration must define a file target named FileLog; otherwise the
            // as-cast yields null and the next line throws.
            var fileTarget = LogManager.Configuration.FindTargetByName("FileLog") as NLog.Targets.FileTarget;
            fileTarget.FileName = Path.Combine(loggingFolder, "application.log");

            logger.Debug("Application is starting.");

            // All three logs share the chosen folder and differ only by file prefix.
            var continuousLogger = new ContinuousLogger(new DailyFilePathManager(loggingFolder, "continuous_log_", ".csv"));
            var auxLogger = new AuxLogger(new DailyFilePathManager(loggingFolder, "aux_channel_log_", ".csv"));
            var userLog = new UserLog(loggingFolder, "user_saved_events_", ".csv");
            var manager = new Manager(continuousLogger, userLog, auxLogger);

            UI.ProbeSelectionDialog psd = new UI.ProbeSelectionDialog(manager.AvailableProbes);
            // Returning here ends Main without starting the message loop.
            if (psd.ShowDialog(startupForm) == DialogResult.Cancel)
                return;

            var probe = psd.SelectedProbe;
            startupForm.Close();

            var mainForm = new MainForm(manager, probe, loggingFolder);
            userLog.UIControl = mainForm;
            Application.Run(mainForm);
        }

        private static void handleException(Exception ex)
        {
            // The logger is null if the failure happens before logging is configured; in that case
            // only the crash form is shown.
            if (logger != null)
            {
                logger.Error(ex, "Unhandled exception received.");
            }

            var crashForm = new UI.CrashForm(ex);
            crashForm.ShowDialog();
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            handleException(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            handleException((Exception)(e.ExceptionObject));
        }

        /// <summary>
        /// Asks user to choose the logging directory
        /// </summary>
        private static string askUserLoggingDirectory(Form parent)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Please select the logging directory where all files will be stored.";
            // Environment.Exit ends the process, so the null return is never reached.
            if (folderBrowserDialog.ShowDialog(parent) == DialogResult.OK)
                return folderBrowserDialog.SelectedPath;
            else
                System.Environment.Exit(1);
            return null;
        }
    }
}
