/*
 * Declares a load-config dialog view with close, disconnect-close and load events, and status and
 * file-data text. It holds both a WinForms DialogResult and a separate FormDialogResult for
 * recording how it ended.
 */
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
    public interface ILoadConfigControlView
    {
        event System.EventHandler buttonCloseClick;
        event System.EventHandler buttonDisconnectCloseClick;
        event System.EventHandler ControlLoad;
        SerialConnection SerialConnection { get; }
        DialogResult DialogResult { get; set; }
        FormDialogResult FormDialogResult { get; set; }
        /// <summary>
        /// Started is a plain read-write flag; the interface gives it no behavior.
        /// </summary>
        bool Started { get; set; }
        bool buttonClose_Enabled { get; set; }
        bool buttonDisconnectClose_Enabled { get; set; }
        string textBoxFileData_Text { get; set; }
        string labelStatus_Text { get; set; }
        string ConfigFileName { get; set; }
        bool this_ControlBox { get; set; }
    }
}
