/*
 * Starts the Windows Forms application: it installs handlers for unhandled exceptions on any
 * thread and on the UI thread, configures logging, carries saved settings forward when no version
 * is stored yet, then runs MainForm. Both handlers pass the exception to LogAndShowExeption. That
 * method logs the exception and shows a dialog. For a non-terminating error the user chooses
 * abort, retry or ignore; for a terminating one the dialog only informs and the application exits.
 */
using System;
using System.Threading;

using Jalterex.Logging;

namespace FM5XXXConfigurator
{
    static class Program
    {
        /// <summary>
        /// Logger named "Main". It is assigned in Main after LogManager.Configure and used by the
        /// exception handlers.
        /// </summary>
        private static ILog _log;

        [STAThread]
        static void Main()
        {
            // Registered before anything else runs, so exceptions thrown during startup also reach
            // LogAndShowExeption.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            LogManager.Configure();
            _log = LogManager.GetLogger("Main");

            _log.InfoFormat("Starting: {0}, Version: {1}", System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion);

            // An empty stored version means settings from a previous installation have not been
            // carried over yet. Both settings stores are upgraded and the current version is
            // saved, so later starts skip this block.
            if (string.IsNullOrEmpty(AppConfig.Instance.Version))
            {
                AppConfig.Instance.Upgrade();
                Properties.Settings.Default.Upgrade();
                AppConfig.Instance.Version = System.Windows.Forms.Application.ProductVersion;
                AppConfig.Instance.Save();
            }

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes or Application.Exit is called.
            System.Windows.Forms.Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // UI-thread exceptions are always passed as non-terminating, so the user gets the
            // Abort/Retry/Ignore choice.
            LogAndShowExeption(e.Exception, false);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject can be any object; a value that is not an Exception is dropped
            // without logging or a dialog.
            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                LogAndShowExeption(exception, e.IsTerminating);
            }
        }

        public static void LogAndShowExeption(Exception exception, bool isTerminating)
        {
            System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.Abort;
            // Inner exception messages are appended below, each on its own tab-indented line. For
            // example, outer "A" with inner "B" gives the ErrorMessage text, ":", a blank line,
            // then "\tA\n\tB".
            string message = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{0}:\n\n\t{1}"
                , FM5XXXConfigurator.Properties.Resources.ErrorMessage
                , exception.Message);

            // Helper text that will be used in "Abort" "Retry" "Ignore" handling
            string userInstructions = FM5XXXConfigurator.Properties.Resources.ErrorUserInstructions;
            string fatalExit = FM5XXXConfigurator.Properties.Resources.ErrorFatalExit;
            // The log text holds only the outer message; inner exceptions reach the log through
            // the exception object.
            string exceptionMessage = exception.Message;

            Exception innerExcepton = null;
            for (innerExcepton = exception.InnerException; innerExcepton != null; innerExcepton = innerExcepton.InnerException)
            {
                message = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0}\n\t{1}"
                    , message
                    , innerExcepton.Message);
            }

            // Log
            try
            {
                if (isTerminating)
                {
                    _log.Fatal(exceptionMessage, exception);
                }
                else
                {
                    _log.Error(exceptionMessage, exception);
                }
            }
            catch { }

            // Show message
            System.Windows.Forms.IWin32Window owner = null;
            // The form becomes the dialog owner only if it exists, is visible and is accessed from
            // its own thread; otherwise the dialog has no owner.
            if (MainForm.Instance != null && MainForm.Instance.Visible && !MainForm.Instance.InvokeRequired)
            {
                owner = MainForm.Instance;
            }

            if (isTerminating == false)
            {
                // Button3 makes Ignore the default choice.
                res = System.Windows.Forms.MessageBox.Show(owner
                    , string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\n\n{1}", message, userInstructions)
                    , FM5XXXConfigurator.Properties.Resources.Error
                    , System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore
                    , System.Windows.Forms.MessageBoxIcon.Hand
                    , System.Windows.Forms.MessageBoxDefaultButton.Button3
                    );
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(owner
                    , string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\n\n{1}", message, fatalExit)
                    , FM5XXXConfigurator.Properties.Resources.Error
                    , System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Hand);
                try
                {
                    // Terminate
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                catch { }
            }

            // Retry matches neither branch, so nothing further happens and execution resumes.
            if (res == System.Windows.Forms.DialogResult.Abort) // Abort terminate application
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("User has chosen to abort application.");
                }

                try
                {
                    System.Windows.Forms.Application.Exit();
                }
                catch { }
            }
            else if (res == System.Windows.Forms.DialogResult.Ignore) // Ignore and do nothing
            {
                if (_log.IsInfoEnabled)
                {
                    _log.Info("User has chosen to ignore error.");
                }
            }
        }
    }
}
