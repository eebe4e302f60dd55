/*
 * Form view for loading a configuration file onto the receiver, driven by
 * LoadConfigControlPresenter through ILoadConfigControlView. It carries the serial connection,
 * passes widget state in and out through plain properties, and turns the two button clicks into
 * interface events. The constructor creates the presenter, wires the buttons and then raises
 * ControlLoad, so any handler the presenter needs must be attached inside its own constructor.
 * Start records the chosen file, and the text setters push progress to the screen immediately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PM3
{
    public class LoadConfigControlView : LoadConfigControl, ILoadConfigControlView
    {
        private CommonCode.SerialConnection _myConnection = null;

        private string _configFileName;

        // The button click event that is raised to the presenter
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlLoad;
        public event EventHandler buttonDisconnectCloseClick;


        public CommonCode.SerialConnection SerialConnection
        {
            get
            {
                return _myConnection;
            }
        }

        public LoadConfigControlView(CommonCode.SerialConnection inConnection)
        {
            Started = false;
            _myConnection = inConnection;

            this.Icon = global::PM3.Properties.Resources.PribeTro;
            this.Text = PM3.Properties.Resources.ApplicationNameHGPS;

            // Controller Here
            ILoadConfigControlView view = this;
            // No reference is kept here, so the presenter stays reachable only through whatever it
            // registers on this view.
            new LoadConfigControlPresenter(view);

            // this event hook does not go through the presenter
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonDisconnectClose.Click += new System.EventHandler(this.buttonDisconnectClose_Click);

            // Raised inside the constructor, before the form is shown, so handlers added after
            // this point never see it; with no handler attached nothing happens.
            if (ControlLoad != null)
                ControlLoad(this, new EventArgs());
        }

        private void buttonDisconnectClose_Click(object sender, EventArgs e)
        {
            if (buttonDisconnectCloseClick != null)
                buttonDisconnectCloseClick(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            buttonCloseClick(sender, e);
        }

        //
        // Interface Implementation
        //
        public bool buttonClose_Enabled
        {
            get
            {
                return this.buttonClose.Enabled;
            }
            set
            {
                this.buttonClose.Enabled = value;
            }
        }

        public bool buttonDisconnectClose_Enabled
        {
            get
            {
                return this.buttonDisconnectClose.Enabled;
            }
            set
            {
                this.buttonDisconnectClose.Enabled = value;
            }
        }

        public string textBoxFileData_Text
        {
            get
            {
                return this.textBoxFileData.Text;
            }
            set
            {
                // Unchanged text is skipped to avoid a needless repaint and scroll. Otherwise the
                // caret moves to the end so the newest lines stay in view, and Update repaints at
                // once, so the text shows even before the message loop runs again.
                if (this.textBoxFileData.Text != value)
                {
                    this.textBoxFileData.Text = value;
                    this.textBoxFileData.SelectionStart = this.textBoxFileData.Text.Length;
                    this.textBoxFileData.ScrollToCaret();
                    this.Update();
                }
            }
        }

        // The label control is used to display status information
        public string labelStatus_Text
        {
            get
            {
                return this.labelStatus.Text;
            }
            set
            {
                // Same change check as the file text, but only the label is repainted, not the
                // whole form.
                if (this.labelStatus.Text != value)
                {
                    this.labelStatus.Text = value;
                    this.labelStatus.Update();
                }
            }
        }

        public string ConfigFileName
        {
            get
            {
                return _configFileName;
            }
            set
            {
                _configFileName = value;
            }
        }

        public bool panelStatus_Visible
        {
            get
            {
                return panelStatus.Visible;
            }
            set
            {
                panelStatus.Visible = value;
            }
        }

        public bool this_ControlBox
        {
            get
            {
                return this.ControlBox;
            }
            set
            {
                this.ControlBox = value;
            }
        }

        /// <summary>
        /// Only records the file name and sets Started; nothing is read or sent here.
        /// </summary>
        public void Start(string Filename)
        {
            ConfigFileName = Filename;
            Started = true;
        }

        public bool Started
        {
            get;
            set;
        }


        public FormDialogResult FormDialogResult
        {
            get;
            set;
        }

        /// <summary>
        /// The explicit implementation forwards to the inherited DialogResult so the presenter can
        /// set it through the interface.
        /// </summary>
        DialogResult ILoadConfigControlView.DialogResult
        {
            get
            {
                return DialogResult;
            }
            set
            {
                DialogResult = value;
            }
        }

    }
}
