/*
 * Wraps a settings control in a passive view: the constructor stores a serial connection, creates
 * a presenter over the view's IBaseControlView reference, routes each control's WinForms event to
 * a matching public event of this class, and finally raises ControlLoaded. The presenter, or any
 * other holder of the view, then reacts to those events and reads or writes control state through
 * the thin property and method wrappers further down. Every forwarding handler passes the original
 * sender and arguments on unchanged, and does nothing when its event has no subscribers. Setting
 * checked, selected-index, numeric value or status text from code can raise the matching control
 * event, which the forwarding then hands straight back to subscribers, so presenter code that
 * writes these from inside its own handlers must expect re-entry.
 */
using System;
using System.Windows.Forms;
using PM2;
using CommonCode;
using System.IO.Ports; // For serial port functionality
using canlibCLSNET;

namespace PM3
{
    /// <summary>
    /// View class to build presenter code
    /// </summary>
    public class BaseControlView : BaseControl, IBaseControlView
    {
        /// <summary>
        /// Serial connection handed in at construction and never reassigned in this class; it is
        /// only exposed through SerialConnection, and nothing here opens, reads from or closes it.
        /// </summary>
        private CommonCode.SerialConnection _myConnection;

        /// <summary>
        /// Raised once, as the constructor's last step, so only handlers attached before that step
        /// (for example while the presenter is being constructed) can receive it; a subscriber
        /// added after the view is built never sees it.
        /// </summary>
        public event EventHandler ControlLoaded;
        /// <summary>
        /// Raised from BaseControlView_Disposed with the view itself as sender, so it follows any
        /// disposal of the view, not only one that starts from the close button.
        /// </summary>
        public event EventHandler ControlDisposed;
        /// <summary>
        /// Each of the following events mirrors exactly one control event; subscribers attach here
        /// instead of to the controls themselves.
        /// </summary>
        public event EventHandler buttonCloseClick;
        public event EventHandler numericUpDownBaseCoordsValueChanged;
        public event EventHandler buttonManualAverageClick;
        public event EventHandler buttonReAverageClick;
        public event EventHandler buttonSetNewReferenceClick;
        public event EventHandler comboBoxSetMethodSelectedIndexChanged;
        public event EventHandler labelBaseStatusTextChanged;
        public event EventHandler comboBoxDMSSelectedIndexChanged;
        public event EventHandler comboBoxDMS2SelectedIndexChanged;
        public event EventHandler comboBoxAltitudeSelectedIndexChanged;
        public event EventHandler comboBoxRefLatDMSSelectedIndexChanged;
        public event EventHandler comboBoxLonRefDMSSelectedIndexChanged;
        public event EventHandler comboBoxAltRefUnitSelectedIndexChanged;
        public event EventHandler checkBoxBaseModeCheckStateChanged;
        public event EventHandler checkBoxSBASNoRTKModeCheckStateChanged;
        public event EventHandler checkBoxFixedLocationModeCheckStateChanged;
        public event EventHandler checkBoxGNSSOut_GPSCheckStateChanged;
        public event EventHandler checkBoxGNSSOut_GLONASSCheckStateChanged;
        public event EventHandler checkBoxGNSSOut_GALILEOCheckStateChanged;
        public event EventHandler checkBoxGNSSOut_BeiDouCheckStateChanged;
        public event EventHandler checkBoxGNSSOut_CMRpCheckStateChanged;
        public event EventHandler checkBoxRTCM3_1004CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1005CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1006CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1007CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1008CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1012CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1019CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1020CheckStateChanged;
        public event EventHandler checkBoxRTCM3_4011CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1033CheckStateChanged;
        public event EventHandler checkBoxRTCM3_1104CheckStateChanged;
        public event EventHandler checkBoxRTCM3_MSM2CheckStateChanged;
        public event EventHandler checkBoxRTCM3_MSM3CheckStateChanged;
        public event EventHandler checkBoxRTCM3_MSM4CheckStateChanged;
        
        /// <summary>
        /// The serial port.
        /// The BaseConfig must have access to this, to be able to create
        /// the thread that accepts data events.
        /// </summary>
        public CommonCode.SerialConnection SerialConnection
        {
            // Returns the exact reference passed to the constructor, null included, since the
            // constructor does not check it.
            get { return _myConnection; }
        }

