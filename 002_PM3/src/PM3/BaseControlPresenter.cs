/*
 * Binds a base-station settings view to the shared GPSDatabase singleton: the constructor hooks
 * every view event and seeds the checkboxes from db.DataRxConfig, and each checkbox handler writes
 * its state straight back. Once the control loads, a 2-second timer writes $JRTK query lines to
 * the receiver through the view's serial stream, mirrors db.sBaseReferenceStatus into the status
 * label, and re-syncs the constellation and RTCM checkboxes whenever db.bUpdateBasePage is raised.
 * Coordinates move between db.BaseKnownCoordinatesList and the text boxes in DMS, DMM or decimal
 * form, selected by the registry's DMSTypeIndex, with heights scaled when HeightTypeIndex is 1.
 * Manual averaging turns on db.bGGAPositionAveraging, then a 1-second countdown timer divides the
 * accumulated sums and stores the result as a new base point. Disposal stops and releases both
 * timers.
 */
using CommonCode;
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace PM3
{
    public class BaseControlPresenter
    {
        /// <summary>
        /// Every view access goes through this interface; the presenter holds no control references
        /// of its own.
        /// </summary>
        IBaseControlView view;
        /// <summary>
        /// Shared singleton, so config edits made here are seen by the rest of the program and vice
        /// versa.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Used only for defaultNFI, the number format passed to every coordinate parse and to the
        /// strings written to the receiver.
        /// </summary>
        CommonResources cr = new CommonResources();
        /// <summary>
        /// Seconds left in a manual average; counted down by timerAve_Tick and also used there as
        /// the finished marker once it reaches 0.
        /// </summary>
        int aveDuration;
        /// <summary>
        /// Polling timer, started in view_ControlLoaded with a 2000 ms interval.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Countdown timer for manual averaging, started by view_buttonManualAverageClick with a
        /// 1000 ms interval.
        /// </summary>
        System.Windows.Forms.Timer timerAve = new System.Windows.Forms.Timer();
        /// <summary>
        /// Gates the receiver-polling part of timer1_Tick; cleared on disposal so a tick still
        /// queued sends nothing.
        /// </summary>
        bool TimerEnabled;
        /// <summary>
        /// Averaged latitude, longitude and height from the last manual average, first as the raw
        /// quotients of db's sums and then converted to decimal degrees.
        /// </summary>
        double dPositionAveLat;
        double dPositionAveLon;
        double dPositionAveHgt;

        /// <summary>
        /// Handlers are attached before the checkbox values are seeded, so any change event the
        /// view raises while seeding writes the same value back into DataRxConfig.
        /// </summary>
        public BaseControlPresenter(IBaseControlView View)
        {
            view = View;

            //***********************************************
            //* View events to pass to the Presenter/Model
            //***********************************************
            view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
            view.ControlLoaded += new System.EventHandler(view_ControlLoaded);
            view.numericUpDownBaseCoordsValueChanged += new System.EventHandler(view_numericUpDownBaseCoordsValueChanged);
            view.buttonManualAverageClick += new System.EventHandler(view_buttonManualAverageClick);
            view.buttonReAverageClick += new System.EventHandler(view_buttonReAverageClick);
            view.buttonSetNewReferenceClick += new System.EventHandler(view_buttonSetNewReferenceClick);
            view.labelBaseStatusTextChanged += new System.EventHandler(view_labelBaseStatusTextChanged);
            view.comboBoxDMSSelectedIndexChanged += new System.EventHandler(view_comboBoxDMSSelectedIndexChanged);
            view.comboBoxDMS2SelectedIndexChanged += new System.EventHandler(view_comboBoxDMS2SelectedIndexChanged);
            view.comboBoxAltitudeSelectedIndexChanged += new System.EventHandler(view_comboBoxAltitudeSelectedIndexChanged);
            view.comboBoxRefLatDMSSelectedIndexChanged += new System.EventHandler(view_comboBoxRefLatDMSSelectedIndexChanged);
            view.comboBoxLonRefDMSSelectedIndexChanged += new System.EventHandler(view_comboBoxLonRefDMSSelectedIndexChanged);
            view.comboBoxAltRefUnitSelectedIndexChanged += new System.EventHandler(view_comboBoxAltRefUnitSelectedIndexChanged);
            view.comboBoxSetMethodSelectedIndexChanged += new System.EventHandler(view_comboBoxSetMethodSelectedIndexChanged);
            view.checkBoxBaseModeCheckStateChanged += new System.EventHandler(view_checkBoxBaseModeCheckStateChanged);
            view.checkBoxSBASNoRTKModeCheckStateChanged += new System.EventHandler(view_checkBoxSBASNoRTKModeCheckStateChanged);
            view.checkBoxFixedLocationModeCheckStateChanged += new System.EventHandler(view_checkBoxFixedLocationModeCheckStateChanged);
            // Contains("YES") counts any stored string that includes YES as checked, while
            // CMRPlusMode below must equal "YES" exactly.
            view.checkBoxBaseMode_Checked = db.DataRxConfig.BaseMode.Contains("YES");
            view.checkBoxSBASNoRTKMode_Checked = db.DataRxConfig.SBASNoRTKMode.Contains("YES");
            view.checkBoxFixedLocationMode_Checked = db.DataRxConfig.FixedLocationMode.Contains("YES");
            view.checkBoxGNSSOut_GPSCheckStateChanged += new System.EventHandler(view_checkBoxGNSSOut_GPSCheckStateChanged);
            view.checkBoxGNSSOut_GLONASSCheckStateChanged += new System.EventHandler(view_checkBoxGNSSOut_GLONASSCheckStateChanged);
            view.checkBoxGNSSOut_GALILEOCheckStateChanged += new System.EventHandler(view_checkBoxGNSSOut_GALILEOCheckStateChanged);
            view.checkBoxGNSSOut_BeiDouCheckStateChanged += new System.EventHandler(view_checkBoxGNSSOut_BeiDouCheckStateChanged);
            view.checkBoxGNSSOut_CMRpCheckStateChanged += new System.EventHandler(view_checkBoxGNSSOut_CMRpCheckStateChanged);
            view.checkBoxRTCM3_1004CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1004CheckStateChanged);
            view.checkBoxRTCM3_1005CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1005CheckStateChanged);
            view.checkBoxRTCM3_1006CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1006CheckStateChanged);
            view.checkBoxRTCM3_1007CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1007CheckStateChanged);
            view.checkBoxRTCM3_1008CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1008CheckStateChanged);
            view.checkBoxRTCM3_1012CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1012CheckStateChanged);
            view.checkBoxRTCM3_1019CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1019CheckStateChanged);
            view.checkBoxRTCM3_1020CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1020CheckStateChanged);
            view.checkBoxRTCM3_4011CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_4011CheckStateChanged);
            view.checkBoxRTCM3_1033CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1033CheckStateChanged);
            view.checkBoxRTCM3_1104CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_1104CheckStateChanged);
            view.checkBoxRTCM3_MSM2CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_MSM2CheckStateChanged);
            view.checkBoxRTCM3_MSM3CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_MSM3CheckStateChanged);
            view.checkBoxRTCM3_MSM4CheckStateChanged += new System.EventHandler(view_checkBoxRTCM3_MSM4CheckStateChanged);


            view.checkBoxGNSSOut_GPS_Checked = db.DataRxConfig.IncludeGNSSOut_GPS;
            view.checkBoxGNSSOut_GLONASS_Checked = db.DataRxConfig.IncludeGNSSOut_GLONASS;
            view.checkBoxGNSSOut_GALILEO_Checked = db.DataRxConfig.IncludeGNSSOut_GALILEO;
            view.checkBoxGNSSOut_BeiDou_Checked = db.DataRxConfig.IncludeGNSSOut_BeiDou;
            view.checkBoxGNSSOut_CMRp_Checked = (db.DataRxConfig.CMRPlusMode == "YES");
            view.checkBoxRTCM3_1004_Checked = db.DataRxConfig.IncludeRTCM3_1004;
            view.checkBoxRTCM3_1005_Checked = db.DataRxConfig.IncludeRTCM3_1005;
            view.checkBoxRTCM3_1006_Checked = db.DataRxConfig.IncludeRTCM3_1006;
            view.checkBoxRTCM3_1007_Checked = db.DataRxConfig.IncludeRTCM3_1007;
            view.checkBoxRTCM3_1008_Checked = db.DataRxConfig.IncludeRTCM3_1008;
            view.checkBoxRTCM3_1012_Checked = db.DataRxConfig.IncludeRTCM3_1012;
            view.checkBoxRTCM3_1019_Checked = db.DataRxConfig.IncludeRTCM3_1019;
            view.checkBoxRTCM3_1020_Checked = db.DataRxConfig.IncludeRTCM3_1020;
            view.checkBoxRTCM3_4011_Checked = db.DataRxConfig.IncludeRTCM3_4011;
            view.checkBoxRTCM3_1033_Checked = db.DataRxConfig.IncludeRTCM3_1033;
            view.checkBoxRTCM3_1104_Checked = db.DataRxConfig.IncludeRTCM3_1104;
            view.checkBoxRTCM3_MSM2_Checked = db.DataRxConfig.IncludeRTCM3_MSM2;
            view.checkBoxRTCM3_MSM3_Checked = db.DataRxConfig.IncludeRTCM3_MSM3;
            view.checkBoxRTCM3_MSM4_Checked = db.DataRxConfig.IncludeRTCM3_MSM4;

            // Left in place for the MSM checkbox handlers, which also call it after each change.
            UpdateForMSMCheckboxes();

            // Each of these message checkboxes is editable only while its constellation output is
            // included; the GNSS checkbox handlers do not refresh this, it is redone only when
            // db.bUpdateBasePage is set.
            view.checkBoxRTCM3_1004_Enabled = db.DataRxConfig.IncludeGNSSOut_GPS;
            view.checkBoxRTCM3_1012_Enabled = db.DataRxConfig.IncludeGNSSOut_GLONASS;
            view.checkBoxRTCM3_1104_Enabled = db.DataRxConfig.IncludeGNSSOut_BeiDou;

            // Counts how many signals of each constellation the original receiver config excludes;
            // a constellation counts as fully off only when every listed signal is excluded.
            int gps = 0;
            int glonass = 0;

            for (int i = 0; i < db.OriginalRxConfig.SignalGetList.Count; i++)
            {
                // Names are upper-cased first, so "l1ca" and "L1CA" both match.
                if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L1CA") ||
                    (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L2P") ||
                    (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L5"))
                {
                    if (!db.OriginalRxConfig.SignalGetList[i].bInclude)
                    {
                        ++gps;
                    }
                }

                if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G1") ||
                    (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G2"))
                {
                    if (!db.OriginalRxConfig.SignalGetList[i].bInclude)
                    {
                        ++glonass;
                    }
                }
            }

            // The count must be exactly 3 (or 2 for GLONASS): an unlisted signal or a duplicate
            // entry leaves the checkbox enabled. It also stays enabled while output is still
            // included, so the user can still turn it off.
            if ((gps == 3) && !db.DataRxConfig.IncludeGNSSOut_GPS)
                view.checkBoxGNSSOut_GPS_Enabled = false;
            else
                view.checkBoxGNSSOut_GPS_Enabled = true;

            if ((glonass == 2) && !db.DataRxConfig.IncludeGNSSOut_GLONASS)
                view.checkBoxGNSSOut_GLONASS_Enabled = false;
            else
                view.checkBoxGNSSOut_GLONASS_Enabled = true;

            // Galileo and BeiDou have no per-signal check here; their OFF mode flags alone decide,
            // compared case-insensitively.
            if ((db.OriginalRxConfig.GalileoOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_GALILEO)
                view.checkBoxGNSSOut_GALILEO_Enabled = false;
            else
                view.checkBoxGNSSOut_GALILEO_Enabled = true;

            if ((db.OriginalRxConfig.BdsOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_BeiDou)
                view.checkBoxGNSSOut_BeiDou_Enabled = false;
            else
                view.checkBoxGNSSOut_BeiDou_Enabled = true;

        }      

            /// <summary>
            /// Shows or hides the manual-average prompt, time box, its labels and start button as
            /// one group.
            /// </summary>
            void ManualAverageControlsDisplay(bool bVisable)
        {
            view.labelManualAve_Visible = bVisable;
            view.textBoxAveTime_Visible = bVisable;
            view.labelAveTime_Visible = bVisable;
            view.labelAveTimeUnit_Visible = bVisable;
            view.buttonManualAverage_Visible = bVisable;
        }

        void UpdateForMSMCheckboxes()
        {
        }

        /// <summary>
        /// These three flags are stored as the strings "YES"/"NO" rather than as booleans.
        /// </summary>
        private void view_checkBoxBaseModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.BaseMode = (view.checkBoxBaseMode_Checked ? "YES" : "NO");
        }

        private void view_checkBoxSBASNoRTKModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.SBASNoRTKMode = (view.checkBoxSBASNoRTKMode_Checked ? "YES" : "NO");
        }

        private void view_checkBoxFixedLocationModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.FixedLocationMode = (view.checkBoxFixedLocationMode_Checked ? "YES" : "NO");
        }

        /// <summary>
        /// The GNSS output and RTCM handlers copy the checkbox state straight into the boolean
        /// config field with no other side effect.
        /// </summary>
        private void view_checkBoxGNSSOut_GPSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GPS = (view.checkBoxGNSSOut_GPS_Checked);
        }

        private void view_checkBoxGNSSOut_GLONASSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GLONASS = (view.checkBoxGNSSOut_GLONASS_Checked);
        }

        private void view_checkBoxGNSSOut_GALILEOCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GALILEO = (view.checkBoxGNSSOut_GALILEO_Checked);
        }

        private void view_checkBoxGNSSOut_BeiDouCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_BeiDou = (view.checkBoxGNSSOut_BeiDou_Checked);
        }

        /// <summary>
        /// Stored as "YES"/"NO", matching the equality test used when seeding.
        /// </summary>
        private void view_checkBoxGNSSOut_CMRpCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.CMRPlusMode = (view.checkBoxGNSSOut_CMRp_Checked ? "YES" : "NO");
        }

        private void view_checkBoxRTCM3_1004CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1004 = (view.checkBoxRTCM3_1004_Checked);
        }

        private void view_checkBoxRTCM3_1005CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1005 = (view.checkBoxRTCM3_1005_Checked);
        }

        private void view_checkBoxRTCM3_1006CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1006 = (view.checkBoxRTCM3_1006_Checked);
        }

        private void view_checkBoxRTCM3_1007CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1007 = (view.checkBoxRTCM3_1007_Checked);
        }

        private void view_checkBoxRTCM3_1008CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1008 = (view.checkBoxRTCM3_1008_Checked);
        }

        private void view_checkBoxRTCM3_1012CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1012 = (view.checkBoxRTCM3_1012_Checked);
        }

        private void view_checkBoxRTCM3_1019CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1019 = (view.checkBoxRTCM3_1019_Checked);
        }

        private void view_checkBoxRTCM3_1020CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1020 = (view.checkBoxRTCM3_1020_Checked);
        }

        private void view_checkBoxRTCM3_4011CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_4011 = (view.checkBoxRTCM3_4011_Checked);
        }

        private void view_checkBoxRTCM3_1033CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1033 = (view.checkBoxRTCM3_1033_Checked);
        }

        private void view_checkBoxRTCM3_1104CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1104 = (view.checkBoxRTCM3_1104_Checked);
        }

        /// <summary>
        /// Checking MSM2 clears the other MSM levels and forces one fixed set of companion
        /// messages: 1005 and 1008 on; 1004, 1006, 1007, 1012, 1033 and 1104 off. Unchecking it
        /// only clears MSM2 and restores nothing.
        /// </summary>
        private void view_checkBoxRTCM3_MSM2CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM2 = (view.checkBoxRTCM3_MSM2_Checked);

            if (db.DataRxConfig.IncludeRTCM3_MSM2)
            {
                // Config is written before the view, so if setting the view checkboxes raises
                // their change events, those handlers copy values already in place.
                db.DataRxConfig.IncludeRTCM3_MSM3 = false;
                db.DataRxConfig.IncludeRTCM3_MSM4 = false;
                db.DataRxConfig.IncludeRTCM3_1004 = false;
                db.DataRxConfig.IncludeRTCM3_1005 = true;
                db.DataRxConfig.IncludeRTCM3_1006 = false;
                db.DataRxConfig.IncludeRTCM3_1007 = false;
                db.DataRxConfig.IncludeRTCM3_1008 = true;
                db.DataRxConfig.IncludeRTCM3_1012 = false;
                db.DataRxConfig.IncludeRTCM3_1033 = false;
                db.DataRxConfig.IncludeRTCM3_1104 = false;

                view.checkBoxRTCM3_MSM3_Checked = false;
                view.checkBoxRTCM3_MSM4_Checked = false;
                view.checkBoxRTCM3_1004_Checked = false;
                view.checkBoxRTCM3_1005_Checked = true;
                view.checkBoxRTCM3_1006_Checked = false;
                view.checkBoxRTCM3_1007_Checked = false;
                view.checkBoxRTCM3_1008_Checked = true;
                view.checkBoxRTCM3_1012_Checked = false;
                view.checkBoxRTCM3_1033_Checked = false;
                view.checkBoxRTCM3_1104_Checked = false;
            }

            UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Same exclusive rule as MSM2: once any one of MSM2, MSM3 or MSM4 is checked, the other
        /// two are cleared in both config and view.
        /// </summary>
        private void view_checkBoxRTCM3_MSM3CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM3 = (view.checkBoxRTCM3_MSM3_Checked);

            if (db.DataRxConfig.IncludeRTCM3_MSM3)
            {
                db.DataRxConfig.IncludeRTCM3_MSM2 = false;
                db.DataRxConfig.IncludeRTCM3_MSM4 = false;
                db.DataRxConfig.IncludeRTCM3_1004 = false;
                db.DataRxConfig.IncludeRTCM3_1005 = true;
                db.DataRxConfig.IncludeRTCM3_1006 = false;
                db.DataRxConfig.IncludeRTCM3_1007 = false;
                db.DataRxConfig.IncludeRTCM3_1008 = true;
                db.DataRxConfig.IncludeRTCM3_1012 = false;
                db.DataRxConfig.IncludeRTCM3_1033 = false;

                view.checkBoxRTCM3_MSM2_Checked = false;
                view.checkBoxRTCM3_MSM4_Checked = false;
                view.checkBoxRTCM3_1004_Checked = false;
                view.checkBoxRTCM3_1005_Checked = true;
                view.checkBoxRTCM3_1006_Checked = false;
                view.checkBoxRTCM3_1007_Checked = false;
                view.checkBoxRTCM3_1008_Checked = true;
                view.checkBoxRTCM3_1012_Checked = false;
                view.checkBoxRTCM3_1033_Checked = false;
                view.checkBoxRTCM3_1104_Checked = false;
            }

            UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Applies the same companion-message set as the other MSM handlers, keeping at most one
        /// MSM level checked.
        /// </summary>
        private void view_checkBoxRTCM3_MSM4CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM4 = (view.checkBoxRTCM3_MSM4_Checked);

            if (db.DataRxConfig.IncludeRTCM3_MSM4)
            {
                db.DataRxConfig.IncludeRTCM3_MSM2 = false;
                db.DataRxConfig.IncludeRTCM3_MSM3 = false;
                db.DataRxConfig.IncludeRTCM3_1004 = false;
                db.DataRxConfig.IncludeRTCM3_1005 = true;
                db.DataRxConfig.IncludeRTCM3_1006 = false;
                db.DataRxConfig.IncludeRTCM3_1007 = false;
                db.DataRxConfig.IncludeRTCM3_1008 = true;
                db.DataRxConfig.IncludeRTCM3_1012 = false;
                db.DataRxConfig.IncludeRTCM3_1033 = false;

                view.checkBoxRTCM3_MSM2_Checked = false;
                view.checkBoxRTCM3_MSM3_Checked = false;
                view.checkBoxRTCM3_1004_Checked = false;
                view.checkBoxRTCM3_1005_Checked = true;
                view.checkBoxRTCM3_1006_Checked = false;
                view.checkBoxRTCM3_1007_Checked = false;
                view.checkBoxRTCM3_1008_Checked = true;
                view.checkBoxRTCM3_1012_Checked = false;
                view.checkBoxRTCM3_1033_Checked = false;
                view.checkBoxRTCM3_1104_Checked = false;
            }

            UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Every receiver command in this class goes out through here as one line on the view's
        /// serial stream.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Runs each second. For an entered time of 3 seconds: tick 1 shows 2, tick 2 shows 1, tick
        /// 3 reaches 0 without updating the label, and tick 4 finishes the average.
        /// </summary>
        private void timerAve_Tick(object sender, EventArgs e)
        {
            if (aveDuration > 0)
            {
                aveDuration--;

                if (aveDuration > 0)
                {
                    view.labelMAveTimeDisplay_Text = aveDuration.ToString();
                }
            }
            else
            {
                // Averaging is turned off before the sums are read, and the label is hidden.
                db.bGGAPositionAveraging = false;
                view.labelMAveTimeDisplay_Text = "";
                view.labelMAveTimeDisplay_Visible = false;

                // With no samples, nothing is stored, but the sums are still reset and the timer
                // stopped, so no divide by zero.
                if (db.iPositionAveCount > 0)
                {
                    dPositionAveLat = db.dPositionAveLat / db.iPositionAveCount;
                    dPositionAveLon = db.dPositionAveLon / db.iPositionAveCount;
                    dPositionAveHgt = db.dPositionAveHgt / db.iPositionAveCount;
                    int intDegrees;
                    // The averaged values are packed as ddmm.mmmm. The integer cast happens before
                    // dividing by 100, so the division is integer. For 4530.5: degrees = 45,
                    // minutes = 30.5, result 45 + 30.5/60 = 45.508333. Math.Sign then restores the
                    // hemisphere.
                    intDegrees = (int)Math.Abs(dPositionAveLat) / 100;
                    dPositionAveLat = Math.Sign(dPositionAveLat) * (intDegrees + (Math.Abs(dPositionAveLat) - (intDegrees * 100)) / 60.0);
                    intDegrees = (int)Math.Abs(dPositionAveLon) / 100;
                    dPositionAveLon = Math.Sign(dPositionAveLon) * (intDegrees + (Math.Abs(dPositionAveLon) - (intDegrees * 100)) / 60.0);
                    // The result is added to db's base point list with these fixed formats, then
                    // redisplayed for the point chosen in the selector.
                    db.AddPointToBaseList(dPositionAveLat.ToString("##.########"), dPositionAveLon.ToString("###.########"), dPositionAveHgt.ToString("#.###"), "$JRTK,1,OTHER");

                    SetupBaseReferenceInfo();
                }

                // Sums and count are cleared so the next average starts from zero; setting
                // aveDuration to 0 keeps a late tick on this branch.
                db.dPositionAveLat = 0.0;
                db.dPositionAveLon = 0.0;
                db.dPositionAveHgt = 0.0;
                db.iPositionAveCount = 0;
                aveDuration = 0;

                timerAve.Stop();
            }
        }

        /// <summary>
        /// Fires every 2 s on the UI thread. The polling part runs only while TimerEnabled is set.
        /// The config re-sync part runs whenever db.bUpdateBasePage is set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Entry 0 is the reference slot (selector value 1). A nonzero longitude counts as
                // a stored reference, which is shown. Otherwise "$JRTK,17" is written to the
                // receiver.
                if (db.BaseKnownCoordinatesList[0].dLongitude != 0.0)
                {
                    SetupReferencePositionInfo();
                }
                else
                {
                    OnWriteLine("$JRTK,17");
                }

                // Skipped while NTRIP is active or RTK is not authorized. Each suppress flag is
                // set just before its matching command goes out.
                if (!db.bNTRIPActive && db.AuthorizedRTK)
                {
                    db.bSupressNextRTK1 = true;
                    OnWriteLine("$JRTK,1");

                    // These sleeps run on the UI thread, so each poll blocks the form for about
                    // 300 ms.
                    Thread.Sleep(100);
                    db.bSupressNextRTK1Other = true;
                    OnWriteLine("$JRTK,1,OTHER");

                    Thread.Sleep(100);
                    // "$JRTK,6" is sent only while BaseReferenceTimeToConverge is nonzero.
                    if (db.BaseReferenceTimeToConverge != 0)
                    {
                        db.bSupressNextRTK6 = true;
                        OnWriteLine("$JRTK,6");
                    }
                    Thread.Sleep(100);
                }

                //if data request as base/rover changes this base status may display ""
                //so below checks for this, remembers and displays
                if (view.labelBaseStatus_Text != "Converged")
                {
                    // While the label is not yet "Converged", it simply follows db's status
                    // string.
                    view.labelBaseStatus_Text = db.sBaseReferenceStatus;
                }
                else if (db.sBaseReferenceStatus == "")
                {
                    // A blank status from the receiver does not wipe a converged label. The
                    // label's "Converged" is copied back into db, so the second block below leaves
                    // it showing.
                    db.sBaseReferenceStatus = view.labelBaseStatus_Text;
                }


                if (db.sBaseReferenceStatus != "Converged")
                {
                    // Any status other than "Converged", including "", is shown as-is. For
                    // example, after a new reference is set, db status is "" and the label clears.
                    view.labelBaseStatus_Text = db.sBaseReferenceStatus;
                }
                else if ((db.sBaseReferenceStatus == "Converged") && (view.labelBaseStatus_Text != ""))
                {
                    // With db "Converged" and a non-empty label, the label is held at "Converged".
                    view.labelBaseStatus_Text = "Converged";
                }
                else if ((db.sBaseReferenceStatus == "Converged") && (view.labelBaseStatus_Text == "Converged"))
                {
                    view.labelBaseStatus_Text = "";
                }
            }

            // Raised elsewhere in the program when DataRxConfig changes. The page repeats the
            // constructor's enable and check logic and then clears the flag, so the work runs once
            // per change.
            if (db.bUpdateBasePage)
            {
                view.checkBoxGNSSOut_GPS_Checked = db.DataRxConfig.IncludeGNSSOut_GPS;
                view.checkBoxGNSSOut_GLONASS_Checked = db.DataRxConfig.IncludeGNSSOut_GLONASS;
                view.checkBoxGNSSOut_GALILEO_Checked = db.DataRxConfig.IncludeGNSSOut_GALILEO;
                view.checkBoxGNSSOut_BeiDou_Checked = db.DataRxConfig.IncludeGNSSOut_BeiDou;

                int gps = 0;
                int glonass = 0;

                // Same exclusion count as in the constructor; see there for the exact-count rule.
                for (int i = 0; i < db.OriginalRxConfig.SignalGetList.Count; i++)
                {
                    if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L1CA") ||
                        (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L2P") ||
                        (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L5"))
                    {
                        if (!db.OriginalRxConfig.SignalGetList[i].bInclude)
                        {
                            ++gps;
                        }
                    }

                    if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G1") ||
                        (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G2"))
                    {
                        if (!db.OriginalRxConfig.SignalGetList[i].bInclude)
                        {
                            ++glonass;
                        }
                    }
                }

                if ((gps == 3) && !db.DataRxConfig.IncludeGNSSOut_GPS)
                    view.checkBoxGNSSOut_GPS_Enabled = false;
                else
                    view.checkBoxGNSSOut_GPS_Enabled = true;

                if ((glonass == 2) && !db.DataRxConfig.IncludeGNSSOut_GLONASS)
                    view.checkBoxGNSSOut_GLONASS_Enabled = false;
                else
                    view.checkBoxGNSSOut_GLONASS_Enabled = true;

                if ((db.OriginalRxConfig.GalileoOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_GALILEO)
                    view.checkBoxGNSSOut_GALILEO_Enabled = false;
                else
                    view.checkBoxGNSSOut_GALILEO_Enabled = true;

                if ((db.OriginalRxConfig.BdsOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_BeiDou)
                    view.checkBoxGNSSOut_BeiDou_Enabled = false;
                else
                    view.checkBoxGNSSOut_BeiDou_Enabled = true;

                // Only these three message checkboxes are re-synced here. The other RTCM
                // checkboxes keep whatever the view shows.
                view.checkBoxRTCM3_1004_Checked = db.DataRxConfig.IncludeRTCM3_1004;
                view.checkBoxRTCM3_1012_Checked = db.DataRxConfig.IncludeRTCM3_1012;
                view.checkBoxRTCM3_1104_Checked = db.DataRxConfig.IncludeRTCM3_1104;

                view.checkBoxRTCM3_1004_Enabled = db.DataRxConfig.IncludeGNSSOut_GPS;
                view.checkBoxRTCM3_1012_Enabled = db.DataRxConfig.IncludeGNSSOut_GLONASS;
                view.checkBoxRTCM3_1104_Enabled = db.DataRxConfig.IncludeGNSSOut_BeiDou;

                // Cleared last, so a tick that throws partway leaves the flag set and the next
                // tick retries.
                db.bUpdateBasePage = false;

            }
        }

        /// <summary>
        /// Runs once when the control loads. It also starts polling, so receiver traffic begins
        /// only after the control is shown.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Galileo is shown only with a Galileo authorization. BeiDou is shown with either of
            // the two BeiDou authorizations.
            if (db.AuthorizedGalileo)
                view.checkBoxGNSSOut_GALILEO_Visible = true;
            else
                view.checkBoxGNSSOut_GALILEO_Visible = false;

            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
                view.checkBoxGNSSOut_BeiDou_Visible = true;
            else
                view.checkBoxGNSSOut_BeiDou_Visible = false;

            //DMS options
            view.comboBoxDMS_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            // Both selectors start from the saved registry index; their change handlers keep the
            // other format selectors in step.
            view.comboBoxRefLatDMS_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;

            //Height options
            view.comboBoxAltitude_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;

            //Set Method Combo
            view.comboBoxSetMethod_SelectedIndex = 0;

            // Tick is attached just after enabling. Timer ticks are handled on the UI thread once
            // this handler returns, so no tick is missed.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;

            timer1.Tick += new EventHandler(timer1_Tick);

            view.labelMAveTimeDisplay_Visible = false;
            // Fills the entry boxes for the selector's current point as soon as the control is
            // visible.
            SetupBaseReferenceInfo();

        }

        /// <summary>
        /// Parses latitude, longitude and height in turn. A failure in any one focuses that box and
        /// returns before anything is written to the receiver, so a partly valid entry is never
        /// sent.
        /// </summary>
        private void view_buttonSetNewReferenceClick(object sender, EventArgs e)
        {
            double dBaseLatitude = 0;
            double dBaseLongitude = 0;
            float fBaseHeight = 0f;
            string[] tmpString;
            int iLatSign, iLonSign;

            try
            {
                // Splits on apostrophe, double quote, degree sign and space, each character
                // separately. Fields must therefore be separated by one character; "45°␠30" gives
                // an empty field, whose parse throws.
                tmpString = view.textBoxLatitude_Text.Split("'\"° ".ToCharArray());
                iLatSign = 1;

                // The sign comes from the degrees field only and is applied to minutes and
                // seconds. For "-45 30 30" in DMS: -45 + (-1)(30/60) + (-1)(30/3600) = -45.508333.
                if (double.Parse(tmpString[0], cr.defaultNFI) < 0.0)
                {
                    iLatSign = -1;
                }

                // A DMSTypeIndex outside 0-2 matches no case, leaving the value at 0 without an
                // error.
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        dBaseLatitude = double.Parse(tmpString[0], cr.defaultNFI) + (iLatSign * (double.Parse(tmpString[1], cr.defaultNFI) / 60.0)) + (iLatSign * (double.Parse(tmpString[2], cr.defaultNFI) / 3600.0));
                        break;
                    case 1: //dmm
                        dBaseLatitude = double.Parse(tmpString[0], cr.defaultNFI) + (iLatSign * (double.Parse(tmpString[1], cr.defaultNFI) / 60.0));
                        break;
                    case 2: //dd
                        dBaseLatitude = double.Parse(tmpString[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception)
            {
                view.textBoxLatitude_Focus();
                return;
            }

            try
            {
                // Longitude follows the same split, sign and format rules as latitude above.
                tmpString = view.textBoxLongitude_Text.Split("'\"° ".ToCharArray());
                iLonSign = 1;

                if (double.Parse(tmpString[0], cr.defaultNFI) < 0.0)
                {
                    iLonSign = -1;
                }

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        dBaseLongitude = double.Parse(tmpString[0], cr.defaultNFI) + (iLonSign * (double.Parse(tmpString[1], cr.defaultNFI) / 60.0)) + (iLonSign * (double.Parse(tmpString[2], cr.defaultNFI) / 3600.0));
                        break;
                    case 1: //dmm
                        dBaseLongitude = double.Parse(tmpString[0], cr.defaultNFI) + (iLonSign * (double.Parse(tmpString[1], cr.defaultNFI) / 60.0));
                        break;
                    case 2: //dd
                        dBaseLongitude = double.Parse(tmpString[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception)
            {
                view.textBoxLongitude_Focus();
                return;
            }

            try
            {
                // When HeightTypeIndex is 1, the entered height is divided by 3.28084 to get the
                // stored unit; SetupBaseReferenceInfo multiplies by the same factor for display.
                fBaseHeight = float.Parse(view.textBoxHeight_Text, cr.defaultNFI);

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                {
                    fBaseHeight = fBaseHeight / 3.28084f;
                }
            }
            catch (Exception)
            {
                view.textBoxHeight_Focus();
                return;
            }

            // The new position is written first. After a 250 ms pause, both reference queries are
            // sent, each with its suppress flag set just before it.
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1," + dBaseLatitude.ToString("#.########", cr.defaultNFI) + "," + dBaseLongitude.ToString("#.########", cr.defaultNFI) + "," + fBaseHeight.ToString("#.###", cr.defaultNFI));

            Thread.Sleep(250);

            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1");
            db.bSupressNextRTK1Other = true;
            OnWriteLine("$JRTK,1,OTHER");

            Thread.Sleep(100);

            // Clearing the status makes the next poll blank the label until the receiver reports
            // again. The convergence time is reset to 300, which also re-enables "$JRTK,6"
            // polling.
            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// The four format selectors mirror one another. The main selector also saves the choice to
        /// the registry and redraws the entry boxes.
        /// </summary>
        private void view_comboBoxDMSSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS2_SelectedIndex = view.comboBoxDMS_SelectedIndex;
            view.comboBoxRefLatDMS_SelectedIndex = view.comboBoxDMS_SelectedIndex;
            view.comboBoxLonRefDMS_SelectedIndex = view.comboBoxDMS_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS_SelectedIndex;
            SetupBaseReferenceInfo();
            // Called directly, with null arguments, to rebuild the converged-coordinates label
            // after the format change.
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Mirror of the main DMS selector's handler, driven from the second selector.
        /// </summary>
        private void view_comboBoxDMS2SelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS_SelectedIndex = view.comboBoxDMS2_SelectedIndex;
            view.comboBoxRefLatDMS_SelectedIndex = view.comboBoxDMS2_SelectedIndex;
            view.comboBoxLonRefDMS_SelectedIndex = view.comboBoxDMS2_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS2_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Keeps the two height-unit selectors matched, saves the choice, and redraws the entry
        /// boxes.
        /// </summary>
        private void view_comboBoxAltitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxAltRefUnit_SelectedIndex = view.comboBoxAltitude_SelectedIndex;
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxAltitude_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// The reference-position selectors redraw the reference boxes (entry 0), not the entry
        /// boxes.
        /// </summary>
        private void view_comboBoxRefLatDMSSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS_SelectedIndex = view.comboBoxRefLatDMS_SelectedIndex;
            view.comboBoxDMS2_SelectedIndex = view.comboBoxRefLatDMS_SelectedIndex;
            view.comboBoxLonRefDMS_SelectedIndex = view.comboBoxRefLatDMS_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS_SelectedIndex;
            SetupReferencePositionInfo();
        }

        /// <summary>
        /// Unlike the latitude selector, this one does not write DMSTypeIndex itself; it relies on
        /// the selectors it updates.
        /// </summary>
        private void view_comboBoxLonRefDMSSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS_SelectedIndex = view.comboBoxLonRefDMS_SelectedIndex;
            view.comboBoxDMS2_SelectedIndex = view.comboBoxLonRefDMS_SelectedIndex;
            view.comboBoxRefLatDMS_SelectedIndex = view.comboBoxLonRefDMS_SelectedIndex;
            SetupReferencePositionInfo();
        }

        /// <summary>
        /// Saves the unit choice and redraws the reference height with it.
        /// </summary>
        private void view_comboBoxAltRefUnitSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxAltitude_SelectedIndex = view.comboBoxAltRefUnit_SelectedIndex;
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxAltRefUnit_SelectedIndex;
            SetupReferencePositionInfo();
        }

        /// <summary>
        /// Index 0 selects point 2 ("Manual") and hides the averaging controls. Index 1 selects
        /// point 3 ("Auto") and shows them. Any other index changes nothing.
        /// </summary>
        private void view_comboBoxSetMethodSelectedIndexChanged(object sender, EventArgs e)
        {
            if (view.comboBoxSetMethod_SelectedIndex == 0) //manual
            {
                view.numericUpDownBaseCoords_Value = 2;
                view.buttonReAverage_Visible = false;
                ManualAverageControlsDisplay(false);
            }
            else if (view.comboBoxSetMethod_SelectedIndex == 1) //auto
            {
                view.numericUpDownBaseCoords_Value = 3;
                view.buttonReAverage_Visible = true;
                ManualAverageControlsDisplay(true);
            }
        }

        /// <summary>
        /// Shows the db reference strings on indented lines only while the label reads "Converged",
        /// and clears the text otherwise.
        /// </summary>
        private void view_labelBaseStatusTextChanged(object sender, EventArgs e)
        {
            if (view.labelBaseStatus_Text == "Converged")
            {
                view.labelBaseConvergedCoords_Text = "Current Reference Location:" + "\n       " + db.sBaseReferenceLatitude + "\n       " + db.sBaseReferenceLongitude + "\n       " + db.sBaseReferenceHeight;

                // Fills the entry boxes only if they are still empty, so text the user is typing
                // is not overwritten.
                if (view.textBoxLatitude_Text.Length == 0)
                {
                    SetupBaseReferenceInfo();
                }
            }
            else
            {
                view.labelBaseConvergedCoords_Text = "";
            }
        }

        /// <summary>
        /// Same commands as the re-average button handler: asks the receiver to re-average and
        /// restarts the 300 convergence count.
        /// </summary>
        private void buttonReAverage_Click(object sender, EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1,R");
            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// The selector value is 1-based into db.BaseKnownCoordinatesList and is clamped to the
        /// array length. A value of 0 would index -1; SetupBaseReferenceInfo's catch then blanks
        /// the boxes.
        /// </summary>
        private void view_numericUpDownBaseCoordsValueChanged(object sender, EventArgs e)
        {
            if (view.numericUpDownBaseCoords_Value > db.BaseKnownCoordinatesList.Length)
            {
                view.numericUpDownBaseCoords_Value = db.BaseKnownCoordinatesList.Length;
            }

            // Only values 1 to 3 have names; any other value leaves the previous label text.
            if (view.numericUpDownBaseCoords_Value == 1)
            {
                view.labelMemoryLocation_Text = "Memory Location - [Reference]";
            }
            else if (view.numericUpDownBaseCoords_Value == 2)
            {
                view.labelMemoryLocation_Text = "Memory Location - [Manual]";
            }
            else if (view.numericUpDownBaseCoords_Value == 3)
            {
                view.labelMemoryLocation_Text = "Memory Location - [Auto]";
            }

            SetupBaseReferenceInfo();
        }

        /// <summary>
        /// Empty, non-integer, zero or negative times do nothing. There is no message; a parse
        /// failure returns silently.
        /// </summary>
        private void view_buttonManualAverageClick(object sender, EventArgs e)
        {
            if (view.textBoxAveTime_Text != "")
            {
                int temp;
                try
                {
                    temp = int.Parse(view.textBoxAveTime_Text);
                }
                catch (Exception)
                {
                    return;
                }

                if (temp > 0)
                {
                    // Sets GGA output to 1 per second, matching timerAve's 1 s tick. Averaging is
                    // then enabled and the sums reset.
                    OnWriteLine("$JASC,GPGGA,1");
                    db.LogMessagesConfig.sGGARate = "1 HZ";
                    db.bGGAPositionAveraging = true;
                    db.dPositionAveLat = 0.0;
                    db.dPositionAveLon = 0.0;
                    db.dPositionAveHgt = 0.0;
                    db.iPositionAveCount = 0;
                    // Clicking again mid-average resets the sums and restarts the countdown from
                    // the new time.
                    aveDuration = temp;
                    timerAve.Interval = 1000; //tick event every second
                    timerAve.Enabled = true;
                    timerAve.Start();
                    // Removing before adding keeps exactly one subscription, however many times
                    // the button is pressed. Delegates to the same method on the same instance
                    // compare equal, so the removal matches.
                    timerAve.Tick -= new EventHandler(timerAve_Tick);
                    timerAve.Tick += new EventHandler(timerAve_Tick);
                    // The label starts blank; the first tick shows time-1.
                    view.labelMAveTimeDisplay_Text = "";
                    view.labelMAveTimeDisplay_Visible = true;
                }
            }
        }

        /// <summary>
        /// Restarts receiver-side averaging. Clearing the status blanks the label on the next poll,
        /// and the convergence count restarts at 300.
        /// </summary>
        private void view_buttonReAverageClick(object sender, EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1,R");
            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// Formats reference entry 0 into the reference boxes. Any exception, such as an empty
        /// list, blanks all three.
        /// </summary>
        void SetupReferencePositionInfo()
        {
            try
            {
                double dLatDegrees, dLatMinutes, dLonDegrees, dLonMinutes;
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        // Despite its name, dLatDegrees holds minutes here and dLatMinutes holds
                        // seconds. For 45.508333: fraction × 60 = 30.5 minutes, and 0.5 × 60 = 30
                        // seconds, so the box shows "45 30 30". Only the integer degrees carry the
                        // sign.
                        dLatDegrees = (Math.Abs(db.BaseKnownCoordinatesList[0].dLatitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[0].dLatitude)) * 60.0;
                        dLatMinutes = (dLatDegrees - (int)dLatDegrees) * 60.0;
                        dLatDegrees = (int)dLatDegrees;
                        view.textBoxRefLat_Text = ((int)(db.BaseKnownCoordinatesList[0].dLatitude)) + " " + dLatDegrees.ToString("0#") + " " + dLatMinutes.ToString("0#.#####");
                        break;
                    case 1: //dmm
                        dLatDegrees = (Math.Abs(db.BaseKnownCoordinatesList[0].dLatitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[0].dLatitude)) * 60.0;
                        view.textBoxRefLat_Text = ((int)(db.BaseKnownCoordinatesList[0].dLatitude)) + " " + dLatDegrees.ToString("0#.######");
                        break;
                    case 2: //dd
                    default:
                        // The default case makes any unknown format index show decimal degrees.
                        view.textBoxRefLat_Text = db.BaseKnownCoordinatesList[0].dLatitude.ToString("###.########");
                        break;
                }

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        dLonDegrees = (Math.Abs(db.BaseKnownCoordinatesList[0].dLongitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[0].dLongitude)) * 60.0;
                        dLonMinutes = (dLonDegrees - (int)dLonDegrees) * 60.0;
                        dLonDegrees = (int)dLonDegrees;
                         view.textBoxRefLon_Text = ((int)(db.BaseKnownCoordinatesList[0].dLongitude)) + " " + dLonDegrees.ToString("0#") + " " + dLonMinutes.ToString("0#.#####");
                        break;
                    case 1: //dmm
                        dLonDegrees = (Math.Abs(db.BaseKnownCoordinatesList[0].dLongitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[0].dLongitude)) * 60.0;
                         view.textBoxRefLon_Text = ((int)(db.BaseKnownCoordinatesList[0].dLongitude)) + " " + dLonDegrees.ToString("0#.######");
                        break;
                    case 2: //dd
                    default:
                        view.textBoxRefLon_Text = db.BaseKnownCoordinatesList[0].dLongitude.ToString("###.########");
                        break;
                }

                // Index 1 multiplies the stored height by 3.28084 for display, the inverse of the
                // scaling done on entry.
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                {
                    view.textBoxRefHgt_Text = (db.BaseKnownCoordinatesList[0].fHeight * 3.28084f).ToString();
                }
                else
                {
                    view.textBoxRefHgt_Text = db.BaseKnownCoordinatesList[0].fHeight.ToString();
                }
            }
            catch (Exception)
            {
                view.textBoxRefLat_Text = "";
                view.textBoxRefLon_Text = "";
                view.textBoxRefHgt_Text = "";
            }
        }

        /// <summary>
        /// Same formatting as SetupReferencePositionInfo, but for the entry the selector points at,
        /// writing to the editable entry boxes.
        /// </summary>
        void SetupBaseReferenceInfo()
        {
            try
            {
                double dLatDegrees, dLatMinutes, dLonDegrees, dLonMinutes;
                // No default case here, so an unknown format index leaves the latitude and
                // longitude boxes unchanged.
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        // The selector is 1-based, hence the -1. The values are minutes and
                        // seconds despite the variable names, as in SetupReferencePositionInfo.
                        dLatDegrees = (Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) * 60.0;
                        dLatMinutes = (dLatDegrees - (int)dLatDegrees) * 60.0;
                        dLatDegrees = (int)dLatDegrees;
                        view.textBoxLatitude_Text = ((int)(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) + " " + dLatDegrees.ToString("0#") + " " + dLatMinutes.ToString("0#.#####");
                        break;
                    case 1: //dmm
                        dLatDegrees = (Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) * 60.0;
                        view.textBoxLatitude_Text = ((int)(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) + " " + dLatDegrees.ToString("0#.######");
                        break;
                    case 2: //dd
                        view.textBoxLatitude_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude.ToString("###.########");
                        break;
                }

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0: //dms
                        dLonDegrees = (Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) * 60.0;
                        dLonMinutes = (dLonDegrees - (int)dLonDegrees) * 60.0;
                        dLonDegrees = (int)dLonDegrees;
                        view.textBoxLongitude_Text = ((int)(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) + " " + dLonDegrees.ToString("0#") + " " + dLonMinutes.ToString("0#.#####");
                        break;
                    case 1: //dmm
                        dLonDegrees = (Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude) - (int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) * 60;
                        view.textBoxLongitude_Text = ((int)(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) + " " + dLonDegrees.ToString("0#.######");
                        break;
                    case 2: //dd
                        view.textBoxLongitude_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude.ToString("###.########");
                        break;
                }

                // The same 3.28084 display scaling as the reference height.
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                {
                    view.textBoxHeight_Text = (db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].fHeight * 3.28084f).ToString();
                }
                else
                {
                    view.textBoxHeight_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].fHeight.ToString();
                }
            }
            catch (Exception)
            {
                view.textBoxLatitude_Text = "";
                view.textBoxLongitude_Text = "";
                view.textBoxHeight_Text = "";
            }
        }

        /// <summary>
        /// Clearing TimerEnabled first keeps an already queued timer1 tick from writing to the
        /// serial stream. Each Tick removal uses a new delegate that compares equal to the one
        /// added, so the handler is detached before the timers are disposed.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
            timerAve.Stop();
            timerAve.Tick -= new EventHandler(timerAve_Tick);
            timerAve.Dispose();
        }
    }
}
