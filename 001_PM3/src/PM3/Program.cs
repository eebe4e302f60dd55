/*
 * Runs the main form and turns any exception that escapes it into a fatal-error dialog. The
 * command-line arguments only set the boolean passed to MainFormView. The catch block hands the
 * exception to VersionChecker.PostError and picks the dialog text from its result.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using PM3;
using VersionControl;

namespace PM3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main(string[] args)
        {
            // Stays true unless an argument such as "/vN" clears it; a bare "/v" fails the length
            // check, and "/vX" leaves it true.
            bool auto = true;
            string appName;
            try
            {
                foreach (string arg in args)
                {
                    if (arg.StartsWith("/v") && arg.Length > 2 && arg[2] == 'N')
                    {
                        auto = false;
                    }
                }
                Application.Run(new MainFormView(auto));
            }
            catch (Exception e)
            {
                // Read here rather than at the top so that only the error path touches the
                // resources.
                appName = PM3.Properties.Resources.ApplicationNameMELTANO;
                // send error report
                if (VersionChecker.PostError(e))
                {
                    // Shown when PostError returns true. Otherwise the dialog below adds the
                    // exception message and stack trace so the user can pass them on.
                    MessageBox.Show(appName + " has encountered a serious error and needs to close.\nWe are sorry for the inconvenience.",
                        appName + " - Fatal Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(appName + " has encountered a serious error and needs to close. Please tell us about the error:\n" + e.Message + "\n" + e.StackTrace,
                        appName + " - Fatal Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