        /// <summary>
        /// Base control constructor
        /// </summary>
        public BaseControlView(CommonCode.SerialConnection inConnection)
        {
            _myConnection = inConnection;

            IBaseControlView view = this;
            // The presenter is created before any control event is wired below, so control values
            // it sets while being constructed raise none of this view's events. Its reference is
            // not kept in a field here.
            new BaseControlPresenter(view);

            // Each control event is routed to a forwarding method that re-raises the matching
            // public event; adding a control to this scheme takes a new event, a forwarding method
            // and a wiring line here, or its changes reach no subscriber.
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // Disposed belongs to the view itself, so ControlDisposed fires on any call to
            // Dispose, whatever triggered it.
            this.Disposed += new EventHandler(BaseControlView_Disposed);

            buttonManualAverage.Click += new EventHandler(buttonManualAverage_Click);
            buttonReAverage.Click += new EventHandler(buttonReAverage_Click);
            buttonSetNewReference.Click += new EventHandler(buttonSetNewReference_Click);
            // ValueChanged fires for user edits and also for assignments made through
            // numericUpDownBaseCoords_Value, so subscribers cannot tell the two apart from the
            // event alone.
            numericUpDownBaseCoords.ValueChanged += new EventHandler(numericUpDownBaseCoords_ValueChanged);
            // A label takes no user input, so this wiring only reports text that code writes; each
            // real change made through labelBaseStatus_Text therefore returns to subscribers as
            // labelBaseStatusTextChanged.
            labelBaseStatus.TextChanged += new EventHandler(labelBaseStatus_TextChanged);
            // SelectedIndexChanged fires on a user pick and also when code sets SelectedIndex,
            // including setting it to -1 to clear the selection.
            comboBoxDMS.SelectedIndexChanged += new EventHandler(comboBoxDMS_SelectedIndexChanged);
            comboBoxDMS2.SelectedIndexChanged += new EventHandler(comboBoxDMS2_SelectedIndexChanged);
            comboBoxAltitude.SelectedIndexChanged += new EventHandler(comboBoxAltitude_SelectedIndexChanged);
            comboBoxRefLatDMS.SelectedIndexChanged += new EventHandler(comboBoxRefLatDMS_SelectedIndexChanged);
            comboBoxLonRefDMS.SelectedIndexChanged += new EventHandler(comboBoxLonRefDMS_SelectedIndexChanged);
            comboBoxAltRefUnit.SelectedIndexChanged += new EventHandler(comboBoxAltRefUnit_SelectedIndexChanged);
            // CheckStateChanged follows the same changes as Checked on a two-state box, and fires
            // whether the change comes from a click or from code setting Checked.
            checkBoxBaseMode.CheckStateChanged += new EventHandler(checkBoxBaseMode_CheckStateChanged);
            checkBoxSBASNoRTKMode.CheckStateChanged += new EventHandler(checkBoxSBASNoRTKMode_CheckStateChanged);
            checkBoxFixedLocationMode.CheckStateChanged += new EventHandler(checkBoxFixedLocationMode_CheckStateChanged);
            comboBoxSetMethod.SelectedIndexChanged += new EventHandler(comboBoxSetMethod_SelectedIndexChanged);
            checkBoxGNSSOut_GPS.CheckStateChanged += new EventHandler(checkBoxGNSSOut_GPS_CheckStateChanged);
            checkBoxGNSSOut_GLONASS.CheckStateChanged += new EventHandler(checkBoxGNSSOut_GLONASS_CheckStateChanged);
            checkBoxGNSSOut_GALILEO.CheckStateChanged += new EventHandler(checkBoxGNSSOut_GALILEO_CheckStateChanged);
            checkBoxGNSSOut_BeiDou.CheckStateChanged += new EventHandler(checkBoxGNSSOut_BeiDou_CheckStateChanged);
            checkBoxGNSSOut_CMRp.CheckStateChanged += new EventHandler(checkBoxGNSSOut_CMRp_CheckStateChanged);
            checkBoxRTCM3_1004.CheckStateChanged += new EventHandler(checkBoxRTCM3_1004_CheckStateChanged);
            checkBoxRTCM3_1005.CheckStateChanged += new EventHandler(checkBoxRTCM3_1005_CheckStateChanged);
            checkBoxRTCM3_1006.CheckStateChanged += new EventHandler(checkBoxRTCM3_1006_CheckStateChanged);
            checkBoxRTCM3_1007.CheckStateChanged += new EventHandler(checkBoxRTCM3_1007_CheckStateChanged);
            checkBoxRTCM3_1008.CheckStateChanged += new EventHandler(checkBoxRTCM3_1008_CheckStateChanged);
            checkBoxRTCM3_1012.CheckStateChanged += new EventHandler(checkBoxRTCM3_1012_CheckStateChanged);
            checkBoxRTCM3_1019.CheckStateChanged += new EventHandler(checkBoxRTCM3_1019_CheckStateChanged);
            checkBoxRTCM3_1020.CheckStateChanged += new EventHandler(checkBoxRTCM3_1020_CheckStateChanged);
            checkBoxRTCM3_4011.CheckStateChanged += new EventHandler(checkBoxRTCM3_4011_CheckStateChanged);
            checkBoxRTCM3_1033.CheckStateChanged += new EventHandler(checkBoxRTCM3_1033_CheckStateChanged);
            checkBoxRTCM3_1104.CheckStateChanged += new EventHandler(checkBoxRTCM3_1104_CheckStateChanged);
            checkBoxRTCM3_MSM2.CheckStateChanged += new EventHandler(checkBoxRTCM3_MSM2_CheckStateChanged);
            checkBoxRTCM3_MSM3.CheckStateChanged += new EventHandler(checkBoxRTCM3_MSM3_CheckStateChanged);
            checkBoxRTCM3_MSM4.CheckStateChanged += new EventHandler(checkBoxRTCM3_MSM4_CheckStateChanged);

            // Load Event
            if (ControlLoaded != null)
            {
                // The null check matters because the event may have no subscribers at this point;
                // the arguments carry no data.
                ControlLoaded(this, new EventArgs());
            }
        }

