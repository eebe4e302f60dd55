/*
 * Defines the link-port view. The caller picks a second port and baud rate, connects and
 * disconnects it, sends commands from a list, pauses the terminal and sets the
 * all-input-to-receiver and all-output-to-port check boxes. Two terminal text boxes show the
 * serial and link text.
 */
using System;
using CommonCode;
namespace PM3
{
    public interface ILinkPortsControlView
    {
        SerialConnection SerialConnection { get; }
        event EventHandler buttonLinkConnectClick;
        event EventHandler buttonLinkSendClick;
        event EventHandler buttonLinkTerminalPauseClick;
        event EventHandler ControlLoaded;
        event EventHandler checkBoxLinkAllInputToReceiverCheckStateChanged;
        event EventHandler checkBoxLinkAllOutputToPortCheckStateChanged;
        event EventHandler buttonCloseClick;
        event EventHandler ControlDisposed;
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxLinkPort_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxLinkCommands_Items { get; }
        int comboBoxLinkPort_SelectedIndex { get; set; }
        bool buttonLinkConnect_Enabled { get; set; }
        bool checkBoxLinkAllInputToReceiver_Checked { get; set; }
        bool checkBoxLinkAllOutputToPort_Checked { get; set; }
        bool comboBoxLinkPort_Enabled { get; set; }
        bool comboBoxLinkBaudRate_Enabled { get; set; }
        string buttonLinkConnect_Text { get; set; }
        string comboBoxLinkPort_Text { get; set; }
        string comboBoxLinkBaudRate_Text { get; set; }
        string comboBoxLinkCommands_Text { get; set; }
        string buttonLinkTerminalPause_Text { get; set; }
        string textBoxSerialTerminal_Text { get; set; }
        string textBoxLinkTerminal_Text { get; set; }

        /// <summary>
        /// Unlike the other views, this one performs the port work itself (open, disconnect and
        /// write). OpenLinkPort takes the port name and baud rate as strings and returns a string.
        /// </summary>
        string OpenLinkPort(string sPortName, string sBaudRate);
        void DisconnectLinkPort();
        void WriteLinkPort(string str, bool bAddCRLF);
    }
}
