/*
 * Defines the connection screen. The caller fills the port list; reads the connection type, port,
 * baud rate, mode and TCP/IP address and port from text and index properties; enables or disables
 * those inputs; and writes progress to three status lines. The serial, TCP/IP, demo file and
 * status panels are switched by bringing one to the front, and the result goes back through
 * DialogResult and FormDialogResult.
 */
using System;
using CommonCode;

namespace PM3
{
    public interface IConnectionControl
    {
        #region Events
        event EventHandler ControlLoad;
        event EventHandler buttonSearchClick;
        event EventHandler buttonDemoClick;
        event EventHandler buttonGoToPocketMAXClick;
        event EventHandler buttonGoToConfigMinClick;
        event EventHandler ControlDisposed;
        event EventHandler comboBoxModeSelectedIndexChanged;
        event EventHandler menuItemExitClick;
        event EventHandler buttonDemoFileOKClick;
        event EventHandler buttonDemoFileCancelClick;
        event EventHandler comboBoxDemoFileOptionsSelectedIndexChanged;
        event EventHandler comboBoxConnectionTypeSelectedIndexChanged;
        #endregion
        /// <summary>
        /// Settable here, unlike the other views, which only read SerialConnection.
        /// </summary>
        SerialConnection SerialConnection { get; set; }
        bool buttonDemo_Enabled { get; set; }
        bool buttonSearch_Enabled { get; set; }
        bool comboBoxBaudRate_Enabled { get; set; }
        bool comboBoxPorts_Enabled { get; set; }
        bool comboBoxMode_Enabled { get; set; }
        bool comboBoxConnectionType_Enabled { get; set; }
        bool textBoxIP_Enabled { get; set; }
        bool textBoxPort_Enabled { get; set; }
        int comboBoxMode_SelectedIndex { get; set; }
        int comboBoxDemoFileOptions_SelectedIndex { get; set; }
        int comboBoxConnectionType_SelectedIndex { get; set; }
        string comboBoxPorts_Text { get; set; }
        string comboBoxConnectionType_Text { get; set; }
        string comboBoxBaudRate_Text { get; set; }
        string buttonSearch_Text { get; set; }
        string buttonDemo_Text { get; set; }
        string labelStatusLine1_Text { get; set; }
        string labelStatusLine2_Text { get; set; }
        string labelStatusLine3_Text { get; set; }
        string textBoxIP_Text { get; set; }
        string textBoxPort_Text { get; set; }

        void panelDemoFile_BringToFront();
        void panelDemoFile_SendToBack();
        void panelStatus_BringToFront();
        void panelStatus_SendToBack();
        void panelSerialSettings_BringToFront();
        void panelSerialSettings_SendToBack();
        void panelTCPIPSettings_BringToFront();
        void panelTCPIPSettings_SendToBack();
        void OnLoadConfigMinControls();
        void OnLoadPocketMaxControls();
        void ShowControlButtons();
        void DisableControlButtons();
        void HideControlButtons();
        /// <summary>
        /// These match the WinForms Control members, so code on another thread can test
        /// InvokeRequired and marshal UI updates through Invoke, which waits, or BeginInvoke, which
        /// returns at once.
        /// </summary>
        object Invoke(Delegate method, params object[] args);
        IAsyncResult BeginInvoke(Delegate method, params object[] args);
        bool InvokeRequired { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxPorts_Items { get; }
        int comboBoxPorts_SelectedIndex { get; set; }
        /// <summary>
        /// FormDialogResult carries Disconnect and ExitApplication, for which the WinForms
        /// DialogResult has no values.
        /// </summary>
        System.Windows.Forms.DialogResult DialogResult { get; set; }
        FormDialogResult FormDialogResult { get; set; }
    }
}
