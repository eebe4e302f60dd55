/*
 * Starts the application: enables visual styles, reads the command line to decide on the firmware
 * check, and runs the main window until it closes. Any exception that escapes ends in a
 * fatal-error box.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                bool checkFirmware = true;

                foreach (string arg in args)
                {
                    // Only an argument starting with "/vN" turns the check off, e.g. "/vN" or
                    // "/vNo"; "/v" or "/vY" leave it on, and no later argument turns it back on.
                    if (arg.StartsWith("/v") && arg.Length > 2 && arg[2] == 'N')
                        checkFirmware = false;
                }

                Application.Run(new MainFormView(checkFirmware));
            }
            catch (Exception e)
            {
                String ApplicationName = PM3.Properties.Resources.ApplicationNameHGPS;
                // When PostError returns true the user is told a report was sent. Otherwise the
                // box shows the message and stack trace.
                if (VersionControl.VersionChecker.PostError(e))
                {
                    MessageBox.Show(ApplicationName + " has encountered a serious error and needs to close.\n" +
                        "We are sorry for the inconvenience.\n\nA crash report has been sent to Technical Support for review.\n",
                        ApplicationName + " - Fatal Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(ApplicationName + " has encountered a serious error and needs to close. Please tell us about the error:\n"
                        + e.Message + "\n" + e.StackTrace,
                        ApplicationName + " - Fatal Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
