/*
 * Exposes a configuration-loading dialog: two close events, a Started flag, the file name and file
 * text, status text, enabling of both buttons and of the window's control box, and both dialog
 * results for the caller to set on exit.
 */
using System;
using System.Windows.Forms;
using CommonCode;


namespace PM3
{
    public interface ILoadConfigControlView
    {
        event EventHandler buttonCloseClick;
        event EventHandler buttonDisconnectCloseClick;
        event EventHandler ControlLoad;

        SerialConnection SerialConnection { get; }
        System.Windows.Forms.DialogResult DialogResult { get; set; }

        FormDialogResult FormDialogResult { get; set; }

        bool Started { get; set; }
        bool buttonClose_Enabled { get; set; }
        bool buttonDisconnectClose_Enabled { get; set; }
        string textBoxFileData_Text { get; set; }

        string labelStatus_Text { get; set; }

        string ConfigFileName { get; set; }
        bool this_ControlBox { get; set; }


    }
}
