/*
 * Shows a live position table and a row of status lights for the receiver. When the view raises
 * its load event, the presenter builds a four-column property table and binds it. The table's
 * read-only cells are bound by property name to the shared GPSDatabase singleton, and its format
 * combo boxes are bound to registry-backed setting indexes. It then starts a 500 ms Windows Forms
 * timer. Each tick refreshes the rows and sets the lights from four sources: the time since the
 * serial stream last received data, bits of iARMStatus, the per-signal grades, and the vector
 * heading state. The view's dispose event only clears a flag, and that flag makes every later tick
 * do nothing.
 */
using System;
using CommonCode;
using CustomControls;


namespace PM3
{
    public class PositionControlPresenter
    {
        private IPositionControlView view;
        /// <summary>
        /// Shared singleton. Every read-only cell reads from it, and the tick handler reads its
        /// status fields directly, so the display shows whatever was last stored there.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Each tick checks this gate. It is set on load and cleared on dispose. The timer itself
        /// is not stopped here, so ticks after dispose still fire but skip all work.
        /// </summary>
        private bool TimerEnabled;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Blink phase for the Diff light. It flips only on ticks where bit 8 of iARMStatus is set
        /// and bit 16 is clear, and it keeps its last phase on all other ticks.
        /// </summary>
        bool switchGreenGrayLED;

        /// <summary>
        /// Only wires the view's events. Nothing is built or started until the view raises
        /// ControlLoaded.
        /// </summary>
        public PositionControlPresenter(IPositionControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
        }

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            this.AddColumnsToPropertyControl();
            this.AddRowsToPropertyControl();
            // Binding runs after the columns and rows are filled, so the control binds the
            // complete set.
            view.propertiesControlView1_Bind();

            timer1.Enabled = true;
            TimerEnabled = true;
            // The 500 ms interval sets both the refresh rate and the Diff blink rate. The blinking
            // light changes on every tick, which gives one green-grey cycle per second.
            timer1.Interval = 500;
            timer1.Tick += new EventHandler(timer1_Tick);

            // Runs one tick at once, so values and lights appear without waiting the first 500 ms.
            // The null sender and args are never read by the handler.
            this.timer1_Tick(null, null);
        }

