/*
 * Presents the receiver configuration page by binding a view's check boxes, two reset buttons and
 * a property grid to the shared GPSDatabase instance. The constructor shows or hides the
 * differential and signal include groups according to what the receiver supports. It also seeds
 * the differential check boxes from the working config and wires each one to write its state
 * straight back. When the view loads, the grid is built from rows that pair original and working
 * values, and a two-second timer starts refreshing it until disposal stops the timer. The reset
 * buttons send a reset command over the view's serial connection, wait about ten seconds, then
 * requery the receiver.
 */
using System.Windows.Forms;
using CommonCode;
using CustomControls;

namespace PM3
{
    /// <summary>
    /// Keeps no receiver settings of its own: every value it shows or changes lives in the database
    /// singleton, so edits made here land directly in db.DataRxConfig rather than in a local copy.
    /// </summary>
    public class ReceiverConfigControlPresenter
    {
        /// <summary>
        /// OriginalRxConfig feeds the read-only Current column and DataRxConfig the editable one;
        /// the flags on db decide which groups and rows appear.
        /// </summary>
        private CommonCode.GPSDatabase db = GPSDatabase.Instance;
        private IReceiverConfigControlView view;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch the view directly; it
        /// is created here but only configured and started in view_ControlLoaded.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Gates only the row refresh in timer1_Tick; it is set when the control loads and cleared
        /// first on disposal, so a tick that still arrives after disposal skips updating the rows.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Expects a view that has not loaded yet: the load handler is attached here, so a
        /// ControlLoaded raised before construction would be missed and the grid and timer would
        /// never be set up.
        /// </summary>
        public ReceiverConfigControlPresenter(IReceiverConfigControlView View)
        {
            this.view = View;

            //Atach Event Handlers to View
            view.ControlLoaded += new System.EventHandler(this.view_ControlLoaded);
            view.ControlDisposed += new System.EventHandler(this.view_ControlDisposed);
            // The reset buttons are wired regardless of receiver capabilities, unlike the two
            // check box groups below.
            view.buttonFactoryResetClick += new System.EventHandler(this.view_buttonFactoryResetClick);
            view.buttonResetAlmanacClick += new System.EventHandler(view_buttonResetAlmanacClick);

            // When the receiver does not know the JDIFF include command, the group is hidden and
            // none of its handlers are attached, so its check boxes never write to DataRxConfig.
            if (db.RxKnowsJDIFFInclude)
            {
                view.groupBoxDiffIncludes_Visible = true;

                // The boxes are seeded before the handlers below are attached, so any state-change
                // event raised by these assignments reaches none of them and nothing is written
                // back.
                view.checkBoxRox_Checked = db.DataRxConfig.IncludeROX;
                view.checkBoxCMR_Checked = db.DataRxConfig.IncludeCMR;
                view.checkBoxSBAS_Checked = db.DataRxConfig.IncludeSBAS;
                view.checkBoxDFX_Checked = db.DataRxConfig.IncludeDFX;
                view.checkBoxRTCM2_Checked = db.DataRxConfig.IncludeRTCM2;
                view.checkBoxRTCM23_Checked = db.DataRxConfig.IncludeRTCM_23;
                view.checkBoxRTCM3_Checked = db.DataRxConfig.IncludeRTCM3;
                view.checkBoxLBAND_Checked = db.DataRxConfig.IncludeLBAND;
                view.checkBoxATLAS_Checked = db.DataRxConfig.IncludeATLAS;
                view.checkBoxBEIDOU_Checked = db.DataRxConfig.IncludeBEIDOU;
                view.checkBoxEDIF_Checked = db.DataRxConfig.IncludeEDIF;

                // Each handler copies one box into its matching DataRxConfig flag; for example,
                // unticking CMR sets IncludeCMR to false at once, with no separate apply step in
                // this class.
                view.checkBoxCMRCheckStateChanged += new System.EventHandler(this.view_checkBoxCMRCheckStateChanged);
              view.checkBoxDFXCheckStateChanged += new System.EventHandler(this.view_checkBoxDFXCheckStateChanged);
                view.checkBoxEDIFCheckStateChanged += new System.EventHandler(this.view_checkBoxEDIFCheckStateChanged);
                view.checkBoxBEIDOUCheckStateChanged += new System.EventHandler(this.view_checkBoxBEIDOUCheckStateChanged);
                view.checkBoxLBANDCheckStateChanged += new System.EventHandler(this.view_checkBoxLBANDCheckStateChanged);
               view.checkBoxATLASCheckStateChanged += new System.EventHandler(this.view_checkBoxATLASCheckStateChanged);
                view.checkBoxROXCheckStateChanged += new System.EventHandler(this.view_checkBoxROXCheckStateChanged);
                view.checkBoxRTCM2CheckStateChanged += new System.EventHandler(this.view_checkBoxRTCM2CheckStateChanged);
                view.checkBoxRTCM23CheckStateChanged += new System.EventHandler(this.view_checkBoxRTCM23CheckStateChanged);
                view.checkBoxRTCM3CheckStateChanged += new System.EventHandler(this.view_checkBoxRTCM3CheckStateChanged);
                view.checkBoxSBASCheckStateChanged += new System.EventHandler(this.view_checkBoxSBASCheckStateChanged);
            }
            else
            {
                view.groupBoxDiffIncludes_Visible = false;
            }

            // The signal group uses one shared handler for all its boxes instead of one per box,
            // and unlike the differential group its boxes are not seeded here.
            if (db.RxKnowsJSIGNALInclude)
            {
                view.groupBoxSignalIncludes_Visible = true;
                view.checkBoxSignalStateChanged += new System.EventHandler(this.view_checkBoxSignalStateChanged);
            }
            else
            {
                view.groupBoxSignalIncludes_Visible = false;
            }
        }

