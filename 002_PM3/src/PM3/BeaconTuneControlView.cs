/*
 * Exposes the beacon tuning controls inherited from BeaconTuneControl through
 * IBeaconTuneControlView, so a presenter can read selections, fill lists and react to user
 * actions. The constructor keeps the serial connection and creates a BeaconTuneControlPresenter
 * with itself. It then routes every button click, the region, country and station selection
 * changes, and disposal into private forwarders that re-raise them as the view's public events.
 * The remaining properties pass through to single controls. The Items properties hand out the live
 * combo box collections, so callers change the lists in place.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    public class BeaconTuneControlView : BeaconTuneControl, IBeaconTuneControlView
    {
        /// <summary>
        /// One backing delegate per public event. Each is null until subscribed, so every forwarder
        /// checks it before invoking.
        /// </summary>
        private EventHandler controlLoaded;
        private EventHandler controlDisposed;
        private EventHandler buttonCloseClicked;
        private EventHandler buttonManualTuneClicked;
        private EventHandler buttonAutomaticTuneClicked;
        private EventHandler buttonTuneDatabaseClicked;
        private EventHandler buttonTuneNameClicked;
        private EventHandler comboBoxRegionSelectedChanged;
        private EventHandler comboBoxCountrySelectedChanged;
        private EventHandler comboBoxStationSelectedChanged;
        /// <summary>
        /// Set once in the constructor and exposed read-only through SerialConnection.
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
        /// <summary>
        /// Like the other events, subscribing here only stores the handler. Nothing is raised until
        /// the matching control event fires.
        /// </summary>
        public event EventHandler buttonManualTuneClick
        {
            add { buttonManualTuneClicked += value; }
            remove { buttonManualTuneClicked -= value; }        
        }
        public event EventHandler buttonAutomaticTuneClick
        {
            add { buttonAutomaticTuneClicked += value; }
            remove { buttonAutomaticTuneClicked -= value; }
        }
        public event EventHandler buttonTuneDatabaseClick
        {
            add { buttonTuneDatabaseClicked += value; }
            remove { buttonTuneDatabaseClicked -= value; }
        }
        public event EventHandler buttonTuneNameClick
        {
            add { buttonTuneNameClicked += value; }
            remove { buttonTuneNameClicked -= value; }
        }
        public event EventHandler comboBoxRegionSelectedIndexChanged
        {
            add { comboBoxRegionSelectedChanged += value; }
            remove { comboBoxRegionSelectedChanged -= value; }
        }
        public event EventHandler comboBoxCountrySelectedIndexChanged
        {
            add { comboBoxCountrySelectedChanged += value; }
            remove { comboBoxCountrySelectedChanged -= value; }
        }
        public event EventHandler comboBoxStationSelectedIndexChanged
        {
            add { comboBoxStationSelectedChanged += value; }
            remove { comboBoxStationSelectedChanged -= value; }
        }

        public CommonCode.SerialConnection SerialConnection
        {
            get
            {
                return this._myConnection;
            }
        }

        public BeaconTuneControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            IBeaconTuneControlView view = this;
            // Created after the connection is stored, so the presenter can already read
            // SerialConnection from the view during its own construction. The view keeps no
            // reference to the presenter.
            new BeaconTuneControlPresenter(view);

            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonAutomaticTune.Click += new System.EventHandler(this.buttonAutomaticTune_Click);
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            this.buttonTuneDatabase.Click += new System.EventHandler(this.buttonTuneDatabase_Click);
            this.buttonTuneName.Click += new System.EventHandler(this.buttonTuneName_Click);
            // Only the region, country and station boxes forward selection changes. The manual
            // frequency and MSK boxes raise no view event, so their state is reachable only
            // through the properties below.
            this.comboBoxRegion.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegion_SelectedIndexChanged);
            this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
            this.comboBoxStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxStation_SelectedIndexChanged);
            this.Disposed += new EventHandler(BeaconTuneControlView_Disposed);

            // Raised last, after all wiring. Only handlers attached before this line, such as any
            // attached inside the presenter constructor, receive it. Later subscribers miss it.
            if (controlLoaded != null) controlLoaded(this, new System.EventArgs());
            
        }

        /// <summary>
        /// Selection forwarders pass the combo box as sender. They also fire when the presenter
        /// sets one of the SelectedIndex properties below, because ComboBox raises
        /// SelectedIndexChanged for changes made in code as well.
        /// </summary>
        void comboBoxStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxStationSelectedChanged != null) comboBoxStationSelectedChanged(sender, e);
        }

        void comboBoxRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRegionSelectedChanged != null) comboBoxRegionSelectedChanged(sender, e);
        }

        void comboBoxCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCountrySelectedChanged != null) comboBoxCountrySelectedChanged(sender, e);
        }

        void buttonAutomaticTune_Click(object sender, EventArgs e)
        {
            if (buttonAutomaticTuneClicked != null) buttonAutomaticTuneClicked(sender, e);
        }

        void buttonManualTune_Click(object sender, EventArgs e)
        {
            if (buttonManualTuneClicked != null) buttonManualTuneClicked(sender, e);
        }

        void buttonTuneDatabase_Click(object sender, EventArgs e)
        {
            if (buttonTuneDatabaseClicked != null) buttonTuneDatabaseClicked(sender, e);
        }

        void buttonTuneName_Click(object sender, EventArgs e)
        {
            if (buttonTuneNameClicked != null) buttonTuneNameClicked(sender, e);
        }

        /// <summary>
        /// Forwards disposal with the original sender and arguments, so handlers see this control
        /// as sender.
        /// </summary>
        void BeaconTuneControlView_Disposed(object sender, EventArgs e)
        {
            if (controlDisposed != null) controlDisposed(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClicked != null) buttonCloseClicked(sender, e);
        }

        /// <summary>
        /// Setting SelectedIndex to -1 clears the selection. Values below -1, or at or above
        /// Items.Count, make ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxManualFreq_SelectedIndex
        {
            get { return comboBoxManualFreq.SelectedIndex; }
            set { comboBoxManualFreq.SelectedIndex = value; }
        }

        public int comboBoxManualMSK_SelectedIndex
        {
            get { return comboBoxManualMSK.SelectedIndex; }
            set { comboBoxManualMSK.SelectedIndex = value; }
        }

        /// <summary>
        /// Returns the combo box's own ObjectCollection, so Add, Clear or Remove on the result
        /// change the drop-down directly.
        /// </summary>
        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxManualFreq_Items
        {
            get { return comboBoxManualFreq.Items; }
        }

        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxManualMSK_Items
        {
            get { return comboBoxManualMSK.Items; }
        }

        /// <summary>
        /// Text setters write only when the text differs. Enabled and SelectedIndex setters always
        /// assign.
        /// </summary>
        public string comboBoxManualFreq_Text
        {
            get { return comboBoxManualFreq.Text; }
            set 
            {
                if (this.comboBoxManualFreq.Text != value)
                    this.comboBoxManualFreq.Text = value;
            }
        }

        public string comboBoxManualMSK_Text
        {
            get { return comboBoxManualMSK.Text; }
            set 
            {
                if (this.comboBoxManualMSK.Text != value)
                    this.comboBoxManualMSK.Text = value;
            }
        }

        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxCountry_Items
        {
            get
            {
                return this.comboBoxCountry.Items;
            }
        }

        /// <summary>
        /// Enabling and disabling the region, country and station boxes is left to the caller; this
        /// class never changes Enabled itself.
        /// </summary>
        public bool comboBoxCountry_Enabled
        {
            get
            {
                return this.comboBoxCountry.Enabled;
            }
            set
            {
                this.comboBoxCountry.Enabled = value;
            }
        }

        public string comboBoxCountry_Text
        {
            get
            {
                return this.comboBoxCountry.Text;
            }
            set
            {
                if (this.comboBoxCountry.Text != value)
                    this.comboBoxCountry.Text = value;
            }
        }

        public string comboBoxRegion_Text
        {
            get
            {
                return this.comboBoxRegion.Text;
            }
            set
            {
                if (this.comboBoxRegion.Text != value)
                    this.comboBoxRegion.Text = value;
            }
        }

        public string comboBoxStation_Text
        {
            get
            {
                return this.comboBoxStation.Text;
            }
            set
            {
                if (this.comboBoxStation.Text != value)
                    this.comboBoxStation.Text = value;
            }
        }

        public bool comboBoxRegion_Enabled
        {
            get
            {
                return this.comboBoxRegion.Enabled;
            }
            set
            {
                this.comboBoxRegion.Enabled = value;
            }
        }

        public bool comboBoxStation_Enabled
        {
            get
            {
                return this.comboBoxStation.Enabled;
            }
            set
            {
                this.comboBoxStation.Enabled = value;
            }
        }

        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxStation_Items
        {
            get { return comboBoxStation.Items; }
        }

        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxRegion_Items
        {
            get { return comboBoxRegion.Items; }
        }

        /// <summary>
        /// Assigning a new index here raises comboBoxRegionSelectedIndexChanged through the
        /// forwarder above. Setting the region, country or station index from a handler of those
        /// same events can therefore trigger further selection events.
        /// </summary>
        public int comboBoxRegion_SelectedIndex
        {
            get { return comboBoxRegion.SelectedIndex; }
            set { comboBoxRegion.SelectedIndex = value; }
        }

        public int comboBoxStation_SelectedIndex
        {
            get { return comboBoxStation.SelectedIndex; }
            set { comboBoxStation.SelectedIndex = value; }
        }

        public int comboBoxCountry_SelectedIndex
        {
            get { return comboBoxCountry.SelectedIndex; }
            set { comboBoxCountry.SelectedIndex = value; }
        }

        /// <summary>
        /// The tune-by-name button is the only button whose Enabled state is exposed through this
        /// view.
        /// </summary>
        public bool buttonTuneName_Enabled
        {
            get { return buttonTuneName.Enabled; }
            set { buttonTuneName.Enabled = value; }
        }
    }
}
