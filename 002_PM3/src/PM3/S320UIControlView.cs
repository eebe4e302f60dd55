/*
 * Puts the inherited S320UIControl behind IS320UIControlView so that a presenter can drive it
 * without reaching the controls directly. The constructor stores the serial connection, creates an
 * S320UIControlPresenter on this view, and relays each control event through an interface event.
 * It then raises ControlLoaded. The properties pass text, visibility, enabled state, selection and
 * item lists straight through to the underlying controls, and the status setters repaint at once.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class S320UIControlView : S320UIControl, IS320UIControlView
    {
        #region IS320UIControlView Members

        public event EventHandler buttonCloseClick;
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonSetupClick;
        public event EventHandler buttonSendSMSClick;
        public event EventHandler comboBoxSetupSelectedIndexChanged;

        /// <summary>
        /// Supplied by the creator and exposed only through a read-only property; nothing in this
        /// class opens or closes it.
        /// </summary>
        CommonCode.SerialConnection _myConnection;
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public S320UIControlView(CommonCode.SerialConnection inConnection)
        {
            _myConnection = inConnection;

            // No reference to the presenter is kept here, so anything it needs from the form must
            // come through this view.
            IS320UIControlView view = this;
            new S320UIControlPresenter(view);

            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonSetup.Click += new EventHandler(buttonSetup_Click);
            buttonSendSMS.Click += new EventHandler(buttonSendSMS_Click);
            Disposed += new EventHandler(S320UIControlView_Disposed);
            comboBoxSetup.SelectedIndexChanged += new EventHandler(comboBoxSetup_SelectedIndexChanged);

            // Raised inside the constructor after the presenter was built, so only handlers
            // attached during that construction can receive it; with none attached it is skipped.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Relays Disposed to ControlDisposed with the original sender and arguments.
        /// </summary>
        void S320UIControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }

        /// <summary>
        /// Each relay passes the original sender and arguments on and does nothing when no handler
        /// is attached.
        /// </summary>
        void buttonSendSMS_Click(object sender, EventArgs e)
        {
            if (buttonSendSMSClick != null)
            {
                buttonSendSMSClick(sender, e);
            }
        }

        void buttonSetup_Click(object sender, EventArgs e)
        {
            if (buttonSetupClick != null)
            {
                buttonSetupClick(sender, e);
            }
        }

        void comboBoxSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSetupSelectedIndexChanged != null)
            {
                comboBoxSetupSelectedIndexChanged(sender, e);
            }
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }

        /// <summary>
        /// These members forward straight to propertiesControlView1 without any checks of their
        /// own.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }

        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
        }

        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }

        public string buttonSetup_Text
        {
            get { return buttonSetup.Text; }
            set { buttonSetup.Text = value; }
        }

        public int comboBoxSetup_SelectedIndex
        {
            get { return comboBoxSetup.SelectedIndex; }
            set { comboBoxSetup.SelectedIndex = value; }
        }

        public string labelStatus_Text
        {
            get { return labelStatus.Text; }
            set 
            { 
                // Updating the label and then the whole control forces an immediate repaint, so
                // the status text shows even while the UI thread is busy and no paint messages are
                // being handled.
                labelStatus.Text = value;
                labelStatus.Update();
                Update();
            }
        }

        public bool labelStatus_Visible
        {
            get { return labelStatus.Visible; }
            set 
            { 
                // Update repaints right after the visibility change instead of waiting for the
                // next paint cycle.
                labelStatus.Visible = value;
                Update();
            }
        }

        public bool panelStatus_Visible
        {
            get { return panelStatus.Visible; }
            set
            {
                panelStatus.Visible = value;
                Update();
            }
        }

        public bool buttonSetup_Enabled
        {
            get { return buttonSetup.Enabled; }
            set { buttonSetup.Enabled = value; }
        }

        public bool comboBoxSetup_Enabled
        {
            get { return comboBoxSetup.Enabled; }
            set { comboBoxSetup.Enabled = value; }
        }

        public bool propertiesControlView1_Enabled
        {
            get { return propertiesControlView1.Enabled; }
            set { propertiesControlView1.Enabled = value; }
        }

        public string comboBoxSendSMS_Text
        {
            get { return comboBoxSendSMS.Text; }
            set { comboBoxSendSMS.Text = value; }
        }

        /// <summary>
        /// The item collections are handed out directly, so callers add or remove entries on the
        /// combo boxes themselves.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxSendSMS_Items
        {
            get { return comboBoxSendSMS.Items; }
        }

        public ComboBox.ObjectCollection comboBoxRecipientSMS_Items
        {
            get { return comboBoxRecipientSMS.Items; }
        }

        public string comboBoxRecipientSMS_Text
        {
            get { return comboBoxRecipientSMS.Text; }
            set { comboBoxRecipientSMS.Text = value; }
        }

        public bool buttonSendSMS_Visible
        {
            get { return buttonSendSMS.Visible; }
            set { buttonSendSMS.Visible = value; }
        }

        public bool comboBoxRecipientSMS_Visible
        {
            get { return comboBoxRecipientSMS.Visible; }
            set { comboBoxRecipientSMS.Visible = value; }
        }

        public bool comboBoxSendSMS_Visible
        {
            get { return comboBoxSendSMS.Visible; }
            set { comboBoxSendSMS.Visible = value; }
        }

        public bool labelMessage_Visible
        {
            get { return labelMessage.Visible; }
            set { labelMessage.Visible = value; }
        }

        public bool labelRecipient_Visible
        {
            get { return labelRecipient.Visible; }
            set { labelRecipient.Visible = value; }
        }

        #endregion
    }
}
