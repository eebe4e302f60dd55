/*
 * Defines the connection timeout prompt: ignore and reconnect buttons, reset and data-received
 * labels, and both result properties for reporting the outcome.
 */
using System;
using CommonCode;

namespace PM3
{
    public interface IConnectionTimeoutControlView
    {
        //Events
        event EventHandler buttonIgnoreClick;
        event EventHandler buttonReConnectClick;
        SerialConnection SerialConnection { get;}
        string labelReset_Text { get; set; }
        string labelDataRx_Text { get; set; }
        System.Windows.Forms.DialogResult DialogResult { get; set; }
        FormDialogResult FormDialogResult { get; set; }



    }
}
