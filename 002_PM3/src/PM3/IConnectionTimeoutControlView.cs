/*
 * Exposes a timeout prompt with ignore and reconnect events, two status labels, and both the
 * WinForms and application dialog results for the caller to set.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public interface IConnectionTimeoutControlView
    {
        event EventHandler buttonIgnoreClick;
        event EventHandler buttonReConnectClick;
        SerialConnection SerialConnection { get; }

        string labelReset_Text { get; set; }
        string labelDataRx_Text { get; set; }

        DialogResult DialogResult { get; set; }

        FormDialogResult FormDialogResult { get; set; }
    }
}
