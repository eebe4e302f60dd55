using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// About - UI Control
    /// </summary>
    public partial class AboutControlView : AboutControl, IAboutControlView
    {
        /// <summary>
        /// reference to GPS database
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutControlView"/> class.
        /// </summary>
        public AboutControlView()
        {
            labelPocketMaxVersionInfo_Text = PM3.Properties.Resources.ApplicationNameMELTANO;
            pictureBoxPocketMaxBean_Image = PM3.Properties.Resources.PocketMax4_Logo_small;
            pictureBoxHemisphereLogo_Image = PM3.Properties.Resources.PribeTro_logo_RGB_cut;

            AboutControlPresenter p = new AboutControlPresenter(this);

            // attach closed event handler
            this.buttonClose.Click += new EventHandler(buttonClose_Click);

            // attach disposed event handler
            this.Disposed += new EventHandler(AboutControlView_Disposed);

            // raise control loaded event
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Handles the Disposed event of the AboutControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void AboutControlView_Disposed(object sender, EventArgs e)
        {
            // raise view control events
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        /// <summary>
        /// Handles the Click event of the buttonClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void buttonClose_Click(object sender, EventArgs e)
        {
            // raise view control events
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }


        #region IAboutControlView

        /// <summary>
        /// Occurs when control is loaded.
        /// </summary>
        public event EventHandler ControlLoaded;

        /// <summary>
        /// Occurs when control is disposed.
        /// </summary>
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Occurs when Close button is clicked.
        /// </summary>
        public event EventHandler buttonCloseClick;
        /// <summary>
        /// Gets or sets the info label text.
        /// </summary>
        /// <value>
        /// The info label text.
        /// </value>
        public string labelPocketMaxVersionInfo_Text
        {
            get
            {
                return labelPocketMaxVersionInfo.Text;
            }
            set
            {
                if (labelPocketMaxVersionInfo.Text != value)
                {
                    labelPocketMaxVersionInfo.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the manufacturer logo image.
        /// </summary>
        /// <value>
        /// The manufacturer logo image.
        /// </value>
        public System.Drawing.Image pictureBoxHemisphereLogo_Image
        {
            get
            {
                return pictureBoxHemisphereLogo.Image;
            }
            set
            {
                if (pictureBoxHemisphereLogo.Image != value)
                {
                    pictureBoxHemisphereLogo.Image = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the application logo image.
        /// </summary>
        /// <value>
        /// The application logo image.
        /// </value>
        public System.Drawing.Image pictureBoxPocketMaxBean_Image
        {
            get
            {
                return pictureBoxPocketMaxBean.Image;
            }
            set
            {
                if (pictureBoxPocketMaxBean.Image != value)
                {
                    pictureBoxPocketMaxBean.Image = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the first application text.
        /// </summary>
        /// <value>
        /// The first application text.
        /// </value>
        public string textBoxApplication1_Text
        {
            get
            {
                return textBoxApplication1.Text;
            }
            set
            {
                if (textBoxApplication1.Text != value)
                {
                    textBoxApplication1.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the receiver sysver text.
        /// </summary>
        /// <value>
        /// The receiver sysver text.
        /// </value>
        public string textBoxReceiverSysver_Text
        {
            get
            {
                return textBoxSysver.Text;
            }
            set
            {
                if (textBoxSysver.Text != value)
                {
                    textBoxSysver.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the second application text.
        /// </summary>
        /// <value>
        /// The second application text.
        /// </value>
        public string textBoxApplication2_Text
        {
            get
            {
                return textBoxApplication2.Text;
            }
            set
            {
                if (textBoxApplication2.Text != value)
                {
                    textBoxApplication2.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the beacon engine text.
        /// </summary>
        /// <value>
        /// The beacon engine text.
        /// </value>
        public string textBoxBeaconEngine_Text
        {
            get
            {
                return textBoxBeaconEngine.Text;
            }
            set
            {
                if (textBoxBeaconEngine.Text != value)
                {
                    textBoxBeaconEngine.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the control software text.
        /// </summary>
        /// <value>
        /// The control software text.
        /// </value>
        public string textBoxControlSoftware_Text
        {
            get
            {
                return textBoxControlSoftware.Text;
            }
            set
            {
                if (textBoxControlSoftware.Text != value)
                {
                    textBoxControlSoftware.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the DSP version text.
        /// </summary>
        /// <value>
        /// The DSP version text.
        /// </value>
        public string textBoxDSPVersion_Text
        {
            get
            {
                return textBoxDSPVersion.Text;
            }
            set
            {
                if (textBoxDSPVersion.Text != value)
                {
                    textBoxDSPVersion.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the receiver engine text.
        /// </summary>
        /// <value>
        /// The receiver engine text.
        /// </value>
        public string textBoxReceiverEngine_Text
        {
            get
            {
                return textBoxReceiverEngine.Text;
            }
            set
            {
                if (textBoxReceiverEngine.Text != value)
                {
                    textBoxReceiverEngine.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the receiver subscriptions text.
        /// </summary>
        /// <value>
        /// The receiver subscriptions text.
        /// </value>
        public string textBoxRxSubscriptions_Text
        {
            get
            {
                return textBoxRxSubscriptions.Text;
            }
            set
            {
                if (textBoxRxSubscriptions.Text != value)
                {
                    textBoxRxSubscriptions.Text = value;
                    if (textBoxRxSubscriptions.Text.Length > 25 && !textBoxRxSubscriptions.Multiline)
                    {
                        textBoxRxSubscriptions.Top -= 21;
                        textBoxRxSubscriptions.Height += 20;
                        textBoxRxSubscriptions.Multiline = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the device version label visibility.
        /// </summary>
        /// <value>
        /// The device version label visibility.
        /// </value>
        public bool labelDeviceVersion_Visible
        {
            get
            {
                return labelDeviceVersion.Visible;
            }
            set
            {
                labelDeviceVersion.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the beacon engine label visibility.
        /// </summary>
        /// <value>
        /// The beacon engine label visibility.
        /// </value>
        public bool labelBeaconEngine_Visible
        {
            get
            {
                return labelBeaconEngine.Visible;
            }
            set
            {
                labelBeaconEngine.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the DSP version label visibility.
        /// </summary>
        /// <value>
        /// The DSP version label visibility.
        /// </value>
        public bool labelDSPVersion_Visible
        {
            get
            {
                return labelDSPVersion.Visible;
            }
            set
            {
                labelDSPVersion.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the beacon engine text box visibility.
        /// </summary>
        /// <value>
        /// The beacon engine text box visibility.
        /// </value>
        public bool textBoxBeaconEngine_Visible
        {
            get
            {
                return textBoxBeaconEngine.Visible;
            }
            set
            {
                textBoxBeaconEngine.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the control software text box visibility.
        /// </summary>
        /// <value>
        /// The control software text box visibility.
        /// </value>
        public bool textBoxControlSoftware_Visible
        {
            get
            {
                return textBoxControlSoftware.Visible;
            }
            set
            {
                textBoxControlSoftware.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the DSP version text box visibility.
        /// </summary>
        /// <value>
        /// The DSP version text box visibility.
        /// </value>
        public bool textBoxDSPVersion_Visible
        {
            get
            {
                return textBoxDSPVersion.Visible;
            }
            set
            {
                textBoxDSPVersion.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the first application label font.
        /// </summary>
        /// <value>
        /// The first application label font.
        /// </value>
        public System.Drawing.Font labelApplication1_Font
        {
            get
            {
                return labelApplication1.Font;
            }
            set
            {
                labelApplication1.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the second application label font.
        /// </summary>
        /// <value>
        /// The second application label font.
        /// </value>
        public System.Drawing.Font labelApplication2_Font
        {
            get
            {
                return labelApplication2.Font;
            }
            set
            {
                labelApplication2.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the device version label location.
        /// </summary>
        /// <value>
        /// The device version label location.
        /// </value>
        public System.Drawing.Point labelDeviceVersion_Location
        {
            get
            {
                return labelDeviceVersion.Location;
            }
            set
            {
                labelDeviceVersion.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the beacon engine label location.
        /// </summary>
        /// <value>
        /// The beacon engine label location.
        /// </value>
        public System.Drawing.Point labelBeaconEngine_Location
        {
            get
            {
                return labelBeaconEngine.Location;
            }
            set
            {
                labelBeaconEngine.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the DSP version label location.
        /// </summary>
        /// <value>
        /// The DSP version label location.
        /// </value>
        public System.Drawing.Point labelDSPVersion_Location
        {
            get
            {
                return labelDSPVersion.Location;
            }
            set
            {
                labelDSPVersion.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the beacon engine text box location.
        /// </summary>
        /// <value>
        /// The beacon engine text box location.
        /// </value>
        public System.Drawing.Point textBoxBeaconEngine_Location
        {
            get
            {
                return textBoxBeaconEngine.Location;
            }
            set
            {
                textBoxBeaconEngine.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the control software text box location.
        /// </summary>
        /// <value>
        /// The control software text box location.
        /// </value>
        public System.Drawing.Point textBoxControlSoftware_Location
        {
            get
            {
                return textBoxControlSoftware.Location;
            }
            set
            {
                textBoxControlSoftware.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the DSP version text box location.
        /// </summary>
        /// <value>
        /// The DSP version text box location.
        /// </value>
        public System.Drawing.Point textBoxDSPVersion_Location
        {
            get
            {
                return textBoxDSPVersion.Location;
            }
            set
            {
                textBoxDSPVersion.Location = value;
            }
        }

        /// <summary>
        /// Gets the vertical starting point of the text boxes.
        /// </summary>
        /// <value>
        /// The Y location of the second application text box.
        /// </value>
        public int textBoxStartingPointY
        {
            get
            {
                return textBoxApplication2.Location.Y;
            }
        }

        /// <summary>
        /// Gets or sets the first application back color.
        /// </summary>
        /// <value>
        /// The first application back color.
        /// </value>
        public System.Drawing.Color textBoxApplication1_BackColor
        {
            get
            {
                return textBoxApplication1.BackColor;
            }
            set
            {
                if (textBoxApplication1.BackColor != value)
                {
                    textBoxApplication1.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the second application back color.
        /// </summary>
        /// <value>
        /// The second application back color.
        /// </value>
        public System.Drawing.Color textBoxApplication2_BackColor
        {
            get
            {
                return textBoxApplication2.BackColor;
            }
            set
            {
                if (textBoxApplication2.BackColor != value)
                {
                    textBoxApplication2.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the first application font.
        /// </summary>
        /// <value>
        /// The first application font.
        /// </value>
        public System.Drawing.Font textBoxApplication1_Font
        {
            get
            {
                return textBoxApplication1.Font;
            }
            set
            {
                textBoxApplication1.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the second application font.
        /// </summary>
        /// <value>
        /// The second application font.
        /// </value>
        public System.Drawing.Font textBoxApplication2_Font
        {
            get
            {
                return textBoxApplication2.Font;
            }
            set
            {
                textBoxApplication2.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the serial number text.
        /// </summary>
        /// <value>
        /// The serial number text.
        /// </value>
        public string textBoxSerialNumber_Text
        {
            get
            {
                return textBoxSerialNumber.Text;
            }
            set
            {
                textBoxSerialNumber.Text = value;
            }
        }
        #endregion
    }
}