        #region  Event Handlers

        /// <summary>
        /// Requires the sender to be a CheckBox, otherwise the cast throws; only the box's Name is
        /// passed on, and the view decides which signal that is and what state to set.
        /// </summary>
        void view_checkBoxSignalStateChanged(object sender, System.EventArgs e)
        {
            CheckBox sbox = (CheckBox)sender;

            view.ChangeSignalCheckBoxState(sbox.Name);
            
        }

        /// <summary>
        /// This handler and the ten after it ignore sender and read the view property for their own
        /// box, so the order in which boxes change does not matter.
        /// </summary>
        void view_checkBoxCMRCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeCMR = view.checkBoxCMR_Checked;
        }
       void view_checkBoxDFXCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeDFX = view.checkBoxDFX_Checked;
        }
        void view_checkBoxEDIFCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeEDIF = view.checkBoxEDIF_Checked;
        }
        void view_checkBoxBEIDOUCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeBEIDOU = view.checkBoxBEIDOU_Checked;
        }
        void view_checkBoxLBANDCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeLBAND = view.checkBoxLBAND_Checked;
        }
        void view_checkBoxATLASCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeATLAS = view.checkBoxATLAS_Checked;
        }
        void view_checkBoxROXCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeROX = view.checkBoxRox_Checked;
        }
        void view_checkBoxRTCM2CheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM2 = view.checkBoxRTCM2_Checked;
        }
        void view_checkBoxRTCM23CheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM_23 = view.checkBoxRTCM23_Checked;
        }
        void view_checkBoxRTCM3CheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3 = view.checkBoxRTCM3_Checked;
        }
        void view_checkBoxSBASCheckStateChanged(object sender, System.EventArgs e)
        {
            db.DataRxConfig.IncludeSBAS = view.checkBoxSBAS_Checked;
        }

        /// <summary>
        /// Both reset handlers send their command through here, so view.SerialConnection and its
        /// Stream must be set when a reset is confirmed.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        /// <summary>
        /// The controls are disabled before the dialog, so nothing can be edited and no second
        /// reset can start while the question is open or the wait runs; both the Yes and No paths
        /// re-enable them at the end.
        /// </summary>
        void view_buttonFactoryResetClick(object sender, System.EventArgs e)
        {
            view.propertiesControlView1_Enabled = false;
            view.buttonFactoryReset_Enabled = false;
            view.buttonResetAlmanac_Enabled = false;
            

            // Button2 makes No the default, so pressing Enter cancels rather than resets.
            DialogResult result = MessageBox.Show("Are you sure you want to perform a factory reset?",
               "Factory Reset", MessageBoxButtons.YesNo,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                view.panelResetStatus_Visible = true;

                // The command goes to the receiver first and is then echoed into the terminal data
                // wrapped in line breaks, so the log shows exactly what was sent.
                OnWriteLine("$JRESET,BOOT");
                db.AddToTerminalData("\r\n$JRESET,BOOT\r\n\r\n");

                // The temporary Galileo-off flag is cleared on both reset paths once the user
                // confirms; here it happens after sending, in the almanac reset before.
                PocketMaxRegistryHandler.Instance.tempGalileoOffMode = false;

                // Waits 50 × 200 ms = 10 seconds. Sleeping blocks the UI thread, so DoEvents after
                // each slice handles pending messages such as repaints and timer ticks. The
                // disabled buttons keep those messages from starting another reset.
                for (int ii = 0; ii < 50; ii++)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }

                // requery the receiver settings
                view.SerialConnection.Configurator.ReQueryReceiverSettings();
            }

            // Runs after either answer; the status panel was only shown on Yes, so hiding it after
            // No changes nothing.
            view.buttonFactoryReset_Enabled = true;
            view.buttonResetAlmanac_Enabled = true;
            view.propertiesControlView1_Enabled = true;
            view.panelResetStatus_Visible = false;

        }

        /// <summary>
        /// Same sequence as the factory reset but sends $JRESET,ALL, and its dialog carries the
        /// same Factory Reset caption.
        /// </summary>
        void view_buttonResetAlmanacClick(object sender, System.EventArgs e)
        {
            view.buttonFactoryReset_Enabled = false;
            view.buttonResetAlmanac_Enabled = false;
            view.propertiesControlView1_Enabled = false;
            
            DialogResult result = MessageBox.Show("Are you sure you want to perform an almanac factory reset?",
               "Factory Reset", MessageBoxButtons.YesNo,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                view.panelResetStatus_Visible = true;

                PocketMaxRegistryHandler.Instance.tempGalileoOffMode = false;

                 OnWriteLine("$JRESET,ALL");
                db.AddToTerminalData("\r\n$JRESET,ALL\r\n\r\n");

                // Same 10-second wait as the factory reset, in 50 slices of 200 ms with messages
                // pumped between them.
                for (int ii = 0; ii < 50;ii++)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                }
                
                // requery the receiver settings
                view.SerialConnection.Configurator.ReQueryReceiverSettings();
            }
         
            view.buttonFactoryReset_Enabled = true;
            view.buttonResetAlmanac_Enabled = true;
            view.propertiesControlView1_Enabled = true;
            view.panelResetStatus_Visible = false;
        }

        /// <summary>
        /// Fires every 2 seconds once loaded. The row refresh is gated by TimerEnabled, but the
        /// check box resync below is not, so it depends only on the database flag.
        /// </summary>
        void timer1_Tick(object sender, System.EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }


            // The flag works as a one-shot request: it is cleared right after both groups are
            // resynced, so one raised flag causes one resync, and a flag raised again is picked up
            // on a later tick.
            if (db.bUpdateRxConfigPage)
            {
                view.UpdateSignalCheckBoxState();
                view.UpdateDiffCheckBoxState();

                db.bUpdateRxConfigPage = false;
            }
        }

        /// <summary>
        /// Columns, then rows, then Bind, so the grid binds only once its layout is complete; the
        /// interval is in milliseconds, so 2000 gives a tick every 2 seconds.
        /// </summary>
        void view_ControlLoaded(object sender, System.EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // Attaching the handler after enabling is fine, because Windows Forms timer ticks
            // arrive through the message loop, which cannot run until this handler returns.
            timer1.Tick += new System.EventHandler(timer1_Tick);
        }

        /// <summary>
        /// TimerEnabled is cleared before stopping, so a tick handled during teardown skips the row
        /// refresh; removing with a new delegate works because delegates to the same method on the
        /// same instance compare equal.
        /// </summary>
        void view_ControlDisposed(object sender, System.EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new System.EventHandler(timer1_Tick);
            timer1.Dispose();
        }
        #endregion
        
        /// <summary>
        /// Clears before adding so a second load does not duplicate columns; the columns hold the
        /// label, the original value, the editable value and a blank trailing column, and the first
        /// uses a different Add overload from the other three.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Left);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Left);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Right);
        }
        /// <summary>
        /// Each row holds three items in column order: a text label, the named property on
        /// OriginalRxConfig as read-only, and the same property on DataRxConfig as a combo box or
        /// text box. Binding both to one property name puts the original value beside the edited
        /// one.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Clearing first keeps a repeated load from stacking a second set of rows under the
            // first.
            view.propertiesControlView1_Rows.Clear();
            CustomRow DiffSource = new CustomRow("DiffSource");
            DiffSource.Items.Add("Diff Source");
            DiffSource.Items.Add(db.OriginalRxConfig, "DiffSource", EditMode.ReadOnly, true);
            // Combo rows restrict edits to the listed strings; most of the YES/NO rows below also
            // offer an empty entry ahead of YES and NO.
            DiffSource.Items.Add(db.DataRxConfig, "DiffSource", EditMode.ComboBox, new string[]{ "SBAS","PORTA","PORTB","PORTC","NONE","BEACON","RTK","LBAND"}, true, true);

            CustomRow MaxDiffAge = new CustomRow("MaxDiffAge");
            MaxDiffAge.Items.Add("Diff Age");
            MaxDiffAge.Items.Add(db.OriginalRxConfig, "MaxDiffAge", EditMode.ReadOnly, true);
            MaxDiffAge.Items.Add(db.DataRxConfig, "MaxDiffAge", EditMode.TextBox, true);

            CustomRow ElevationMask = new CustomRow("ElevationMask");
            ElevationMask.Items.Add("Elevation Mask");
            ElevationMask.Items.Add(db.OriginalRxConfig, "MaskAngle", EditMode.ReadOnly, true);
            ElevationMask.Items.Add(db.DataRxConfig, "MaskAngle", EditMode.TextBox, true);

            CustomRow PPSFreq = new CustomRow("PPSFreq");
            PPSFreq.Items.Add("PPS Freqency(Hz)");
            PPSFreq.Items.Add(db.OriginalRxConfig, "PPSFreq", EditMode.ReadOnly, true);
            PPSFreq.Items.Add(db.DataRxConfig, "PPSFreq", EditMode.ComboBox, new string[] { "1.0", "2.0", "5.0", "10.0" }, true, true);

            CustomRow PPSWidth = new CustomRow("PPSWidth");
            PPSWidth.Items.Add("PPS Width(us)");
            PPSWidth.Items.Add(db.OriginalRxConfig, "PPSWidth", EditMode.ReadOnly, true);
            PPSWidth.Items.Add(db.DataRxConfig, "PPSWidth", EditMode.TextBox, true);

            CustomRow Decimals = new CustomRow("Decimals");
            Decimals.Items.Add("Decimal Precision");
            Decimals.Items.Add(db.OriginalRxConfig, "Decimals", EditMode.ReadOnly, true);
            // Offers an empty choice followed by precisions 1 to 8.
            Decimals.Items.Add(db.DataRxConfig, "Decimals", EditMode.ComboBox, new string[]{"","1","2","3","4","5","6","7","8"}, true, true);

            CustomRow SmoothingTime = new CustomRow("SmoothingTime");
            SmoothingTime.Items.Add("Smoothing Time");
            SmoothingTime.Items.Add(db.OriginalRxConfig, "SmoothingTime", EditMode.ReadOnly, true);
            // SmoothingTime and Limit pass false as the fifth argument where the other combo rows
            // pass true.
            SmoothingTime.Items.Add(db.DataRxConfig, "SmoothingTime", EditMode.ComboBox, new string[] { "", "LONG900", "SHORT300" }, false, true);

            CustomRow AltitudeAiding = new CustomRow("AltitudeAiding");
            AltitudeAiding.Items.Add("Altitude Aiding Mode");
            AltitudeAiding.Items.Add(db.OriginalRxConfig, "BindAltitudeAiding", EditMode.ReadOnly, true);
            AltitudeAiding.Items.Add(db.DataRxConfig, "BindAltitudeAiding", EditMode.ComboBox, new string[] { "", "NEVER (3D ONLY)", "SOMETIMES (PDOP)", "AUTO 2D/3D", "SATS", "ALWAYS (ELL HGT)"}, true, true);

            CustomRow AidingNumericalValue = new CustomRow("AidingNumericalValue");
            AidingNumericalValue.Items.Add("Altitude Aiding Value");
            AidingNumericalValue.Items.Add(db.OriginalRxConfig, "AidingNumericalValue", EditMode.ReadOnly, true);
            AidingNumericalValue.Items.Add(db.DataRxConfig, "AidingNumericalValue", EditMode.TextBox, true);

            CustomRow Limit = new CustomRow("Limit");
            Limit.Items.Add("RESID Limit");
            Limit.Items.Add(db.OriginalRxConfig, "Limit", EditMode.ReadOnly, true);
            Limit.Items.Add(db.DataRxConfig, "Limit", EditMode.ComboBox, new string[] { "", "NOFilter" }, false, true);

            CustomRow GPSOnlyMode = new CustomRow("GPSOnlyMode");
            GPSOnlyMode.Items.Add("GPS Only Mode");
            GPSOnlyMode.Items.Add(db.OriginalRxConfig, "GPSOnlyMode", EditMode.ReadOnly, true);
            GPSOnlyMode.Items.Add(db.DataRxConfig, "GPSOnlyMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);

            CustomRow ForestMode = new CustomRow("ForestMode");
            ForestMode.Items.Add("Forest Mode");
            ForestMode.Items.Add(db.OriginalRxConfig, "ForestMode", EditMode.ReadOnly, true);
            ForestMode.Items.Add(db.DataRxConfig, "ForestMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow NullNMEAMode = new CustomRow("NullNMEAMode");
            NullNMEAMode.Items.Add("Null NMEA Mode");
            NullNMEAMode.Items.Add(db.OriginalRxConfig, "NullNMEAMode", EditMode.ReadOnly, true);
            NullNMEAMode.Items.Add(db.DataRxConfig, "NullNMEAMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow TunnelMode = new CustomRow("TunnelMode");
            TunnelMode.Items.Add("TunnelMode");
            TunnelMode.Items.Add(db.OriginalRxConfig, "TunnelMode", EditMode.ReadOnly, true);
            TunnelMode.Items.Add(db.DataRxConfig, "TunnelMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow SBASRMode = new CustomRow("SBASRMode");
            SBASRMode.Items.Add("SBAS Ranging Mode");
            SBASRMode.Items.Add(db.OriginalRxConfig, "SBASRMode", EditMode.ReadOnly, true);
            SBASRMode.Items.Add(db.DataRxConfig, "SBASRMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow MixedMode = new CustomRow("MixedMode");
            MixedMode.Items.Add("Mixed Mode");
            MixedMode.Items.Add(db.OriginalRxConfig, "MixedMode", EditMode.ReadOnly, true);
            MixedMode.Items.Add(db.DataRxConfig, "MixedMode", EditMode.ComboBox, new string[] { "" ,"YES", "NO" }, true, true);
            
            CustomRow TimekeepMode = new CustomRow("TimekeepMode");
            TimekeepMode.Items.Add("Timekeep Mode");
            TimekeepMode.Items.Add(db.OriginalRxConfig, "TimekeepMode", EditMode.ReadOnly, true);
            TimekeepMode.Items.Add(db.DataRxConfig, "TimekeepMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);

            CustomRow GGAALLGNSSNMEA = new CustomRow("GGAALLGNSSNMEA");
            GGAALLGNSSNMEA.Items.Add("GGA ALL GNSS Mode");
            GGAALLGNSSNMEA.Items.Add(db.OriginalRxConfig, "GGAALLGNSSNMEA", EditMode.ReadOnly, true);
            GGAALLGNSSNMEA.Items.Add(db.DataRxConfig, "GGAALLGNSSNMEA", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow GlofixMode = new CustomRow("GlofixMode");
            GlofixMode.Items.Add("Glofix Mode");
            GlofixMode.Items.Add(db.OriginalRxConfig, "GlofixMode", EditMode.ReadOnly, true);
            GlofixMode.Items.Add(db.DataRxConfig, "GlofixMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow L1OnlyMode = new CustomRow("L1OnlyMode");
            L1OnlyMode.Items.Add("L1 Only Mode");
            L1OnlyMode.Items.Add(db.OriginalRxConfig, "L1OnlyMode", EditMode.ReadOnly, true);
            L1OnlyMode.Items.Add(db.DataRxConfig, "L1OnlyMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow SuretrackMode = new CustomRow("SuretrackMode");
            SuretrackMode.Items.Add("Suretrack Mode");
            SuretrackMode.Items.Add(db.OriginalRxConfig, "SuretrackMode", EditMode.ReadOnly, true);
            SuretrackMode.Items.Add(db.DataRxConfig, "SuretrackMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow WidesearchMode = new CustomRow("WidesearchMode");
            WidesearchMode.Items.Add("Widesearch Mode");
            WidesearchMode.Items.Add(db.OriginalRxConfig, "WidesearchMode", EditMode.ReadOnly, true);
            WidesearchMode.Items.Add(db.DataRxConfig, "WidesearchMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow GloOFFMode = new CustomRow("GloOFFMode");
            GloOFFMode.Items.Add("Glonass OFF Mode");
            GloOFFMode.Items.Add(db.OriginalRxConfig, "GloOFFMode", EditMode.ReadOnly, true);
            GloOFFMode.Items.Add(db.DataRxConfig, "GloOFFMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow GpsOFFMode = new CustomRow("GpsOFFMode");
            GpsOFFMode.Items.Add("GPS OFF Mode");
            GpsOFFMode.Items.Add(db.OriginalRxConfig, "GpsOFFMode", EditMode.ReadOnly, true);
            GpsOFFMode.Items.Add(db.DataRxConfig, "GpsOFFMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow B3OFFMode = new CustomRow("B3OFFMode");
            B3OFFMode.Items.Add("BeiDou B3 OFF Mode");
            B3OFFMode.Items.Add(db.OriginalRxConfig, "B3OFFMode", EditMode.ReadOnly, true);
            B3OFFMode.Items.Add(db.DataRxConfig, "B3OFFMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow BdsOFFMode = new CustomRow("BdsOFFMode");
            BdsOFFMode.Items.Add("BeiDou OFF Mode");
            BdsOFFMode.Items.Add(db.OriginalRxConfig, "BdsOFFMode", EditMode.ReadOnly, true);
            BdsOFFMode.Items.Add(db.DataRxConfig, "BdsOFFMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow GalileoOff = new CustomRow("GalileoOff");
            GalileoOff.Items.Add("Galileo OFF Mode");
            GalileoOff.Items.Add(db.OriginalRxConfig, "GalileoOFFMode", EditMode.ReadOnly, true);
            GalileoOff.Items.Add(db.DataRxConfig, "GalileoOFFMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);
            
            CustomRow SurveyMode = new CustomRow("SurveyMode");
            SurveyMode.Items.Add("Survey Mode");
            SurveyMode.Items.Add(db.OriginalRxConfig, "SurveyMode", EditMode.ReadOnly, true);
            SurveyMode.Items.Add(db.DataRxConfig, "SurveyMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);

            CustomRow StrictRTKMode = new CustomRow("StrictRTKMode");
            StrictRTKMode.Items.Add("Strict RTK Mode");
            StrictRTKMode.Items.Add(db.OriginalRxConfig, "StrictRTKMode", EditMode.ReadOnly, true);
            StrictRTKMode.Items.Add(db.DataRxConfig, "StrictRTKMode", EditMode.ComboBox, new string[] { "", "YES", "NO" }, true, true);

            // Rows are built first and added afterwards, and the order of these Add calls is the
            // display order. Worked example: a receiver with bIsCANreceiver set gets 12 fixed
            // rows, and any other receiver gets 16 by adding Decimals, NullNMEAMode, TimekeepMode
            // and GGAALLGNSSNMEA. Glofix, the two PPS rows, BeiDou off and Galileo off can add up
            // to 5 more, for at most 21.
            view.propertiesControlView1_Rows.Add(DiffSource);
            view.propertiesControlView1_Rows.Add(MaxDiffAge);
            view.propertiesControlView1_Rows.Add(ElevationMask);

            // CAN receivers skip this row and the three others guarded by the same test.
            if(!db.bIsCANreceiver)
                view.propertiesControlView1_Rows.Add(Decimals);
            
             view.propertiesControlView1_Rows.Add(SmoothingTime);
             view.propertiesControlView1_Rows.Add(AltitudeAiding);
             view.propertiesControlView1_Rows.Add(AidingNumericalValue);
             view.propertiesControlView1_Rows.Add(Limit);
             view.propertiesControlView1_Rows.Add(GPSOnlyMode);
                
                if (!db.bIsCANreceiver)
                view.propertiesControlView1_Rows.Add(NullNMEAMode);

                view.propertiesControlView1_Rows.Add(SBASRMode);
                view.propertiesControlView1_Rows.Add(MixedMode);

            if(!db.bIsCANreceiver)
                    view.propertiesControlView1_Rows.Add(TimekeepMode);
                
                view.propertiesControlView1_Rows.Add(L1OnlyMode);
                view.propertiesControlView1_Rows.Add(SuretrackMode);

            if(!db.bIsCANreceiver)
                    view.propertiesControlView1_Rows.Add(GGAALLGNSSNMEA);
                


            // Glofix appears when either Eclipse flag is set.
            if (db.Eclipse || db.Eclipse2)
                    view.propertiesControlView1_Rows.Add(GlofixMode);

            // Both PPS rows are added together, and only when bPPSvalid is true; they follow the
            // Glofix row.
            if (db.bPPSvalid == true)
            {
                view.propertiesControlView1_Rows.Add(PPSFreq);
                view.propertiesControlView1_Rows.Add(PPSWidth);
            }
     
            // Either BeiDou authorization is enough to show the BeiDou off row.
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
                view.propertiesControlView1_Rows.Add(BdsOFFMode);

            // Galileo off is the last row and appears only when Galileo is authorized.
            if (db.AuthorizedGalileo)
                view.propertiesControlView1_Rows.Add(GalileoOff);
        }
    }
}
