/*
 * Declares a save-settings view with save, save-and-disconnect, save-profile, disconnect,
 * swap-apps, close and load events. Each button has an enabled flag, and there is a status panel
 * with text. The outcome can be stored as a WinForms DialogResult and as a separate
 * FormDialogResult.
 */
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
    public interface ISaveSettingsControlView
    {
        SerialConnection SerialConnection { get; }
        event System.EventHandler buttonCloseClick;
        event System.EventHandler buttonSaveClick;
        event System.EventHandler buttonSaveDisconnectClick;
        event System.EventHandler buttonSaveProfileClick;
        event System.EventHandler buttonDisconnectClick;
        event System.EventHandler ControlLoaded;
        event System.EventHandler buttonSwapAppsClick;
        bool buttonSave_Enabled { get; set; }
        bool buttonSaveDisconnect_Enabled { get; set; }
        bool buttonSaveProfile_Enabled { get; set; }
        bool buttonDisconnect_Enabled { get; set; }
        bool buttonCancel_Enabled { get; set; }
        bool panelStatus_Visible { get; set; }
        bool buttonSwapApps_Enabled { get; set; }
        string labelStatus_Text { get; set; }
        /// <summary>
        /// Both results are read-write, so callers may set either one or both.
        /// </summary>
        FormDialogResult FormDialogResult { get; set; }
        DialogResult DialogResult { get; set; }
        /// <summary>
        /// OnResetControls is declared with no arguments and no return value.
        /// </summary>
        void OnResetControls();
        /// <summary>
        /// Update and Refresh carry the names of WinForms Control methods and take no arguments.
        /// </summary>
        void Update();
        void Refresh();
    }
}
