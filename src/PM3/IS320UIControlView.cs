/*
 * Declares an S320 UI view with setup and send-SMS clicks, a setup combo change, and load, dispose
 * and close events. It exposes a grid, the setup combo index, item collections for the message and
 * recipient combos, status text, and enabled and visibility flags. The SMS controls can be shown
 * or hidden one by one.
 */
using CommonCode;
using CustomControls;

namespace PM3
{
    public interface IS320UIControlView
    {
        event System.EventHandler buttonCloseClick;
        event System.EventHandler buttonSetupClick;
        event System.EventHandler buttonSendSMSClick;
        event System.EventHandler ControlLoaded;
        event System.EventHandler ControlDisposed;
        event System.EventHandler comboBoxSetupSelectedIndexChanged;

        CustomRowCollection propertiesControlView1_Rows { get; }
        CustomColumnCollection propertiesControlView1_Columns { get; }
        SerialConnection SerialConnection { get; }

        int comboBoxSetup_SelectedIndex { get; set; }
        /// <summary>
        /// Item collections are get-only, so entries are added to or removed from the combo's own
        /// collection.
        /// </summary>
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxSendSMS_Items { get; }
        System.Windows.Forms.ComboBox.ObjectCollection comboBoxRecipientSMS_Items { get; }
        string labelStatus_Text { get; set; }
        string buttonSetup_Text { get; set; }
        /// <summary>
        /// Text is exposed apart from Items, so the combo's text is reached on its own.
        /// </summary>
        string comboBoxSendSMS_Text { get; set; }
        string comboBoxRecipientSMS_Text { get; set; }
        bool panelStatus_Visible { get; set; }
        bool labelStatus_Visible { get; set; }
        bool comboBoxSetup_Enabled { get; set; }
        bool buttonSetup_Enabled { get; set; }
        bool propertiesControlView1_Enabled { get; set; }
        /// <summary>
        /// Each SMS control has its own visibility flag, so callers must set all five to show or
        /// hide the group.
        /// </summary>
        bool buttonSendSMS_Visible { get; set; }
        bool comboBoxRecipientSMS_Visible { get; set; }
        bool comboBoxSendSMS_Visible { get; set; }
        bool labelMessage_Visible { get; set; }
        bool labelRecipient_Visible { get; set; }

        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();
    }
}
