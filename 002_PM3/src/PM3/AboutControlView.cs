/*
 * Adapts the About screen controls inherited from AboutControl to the IAboutControlView interface,
 * so a presenter can drive the screen without touching the controls directly. The constructor sets
 * the fixed branding, passes the view to a new AboutControlPresenter, then wires button clicks and
 * disposal to private forwarders that re-raise them through the view's own events. Most properties
 * are thin getters and setters over one inherited control. The text, colour and image setters skip
 * the write when the value is already equal. Only the subscriptions text box also changes layout,
 * growing once into a multi-line box when its text is long.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using CommonCode;

namespace PM3
{
    public partial class AboutControlView : AboutControl, IAboutControlView
    {
        /// <summary>
        /// Backing delegates for the explicit add/remove events below. Each stays null until a
        /// handler is added, which is why every raise checks for null first.
        /// </summary>
        private EventHandler controlLoaded;
        private EventHandler controlDisposed;
        private EventHandler buttonCloseClicked;
        private EventHandler buttonSubUpdateClicked;
        /// <summary>
        /// Connection supplied by whoever creates the view and exposed read-only through
        /// SerialConnection. Nothing in this class replaces it after construction.
        /// </summary>
        private SerialConnection _myConnection;

        public event EventHandler ControlLoaded
        {
            add { controlLoaded += value; }
            remove { controlLoaded -= value; }
        }

        public event EventHandler ControlDisposed
        {
            add { controlDisposed += value; }
            remove { controlDisposed -= value; }
        }

        public event EventHandler buttonCloseClick
        {
            add { buttonCloseClicked += value; }
            remove { buttonCloseClicked -= value; }
        }
        public event EventHandler buttonSubUpdateClick
        {
            add { buttonSubUpdateClicked += value; }
            remove { buttonSubUpdateClicked -= value; }
        }

        public CommonCode.SerialConnection SerialConnection
        {
            get
            {
                return this._myConnection;
            }
        }

        /// <summary>
        /// Set from GPSDatabase.Instance when the object is created, before the constructor body
        /// runs.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        public AboutControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;
            // The label text and both logos are set before the presenter is built, so they are
            // already in place if the presenter's constructor reads the view.
            this.labelPocketMaxVersionInfo_Text = PM3.Properties.Resources.ApplicationNameHGPS;
            this.pictureBoxPocketMaxBean_Image = Properties.Resources.PocketMax4_Logo_small;
            this.pictureBoxHemisphereLogo_Image = Properties.Resources.PribeTro_logo_RGB;

            IAboutControlView view = this;
            // The presenter is not stored in a field and the view keeps no reference to it. Any
            // link between the two is made by the presenter from the view it receives.
            new AboutControlPresenter(view);

            // Each control event goes to a private forwarder, which re-raises it through the
            // matching public event. The forwarder passes the original control as sender, not this
            // view.
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.Disposed += new System.EventHandler(this.AboutControlView_Disposed);
            this.buttonSubUpdate.Click += new System.EventHandler(this.buttonSubUpdate_Click);
            // Raised as the last step of the constructor. Only handlers added before this line,
            // such as any attached while the presenter was being constructed, receive it. A
            // subscriber added after construction never sees ControlLoaded.
            if (controlLoaded != null) controlLoaded(this, new System.EventArgs());
        }

        void AboutControlView_Disposed(object sender, EventArgs e)
        {
            // Passes the Disposed sender and arguments on unchanged, so handlers receive this
            // control as sender.
            if (controlDisposed != null) controlDisposed(sender, e);
        }

        void buttonSubUpdate_Click(object sender, EventArgs e)
        {
            if (buttonSubUpdateClicked != null) buttonSubUpdateClicked(sender, e);
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClicked != null) buttonCloseClicked(sender, e);
        }
        
        /// <summary>
        /// The setter leaves the version label untouched when the new text equals the current one.
        /// </summary>
        public string labelPocketMaxVersionInfo_Text
        {
            get { return this.labelPocketMaxVersionInfo.Text; }
            set
            {
                if(this.labelPocketMaxVersionInfo.Text != value)
                this.labelPocketMaxVersionInfo.Text = value;
            }
        }

        /// <summary>
        /// Images are compared by reference here. Assigning a different Image object that shows the
        /// same picture still replaces the image.
        /// </summary>
        public Image pictureBoxHemisphereLogo_Image
        {
            get { return this.pictureBoxHemisphereLogo.Image; }
            set
            {
                if (this.pictureBoxHemisphereLogo.Image != value)
                    this.pictureBoxHemisphereLogo.Image = value;
            }
        }
        public Image pictureBoxPocketMaxBean_Image
        {
            get { return this.pictureBoxPocketMaxBean.Image; }
            set
            {
                if (this.pictureBoxPocketMaxBean.Image != value)
                    this.pictureBoxPocketMaxBean.Image = value;
            }
        }

        public string textBoxApplication1_Text
        {
            get { return this.textBoxApplication1.Text; }
            set
            {
                if (this.textBoxApplication1.Text != value)
                    this.textBoxApplication1.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the textBoxSysver control, even though the property name mentions the
        /// receiver.
        /// </summary>
        public string textBoxReceiverSysver_Text
        {
            get { return this.textBoxSysver.Text; }
            set
            {
                if (this.textBoxSysver.Text != value)
                    this.textBoxSysver.Text = value;
            }
        }

        public string textBoxApplication2_Text
        {
            get { return this.textBoxApplication2.Text; }
            set
            {
                if (this.textBoxApplication2.Text != value)
                    this.textBoxApplication2.Text = value;
            }
        }

        public string textBoxBeaconEngine_Text
        {
            get { return this.textBoxBeaconEngine.Text; }
            set
            {
                if (this.textBoxBeaconEngine.Text != value)
                    this.textBoxBeaconEngine.Text = value;
            }
        }

        public string textBoxControlSoftware_Text
        {
            get { return this.textBoxControlSoftware.Text; }
            set
            {
                if (this.textBoxControlSoftware.Text != value)
                    this.textBoxControlSoftware.Text = value;
            }
        }

        public string textBoxDSPVersion_Text
        {
            get { return this.textBoxDSPVersion.Text; }
            set
            {
                if (this.textBoxDSPVersion.Text != value)
                    this.textBoxDSPVersion.Text = value;
            }
        }

        public string textBoxReceiverEngine_Text
        {
            get { return this.textBoxReceiverEngine.Text; }
            set
            {
                if (this.textBoxReceiverEngine.Text != value)
                    this.textBoxReceiverEngine.Text = value;
            }
        }

        /// <summary>
        /// The only property here that changes layout as well as content.
        /// </summary>
        public string textBoxRxSubscriptions_Text
        {
            get
            {
                return this.textBoxRxSubscriptions.Text;
            }
            set
            {

                // Layout is reconsidered only when the text actually changes.
                if (this.textBoxRxSubscriptions.Text != value)
                {
                    this.textBoxRxSubscriptions.Text = value;
                    // The length check runs on the new text. Example: a 30-character value on a
                    // single-line box at Top 100, Height 20 moves the box to Top 79 and Height 40
                    // and turns on Multiline. The Multiline check makes this happen at most once,
                    // and later shorter text does not move or shrink the box back.
                    if (this.textBoxRxSubscriptions.Text.Length > 25 && !this.textBoxRxSubscriptions.Multiline)
                    {
                        this.textBoxRxSubscriptions.Top -= 21;
                        this.textBoxRxSubscriptions.Height += 20;
                        this.textBoxRxSubscriptions.Multiline = true;
                    }
                }
            }
        }
        public string textBoxRxSubscriptionCode_Text
        {
            get
            {
                return this.textBoxRxSubscriptionCode.Text;
            }
            set
            {
                if (this.textBoxRxSubscriptionCode.Text != value)
                    this.textBoxRxSubscriptionCode.Text = value;
            }
        }

        /// <summary>
        /// The visibility, font and location properties pass values straight through, with no
        /// equality check.
        /// </summary>
        public Boolean labelDeviceVersion_Visible
        {
            get { return this.labelDeviceVersion.Visible; }
            set { this.labelDeviceVersion.Visible = value; }
        }

        public Boolean labelBeaconEngine_Visible
        {
            get { return this.labelBeaconEngine.Visible; }
            set { this.labelBeaconEngine.Visible = value; }
        }

        public Boolean labelDSPVersion_Visible
        {
            get { return this.labelDSPVersion.Visible; }
            set { this.labelDSPVersion.Visible = value; }
        }

        public Boolean textBoxBeaconEngine_Visible
        {
            get { return this.textBoxBeaconEngine.Visible; }
            set { this.textBoxBeaconEngine.Visible = value; }
        }

        public Boolean textBoxControlSoftware_Visible
        {
            get { return this.textBoxControlSoftware.Visible; }
            set { this.textBoxControlSoftware.Visible = value; }
        }

        public Boolean textBoxDSPVersion_Visible
        {
            get { return this.textBoxDSPVersion.Visible; }
            set { this.textBoxDSPVersion.Visible = value; }
        }

        public Font labelApplication1_Font
        {
            get { return this.labelApplication1.Font; }
            set { this.labelApplication1.Font = value; }
        }

        public Font labelApplication2_Font
        {
            get { return this.labelApplication2.Font; }
            set { this.labelApplication2.Font = value; }
        }

        /// <summary>
        /// Location is the control's top-left corner relative to its parent container.
        /// </summary>
        public Point labelDeviceVersion_Location
        {
            get { return this.labelDeviceVersion.Location; }
            set { this.labelDeviceVersion.Location = value; }
        }

        public Point labelBeaconEngine_Location
        {
            get { return this.labelBeaconEngine.Location; }
            set { this.labelBeaconEngine.Location = value; }
        }

        public Point labelDSPVersion_Location
        {
            get { return this.labelDSPVersion.Location; }
            set { this.labelDSPVersion.Location = value; }
        }

        public Point textBoxBeaconEngine_Location
        {
            get { return this.textBoxBeaconEngine.Location; }
            set { this.textBoxBeaconEngine.Location = value; }
        }

        public Point textBoxControlSoftware_Location
        {
            get { return this.textBoxControlSoftware.Location; }
            set { this.textBoxControlSoftware.Location = value; }
        }

        public Point textBoxDSPVersion_Location
        {
            get { return this.textBoxDSPVersion.Location; }
            set { this.textBoxDSPVersion.Location = value; }
        }
        
        /// <summary>
        /// Read-only Y coordinate of textBoxApplication2's top-left corner within its parent. This
        /// class provides no setter for it.
        /// </summary>
        public int textBoxStartingPointY
        {
            get { return this.textBoxApplication2.Location.Y; }
        }


        /// <summary>
        /// The back colour setters write only when the colour differs from the current one.
        /// </summary>
        public Color textBoxApplication1_BackColor
        {
            get
            {
                return this.textBoxApplication1.BackColor;
            }
            set
            {
                if (this.textBoxApplication1.BackColor != value)
                    this.textBoxApplication1.BackColor = value;
            }
        }

        public Color textBoxApplication2_BackColor
        {
            get
            {
                return this.textBoxApplication2.BackColor;
            }
            set
            {
                if (this.textBoxApplication2.BackColor != value)
                    this.textBoxApplication2.BackColor = value;
            }
        }

        /// <summary>
        /// Font setters assign without comparing first.
        /// </summary>
        public Font textBoxApplication1_Font
        {
            get
            {
                return this.textBoxApplication1.Font;
            }
            set
            {
                this.textBoxApplication1.Font = value;
            }
        }

        public Font textBoxApplication2_Font
        {
            get
            {
                return this.textBoxApplication2.Font;
            }
            set
            {
                this.textBoxApplication2.Font = value;
            }
        }

        /// <summary>
        /// Unlike most text properties here, the serial-number setter assigns without comparing
        /// first.
        /// </summary>
        public string textBoxSerialNumber_Text
        {
            get
            {
                return this.textBoxSerialNumber.Text;
            }
            set
            {
                this.textBoxSerialNumber.Text = value;
            }
        }

    }
}