        /// <summary>
        /// Four columns: parameter label, value, unit or format option, and a spacer. Each row
        /// below adds its three cells in this column order.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();

            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Value", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Option", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("EmptyColumn", " ", -2, System.Windows.Forms.HorizontalAlignment.Right);
        }

        /// <summary>
        /// Each row pairs a label with a read-only cell bound by property name to the database or
        /// its DataRxConfig. The third cell is either a blank or a combo box bound to a
        /// registry-backed index, and the string array holds the choices that combo box offers.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();

            CustomRow row0 = new CustomRow("SerialPort");

            row0.Items.Add("Serial Port");
            row0.Items.Add(db, "SerialPortName", EditMode.ReadOnly, false);
            row0.Items.Add(" ");

            CustomRow row1 = new CustomRow("Date");
            row1.Items.Add("Date");
            row1.Items.Add(db, "sDateString", EditMode.ReadOnly, false);
            row1.Items.Add(" ");

            CustomRow row2 = new CustomRow("Time");
            row2.Items.Add("Time");
            row2.Items.Add(db, "sTimeString", EditMode.ReadOnly, false);
            row2.Items.Add(PocketMaxRegistryHandler.Instance, "sClockTypeIndex", EditMode.ComboBoxEdit, new string[] { "Local", "UTC", "GPS" }, true, false);

            CustomRow row3 = new CustomRow("Latitude");
            row3.Items.Add("Latitude");
            row3.Items.Add(db, "sLatitude", EditMode.ReadOnly, false);
            row3.Items.Add(PocketMaxRegistryHandler.Instance, "sDMSTypeIndex", EditMode.ComboBoxEdit, new string[] { "DMS", "DMM", "DDD" }, true, false);

            CustomRow row4 = new CustomRow("Longitude");
            row4.Items.Add("Longitude");
            row4.Items.Add(db, "sLongitude", EditMode.ReadOnly, false);
            // Latitude and Longitude bind the same sDMSTypeIndex, so both always share one angle
            // format.
            row4.Items.Add(PocketMaxRegistryHandler.Instance, "sDMSTypeIndex", EditMode.ComboBoxEdit, new string[] { "DMS", "DMM", "DDD" }, true, false);

            CustomRow row5 = new CustomRow("Height");
            row5.Items.Add("Height");
            row5.Items.Add(db, "sHeight", EditMode.ReadOnly, false);
            row5.Items.Add(PocketMaxRegistryHandler.Instance, "sHeightTypeIndex", EditMode.ComboBoxEdit, new string[] { "m", "ft" }, true, false);

            CustomRow row6 = new CustomRow("Speed");
            row6.Items.Add("Speed");
            row6.Items.Add(db, "Speed", EditMode.ReadOnly, false);
            row6.Items.Add(PocketMaxRegistryHandler.Instance, "sSpeedTypeIndex", EditMode.ComboBoxEdit, new string[] { "m/s", "km/h", "mph", "knots" }, true, false);

            CustomRow row7 = new CustomRow("COG");
            row7.Items.Add("COG");
            row7.Items.Add(db, "COG", EditMode.ReadOnly, false);
            row7.Items.Add(" ");

            CustomRow row8 = new CustomRow("Precision2D");
            row8.Items.Add("Precision(2D)");
            row8.Items.Add(db, "sPrecision2D", EditMode.ReadOnly, false);
            row8.Items.Add(PocketMaxRegistryHandler.Instance, "sPrecisionTypeIndex", EditMode.ComboBoxEdit, new string[] { "CEP (50%)", "1σ (66%)", "2σ (95%)", "3σ (99%)" }, true, false);

            CustomRow row9 = new CustomRow("Precision3D");
            row9.Items.Add("Precision(3D)");
            row9.Items.Add(db, "sPrecision3D", EditMode.ReadOnly, false);
            // Both precision rows bind sPrecisionTypeIndex, so 2D and 3D always use the same
            // confidence level.
            row9.Items.Add(PocketMaxRegistryHandler.Instance, "sPrecisionTypeIndex", EditMode.ComboBoxEdit, new string[] { "CEP (50%)", "1σ (66%)", "2σ (95%)", "3σ (99%)" }, true, false);

            CustomRow row10 = new CustomRow("HDOP");
            row10.Items.Add("HDOP");
            row10.Items.Add(db, "sHDOP", EditMode.ReadOnly, false);
            row10.Items.Add(" ");

            CustomRow row11 = new CustomRow("SatsUsed");
            row11.Items.Add("Sats Used");
            row11.Items.Add(db, "GNSSSatellitesUsed", EditMode.ReadOnly, false);
            row11.Items.Add(" ");

			CustomRow row12 = new CustomRow("DiffSource");
            row12.Items.Add("Diff Requested");
            row12.Items.Add(db.DataRxConfig, "DiffSource", EditMode.ReadOnly, false);
            row12.Items.Add(" ");
			
            CustomRow row13 = new CustomRow("DiffType");
            row13.Items.Add("Diff Used");
            row13.Items.Add(db.DataRxConfig, "DiffType", EditMode.ReadOnly, false);
            row13.Items.Add(" ");

			CustomRow row14 = new CustomRow("DiffAge");
            row14.Items.Add("Diff Age");
            row14.Items.Add(db, "sAgeOfDiff", EditMode.ReadOnly, false);
            row14.Items.Add(" ");
			
            CustomRow row15 = new CustomRow("DiffStatus");
            row15.Items.Add("Diff Status");
            row15.Items.Add(db, "DiffStatus", EditMode.ReadOnly, false);
            row15.Items.Add(" ");

			CustomRow row16 = new CustomRow("ReferenceID");
            row16.Items.Add("Reference ID");
            row16.Items.Add(db, "ReferenceStationID", EditMode.ReadOnly, false);
            row16.Items.Add(" ");

            // Rows are added in display order, which differs from creation order: COG (row7) comes
            // after the precision rows, and Diff Status (row15) comes before Diff Age (row14). The
            // serial port row is left out when miniV is set.
            if (!db.miniV)
                view.propertiesControlView1_Rows.Add(row0);
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row4);
            view.propertiesControlView1_Rows.Add(row5);
            view.propertiesControlView1_Rows.Add(row6);
            view.propertiesControlView1_Rows.Add(row8);
            view.propertiesControlView1_Rows.Add(row9);
            view.propertiesControlView1_Rows.Add(row7);
            view.propertiesControlView1_Rows.Add(row10);
            view.propertiesControlView1_Rows.Add(row11);
            view.propertiesControlView1_Rows.Add(row12);
            view.propertiesControlView1_Rows.Add(row13);
			view.propertiesControlView1_Rows.Add(row15);
			view.propertiesControlView1_Rows.Add(row14);
			view.propertiesControlView1_Rows.Add(row16);
        }

        /// <summary>
        /// b1, b2 and b3 start false on every tick, so a system light turns green only if some
        /// enabled signal qualifies on this tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool b1 = false;
            bool b2 = false;
            bool b3 = false;
            
            if (TimerEnabled)
            {
                // Row values refresh on every enabled tick, even when the link is stale.
                view.propertiesControlView1_UpdateRows();
                // Convert.ToInt32 rounds the seconds to the nearest integer, with ties going to
                // even. So 2.4 s or 2.5 s gives 2 and keeps the fresh branch, while 2.6 s gives 3
                // and turns everything grey.
                int TimeSinceRecept = Convert.ToInt32(view.SerialConnection.Stream.TimeSinceDataReceived.TotalSeconds);
                if (TimeSinceRecept > 2)
                {
                    // Stale link: all seven lights go grey. The heading label text and the heading
                    // light's visibility keep whatever the last fresh tick set.
                    view.pictureBoxCommsLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxGPSLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxHeadingLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxDiffLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxGLOLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxGALLED_Image = PM3.Properties.Resources.grey_indicator;
                    view.pictureBoxBDSLED_Image = PM3.Properties.Resources.grey_indicator;
                }
                else
                {
                    view.pictureBoxCommsLED_Image = PM3.Properties.Resources.green_indicator;

                    // Bit 0 (value 1) of iARMStatus alone drives the GPS light.
                    if ((db.iARMStatus & 1) == 1)
                        view.pictureBoxGPSLED_Image = PM3.Properties.Resources.green_indicator;
                    else
                        view.pictureBoxGPSLED_Image = PM3.Properties.Resources.grey_indicator;

                    // GLO light: green if an enabled G1 or G2 signal has grade A, B or C, compared
                    // case-insensitively through ToUpper. A grade is read only when its system
                    // flag is set, and it must then be non-null because ToUpper is called on it.
                    if (db.bSystem_G1)
                    {
                        if (db.sGrade_G1.ToUpper() == "A" || db.sGrade_G1.ToUpper() == "B" || db.sGrade_G1.ToUpper() == "C")
                            b1 = true;
                    }
                    if (db.bSystem_G2)
                    {
                        if (db.sGrade_G2.ToUpper() == "A" || db.sGrade_G2.ToUpper() == "B" || db.sGrade_G2.ToUpper() == "C")
                            b1 = true;
                    }

                    if (b1 == true)
                        view.pictureBoxGLOLED_Image = PM3.Properties.Resources.green_indicator;
                    else
                        view.pictureBoxGLOLED_Image = PM3.Properties.Resources.grey_indicator;


                    // Galileo Indicator
                    if (db.bSystem_E5a)
                        if (db.sGrade_E5a.ToUpper() == "A" || db.sGrade_E5a.ToUpper() == "B" || db.sGrade_E5a.ToUpper() == "C")
                            b2 = true;

                    // The same grade rule applies to the Galileo signals: any one qualifying
                    // enabled signal sets b2.
                    if (db.bSystem_E5b)
                        if (db.sGrade_E5b.ToUpper() == "A" || db.sGrade_E5b.ToUpper() == "B" || db.sGrade_E5b.ToUpper() == "C")
                            b2 = true;

                    if (db.bSystem_E5ab)
                        if (db.sGrade_E5ab.ToUpper() == "A" || db.sGrade_E5ab.ToUpper() == "B" || db.sGrade_E5ab.ToUpper() == "C")
                            b2 = true;

                    if (db.bSystem_E6)
                        if (db.sGrade_E6.ToUpper() == "A" || db.sGrade_E6.ToUpper() == "B" || db.sGrade_E6.ToUpper() == "C")
                            b2 = true;

                    if (db.bSystem_E1bc)
                        if (db.sGrade_E1bc.ToUpper() == "A" || db.sGrade_E1bc.ToUpper() == "B" || db.sGrade_E1bc.ToUpper() == "C")
                            b2 = true;

                    if (b2 == true)
                        view.pictureBoxGALLED_Image = PM3.Properties.Resources.green_indicator;
                    else
                        view.pictureBoxGALLED_Image = PM3.Properties.Resources.grey_indicator;

                    // BeiDou Indicator
                    if (db.bSystem_B1)
                    {
                        // BeiDou: any enabled B1, B2 or B3 signal graded A to C turns the light
                        // green.
                        if (db.sGrade_B1.ToUpper() == "A" || db.sGrade_B1.ToUpper() == "B" || db.sGrade_B1.ToUpper() == "C")
                            b3 = true;
                    }
                    if (db.bSystem_B2)
                    {
                        if (db.sGrade_B2.ToUpper() == "A" || db.sGrade_B2.ToUpper() == "B" || db.sGrade_B2.ToUpper() == "C")
                            b3 = true;
                    }
                    if (db.bSystem_B3)
                    {
                        if (db.sGrade_B3.ToUpper() == "A" || db.sGrade_B3.ToUpper() == "B" || db.sGrade_B3.ToUpper() == "C")
                            b3 = true;
                    }

                    if (b3)
                        view.pictureBoxBDSLED_Image = PM3.Properties.Resources.green_indicator;
                    else
                        view.pictureBoxBDSLED_Image = PM3.Properties.Resources.grey_indicator;

                    // Diff Indicator
                    if ((db.iARMStatus & 16) == 0x10)
                    {
                        // Bit 16 (0x10) is tested first and gives steady green. Only when it is
                        // clear does bit 8 make the light blink. Example: iARMStatus 0x18 is
                        // steady green, 0x08 blinks, and 0x00 is grey.
                        view.pictureBoxDiffLED_Image = PM3.Properties.Resources.green_indicator;
                    }
                    else if ((db.iARMStatus & 8) == 8)
                    {
                        if (switchGreenGrayLED)
                            view.pictureBoxDiffLED_Image = PM3.Properties.Resources.green_indicator;
                        else
                            view.pictureBoxDiffLED_Image = PM3.Properties.Resources.grey_indicator;
                        switchGreenGrayLED = !switchGreenGrayLED;
                    }
                    else
                    {
                        view.pictureBoxDiffLED_Image = PM3.Properties.Resources.grey_indicator;
                    }

                    // Vector Indicator
                    if (db.IsVector)
                    {
                        // Vector receivers show the heading label and light. The light is green
                        // when the heading is valid and comes from GPS, yellow when it is valid
                        // but not from GPS, and grey when it is invalid.
                        view.labelHeadingStatus_Text = "Heading";
                        view.pictureBoxHeadingLED_Visible = true;
                        if (db.DataVectorConfig.ValidHeading)
                        {
                            if (db.DataVectorConfig.HeadingFromGPS)
                                view.pictureBoxHeadingLED_Image = PM3.Properties.Resources.green_indicator;
                            else
                                view.pictureBoxHeadingLED_Image = PM3.Properties.Resources.yellow_indicator;
                        }
                        else
                        {
                            view.pictureBoxHeadingLED_Image = PM3.Properties.Resources.grey_indicator;
                        }
                    }
                    else
                    {
                        // Non-vector receivers hide the heading light and blank its label.
                        view.labelHeadingStatus_Text = "";
                        view.pictureBoxHeadingLED_Visible = false;
                    }
                }
            }            
        }
    }
}