        /// <summary>
        /// Public, unlike the button and combo box forwarders, so outside code can call it to raise
        /// the GPS event directly. The sender passed on is the checkbox, not the view, so a
        /// subscriber can tell which control fired by comparing sender against it.
        /// </summary>
        public void checkBoxGNSSOut_GPS_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_GPSCheckStateChanged != null)
            {
                this.checkBoxGNSSOut_GPSCheckStateChanged(sender, e);
            }        
        }

        public void checkBoxGNSSOut_GLONASS_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_GLONASSCheckStateChanged != null)
            {
                this.checkBoxGNSSOut_GLONASSCheckStateChanged(sender, e);
            }
        }

        public void checkBoxGNSSOut_GALILEO_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_GALILEOCheckStateChanged != null)
            {
                this.checkBoxGNSSOut_GALILEOCheckStateChanged(sender, e);
            }
        }

        public void checkBoxGNSSOut_BeiDou_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_BeiDouCheckStateChanged != null)
            {
                this.checkBoxGNSSOut_BeiDouCheckStateChanged(sender, e);
            }
        }

        public void checkBoxGNSSOut_CMRp_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_CMRpCheckStateChanged != null)
            {
                this.checkBoxGNSSOut_CMRpCheckStateChanged(sender, e);
            }
        }

        /// <summary>
        /// Each RTCM3 box has its own handler and event, so subscribers get one event per box
        /// rather than one shared event that has to inspect the sender.
        /// </summary>
        public void checkBoxRTCM3_1004_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1004CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1004CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1005_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1005CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1005CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1006_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1006CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1006CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1007_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1007CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1007CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1008_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1008CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1008CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1012_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1012CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1012CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1019_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1019CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1019CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1020_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1020CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1020CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_4011_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_4011CheckStateChanged != null)
            {
                this.checkBoxRTCM3_4011CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_1033_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1033CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1033CheckStateChanged(sender, e);
            }
        }
        /// <summary>
        /// Same forwarding as the other RTCM3 boxes; a programmatic change through
        /// checkBoxRTCM3_1104_Checked also arrives here.
        /// </summary>
        public void checkBoxRTCM3_1104_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1104CheckStateChanged != null)
            {
                this.checkBoxRTCM3_1104CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_MSM2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM2CheckStateChanged != null)
            {
                this.checkBoxRTCM3_MSM2CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_MSM3_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM3CheckStateChanged != null)
            {
                this.checkBoxRTCM3_MSM3CheckStateChanged(sender, e);
            }
        }

        public void checkBoxRTCM3_MSM4_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM4CheckStateChanged != null)
            {
                this.checkBoxRTCM3_MSM4CheckStateChanged(sender, e);
            }
        }

        /// <summary>
        /// A presenter handler that sets checkBoxBaseMode_Checked to a new value comes straight
        /// back through this method, since that assignment raises CheckStateChanged again.
        /// </summary>
        public void checkBoxBaseMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxBaseModeCheckStateChanged != null)
            {
                this.checkBoxBaseModeCheckStateChanged(sender, e);
            }
        }

        public void checkBoxSBASNoRTKMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxSBASNoRTKModeCheckStateChanged != null)
            {
                this.checkBoxSBASNoRTKModeCheckStateChanged(sender, e);
            }
        }

        public void checkBoxFixedLocationMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxFixedLocationModeCheckStateChanged != null)
            {
                this.checkBoxFixedLocationModeCheckStateChanged(sender, e);
            }
        }
       
        /// <summary>
        /// Private, so it runs only through the Click wiring in the constructor; outside code
        /// raises buttonSetNewReferenceClick only by a real click or keyboard activation of the
        /// button.
        /// </summary>
        private void buttonSetNewReference_Click(object sender, EventArgs e)
        {
            if (buttonSetNewReferenceClick != null)
            {
                this.buttonSetNewReferenceClick(sender, e);
            }
        }

        /// <summary>
        /// Runs after the index has changed, so a subscriber reading
        /// comboBoxSetMethod_SelectedIndex sees the new value, which is -1 when the selection has
        /// been cleared.
        /// </summary>
        private void comboBoxSetMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSetMethodSelectedIndexChanged != null)
            {
                this.comboBoxSetMethodSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAltitudeSelectedIndexChanged != null)
            {
                this.comboBoxAltitudeSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxDMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDMSSelectedIndexChanged != null)
            {
                this.comboBoxDMSSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxDMS2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDMS2SelectedIndexChanged != null)
            {
                this.comboBoxDMS2SelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxRefLatDMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRefLatDMSSelectedIndexChanged != null)
            {
                this.comboBoxRefLatDMSSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxLonRefDMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxLonRefDMSSelectedIndexChanged != null)
            {
                this.comboBoxLonRefDMSSelectedIndexChanged(sender, e);
            }
        }

        private void comboBoxAltRefUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAltRefUnitSelectedIndexChanged != null)
            {
                this.comboBoxAltRefUnitSelectedIndexChanged(sender, e);
            }
        }
                
        /// <summary>
        /// Setting a value that differs from the current one raises the box's CheckStateChanged and
        /// so checkBoxGNSSOut_GPSCheckStateChanged; setting the same value changes nothing and
        /// raises nothing.
        /// </summary>
        public bool checkBoxGNSSOut_GPS_Checked
        {
            get { return checkBoxGNSSOut_GPS.Checked; }
            set { checkBoxGNSSOut_GPS.Checked = value; }
        }

        public bool checkBoxGNSSOut_GLONASS_Checked
        {
            get { return checkBoxGNSSOut_GLONASS.Checked; }
            set { checkBoxGNSSOut_GLONASS.Checked = value; }
        }

        public bool checkBoxGNSSOut_GALILEO_Checked
        {
            get { return checkBoxGNSSOut_GALILEO.Checked; }
            set { checkBoxGNSSOut_GALILEO.Checked = value; }
        }
        
        public bool checkBoxGNSSOut_BeiDou_Checked
        {
            get { return checkBoxGNSSOut_BeiDou.Checked; }
            set { checkBoxGNSSOut_BeiDou.Checked = value; }
        }

        public bool checkBoxGNSSOut_CMRp_Checked
        {
            get { return checkBoxGNSSOut_CMRp.Checked; }
            set { checkBoxGNSSOut_CMRp.Checked = value; }
        }

        /// <summary>
        /// Same behaviour as the GNSS accessors: writing a new value fires the matching RTCM3
        /// event, writing the current value is silent.
        /// </summary>
        public bool checkBoxRTCM3_1004_Checked
        {
            get { return checkBoxRTCM3_1004.Checked; }
            set { checkBoxRTCM3_1004.Checked = value; }
        }

        public bool checkBoxRTCM3_1005_Checked
        {
            get { return checkBoxRTCM3_1005.Checked; }
            set { checkBoxRTCM3_1005.Checked = value; }
        }

        public bool checkBoxRTCM3_1006_Checked
        {
            get { return checkBoxRTCM3_1006.Checked; }
            set { checkBoxRTCM3_1006.Checked = value; }
        }

        public bool checkBoxRTCM3_1007_Checked
        {
            get { return checkBoxRTCM3_1007.Checked; }
            set { checkBoxRTCM3_1007.Checked = value; }
        }

        public bool checkBoxRTCM3_1008_Checked
        {
            get { return checkBoxRTCM3_1008.Checked; }
            set { checkBoxRTCM3_1008.Checked = value; }
        }

        public bool checkBoxRTCM3_1012_Checked
        {
            get { return checkBoxRTCM3_1012.Checked; }
            set { checkBoxRTCM3_1012.Checked = value; }
        }

        public bool checkBoxRTCM3_1019_Checked
        {
            get { return checkBoxRTCM3_1019.Checked; }
            set { checkBoxRTCM3_1019.Checked = value; }
        }

        public bool checkBoxRTCM3_1020_Checked
        {
            get { return checkBoxRTCM3_1020.Checked; }
            set { checkBoxRTCM3_1020.Checked = value; }
        }

        public bool checkBoxRTCM3_4011_Checked
        {
            get { return checkBoxRTCM3_4011.Checked; }
            set { checkBoxRTCM3_4011.Checked = value; }
        }

        public bool checkBoxRTCM3_1033_Checked
        {
            get { return checkBoxRTCM3_1033.Checked; }
            set { checkBoxRTCM3_1033.Checked = value; }
        }
        public bool checkBoxRTCM3_1104_Checked
        {
            get { return checkBoxRTCM3_1104.Checked; }
            set { checkBoxRTCM3_1104.Checked = value; }
        }

        public bool checkBoxRTCM3_MSM2_Checked
        {
            get { return checkBoxRTCM3_MSM2.Checked; }
            set { checkBoxRTCM3_MSM2.Checked = value; }
        }

        public bool checkBoxRTCM3_MSM3_Checked
        {
            get { return checkBoxRTCM3_MSM3.Checked; }
            set { checkBoxRTCM3_MSM3.Checked = value; }
        }

        public bool checkBoxRTCM3_MSM4_Checked
        {
            get { return checkBoxRTCM3_MSM4.Checked; }
            set { checkBoxRTCM3_MSM4.Checked = value; }
        }

        /// <summary>
        /// Enabled only blocks user clicks; code can still set Checked on a disabled box, and that
        /// change still raises its event.
        /// </summary>
        public bool checkBoxGNSSOut_GPS_Enabled
        {
            get { return checkBoxGNSSOut_GPS.Enabled; }
            set { checkBoxGNSSOut_GPS.Enabled = value; }
        }

        public bool checkBoxGNSSOut_GLONASS_Enabled
        {
            get { return checkBoxGNSSOut_GLONASS.Enabled; }
            set { checkBoxGNSSOut_GLONASS.Enabled = value; }
        }

        public bool checkBoxGNSSOut_GALILEO_Enabled
        {
            get { return checkBoxGNSSOut_GALILEO.Enabled; }
            set { checkBoxGNSSOut_GALILEO.Enabled = value; }
        }

        public bool checkBoxGNSSOut_BeiDou_Enabled
        {
            get { return checkBoxGNSSOut_BeiDou.Enabled; }
            set { checkBoxGNSSOut_BeiDou.Enabled = value; }
        }

        /// <summary>
        /// Enabled wrappers exist for 1004 to 1012, 1033, 1104 and MSM2 to MSM4, plus GPS, GLONASS,
        /// GALILEO and BeiDou; 1019, 1020, 4011 and CMRp have none here, so their enabled state is
        /// not switched through this view.
        /// </summary>
        public bool checkBoxRTCM3_1004_Enabled
        {
            get { return checkBoxRTCM3_1004.Enabled; }
            set { checkBoxRTCM3_1004.Enabled = value; }
        }

        public bool checkBoxRTCM3_1005_Enabled
        {
            get { return checkBoxRTCM3_1005.Enabled; }
            set { checkBoxRTCM3_1005.Enabled = value; }
        }

        public bool checkBoxRTCM3_1006_Enabled
        {
            get { return checkBoxRTCM3_1006.Enabled; }
            set { checkBoxRTCM3_1006.Enabled = value; }
        }

        public bool checkBoxRTCM3_1007_Enabled
        {
            get { return checkBoxRTCM3_1007.Enabled; }
            set { checkBoxRTCM3_1007.Enabled = value; }
        }

        public bool checkBoxRTCM3_1008_Enabled
        {
            get { return checkBoxRTCM3_1008.Enabled; }
            set { checkBoxRTCM3_1008.Enabled = value; }
        }

        public bool checkBoxRTCM3_1012_Enabled
        {
            get { return checkBoxRTCM3_1012.Enabled; }
            set { checkBoxRTCM3_1012.Enabled = value; }
        }

        public bool checkBoxRTCM3_1033_Enabled
        {
            get { return checkBoxRTCM3_1033.Enabled; }
            set { checkBoxRTCM3_1033.Enabled = value; }
        }
        public bool checkBoxRTCM3_1104_Enabled
        {
            get { return checkBoxRTCM3_1104.Enabled; }
            set { checkBoxRTCM3_1104.Enabled = value; }
        }

        public bool checkBoxRTCM3_MSM2_Enabled
        {
            get { return checkBoxRTCM3_MSM2.Enabled; }
            set { checkBoxRTCM3_MSM2.Enabled = value; }
        }

        public bool checkBoxRTCM3_MSM3_Enabled
        {
            get { return checkBoxRTCM3_MSM3.Enabled; }
            set { checkBoxRTCM3_MSM3.Enabled = value; }
        }

        public bool checkBoxRTCM3_MSM4_Enabled
        {
            get { return checkBoxRTCM3_MSM4.Enabled; }
            set { checkBoxRTCM3_MSM4.Enabled = value; }
        }

        /// <summary>
        /// Mode checkbox state; as with the output boxes, writing a new value raises the matching
        /// mode event before this setter returns.
        /// </summary>
        public bool checkBoxBaseMode_Checked
        {
            get { return checkBoxBaseMode.Checked; }
            set { checkBoxBaseMode.Checked = value; }
        }

        public bool checkBoxSBASNoRTKMode_Checked
        {
            get { return checkBoxSBASNoRTKMode.Checked; }
            set { checkBoxSBASNoRTKMode.Checked = value; }
        }

        public bool checkBoxFixedLocationMode_Checked
        {
            get { return checkBoxFixedLocationMode.Checked; }
            set { checkBoxFixedLocationMode.Checked = value; }
        }

        /// <summary>
        /// Runs on every change to the status label text, including changes written through
        /// labelBaseStatus_Text.
        /// </summary>
        private void labelBaseStatus_TextChanged(object sender, EventArgs e)
        {
            if (labelBaseStatusTextChanged != null)
            {
                this.labelBaseStatusTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Fires for mouse and keyboard activation alike; while buttonManualAverage_Visible is
        /// false the user cannot trigger it, but the wiring stays in place.
        /// </summary>
        private void buttonManualAverage_Click(object sender, EventArgs e)
        {
            if (buttonManualAverageClick != null)
            {
                this.buttonManualAverageClick(sender, e);
            }
        }

        private void buttonReAverage_Click(object sender, EventArgs e)
        {
            if (buttonReAverageClick != null)
            {
                this.buttonReAverageClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards both user edits and code assignments, because both raise the numeric box's
        /// ValueChanged.
        /// </summary>
        private void numericUpDownBaseCoords_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownBaseCoordsValueChanged != null)
            {
                this.numericUpDownBaseCoordsValueChanged(sender, e);
            }
        }

        /// <summary>
        /// The sender here is the view, because this handler is attached to the view's own Disposed
        /// event rather than to a child control.
        /// </summary>
        private void BaseControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                this.ControlDisposed(sender, e);
            }
        }

        /// <summary>
        /// Base close event.
        /// BaseConfig class is listening to this.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing is left entirely to subscribers; nothing here hides or disposes the control,
            // so with no subscriber a click has no effect.
            if (buttonCloseClick != null)
            {
                this.buttonCloseClick(sender, e);
            }
        }

        public string labelBaseStatus_Text
        {
            get
            {
                return labelBaseStatus.Text;
            }
            set
            {
                // The guard skips the assignment when the label already shows this text, so a
                // repeated status update cannot produce a TextChanged callback and re-run
                // labelBaseStatusTextChanged subscribers.
                if (labelBaseStatus.Text != value)
                {
                    labelBaseStatus.Text = value;
                }
            }
        }


        /// <summary>
        /// Visible wrappers only show or hide; the button's Click wiring stays attached while it is
        /// hidden, but a hidden button cannot be clicked by the user.
        /// </summary>
        public bool buttonReAverage_Visible
        {
            get { return buttonReAverage.Visible; }
            set { buttonReAverage.Visible = value; }
        }

        public bool numericUpDownBaseCoords_Visible
        {
            get { return numericUpDownBaseCoords.Visible; }
            set { numericUpDownBaseCoords.Visible = value; }
        }

        

        /// <summary>
        /// Among the GNSS checkboxes, visibility is exposed only for GALILEO and BeiDou.
        /// </summary>
        public bool checkBoxGNSSOut_GALILEO_Visible
        {
            get { return checkBoxGNSSOut_GALILEO.Visible; }
            set { checkBoxGNSSOut_GALILEO.Visible = value; }
        }

        public bool checkBoxGNSSOut_BeiDou_Visible
        {
            get { return checkBoxGNSSOut_BeiDou.Visible; }
            set { checkBoxGNSSOut_BeiDou.Visible = value; }
        }

        /// <summary>
        /// The ComboBox accepts -1 (no selection) up to item count minus one; with three items the
        /// valid values are -1, 0, 1 and 2, and setting 3 throws ArgumentOutOfRangeException. A
        /// real change also raises comboBoxDMSSelectedIndexChanged.
        /// </summary>
        public int comboBoxDMS_SelectedIndex
        {
            get { return comboBoxDMS.SelectedIndex; }
            set { comboBoxDMS.SelectedIndex = value; }
        }

        /// <summary>
        /// Same index range rule as comboBoxDMS_SelectedIndex; writing a new index fires
        /// comboBoxAltitudeSelectedIndexChanged just as a user pick would.
        /// </summary>
        public int comboBoxAltitude_SelectedIndex
        {
            get { return comboBoxAltitude.SelectedIndex; }
            set { comboBoxAltitude.SelectedIndex = value; }
        }

        /// <summary>
        /// Writing this from code, for example when restoring a stored index, runs
        /// comboBoxSetMethodSelectedIndexChanged subscribers exactly as a user selection does.
        /// </summary>
        public int comboBoxSetMethod_SelectedIndex
        {
            get { return comboBoxSetMethod.SelectedIndex; }
            set { comboBoxSetMethod.SelectedIndex = value; }
        }

        /// <summary>
        /// Returns the raw box text with no parsing or checks, so "" or "abc" reaches the caller
        /// unchanged; converting and validating the averaging time is left to the caller.
        /// </summary>
        public string textBoxAveTime_Text
        {
            get
            {
                return textBoxAveTime.Text;
            }
            set
            {
                // The box is rewritten only when the text actually differs, so a refresh with the
                // same value leaves it untouched.
                if (textBoxAveTime.Text != value)
                {
                    textBoxAveTime.Text = value;
                }
            }
        }

        public bool textBoxAveTime_Visible
        {
            get { return textBoxAveTime.Visible; }
            set { textBoxAveTime.Visible = value; }
        }

        /// <summary>
        /// No TextChanged forwarding is wired for the coordinate text boxes, so subscribers learn
        /// of user edits only by reading these properties.
        /// </summary>
        public string textBoxLatitude_Text
        {
            get
            {
                return textBoxLatitude.Text;
            }
            set
            {
                if (textBoxLatitude.Text != value)
                {
                    textBoxLatitude.Text = value;
                }
            }
        }

        public string textBoxLongitude_Text
        {
            get
            {
                return textBoxLongitude.Text;
            }
            set
            {
                if (textBoxLongitude.Text != value)
                {
                    textBoxLongitude.Text = value;
                }
            }
        }

        public string textBoxHeight_Text
        {
            get
            {
                return textBoxHeight.Text;
            }
            set
            {
                if (textBoxHeight.Text != value)
                {
                    textBoxHeight.Text = value;
                }
            }
        }

        /// <summary>
        /// Same guarded get and set as the other text wrappers; no event reports edits to this box.
        /// </summary>
        public string textBoxRefLat_Text
        {
            get
            {
                return textBoxRefLat.Text;
            }
            set
            {
                if (textBoxRefLat.Text != value)
                {
                    textBoxRefLat.Text = value;
                }
            }
        }

        public string textBoxRefLon_Text
        {
            get
            {
                return textBoxRefLon.Text;
            }
            set
            {
                if (textBoxRefLon.Text != value)
                {
                    textBoxRefLon.Text = value;
                }
            }
        }

        public string textBoxRefHgt_Text
        {
            get
            {
                return textBoxRefHgt.Text;
            }
            set
            {
                if (textBoxRefHgt.Text != value)
                {
                    textBoxRefHgt.Text = value;
                }
            }
        }

        /// <summary>
        /// NumericUpDown does not clamp: a value outside Minimum to Maximum throws
        /// ArgumentOutOfRangeException, so with Maximum 10, setting 11 throws. A real change raises
        /// numericUpDownBaseCoordsValueChanged.
        /// </summary>
        public decimal numericUpDownBaseCoords_Value
        {
            get { return numericUpDownBaseCoords.Value; }
            set { numericUpDownBaseCoords.Value = value; }
        }


        /// <summary>
        /// No change event is wired for this label, so text written here notifies no subscriber,
        /// unlike labelBaseStatus_Text.
        /// </summary>
        public string labelBaseConvergedCoords_Text
        {
            get
            {
                return labelBaseConvergedCoords.Text;
            }
            set
            {
                if (labelBaseConvergedCoords.Text != value)
                {
                    labelBaseConvergedCoords.Text = value;
                }
            }
        }

        /// <summary>
        /// Same index range and change-event behaviour as comboBoxDMS_SelectedIndex, raising
        /// comboBoxDMS2SelectedIndexChanged on a real change.
        /// </summary>
        public int comboBoxDMS2_SelectedIndex
        {
            get { return comboBoxDMS2.SelectedIndex; }
            set { comboBoxDMS2.SelectedIndex = value; }
        }

        public int comboBoxRefLatDMS_SelectedIndex
        {
            get { return comboBoxRefLatDMS.SelectedIndex; }
            set { comboBoxRefLatDMS.SelectedIndex = value; }
        }

        public int comboBoxLonRefDMS_SelectedIndex
        {
            get { return comboBoxLonRefDMS.SelectedIndex; }
            set { comboBoxLonRefDMS.SelectedIndex = value; }
        }

        /// <summary>
        /// Writing a new index raises comboBoxAltRefUnitSelectedIndexChanged before the setter
        /// returns.
        /// </summary>
        public int comboBoxAltRefUnit_SelectedIndex
        {
            get { return comboBoxAltRefUnit.SelectedIndex; }
            set { comboBoxAltRefUnit.SelectedIndex = value; }
        }


        /// <summary>
        /// Control.Focus returns false when the box cannot take focus, for example while hidden or
        /// disabled; that result is discarded here, so callers get no sign the move failed.
        /// </summary>
        public void textBoxLatitude_Focus()
        {
            textBoxLatitude.Focus();
        }

        public void textBoxLongitude_Focus()
        {
            textBoxLongitude.Focus();
        }

        public void textBoxHeight_Focus()
        {
            textBoxHeight.Focus();
        }

        /// <summary>
        /// Guarded like the other text wrappers; no change event is wired for this label.
        /// </summary>
        public string labelMemoryLocation_Text
        {
            get
            {
                return labelMemoryLocation.Text;
            }
            set
            {
                if (labelMemoryLocation.Text != value)
                {
                    labelMemoryLocation.Text = value;
                }
            }
        }

        public string labelMAveTimeDisplay_Text
        {
            get
            {
                return labelMAveTimeDisplay.Text;
            }
            set
            {
                if (labelMAveTimeDisplay.Text != value)
                {
                    labelMAveTimeDisplay.Text = value;
                }
            }
        }

        /// <summary>
        /// The averaging-time visibility setters are independent: showing labelMAveTimeDisplay does
        /// not show labelAveTime, labelAveTimeUnit or textBoxAveTime, so callers set each one.
        /// </summary>
        public bool labelMAveTimeDisplay_Visible
        {
            get { return labelMAveTimeDisplay.Visible; }
            set { labelMAveTimeDisplay.Visible = value; }
        }

        public bool labelAveTime_Visible
        {
            get { return labelAveTime.Visible; }
            set { labelAveTime.Visible = value; }
        }

        public bool labelAveTimeUnit_Visible
        {
            get { return labelAveTimeUnit.Visible; }
            set { labelAveTimeUnit.Visible = value; }
        }

        /// <summary>
        /// Button and label visibility are separate here too, so hiding the manual-average button
        /// leaves labelManualAve shown unless labelManualAve_Visible is also set.
        /// </summary>
        public bool buttonManualAverage_Visible
        {
            get { return buttonManualAverage.Visible; }
            set { buttonManualAverage.Visible = value; }
        }

        public bool labelManualAve_Visible
        {
            get { return labelManualAve.Visible; }
            set { labelManualAve.Visible = value; }
        }
    }
}
