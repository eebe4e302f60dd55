/*
 * Wraps the designer-built BeaconTuneControl as a passive view that a presenter drives through
 * IBeaconTuneControlView. The constructor stores the serial connection, creates a
 * BeaconTuneControlPresenter with this view, and hooks each button click and combo box selection
 * change. Each of those control events is re-raised as a public event for subscribers. The
 * interface properties pass reads and writes of the combo boxes' items, indexes, text and enabled
 * flags, and the Tune Name button's enabled flag, straight to the controls. Disposal of the
 * control is forwarded as ControlDisposed.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    /// <summary> Allows to parameterize PM3 beacon.
    /// </summary>
    public class BeaconTuneControlView : BeaconTuneControl, IBeaconTuneControlView
    {
        /// <summary>
        /// Set only in the constructor and exposed through the read-only SerialConnection property,
        /// so the connection stays the same for the life of the control.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;
        /// <summary>
        /// Raised once, at the end of the constructor, so only handlers attached while the
        /// constructor runs, such as in the presenter's constructor, ever receive it.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonManualTuneClick;
        public event EventHandler buttonAutomaticTuneClick;
        public event EventHandler buttonTuneDatabaseClick;
        public event EventHandler buttonTuneNameClick;
        public event EventHandler comboBoxRegionSelectedIndexChanged;
        public event EventHandler comboBoxCountrySelectedIndexChanged;
        public event EventHandler comboBoxStationSelectedIndexChanged;
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public BeaconTuneControlView(CommonCode.SerialConnection inConnection)
        {
            // save connection to PM3 beacon
            _myConnection = inConnection;

            // Create the presenter, passing in a reference to this interface.
            IBeaconTuneControlView myView = this;
            // The presenter is created before the control events are hooked and before
            // ControlLoaded is raised, so any handler it attaches to this view during its own
            // construction is in place when ControlLoaded fires. The view keeps no field for the
            // presenter.
            BeaconTuneControlPresenter myPresenter = new BeaconTuneControlPresenter(myView);

            // hook up all the events that this user control will use
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonAutomaticTune.Click += new System.EventHandler(this.buttonAutomaticTune_Click);
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            this.buttonTuneDatabase.Click += new System.EventHandler(this.buttonTuneDatabase_Click);
            this.buttonTuneName.Click += new System.EventHandler(this.buttonTuneName_Click);
            this.comboBoxRegion.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegion_SelectedIndexChanged);
            this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
            this.comboBoxStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxStation_SelectedIndexChanged);

            // Component raises Disposed when Dispose runs; the handler turns it into
            // ControlDisposed so subscribers can release what they hold.
            this.Disposed += new EventHandler(BeaconTuneControlView_Disposed);

            // The null check skips raising when nothing subscribed, which would otherwise throw a
            // NullReferenceException.
            if (this.ControlLoaded != null)
                this.ControlLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Like every forwarding handler below, this passes on the original sender, which is the
        /// combo box or button rather than this view, together with the same EventArgs, and does
        /// nothing when no handler is attached.
        /// </summary>
        private void comboBoxStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxStationSelectedIndexChanged != null)
                comboBoxStationSelectedIndexChanged(sender, e);
        }

        private void comboBoxRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRegionSelectedIndexChanged != null)
                comboBoxRegionSelectedIndexChanged(sender, e);
        }

        private void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCountrySelectedIndexChanged != null)
                comboBoxCountrySelectedIndexChanged(sender, e);
        }
        private void buttonAutomaticTune_Click(object sender, EventArgs e)
        {
            if (buttonAutomaticTuneClick != null)
                buttonAutomaticTuneClick(sender, e);
        }

        private void buttonManualTune_Click(object sender, EventArgs e)
        {
            if (buttonManualTuneClick != null)
                buttonManualTuneClick(sender, e);
        }

        private void buttonTuneDatabase_Click(object sender, EventArgs e)
        {
            if (buttonTuneDatabaseClick != null)
                buttonTuneDatabaseClick(sender, e);
        }

        private void buttonTuneName_Click(object sender, EventArgs e)
        {
            if (buttonTuneNameClick != null)
                buttonTuneNameClick(sender, e);
        }

        /// <summary>
        /// Here the sender is this view itself, because the handler is attached to the view's own
        /// Disposed event.
        /// </summary>
        private void BeaconTuneControlView_Disposed(object sender, EventArgs e)
        {
            if (this.ControlDisposed != null)
                this.ControlDisposed(sender, e); 
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }

        #region IBeaconTuneControlView Members
        /// <summary>
        /// Writing SelectedIndex follows ComboBox rules: -1 clears the selection, and a value below
        /// -1 or at or beyond the item count throws ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxManualFreq_SelectedIndex
        {
            get
            {
                return this.comboBoxManualFreq.SelectedIndex;
            }
            set
            {
                this.comboBoxManualFreq.SelectedIndex = value;
            }
        }

        public int comboBoxManualMSK_SelectedIndex
        {
            get
            {
                return this.comboBoxManualMSK.SelectedIndex;
            }
            set
            {
                this.comboBoxManualMSK.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Returns the live Items collection, so items added or removed through it show in the
        /// combo box at once; there is no copy.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxManualFreq_Items { get { return this.comboBoxManualFreq.Items; } }

        public ComboBox.ObjectCollection comboBoxManualMSK_Items { get { return this.comboBoxManualMSK.Items; } }

        public string comboBoxManualFreq_Text 
        { 
            get { return this.comboBoxManualFreq.Text; } 
            set 
            {
                // Assigning only when the text differs avoids a no-op write, since setting a
                // ComboBox's Text can select a matching item and raise change events.
                if (this.comboBoxManualFreq.Text != value) this.comboBoxManualFreq.Text = value; 
            } 
        }

        public string comboBoxManualMSK_Text
        {
            get { return this.comboBoxManualMSK.Text; }
            set
            {
                if (this.comboBoxManualMSK.Text != value) this.comboBoxManualMSK.Text = value;
            }
        }

        public ComboBox.ObjectCollection comboBoxCountry_Items { get { return this.comboBoxCountry.Items; } }

        /// <summary>
        /// Plain pass-through to the combo box's Enabled flag; disabling it stops user selection
        /// but not writes through these properties.
        /// </summary>
        public bool comboBoxCountry_Enabled { get { return this.comboBoxCountry.Enabled; } set { this.comboBoxCountry.Enabled = value; } }

        public string comboBoxCountry_Text 
        { 
            get { return this.comboBoxCountry.Text; } 
            set 
            {
                // Text on the country box is wired to selection: a text that matches an item can
                // change the index and so raise comboBoxCountrySelectedIndexChanged through the
                // handler above.
                if (this.comboBoxCountry.Text != value) this.comboBoxCountry.Text = value; 
            } 
        }

        public string comboBoxRegion_Text
        {
            get { return this.comboBoxRegion.Text; }
            set
            {
                if (this.comboBoxRegion.Text != value) this.comboBoxRegion.Text = value;
            }
        }

        public string comboBoxStation_Text
        {
            get { return this.comboBoxStation.Text; }
            set
            {
                if (this.comboBoxStation.Text != value) this.comboBoxStation.Text = value;
            }
        }

        public bool comboBoxRegion_Enabled { get { return this.comboBoxRegion.Enabled; } set { this.comboBoxRegion.Enabled = value; } }

        public bool comboBoxStation_Enabled { get { return this.comboBoxStation.Enabled; } set { this.comboBoxStation.Enabled = value; } }

        public ComboBox.ObjectCollection comboBoxStation_Items { get { return this.comboBoxStation.Items; } }

        public ComboBox.ObjectCollection comboBoxRegion_Items { get { return this.comboBoxRegion.Items; } }

        /// <summary>
        /// Writing a different index raises SelectedIndexChanged, which
        /// comboBoxRegion_SelectedIndexChanged forwards as comboBoxRegionSelectedIndexChanged.
        /// Setting it from inside a subscriber to that event therefore runs the subscriber again.
        /// The station and country indexes below behave the same way.
        /// </summary>
        public int comboBoxRegion_SelectedIndex
        {
            get
            {
                return this.comboBoxRegion.SelectedIndex;
            }
            set
            {
                this.comboBoxRegion.SelectedIndex = value;
            }
        }

        public int comboBoxStation_SelectedIndex
        {
            get
            {
                return this.comboBoxStation.SelectedIndex;
            }
            set
            {
                this.comboBoxStation.SelectedIndex = value;
            }
        }

        public int comboBoxCountry_SelectedIndex
        {
            get
            {
                return this.comboBoxCountry.SelectedIndex;
            }
            set
            {
                this.comboBoxCountry.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Lets the presenter switch the Tune Name button on or off; while it is disabled, no
        /// buttonTuneNameClick events arrive.
        /// </summary>
        public bool buttonTuneName_Enabled { get { return this.buttonTuneName.Enabled; } set { this.buttonTuneName.Enabled = value; } }
        #endregion
    }
}
