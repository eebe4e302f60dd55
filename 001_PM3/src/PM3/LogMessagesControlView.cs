/*
 * Builds the logging panel as a passive view that a LogMessagesControlPresenter drives. The
 * constructor creates the presenter with this view and then hooks the buttons, the settings combo
 * and Disposed to private handlers. Each handler re-raises a matching public event, so the logic
 * lives in whoever subscribes to those events. The presenter reads and sets the screen only
 * through the flat properties below, each of which wraps one child control's Text, Enabled,
 * Visible, Checked, Image or SelectedIndex. The layout depends on whether the shared GPSDatabase
 * reports a CAN receiver.
 */
using CommonCode;
using CustomControls;
using PM3.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class LogMessagesControlView : LogMessagesControl, ILogMessagesControlView
    {
        /// <summary>
        /// Shared GPSDatabase instance, taken once in the constructor; only its bIsCANreceiver flag
        /// is read in this class.
        /// </summary>
        GPSDatabase db;
        string outOB_Agc = "";
        string outANT_Type = "";
        string outHEN = "";
        /// <summary>
        /// Connection handed in by the creator and exposed read-only through SerialConnection; no
        /// code in this class reads or writes through it.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;

        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        /// <summary>
        /// Order matters: the connection must be stored before the presenter is built so it can be
        /// reached through SerialConnection, and the presenter must exist before ControlLoaded is
        /// raised so its handlers can receive it.
        /// </summary>
        public LogMessagesControlView(CommonCode.SerialConnection inConnection)
            : base()
        {
            _myConnection = inConnection;
            db = GPSDatabase.Instance;
            
            ILogMessagesControlView v = this;
            LogMessagesControlPresenter p = new LogMessagesControlPresenter(v);

            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.buttonLogMessages.Click += new EventHandler(buttonLogMessages_Click);
            this.buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            this.buttonApply.Click += new EventHandler(buttonApply_Click);
            this.comboBoxSettings.SelectedIndexChanged += new EventHandler(comboBoxSettings_SelectedIndexChanged);
            this.Disposed += new EventHandler(LogMessagesControlView_Disposed);
            // The frequency label and combo start hidden, and only the settings-combo handler
            // shows them again.
            this.labelFreq.Visible = false;
            this.comboBoxFreq.Visible = false;

            // ControlLoaded is raised during construction. The only handlers that can be attached
            // at this point come from code that received the view reference above through the
            // presenter's construction; anything that subscribes later never sees this event.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }

            // For a CAN receiver, the receiver configuration is always included and locked, and
            // the timestamp, settings and apply controls are hidden. The else branch re-enables
            // the checkbox but leaves its Checked value as it was.
            if (db.bIsCANreceiver)
            {
                checkBoxIncludeReceiverConfig.Checked = true;
                checkBoxIncludeReceiverConfig.Enabled = false;
                this.checkBoxTimestamps.Visible = false;
                this.labelSettings.Visible = false;
                this.comboBoxSettings.Visible = false;
                this.buttonApply.Visible = false;

            }
            else
            {
                checkBoxIncludeReceiverConfig.Enabled = true;
                this.checkBoxTimestamps.Visible = true;
                this.labelSettings.Visible = true;
                this.comboBoxSettings.Visible = true;
                this.buttonApply.Visible = true;
            }
        }

        /// <summary>
        /// Fires for both user and programmatic changes to the settings combo, including writes
        /// through comboBoxSettings_SelectedIndex. Index 2 shows the frequency picker and moves
        /// Apply down beside it. Any other index, including -1 for no selection, hides the picker
        /// and puts Apply back beside the settings combo.
        /// </summary>
        void comboBoxSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSettings.SelectedIndex == 2)
            {
                this.labelFreq.Visible = true;
                this.comboBoxFreq.Visible = true;
                // Each time index 2 is chosen, the frequency choice is reset to index 1. This
                // needs at least two items in comboBoxFreq, otherwise WinForms throws
                // ArgumentOutOfRangeException.
                this.comboBoxFreq.SelectedIndex = 1;
                this.buttonApply.Top = comboBoxFreq.Top;
            }
            else
            {
                this.labelFreq.Visible = false;
                this.comboBoxFreq.Visible = false;
                this.buttonApply.Top = comboBoxSettings.Top;

            }
        }

        /// <summary>
        /// This handler and the three below it are only relays. Each one raises its public event
        /// with the original sender and args, and a button click with no subscriber does nothing.
        /// </summary>
        void buttonApply_Click(object sender, EventArgs e)
        {
            if (buttonApplyClick != null)
            {
                buttonApplyClick(sender, e);
            }
        }

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (buttonBrowseClick != null)
            {
                buttonBrowseClick(sender, e);
            }
        }

        void buttonLogMessages_Click(object sender, EventArgs e)
        {
            if (buttonLogMessagesClick != null)
            {
                buttonLogMessagesClick(sender, e);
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
        /// Re-raised as ControlDisposed so a subscriber can detach or clean up when the control is
        /// disposed; sender is the control itself.
        /// </summary>
        void LogMessagesControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }

        #region Interface IView implementation

        /// <summary>
        /// Subscribed to by the presenter side. Raised by the relays above, and ControlLoaded also
        /// once from the constructor.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonLogMessagesClick;
        public event EventHandler buttonBrowseClick;
        public event EventHandler buttonApplyClick;

        #region PropertiesControlView1
        /// <summary>
        /// These four members forward straight to the embedded propertiesControlView1 grid, so the
        /// presenter can fill and refresh rows without touching the grid directly.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }
        public CustomRowCollection propertiesControlView1_Rows
        {
            get { return this.propertiesControlView1.Rows; }
        }
        public CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }
        #endregion // PropertiesControlView1

        #region Label Title
        public string labelTitle_Text
        {
            get { return this.labelTitle.Text; }
            set
            {
                // The text setters in this region skip the assignment when the value is unchanged,
                // so no change or repaint happens for a repeated value.
                if (this.labelTitle.Text != value)
                {
                    this.labelTitle.Text = value;
                }
            }
        }
        #endregion
        #region Text Box FileName
        public string textBoxLogFilename_Text 
        {
            get { return this.textBoxLogFilename.Text; }
            set
            {
                if (this.textBoxLogFilename.Text != value)
                {
                    this.textBoxLogFilename.Text = value;
                }
            }
        }
        #endregion
        #region label : labelLogFileInfo

        public string labelLogFileInfo_Text
        {
            get 
            { 
                return this.labelLogFileInfo.Text; 
            }
            set
            {
                if (this.labelLogFileInfo.Text != value)
                {
                    this.labelLogFileInfo.Text = value;
                }
            }
        }
        #endregion
        #region buttonLogMessages_Text
        public string buttonLogMessages_Text 
        {
            get { return this.buttonLogMessages.Text; }
            set
            {
                if (this.buttonLogMessages.Text != value)
                {
                    this.buttonLogMessages.Text = value;
                }
            }
        }

        #endregion
        #region pictureBoxLogging_Text
        public Image pictureBoxLogging_Image
        {
            get { return this.pictureBoxLogging.Image; }
            set { this.pictureBoxLogging.Image = value; }
        }
        #endregion
        #region CheckBoxIncludeRX
        public bool checkBoxIncludeReceiverConfig_Checked
        {
            get { return this.checkBoxIncludeReceiverConfig.Checked; }
            set { this.checkBoxIncludeReceiverConfig.Checked = value; }
        }
        #endregion
        #region buttonLogMessages_Enabled
        public bool buttonLogMessages_Enabled
        {
            get { return this.buttonLogMessages.Enabled; }
            set { this.buttonLogMessages.Enabled = value; }
        }
        #endregion
        #region comboBoxSettings_SelectedIndex
        /// <summary>
        /// Setting this raises SelectedIndexChanged, so the visibility of the frequency picker and
        /// the position of Apply follow the new value just as they would after a user selection.
        /// </summary>
        public int comboBoxSettings_SelectedIndex
        {
            get { return comboBoxSettings.SelectedIndex; }
            set { comboBoxSettings.SelectedIndex = value; }
        }
        #endregion
        #region comboBoxFreq_SelectedIndex
        public int comboBoxFreq_SelectedIndex
        {
            get { return comboBoxFreq.SelectedIndex; }
            set { comboBoxFreq.SelectedIndex = value; }
        }
        #endregion
        #region checkBoxTimestamps_Checked
        public bool checkBoxTimestamps_Checked
        {
            get { return this.checkBoxTimestamps.Checked; }
            set { this.checkBoxTimestamps.Checked = value; }
        }
        #endregion checkBoxTimestamps_Checked
        #region textBoxLogMessagesFilename_Enabled
        public bool textBoxLogFilename_Enabled
        {
            get { return this.textBoxLogFilename.Enabled; }
            set { this.textBoxLogFilename.Enabled = value; }
        }
        #endregion
        #region buttonBrowse_Enabled
        public bool buttonBrowse_Enabled
        {
            get { return this.buttonBrowse.Enabled; }
            set { this.buttonBrowse.Enabled = value; }
        }
        #endregion
        #region checkBoxIncludeReceiverConfig_Enabled
        public bool checkBoxIncludeReceiverConfig_Enabled
        {
            get { return this.checkBoxIncludeReceiverConfig.Enabled; }
            set { this.checkBoxIncludeReceiverConfig.Enabled = value; }
        }
        #endregion
        #region checkBoxTimestamps_Enabled
        public bool checkBoxTimestamps_Enabled
        {
            get { return this.checkBoxTimestamps.Enabled; }
            set { this.checkBoxTimestamps.Enabled = value; }
        }
        #endregion
        #region comboBoxSettings_Enabled
        public bool comboBoxSettings_Enabled
        {
            get { return this.comboBoxSettings.Enabled; }
            set { this.comboBoxSettings.Enabled = value; }
        }
        #endregion
        #region checkBoxAutoRinexConvert_Visible
        public bool checkBoxAutoRinexConvert_Visible
        {
            get { return this.checkBoxAutoRinexConvert.Visible; }
            set { this.checkBoxAutoRinexConvert.Visible = value; }
        }
        #endregion
        #region buttonApply_Enabled
        public bool buttonApply_Enabled
        {
            get { return this.buttonApply.Enabled; }
            set { this.buttonApply.Enabled = value; }
        }
        #endregion
        #region propertiesControlView1_Enabled
        public bool propertiesControlView1_Enabled
        {
            get { return this.propertiesControlView1.Enabled; }
            set { this.propertiesControlView1.Enabled = value; }
        }
        #endregion

        #endregion IView implementation

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.pictureBoxLogging)).BeginInit();
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        private void checkBoxAutoRinexConvert_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Explicit implementation, so callers holding the interface get Control.Update, which
        /// repaints invalidated areas at once, without a new public member being added to the
        /// class.
        /// </summary>
        void ILogMessagesControlView.Update()
        {
            base.Update();
        }
    }
}
