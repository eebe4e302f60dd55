/*
 * Lists how a dialog was left: none, close, disconnect or exit the application.
 */
namespace PM3
{
    public enum FormDialogResult
    {
        None = 0,
        Close = 1,
        Disconnect = 2,
        ExitApplication = 3
    }
}
