/*
 * Outcomes a view reports beside the WinForms DialogResult, including disconnect and application
 * exit.
 */
namespace PM3
{
    public enum FormDialogResult
    {
        None,
        Close,
        Disconnect,
        ExitApplication
    }
}
