/*
 * Shows a window reporting the progress of a configuration load, as a passive view driven by
 * LoadConfigControlPresenter. The constructor sets the window icon and title, creates the
 * presenter with this view, relays the two button clicks as public events, and raises ControlLoad.
 * The presenter then drives the screen through properties: the file-data text box auto-scrolls to
 * the end and repaints immediately, and the status label repaints immediately. Start records the
 * file name and sets the Started flag.
 */
using System;
using System.Windows.Forms;
using PM3.Properties;

namespace PM3
{
    public class LoadConfigControlView : LoadConfigControl, ILoadConfigControlView
    {
        private CommonCode.SerialConnection _myConnection;

        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        /// <summary>
        /// Started is cleared first, so it reads true only after a later call to Start.
        /// </summary>
        public LoadConfigControlView(CommonCode.SerialConnection inConnection)
            : base()
        {
            Started = false;
            _myConnection = inConnection;
            this.Icon = Properties.Resources.PribeTro;
            this.Text = Properties.Resources.ApplicationNameMELTANO;

            ILoadConfigControlView v = this;
            LoadConfigControlPresenter p = new LoadConfigControlPresenter(v);

            this.buttonClose.Click +=new EventHandler(buttonClose_Click);
            this.buttonDisconnectClose.Click += new EventHandler(buttonDisconnectClose_Click);

            // Raised during construction, so only a subscriber attached by the presenter's
            // construction just above can receive it.
            if (ControlLoad != null)
            {
                ControlLoad(this, new EventArgs());
            }
        }

        public event EventHandler buttonCloseClick;
        public event EventHandler ControlLoad;
        public event EventHandler buttonDisconnectCloseClick;

        void buttonDisconnectClose_Click(object sender, EventArgs e)
        {
            if (buttonDisconnectCloseClick != null)
            {
                buttonDisconnectCloseClick(sender, e);
            }
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }

        #region Interface IView implementation

        #region Button : Close

        public bool buttonClose_Enabled
        {
            get { return this.buttonClose.Enabled; }
            set { this.buttonClose.Enabled = value; }
        }
        #endregion

        #region Button : buttonDisconnectClose

        public bool buttonDisconnectClose_Enabled
        {
            get { return this.buttonDisconnectClose.Enabled; }
            set { this.buttonDisconnectClose.Enabled = value; }
        }
        #endregion

        #region textBox : textBoxFileData

        public string textBoxFileData_Text
        {
            get { return this.textBoxFileData.Text; }

            // Besides the equality guard, each change puts the caret at the end of the text and
            // scrolls to it, so the newest text stays in view. Update then repaints the whole
            // window at once instead of waiting for the next pass of the message loop.
            set
            {
                //  Only update if value is different
                if (this.textBoxFileData.Text != value)
                {
                    this.textBoxFileData.Text = value;
                    this.textBoxFileData.SelectionStart = this.textBoxFileData.Text.Length;
                    this.textBoxFileData.ScrollToCaret();
                    this.Update();
                }
            }
        }
        #endregion

        #region label : labelStatus

        public string labelStatus_Text
        {
            get { return this.labelStatus.Text; }

            // Only the label is repainted here, not the whole window as the file-data setter does.
            set
            {
                //  Only update if value is different
                if (this.labelStatus.Text != value)
                {
                    this.labelStatus.Text = value;
                    this.labelStatus.Update();
                }
            }
        }
        #endregion

        #region Config File Name

        string _configFileName;

        public string ConfigFileName
        {
            get { return this._configFileName; }

            set
            {
                this._configFileName = value;
            }
        }

        #endregion

        #region Panel: panelStatus

        public bool panelStatus_Visible
        {
            get { return this.panelStatus.Visible; }
            set { this.panelStatus.Visible = value; }
        }

        #endregion

        #region LoadConfigControlView (Form)

        /// <summary>
        /// Exposes the form's ControlBox, so the presenter can remove or restore the title-bar
        /// buttons.
        /// </summary>
        public bool this_ControlBox
        {
            get { return this.ControlBox; }
            set { this.ControlBox = value; }
        }
        #endregion

        #endregion

        #region Interface ILoadConfigControlView implementation

        /// <summary>
        /// Sets both ConfigFileName and Started; nothing else in this class sets Started to true.
        /// </summary>
        public void Start(string Filename)
        {
            this.ConfigFileName = Filename;
            this.Started = true;
        }

        public bool Started { get; set; }

        #endregion IView implementation

        #region IView implementation

        public PM3.FormDialogResult FormDialogResult { get; set; }
        #endregion

        #region IView implementation

        /// <summary>
        /// Forwards to the inherited DialogResult. On a form shown with ShowDialog, setting a value
        /// other than None closes it.
        /// </summary>
        System.Windows.Forms.DialogResult ILoadConfigControlView.DialogResult
        {
            get { return  base.DialogResult; }
            set { base.DialogResult = value; }
        }

        #endregion
    }
}
