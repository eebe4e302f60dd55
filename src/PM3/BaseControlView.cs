/*
 * A WinForms user control that acts as a passive view for base-station settings. It exposes the
 * state of its checkboxes, combo boxes, text boxes, labels and numeric box as plain properties,
 * and re-raises each inner control's change or click as a public event of its own. The constructor
 * stores the serial connection, hands itself as IBaseControlView to a new BaseControlPresenter,
 * and only then attaches the relay handlers to the inner controls. User actions flow from inner
 * control event to relay method to public event, and the presenter writes back through the
 * property setters. The connection is the one field this class declares; all other state lives in
 * the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using PM3.Properties;


namespace PM3
{
    public class BaseControlView : BaseControl, IBaseControlView
    {


        #region "Declarations"

        /// <summary>
        /// Holds the connection given to the constructor and returned by SerialConnection. It is
        /// assigned once, never changed in this class, and not checked for null.
        /// </summary>
        CommonCode.SerialConnection _myConnection;
            
        #endregion 

        #region Events
        /// <summary>
        /// Declared with new, so these two events hide same-named events of BaseControl. A
        /// subscriber holding the object as a BaseControl attaches to the base event and is not
        /// notified by the raises in this class. ControlLoaded is raised once, at the end of the
        /// constructor.
        /// </summary>
        public new event EventHandler ControlLoaded;
        public new event EventHandler  ControlDisposed;
        /// <summary>
        /// Each event below passes through one inner control's Click, ValueChanged, TextChanged,
        /// SelectedIndexChanged or CheckStateChanged. The matching relay method raises it with that
        /// control as sender, so a handler can tell which widget fired by looking at the sender.
        /// </summary>
        public event EventHandler buttonCloseClick;
        public event EventHandler numericUpDownBaseCoordsValueChanged;
        public event EventHandler buttonReAverageClick;
        public event EventHandler buttonSetNewReferenceClick;

        public event EventHandler labelBaseStatusTextChanged;
        public event EventHandler comboBoxDMSSelectedIndexChanged;
        public event EventHandler comboBoxDMS2SelectedIndexChanged;
        public event EventHandler comboBoxAltitudeSelectedIndexChanged;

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




        #endregion

        /// <summary>
        /// Read-only access to the constructor's connection; with no setter it stays the same for
        /// the control's lifetime.
        /// </summary>
        public CommonCode.SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }



        /// <summary>
        /// Order matters here. The presenter is built before any inner-control handler is attached,
        /// so property writes the presenter makes during its own construction change the controls
        /// without echoing back as relayed events.
        /// </summary>
        public BaseControlView(CommonCode.SerialConnection inConnection)
        {
            // Stored before the presenter is created, so SerialConnection already returns it if
            // the presenter reads it while being constructed.
            _myConnection = inConnection;

            IBaseControlView view = this;
            // The presenter reference lives only in this local; this class keeps no field for it.
            BaseControlPresenter presenter = new BaseControlPresenter(view);

            //Wire up internal events to events
            buttonClose.Click += buttonClose_Click;
            // Relays this control's own disposal as ControlDisposed, with this control as sender.
            this.Disposed += BaseControlView_Disposed;
            buttonReAverage.Click += buttonReAverage_Click;
            buttonSetNewReference.Click += buttonSetNewReference_Click;

            // From here on, each inner control's event is routed to the relay method of this class
            // with the matching base name.
            this.numericUpDownBaseCoords.ValueChanged +=
                numericUpDownBaseCoords_ValueChanged;
            // Label text changes are relayed too, so every effective write through
            // labelBaseStatus_Text reaches labelBaseStatusTextChanged subscribers.
            this.labelBaseStatus.TextChanged += labelBaseStatus_TextChanged;

            this.comboBoxDMS.SelectedIndexChanged +=
                comboBoxDMS_SelectedIndexChanged;
            this.comboBoxDMS2.SelectedIndexChanged +=
                comboBoxDMS2_SelectedIndexChanged;

            this.comboBoxAltitude.SelectedIndexChanged +=
                comboBoxAltitude_SelectedIndexChanged;

            // The three mode boxes use the same CheckStateChanged relay pattern as the GNSS and
            // RTCM3 boxes. Nothing in this class makes them mutually exclusive.
            this.checkBoxBaseMode.CheckStateChanged +=
                checkBoxBaseMode_CheckStateChanged;
            this.checkBoxSBASNoRTKMode.CheckStateChanged +=
                checkBoxSBASNoRTKMode_CheckStateChanged;
            this.checkBoxFixedLocationMode.CheckStateChanged +=
                checkBoxFixedLocationMode_CheckStateChanged;



            this.checkBoxGNSSOut_GPS.CheckStateChanged +=
                checkBoxGNSSOut_GPS_CheckStateChanged;
            this.checkBoxGNSSOut_GLONASS.CheckStateChanged +=
                checkBoxGNSSOut_GLONASS_CheckStateChanged;
            this.checkBoxGNSSOut_GALILEO.CheckStateChanged +=
                checkBoxGNSSOut_GALILEO_CheckStateChanged;
            this.checkBoxGNSSOut_BeiDou.CheckStateChanged +=
                checkBoxGNSSOut_BeiDou_CheckStateChanged;

            this.checkBoxGNSSOut_CMRp.CheckStateChanged +=
                checkBoxGNSSOut_CMRp_CheckStateChanged;

            this.checkBoxRTCM3_1004.CheckStateChanged +=
                checkBoxRTCM3_1004_CheckStateChanged;
            this.checkBoxRTCM3_1005.CheckStateChanged +=
                checkBoxRTCM3_1005_CheckStateChanged;
            this.checkBoxRTCM3_1006.CheckStateChanged +=
                checkBoxRTCM3_1006_CheckStateChanged;
            this.checkBoxRTCM3_1007.CheckStateChanged +=
                checkBoxRTCM3_1007_CheckStateChanged;
            this.checkBoxRTCM3_1008.CheckStateChanged +=
                checkBoxRTCM3_1008_CheckStateChanged;
            this.checkBoxRTCM3_1012.CheckStateChanged +=
                checkBoxRTCM3_1012_CheckStateChanged;
            this.checkBoxRTCM3_1019.CheckStateChanged +=
                checkBoxRTCM3_1019_CheckStateChanged;
            this.checkBoxRTCM3_1020.CheckStateChanged +=
                checkBoxRTCM3_1020_CheckStateChanged;
            this.checkBoxRTCM3_4011.CheckStateChanged +=
                checkBoxRTCM3_4011_CheckStateChanged;
            this.checkBoxRTCM3_1033.CheckStateChanged +=
                checkBoxRTCM3_1033_CheckStateChanged;
            this.checkBoxRTCM3_1104.CheckStateChanged +=
                checkBoxRTCM3_1104_CheckStateChanged;
            this.checkBoxRTCM3_MSM2.CheckStateChanged +=
                checkBoxRTCM3_MSM2_CheckStateChanged;
            this.checkBoxRTCM3_MSM3.CheckStateChanged +=
                checkBoxRTCM3_MSM3_CheckStateChanged;
            this.checkBoxRTCM3_MSM4.CheckStateChanged +=
                checkBoxRTCM3_MSM4_CheckStateChanged;

            // Raised synchronously before the constructor returns, so only handlers attached
            // during presenter construction can receive it. Code that subscribes to the finished
            // control never sees it, and with no subscriber the raise is skipped.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());

        }

        #region "Check Box Events"

        

        #region "GNSS Out"

        /// <summary>
        /// Every relay has this shape: if the public event has subscribers, invoke it with the
        /// original sender (the CheckBox, not this view) and args. If there are none, the change is
        /// dropped.
        /// </summary>
        public void checkBoxGNSSOut_GPS_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxGNSSOut_GPSCheckStateChanged != null) checkBoxGNSSOut_GPSCheckStateChanged(sender, e);
        }
        public void checkBoxGNSSOut_GLONASS_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxGNSSOut_GLONASSCheckStateChanged != null) checkBoxGNSSOut_GLONASSCheckStateChanged(sender, e);
        }
        public void checkBoxGNSSOut_GALILEO_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_GALILEOCheckStateChanged != null) checkBoxGNSSOut_GALILEOCheckStateChanged(sender, e);
        }
        public void checkBoxGNSSOut_BeiDou_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxGNSSOut_BeiDouCheckStateChanged != null) checkBoxGNSSOut_BeiDouCheckStateChanged(sender, e);
        }
        public void checkBoxGNSSOut_CMRp_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxGNSSOut_CMRpCheckStateChanged != null) checkBoxGNSSOut_CMRpCheckStateChanged(sender, e);
        }
        /// <summary>
        /// Setting Checked to a new value makes the CheckBox raise CheckStateChanged, which the
        /// relay above forwards. A presenter that writes this property from its own handler
        /// therefore receives another event. Writing the current value raises nothing.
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


        /// <summary>
        /// CMRp has a Checked wrapper, but unlike GPS, GLONASS, GALILEO and BeiDou it has no
        /// Enabled wrapper in this class.
        /// </summary>
        public bool checkBoxGNSSOut_CMRp_Checked
        {
            get { return checkBoxGNSSOut_CMRp.Checked; }
            set { checkBoxGNSSOut_CMRp.Checked = value; }
        }
        #endregion

        #region "RTCM3"

        /// <summary>
        /// One relay per RTCM3 message checkbox, each forwarding only to its own event. For
        /// example, toggling checkBoxRTCM3_1005 raises checkBoxRTCM3_1005CheckStateChanged and no
        /// other.
        /// </summary>
        public void checkBoxRTCM3_1004_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1004CheckStateChanged != null) checkBoxRTCM3_1004CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1005_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1005CheckStateChanged != null) checkBoxRTCM3_1005CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1006_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1006CheckStateChanged != null) checkBoxRTCM3_1006CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1007_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1007CheckStateChanged != null) checkBoxRTCM3_1007CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1008_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1008CheckStateChanged != null) checkBoxRTCM3_1008CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1012_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1012CheckStateChanged != null) checkBoxRTCM3_1012CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1019_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1019CheckStateChanged != null) checkBoxRTCM3_1019CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1020_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1020CheckStateChanged != null) checkBoxRTCM3_1020CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_4011_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_4011CheckStateChanged != null) checkBoxRTCM3_4011CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1033_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_1033CheckStateChanged != null) checkBoxRTCM3_1033CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_1104_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxRTCM3_1104CheckStateChanged != null) checkBoxRTCM3_1104CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_MSM2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM2CheckStateChanged != null) checkBoxRTCM3_MSM2CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_MSM3_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM3CheckStateChanged != null) checkBoxRTCM3_MSM3CheckStateChanged(sender, e);
        }
        public void checkBoxRTCM3_MSM4_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3_MSM4CheckStateChanged != null) checkBoxRTCM3_MSM4CheckStateChanged(sender, e);
        }

        #endregion

        #endregion
        #region "Radio Button Events"
        /// <summary>
        /// Despite the region title these are CheckBoxes. Each relay fires on any CheckState
        /// change, including Indeterminate if the box is three-state.
        /// </summary>
        public void checkBoxBaseMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxBaseModeCheckStateChanged != null)
                checkBoxBaseModeCheckStateChanged(sender, e);
        }


        public void checkBoxSBASNoRTKMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSBASNoRTKModeCheckStateChanged != null) checkBoxSBASNoRTKModeCheckStateChanged(sender, e);
        }


        public void checkBoxFixedLocationMode_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFixedLocationModeCheckStateChanged != null) checkBoxFixedLocationModeCheckStateChanged(sender, e);
        }
        #endregion


        #region "Form Button Events"
        /// <summary>
        /// Button clicks are relayed like the rest; the view performs no action of its own on
        /// click.
        /// </summary>
        private void buttonSetNewReference_Click(object sender, EventArgs e)
        {
            if (this.buttonSetNewReferenceClick != null)
                buttonSetNewReferenceClick(sender, e);
        }
        #endregion

        #region "Region Form Box Events"
        /// <summary>
        /// Combo box relays fire both on user picks and on writes to the matching _SelectedIndex
        /// property that change the index.
        /// </summary>
        private void comboBoxAltitude_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.comboBoxAltitudeSelectedIndexChanged != null)
                comboBoxAltitudeSelectedIndexChanged(sender, e);
        }

        private void comboBoxDMS_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.comboBoxDMSSelectedIndexChanged != null)
                comboBoxDMSSelectedIndexChanged(sender, e);
        }

        private void comboBoxDMS2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.comboBoxDMS2SelectedIndexChanged != null)
                comboBoxDMS2SelectedIndexChanged(sender, e);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Enabled wrappers exist for GPS, GLONASS, GALILEO, BeiDou and every RTCM3 box except
        /// 1019, 1020 and 4011, which are reachable only through their Checked properties.
        /// Disabling a box blocks user clicks but not writes through the _Checked properties, which
        /// still raise CheckStateChanged.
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
        /// Checked wrappers cover every RTCM3 box, including those without an Enabled wrapper.
        /// </summary>
        public bool checkBoxRTCM3_1005_Checked
        {
            get { return checkBoxRTCM3_1005.Checked; }
            set { checkBoxRTCM3_1005.Checked = value; }
        }
        public bool checkBoxRTCM3_1004_Checked
        {
            get { return checkBoxRTCM3_1004.Checked; }
            set { checkBoxRTCM3_1004.Checked = value; }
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
        /// Mode checkbox state. As with the GNSS and RTCM3 boxes, writing a different value also
        /// raises the mode's relayed event.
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
        /// Assigns only when the text differs, because assigning Text raises TextChanged, which
        /// labelBaseStatus_TextChanged relays. Writing the same status string twice therefore leads
        /// to one assignment at most, and no relay for the repeat.
        /// </summary>
        public string labelBaseStatus_Text
        {
            get { return labelBaseStatus.Text; }
            set { if (labelBaseStatus.Text != value) labelBaseStatus.Text = value; }
        }
        /// <summary>
        /// Relays the label's TextChanged, so subscribers hear about status text set through the
        /// property above or by any other path.
        /// </summary>
        private void labelBaseStatus_TextChanged(object sender, EventArgs e)
        {
            if (this.labelBaseStatusTextChanged != null)
                labelBaseStatusTextChanged(sender, e);
        }



        /// <summary>
        /// Visible wrappers exist only for this numeric box and the GALILEO and BeiDou checkboxes.
        /// </summary>
        public bool numericUpDownBaseCoords_Visible
        {
            get { return numericUpDownBaseCoords.Visible; }
            set { numericUpDownBaseCoords.Visible = value; }
        }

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
        /// ComboBox.SelectedIndex accepts -1 (no selection) up to Items.Count - 1 and throws
        /// ArgumentOutOfRangeException otherwise. A change raises SelectedIndexChanged, which is
        /// relayed as comboBoxDMSSelectedIndexChanged.
        /// </summary>
        public int comboBoxDMS_SelectedIndex
        {
            get { return comboBoxDMS.SelectedIndex; }
            set { comboBoxDMS.SelectedIndex = value; }
        }

        /// <summary>
        /// Same range rule as above; changes are relayed as comboBoxAltitudeSelectedIndexChanged.
        /// </summary>
        public int comboBoxAltitude_SelectedIndex
        {
            get { return comboBoxAltitude.SelectedIndex; }
            set { comboBoxAltitude.SelectedIndex = value; }
        }


        /// <summary>
        /// Uses the same compare-before-assign guard as the labels. This class does not relay the
        /// text boxes' TextChanged, so here the guard only skips redundant assignments.
        /// </summary>
        public string textBoxLatitude_Text
        {
            get { return textBoxLatitude.Text; }
            set { if (textBoxLatitude.Text != value) textBoxLatitude.Text = value; }
        }

        public string textBoxLongitude_Text
        {
            get { return textBoxLongitude.Text; }
            set { if (textBoxLongitude.Text != value) textBoxLongitude.Text = value; }
        }

        public string textBoxHeight_Text
        {
            get { return textBoxHeight.Text; }
            set { if (textBoxHeight.Text != value) textBoxHeight.Text = value; }
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the control's
        /// Minimum..Maximum. An accepted change raises ValueChanged, which
        /// numericUpDownBaseCoords_ValueChanged relays.
        /// </summary>
        public decimal numericUpDownBaseCoords_Value
        {
            get { return numericUpDownBaseCoords.Value; }
            set { numericUpDownBaseCoords.Value = value; }
        }








        /// <summary>
        /// Relays value changes whether they come from the user or from writes to
        /// numericUpDownBaseCoords_Value.
        /// </summary>
        private void numericUpDownBaseCoords_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.numericUpDownBaseCoordsValueChanged != null)
                numericUpDownBaseCoordsValueChanged(sender, e);
        }




        /// <summary>
        /// Second DMS selector with the same range rule. Its changes go to
        /// comboBoxDMS2SelectedIndexChanged, separate from comboBoxDMS.
        /// </summary>
        public int comboBoxDMS2_SelectedIndex
        {
            get { return comboBoxDMS2.SelectedIndex; }
            set { comboBoxDMS2.SelectedIndex = value; }
        }

        /// <summary>
        /// Guarded like the other text setters; this label's TextChanged is not relayed.
        /// </summary>
        public string labelBaseConvergedCoords_Text
        {
            get { return labelBaseConvergedCoords.Text; }
            set { if (labelBaseConvergedCoords.Text != value) labelBaseConvergedCoords.Text = value; }
        }





        /// <summary>
        /// Relays the re-average button; like the other click relays it adds no behaviour of its
        /// own.
        /// </summary>
        private void buttonReAverage_Click(object sender, System.EventArgs e)
        {
            if (this.buttonReAverageClick != null)
                buttonReAverageClick(sender, e);
        }

        /// <summary>
        /// Control.Focus returns false when the box cannot take focus, for example when hidden or
        /// disabled. The result is discarded, so callers get no signal.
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
        /// Guarded text setter; no change event is relayed for this label.
        /// </summary>
        public string labelMemoryLocation_Text
        {
            get { return labelMemoryLocation.Text; }
            set { if (labelMemoryLocation.Text != value) labelMemoryLocation.Text = value; }
        }

        /// <summary>
        /// Handles this control's own Disposed event, wired in the constructor. It raises the
        /// hiding ControlDisposed, so subscribers to the inherited event are not reached through
        /// here.
        /// </summary>
        private void BaseControlView_Disposed(object sender, System.EventArgs e)
        {
            if (this.ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        /// <summary>
        /// Close button relay. Closing or removing the control is left to subscribers, since
        /// nothing else runs here.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (this.buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }
        #endregion

    }
}
