/*
 * Wraps the designer-built tune screen so presenter logic can drive it without touching controls.
 * The constructor stores the serial connection, creates the presenter with this view, and then
 * sends button clicks, continent changes and disposal out through public events. The presenter
 * reads and writes the frequency, data rate and beam combo boxes and the sent and used frequency
 * boxes through plain string and index properties. It fills the beam list through that box's live
 * item collection. Because ControlLoaded is raised inside the constructor, only handlers attached
 * while the presenter is being constructed can receive it.
 */
using CommonCode;
using System;
using System.Windows.Forms;

namespace PM3
{
    public class LBandTuneControlView : LBandTuneControl, ILBandTuneControlView
    {
        // ItemVeiw - Fires when the close button pressed
        public event EventHandler buttonCloseClick;

        // ItemVeiw - Fires when the Control loaded
        public event EventHandler ControlLoaded;

        // ItemVeiw - Fires when the Control Disposed
        public event EventHandler ControlDisposed;

        // ItemVeiw - Fires when the Manual Tune button is pressed pressed
        public event EventHandler buttonManualTuneClick;

        // ItemVeiw - Fires when the Automatic Tune button is pressed
        public event EventHandler buttonAutomaticTuneClick;

        // ItemVeiw - Fires when the Tune By Name button is pressed
        public event EventHandler buttonTuneNameClick;

        // ItemVeiw - Fires when there has been a selection change in the Continent Combo Box
        public event EventHandler comboBoxContinentSelectedIndexChanged;

        /// <summary>
        /// Member Variables
        /// </summary>
        private SerialConnection _myConnection = null;

        /// <summary>
        /// Read-only; returns the connection passed to the constructor as given, with no null
        /// check.
        /// </summary>
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public LBandTuneControlView(SerialConnection inConnection)
        {
            // Assigned before the presenter is built, so SerialConnection already returns it if
            // the presenter reads it while it is constructed.
            _myConnection = inConnection;

            ILBandTuneControlView theView = this;
            // Outside code can only get this view after the constructor returns, so anything the
            // presenter's constructor subscribes is the only listener ControlLoaded can reach
            // below.
            LBandTuneControlPresenter thePresenter = new LBandTuneControlPresenter(theView);

            // Hook events
            this.buttonClose.Click +=new EventHandler(buttonClose_Click);
            this.buttonAutomaticTune.Click += new EventHandler(buttonAutomaticTune_Click);
            this.buttonManualTune.Click+=new EventHandler(buttonManualTune_Click);
            this.buttonTuneName.Click += new EventHandler(buttonTuneName_Click);
            this.comboBoxContinent.SelectedIndexChanged += new EventHandler(comboBoxContinent_SelectedIndexChanged);
            // Disposal is passed on as ControlDisposed, with the view itself as sender.
            this.Disposed += new EventHandler(LBandTuneControlView_Disposed);

            // If anybody is listening let them know we are up and running.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());
        }

        void LBandTuneControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null) ControlDisposed(sender, e);
        }

        private void comboBoxContinent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards the combo box, not the view, as sender. This also fires when
            // comboBoxContinent_SelectedIndex is set in code to a different index, because that
            // changes the selection.
            if (comboBoxContinentSelectedIndexChanged != null) comboBoxContinentSelectedIndexChanged(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Each click forwarder passes the button as sender. With no subscribers the event is
            // null and the click is dropped.
            if (buttonCloseClick != null) buttonCloseClick(sender, e);
        }

        private void buttonAutomaticTune_Click(object sender, EventArgs e)
        {
            if (buttonAutomaticTuneClick != null) buttonAutomaticTuneClick(sender, e);
        }

        private void buttonManualTune_Click(object sender, EventArgs e)
        {
            if (buttonManualTuneClick != null) buttonManualTuneClick(sender, e);
        }

        private void buttonTuneName_Click(object sender, EventArgs e)
        {
            if (buttonTuneNameClick != null) buttonTuneNameClick(sender, e);
        }

        public string comboBoxManualFreq_Text
        {
            get
            {
                return this.comboBoxManualFreq.Text;
            }
            set
            {
                // Writes only when the text differs, so a repeated value leaves the control
                // untouched; every text property in this class does the same.
                if (this.comboBoxManualFreq.Text != value) this.comboBoxManualFreq.Text = value;
            }
        }

        public string comboBoxManualDatarate_Text
        {
            get
            {
                return this.comboBoxManualDatarate.Text;
            }
            set
            {
                if (this.comboBoxManualDatarate.Text != value) this.comboBoxManualDatarate.Text = value;
            }
        }

        public string comboBoxBeam_Text
        {
            get
            {
                return this.comboBoxBeam.Text;
            }
            set
            {
                if (this.comboBoxBeam.Text != value) this.comboBoxBeam.Text = value;
            }
        }

        /// <summary>
        /// Returns the combo box's live collection, so adding or clearing items changes the shown
        /// list at once. Clearing it also leaves comboBoxBeam_SelectedIndex at -1.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxBeam_Items
        {
            get
            {
                return this.comboBoxBeam.Items;
            }
        }

        public int comboBoxContinent_SelectedIndex
        {
            get
            {
                return this.comboBoxContinent.SelectedIndex;
            }
            set
            {
                // Unlike the text setters, this assigns without comparing. An index outside -1 to
                // Items.Count-1 throws ArgumentOutOfRangeException, and a changed index raises
                // comboBoxContinentSelectedIndexChanged back to listeners.
                this.comboBoxContinent.SelectedIndex = value;
            }
        }

        public int comboBoxBeam_SelectedIndex
        {
            get
            {
                return this.comboBoxBeam.SelectedIndex;
            }
            set
            {
                // Same range rule as the continent index, but beam selection changes are not
                // forwarded as an event.
                this.comboBoxBeam.SelectedIndex = value;
            }
        }

        public string textBoxSentFrequency_Text
        {
            get
            {
                return this.textBoxSentFrequency.Text;
            }
            set
            {
                if (this.textBoxSentFrequency.Text != value) this.textBoxSentFrequency.Text = value;
            }
        }

        public string textBoxUsedFrequency_Text
        {
            get
            {
                return this.textBoxUsedFrequency.Text;
            }
            set
            {
                if (this.textBoxUsedFrequency.Text != value) this.textBoxUsedFrequency.Text = value;
            }
        }
    }
}
