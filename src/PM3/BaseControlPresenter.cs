/*
 * Presents and edits the receiver's base-station settings for one view. The constructor subscribes
 * to the view's events and copies mode, constellation and RTCM3 output flags from the shared GPS
 * database into the checkboxes, and each change handler writes its box straight back to that
 * database. Loading the view starts a two-second timer. While the receiver is authorized for RTK
 * and no NTRIP session is active, each tick sends $JRTK status queries over the view's serial
 * stream and shows the current base status. SetupBaseReferenceInfo formats the coordinates of the
 * selected memory slot into the text boxes, and they are parsed back when a new reference is sent.
 * Disposing the view stops the timer.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Keeps no receiver settings of its own beyond the timer. Settings live in the GPS database
    /// singleton and in PocketMaxRegistryHandler, so each handler's change is visible through those
    /// objects as soon as it runs.
    /// </summary>
    public class BaseControlPresenter
    {
        /// <summary>
        /// The view passed to the constructor. Every handler reads and writes controls through this
        /// interface, and its SerialConnection stream carries all $JRTK commands.
        /// </summary>
        private IBaseControlView view;

        /// <summary>
        /// Shared singleton holding the editable configuration (DataRxConfig), the configuration
        /// read from the receiver (OriginalRxConfig), the base reference status and coordinates,
        /// and the suppress flags raised before commands are sent.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Supplies defaultNFI, the number format used for every parse of the coordinate and height
        /// boxes and for the numbers written into the $JRTK,1 set command.
        /// </summary>
        private CommonCode.CommonResources cr = new CommonCode.CommonResources();

        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread. It is started in
        /// view_ControlLoaded and stopped and disposed in view_ControlDisposed.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Gate checked at the start of each tick before any polling. It is set when the view loads
        /// and cleared on disposal before the timer is stopped.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Event subscriptions come first, then every checkbox is set from the database, and
        /// finally the enabled state of each constellation box is worked out from the receiver's
        /// original configuration.
        /// </summary>
        public BaseControlPresenter(IBaseControlView View)
        {
            view = View;
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.numericUpDownBaseCoordsValueChanged += new EventHandler(view_numericUpDownBaseCoordsValueChanged);
            view.buttonReAverageClick += new EventHandler(view_buttonReAverageClick);
            view.buttonSetNewReferenceClick += new EventHandler(view_buttonSetNewReferenceClick);
            view.labelBaseStatusTextChanged += new EventHandler(view_labelBaseStatusTextChanged);
            view.comboBoxDMSSelectedIndexChanged += new EventHandler(view_comboBoxDMSSelectedIndexChanged);
            view.comboBoxDMS2SelectedIndexChanged += new EventHandler(view_comboBoxDMS2SelectedIndexChanged);
            view.comboBoxAltitudeSelectedIndexChanged += new EventHandler(view_comboBoxAltitudeSelectedIndexChanged);

            view.checkBoxBaseModeCheckStateChanged += new EventHandler(view_checkBoxBaseModeCheckStateChanged);
            view.checkBoxSBASNoRTKModeCheckStateChanged += new EventHandler(view_checkBoxSBASNoRTKModeCheckStateChanged);
            view.checkBoxFixedLocationModeCheckStateChanged += new EventHandler(view_checkBoxFixedLocationModeCheckStateChanged);
            // The three mode settings are strings. Contains("YES") treats any value holding YES as
            // checked, and the handlers below write back exactly "YES" or "NO".
            view.checkBoxBaseMode_Checked = db.DataRxConfig.BaseMode.Contains("YES");
            view.checkBoxSBASNoRTKMode_Checked = db.DataRxConfig.SBASNoRTKMode.Contains("YES");
            view.checkBoxFixedLocationMode_Checked = db.DataRxConfig.FixedLocationMode.Contains("YES");

            view.checkBoxGNSSOut_GPSCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_GPSCheckStateChanged);
            view.checkBoxGNSSOut_GLONASSCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_GLONASSCheckStateChanged);
            view.checkBoxGNSSOut_GALILEOCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_GALILEOCheckStateChanged);
            view.checkBoxGNSSOut_BeiDouCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_BeiDouCheckStateChanged);
            view.checkBoxGNSSOut_CMRpCheckStateChanged += new EventHandler(view_checkBoxGNSSOut_CMRpCheckStateChanged);
            view.checkBoxRTCM3_1004CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1004CheckStateChanged);
            view.checkBoxRTCM3_1005CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1005CheckStateChanged);
            view.checkBoxRTCM3_1006CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1006CheckStateChanged);
            view.checkBoxRTCM3_1007CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1007CheckStateChanged);
            view.checkBoxRTCM3_1008CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1008CheckStateChanged);
            view.checkBoxRTCM3_1012CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1012CheckStateChanged);
            view.checkBoxRTCM3_1019CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1019CheckStateChanged);
            view.checkBoxRTCM3_1020CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1020CheckStateChanged);
            view.checkBoxRTCM3_4011CheckStateChanged += new EventHandler(view_checkBoxRTCM3_4011CheckStateChanged);
            view.checkBoxRTCM3_1033CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1033CheckStateChanged);
            view.checkBoxRTCM3_1104CheckStateChanged += new EventHandler(view_checkBoxRTCM3_1104CheckStateChanged);
            view.checkBoxRTCM3_MSM2CheckStateChanged += new EventHandler(view_checkBoxRTCM3_MSM2CheckStateChanged);
            view.checkBoxRTCM3_MSM3CheckStateChanged += new EventHandler(view_checkBoxRTCM3_MSM3CheckStateChanged);
            view.checkBoxRTCM3_MSM4CheckStateChanged += new EventHandler(view_checkBoxRTCM3_MSM4CheckStateChanged);

            view.checkBoxGNSSOut_GPS_Checked = db.DataRxConfig.IncludeGNSSOut_GPS;
            view.checkBoxGNSSOut_GLONASS_Checked = db.DataRxConfig.IncludeGNSSOut_GLONASS;
            view.checkBoxGNSSOut_GALILEO_Checked = db.DataRxConfig.IncludeGNSSOut_GALILEO;
            view.checkBoxGNSSOut_BeiDou_Checked = db.DataRxConfig.IncludeGNSSOut_BeiDou;
            // Unlike the mode flags above, CMR+ needs the value to equal "YES" exactly, so a value
            // such as "yes" leaves the box unchecked.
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
            this.UpdateForMSMCheckboxes();

            // Each of these RTCM3 boxes is enabled only while its constellation's output is on:
            // 1004 follows GPS, 1012 follows GLONASS and 1104 follows BeiDou. The tick handler
            // applies the same rule again whenever bUpdateBasePage is set.
            view.checkBoxRTCM3_1004_Enabled = db.DataRxConfig.IncludeGNSSOut_GPS;
            view.checkBoxRTCM3_1012_Enabled = db.DataRxConfig.IncludeGNSSOut_GLONASS;
            view.checkBoxRTCM3_1104_Enabled = db.DataRxConfig.IncludeGNSSOut_BeiDou;

            // Counts how many GPS signals (L1CA, L2P, L5) and GLONASS signals (G1, G2) are
            // excluded in the configuration read from the receiver. Names are upper-cased before
            // comparing, so their case does not matter.
            int GPSCount = 0;
            int GLONASSCount = 0;

            for (int i = 0; i < db.OriginalRxConfig.SignalGetList.Count; i++)
            {
                if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L1CA")
                    || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L2P")
                    || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L5"))
                {
                    if (db.OriginalRxConfig.SignalGetList[i].bInclude == false) GPSCount++;
                }
                if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G1") || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G2"))
                {
                    if (db.OriginalRxConfig.SignalGetList[i].bInclude == false) GLONASSCount++;
                }
            }

            // GPS output is disabled only when the count reaches 3 and GPS output is off. Example:
            // L1CA, L2P and L5 all with bInclude false gives 3, so an unchecked box is greyed out.
            // If any one of them is included, the count is 2 and the box stays enabled. A box
            // already checked stays enabled, so it can still be cleared.
            if ((GPSCount == 3) && !db.DataRxConfig.IncludeGNSSOut_GPS)
            {
                view.checkBoxGNSSOut_GPS_Enabled = false;
            }
            else
            {
                view.checkBoxGNSSOut_GPS_Enabled = true;
            }
            // The same rule applies to GLONASS with its two signals: both G1 and G2 excluded while
            // GLONASS output is off disables the box.
            if ((GLONASSCount == 2) && !db.DataRxConfig.IncludeGNSSOut_GLONASS)
            {
                view.checkBoxGNSSOut_GLONASS_Enabled = false;
            }
            else
            {
                view.checkBoxGNSSOut_GLONASS_Enabled = true;
            }
            // Galileo and BeiDou have no signal count. A receiver OFF mode of "YES", in any case,
            // together with output off disables their boxes.
            if ((db.OriginalRxConfig.GalileoOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_GALILEO)
            {
                view.checkBoxGNSSOut_GALILEO_Enabled = false;
            }
            else
            {
                view.checkBoxGNSSOut_GALILEO_Enabled = true;
            }
            if ((db.OriginalRxConfig.BdsOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_BeiDou)
            {
                view.checkBoxGNSSOut_BeiDou_Enabled = false;
            }
            else
            {
                view.checkBoxGNSSOut_BeiDou_Enabled = true;
            }

        }

        private void UpdateForMSMCheckboxes()
        {
            return;
        }

        /// <summary>
        /// The mode handlers turn the checkbox into the "YES" or "NO" string stored in
        /// DataRxConfig. Nothing is sent to the receiver here.
        /// </summary>
        private void view_checkBoxBaseModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.BaseMode = (view.checkBoxBaseMode_Checked) ? "YES" : "NO";
        }

        private void view_checkBoxSBASNoRTKModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.SBASNoRTKMode = (view.checkBoxSBASNoRTKMode_Checked) ? "YES" : "NO";
        }

        private void view_checkBoxFixedLocationModeCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.FixedLocationMode = (view.checkBoxFixedLocationMode_Checked) ? "YES" : "NO";
        }

        /// <summary>
        /// The constellation handlers store the flag only. They do not change the enabled state of
        /// the matching RTCM3 box; that state is refreshed on a tick when bUpdateBasePage is set.
        /// </summary>
        private void view_checkBoxGNSSOut_GPSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GPS = view.checkBoxGNSSOut_GPS_Checked;
        }

        private void view_checkBoxGNSSOut_GLONASSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GLONASS = view.checkBoxGNSSOut_GLONASS_Checked;
        }

        private void view_checkBoxGNSSOut_GALILEOCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_GALILEO = view.checkBoxGNSSOut_GALILEO_Checked;
        }

        private void view_checkBoxGNSSOut_BeiDouCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeGNSSOut_BeiDou = view.checkBoxGNSSOut_BeiDou_Checked;
        }

        private void view_checkBoxGNSSOut_CMRpCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.CMRPlusMode = (view.checkBoxGNSSOut_CMRp_Checked) ? "YES" : "NO";
        }

        /// <summary>
        /// Each single-message handler copies one box into its Include flag, with no check against
        /// the MSM selection.
        /// </summary>
        private void view_checkBoxRTCM3_1004CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1004 = view.checkBoxRTCM3_1004_Checked;
        }

        private void view_checkBoxRTCM3_1005CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1005 = view.checkBoxRTCM3_1005_Checked;
        }

        private void view_checkBoxRTCM3_1006CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1006 = view.checkBoxRTCM3_1006_Checked;
        }

        private void view_checkBoxRTCM3_1007CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1007 = view.checkBoxRTCM3_1007_Checked;
        }

        private void view_checkBoxRTCM3_1008CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1008 = view.checkBoxRTCM3_1008_Checked;
        }

        private void view_checkBoxRTCM3_1012CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1012 = view.checkBoxRTCM3_1012_Checked;
        }

        private void view_checkBoxRTCM3_1019CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1019 = view.checkBoxRTCM3_1019_Checked;
        }

        private void view_checkBoxRTCM3_1020CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1020 = view.checkBoxRTCM3_1020_Checked;
        }

        private void view_checkBoxRTCM3_4011CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_4011 = view.checkBoxRTCM3_4011_Checked;
        }


        private void view_checkBoxRTCM3_1033CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1033 = view.checkBoxRTCM3_1033_Checked;
        }

        private void view_checkBoxRTCM3_1104CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_1104 = view.checkBoxRTCM3_1104_Checked;
        }

        /// <summary>
        /// Checking an MSM option makes it exclusive and applies one fixed message set. The other
        /// MSM flags, 1004, 1006, 1007, 1012, 1033 and 1104 are turned off, and 1005 and 1008 are
        /// turned on. Clearing the box clears only its own flag and leaves the other messages as
        /// they were.
        /// </summary>
        private void view_checkBoxRTCM3_MSM2CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM2 = view.checkBoxRTCM3_MSM2_Checked;
            if (db.DataRxConfig.IncludeRTCM3_MSM2)
            {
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
                
                // The database is written before the view. If setting a checkbox raises its change
                // event, that handler therefore copies a value the database already holds.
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
            this.UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Follows the MSM2 handler's pattern. Checking MSM3 clears MSM2 and MSM4, turns 1005 and
        /// 1008 on and turns the other listed messages off, in the database and in the view.
        /// Clearing it changes only the MSM3 flag.
        /// </summary>
        private void view_checkBoxRTCM3_MSM3CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM3 = view.checkBoxRTCM3_MSM3_Checked;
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
            this.UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Checking MSM4 clears MSM2 and MSM3 and applies the same selection with 1005 and 1008 on.
        /// Clearing it changes only its own flag.
        /// </summary>
        private void view_checkBoxRTCM3_MSM4CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3_MSM4 = view.checkBoxRTCM3_MSM4_Checked;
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
            this.UpdateForMSMCheckboxes();
        }

        /// <summary>
        /// Writes one command line to the receiver through the view's serial stream. Every $JRTK
        /// command in this class goes through here.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Runs every 2 seconds once the view has loaded. While TimerEnabled is set, it polls the
        /// receiver for base status and shows the current status text. Separately, whenever
        /// db.bUpdateBasePage is set, it reloads the constellation boxes and three RTCM3 boxes from
        /// the database and clears that flag.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (this.TimerEnabled)
            {
                // Polling is skipped while an NTRIP session is active or RTK is not authorized, so
                // no $JRTK commands are written then.
                if (!db.bNTRIPActive)
                {
                    if (db.AuthorizedRTK)
                    {
                        // Each suppress flag is raised before its command is written. The three
                        // 100 ms sleeps space the commands apart, so a polling tick takes about
                        // 300 ms.
                        db.bSupressNextRTK1 = true;
                        OnWriteLine("$JRTK,1");
                        System.Threading.Thread.Sleep(100);
                        db.bSupressNextRTK1Other = true;
                        OnWriteLine("$JRTK,1,OTHER");
                        System.Threading.Thread.Sleep(100);

                        // $JRTK,6 is requested only while BaseReferenceTimeToConverge is nonzero.
                        // Setting a new reference or re-averaging sets it to 300, which turns this
                        // query on.
                        if (db.BaseReferenceTimeToConverge != 0)
                        {
                            db.bSupressNextRTK6 = true;
                            OnWriteLine("$JRTK,6");
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                }

                // The status label is set from db.sBaseReferenceStatus on every tick. If the view
                // raises its text-changed event, view_labelBaseStatusTextChanged then shows or
                // clears the converged coordinates.
                view.numericUpDownBaseCoords_Visible = true;
                view.labelBaseStatus_Text = db.sBaseReferenceStatus;
            }
            // This branch is not gated by TimerEnabled. It repeats the constructor's enable rules,
            // but it reloads only the 1004, 1012 and 1104 RTCM3 boxes, not the other messages or
            // the modes.
            if (db.bUpdateBasePage)
            {
                view.checkBoxGNSSOut_GPS_Checked = db.DataRxConfig.IncludeGNSSOut_GPS;
                view.checkBoxGNSSOut_GLONASS_Checked = db.DataRxConfig.IncludeGNSSOut_GLONASS;
                view.checkBoxGNSSOut_GALILEO_Checked = db.DataRxConfig.IncludeGNSSOut_GALILEO;
                view.checkBoxGNSSOut_BeiDou_Checked = db.DataRxConfig.IncludeGNSSOut_BeiDou;

                int GPSCount = 0;
                int GLONASSCount = 0;

                for (int i = 0; i < db.OriginalRxConfig.SignalGetList.Count; i++)
                {
                    if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L1CA")
                        || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L2P")
                        || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L5"))
                    {
                        if (db.OriginalRxConfig.SignalGetList[i].bInclude == false)
                        {
                            GPSCount++;
                        }
                    }
                    if ((db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G1") || (db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G2"))
                    {
                        if (db.OriginalRxConfig.SignalGetList[i].bInclude == false)
                        {
                            GLONASSCount++;
                        }
                    }
                }

                if ((GPSCount == 3) && !db.DataRxConfig.IncludeGNSSOut_GPS)
                {
                    view.checkBoxGNSSOut_GPS_Enabled = false;
                }
                else
                {
                    view.checkBoxGNSSOut_GPS_Enabled = true;
                }
                if ((GLONASSCount == 2) && !db.DataRxConfig.IncludeGNSSOut_GLONASS)
                {
                    view.checkBoxGNSSOut_GLONASS_Enabled = false;
                }
                else
                {
                    view.checkBoxGNSSOut_GLONASS_Enabled = true;
                }
                if ((db.OriginalRxConfig.GalileoOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_GALILEO)
                {
                    view.checkBoxGNSSOut_GALILEO_Enabled = false;
                }
                else
                {
                    view.checkBoxGNSSOut_GALILEO_Enabled = true;
                }
                if ((db.OriginalRxConfig.BdsOFFMode.ToUpper() == "YES") && !db.DataRxConfig.IncludeGNSSOut_BeiDou)
                {
                    view.checkBoxGNSSOut_BeiDou_Enabled = false;
                }
                else
                {
                    view.checkBoxGNSSOut_BeiDou_Enabled = true;
                }

                view.checkBoxRTCM3_1004_Checked = db.DataRxConfig.IncludeRTCM3_1004;
                view.checkBoxRTCM3_1012_Checked = db.DataRxConfig.IncludeRTCM3_1012;
                view.checkBoxRTCM3_1104_Checked = db.DataRxConfig.IncludeRTCM3_1104;

                view.checkBoxRTCM3_1004_Enabled = db.DataRxConfig.IncludeGNSSOut_GPS;
                view.checkBoxRTCM3_1012_Enabled = db.DataRxConfig.IncludeGNSSOut_GLONASS;
                view.checkBoxRTCM3_1104_Enabled = db.DataRxConfig.IncludeGNSSOut_BeiDou;

                // The flag is cleared last, so the refresh runs once each time the flag is raised.
                db.bUpdateBasePage = false;
            }
        }

        /// <summary>
        /// Shows the Galileo box only with Galileo authorization, and the BeiDou box with either
        /// BeiDou authorization. It then restores the coordinate and height formats saved in the
        /// registry handler, starts the timer and fills the coordinate fields.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            if (db.AuthorizedGalileo)
            {
                view.checkBoxGNSSOut_GALILEO_Visible = true;
            }
            else
            {
                view.checkBoxGNSSOut_GALILEO_Visible = false;
            }

            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                view.checkBoxGNSSOut_BeiDou_Visible = true;
            }
            else
            {
                view.checkBoxGNSSOut_BeiDou_Visible = false;
            }

            view.numericUpDownBaseCoords_Visible = true;
            view.comboBoxDMS_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.comboBoxAltitude_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;

            this.timer1.Interval = 2000; // 2 seconds
            // Subscribing to Tick after enabling the timer causes no missed tick. The first tick
            // comes after 2 seconds and runs on this same UI thread, so it cannot fire before this
            // handler returns.
            this.timer1.Enabled = true;
            this.TimerEnabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            // Called after the combo boxes are restored, so the fields are formatted with the
            // saved DMS and height choices.
            SetupBaseReferenceInfo();
        }

        /// <summary>
        /// Parses latitude, longitude and height from the text boxes in the current display
        /// formats. On any parse failure it focuses the box at fault and returns before anything is
        /// sent. On success it sends $JRTK,1,lat,lon,alt, queries the status again and sets
        /// BaseReferenceTimeToConverge to 300.
        /// </summary>
        private void view_buttonSetNewReferenceClick(object sender, EventArgs e)
        {
            double newLatitude = 0;
            double newLongitude = 0;
            float newAltitude = 0;
            try
            {
                // Splits on apostrophe, double quote, degree sign and space, and each character
                // splits once. Two adjacent separators, such as a degree sign followed by a space,
                // therefore leave an empty token, which fails to parse and lands in the catch.
                string[] latTokens = view.textBoxLatitude_Text.Split("'\"° ".ToCharArray());
                int latDir = 1;
                // The sign is written only on the degrees token, so latDir carries it to the
                // minutes and seconds. StartsWith catches "-0", which parses to a value not below
                // zero and would otherwise lose the sign of a latitude just south of the equator.
                if (double.Parse(latTokens[0], cr.defaultNFI) < 0 || latTokens[0].StartsWith("-")) latDir = -1;

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    // Index 0 is degrees, minutes and seconds. Example: "-33 30 36" gives -33 +
                    // (-1 × 30/60) + (-1 × 36/3600) = -33.51. A missing minutes or seconds token
                    // throws and is treated as a bad entry.
                    case 0:
                        newLatitude = (double.Parse(latTokens[0], cr.defaultNFI)) +
                            (latDir * (double.Parse(latTokens[1], cr.defaultNFI) / 60)) +
                            (latDir * (double.Parse(latTokens[2], cr.defaultNFI) / 3600));
                        break;
                    // Index 1 is degrees and decimal minutes: "151 15.5" gives 151 + 15.5/60 ≈
                    // 151.2583. Index 2 is decimal degrees taken as typed.
                    case 1:
                        newLatitude = (double.Parse(latTokens[0], cr.defaultNFI)) +
                            (latDir * (double.Parse(latTokens[1], cr.defaultNFI) / 60));
                        break;
                    case 2:
                        newLatitude = double.Parse(latTokens[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception ex0) // We will assume that the exception was due to not entering a bad decimal
            {
                // Focus moves to the latitude box so it can be corrected, and the method returns,
                // so no command is sent with a partial coordinate.
                view.textBoxLatitude_Focus();
                return;
            }

            try
            {
                // Longitude is parsed the same way as latitude, taking its sign from lonDir.
                string[] lonTokens = view.textBoxLongitude_Text.Split("'\"° ".ToCharArray());
                int lonDir = 1;
                if (double.Parse(lonTokens[0], cr.defaultNFI) < 0 || lonTokens[0].StartsWith("-")) lonDir = -1;

                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        newLongitude = (double.Parse(lonTokens[0], cr.defaultNFI)) +
                            (lonDir * (double.Parse(lonTokens[1], cr.defaultNFI) / 60)) +
                            (lonDir * (double.Parse(lonTokens[2], cr.defaultNFI) / 3600));
                        break;
                    case 1:
                        newLongitude = (double.Parse(lonTokens[0], cr.defaultNFI)) +
                            (lonDir * (double.Parse(lonTokens[1], cr.defaultNFI) / 60));
                        break;
                    case 2:
                        newLongitude = double.Parse(lonTokens[0], cr.defaultNFI);
                        break;
                }
            }
            catch (Exception ex0) // We will assume that the exception was due to not entering a bad decimal
            {
                view.textBoxLongitude_Focus();
                return;
            }

            try
            {
                // Height is parsed in the unit on display. With HeightTypeIndex 1 it is read as
                // feet and divided by 3.28084, so 100 ft becomes about 30.48 m before sending.
                newAltitude = float.Parse(view.textBoxHeight_Text, cr.defaultNFI);

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1) newAltitude = newAltitude / 3.28084f; // Feet -> Meters
            }
            catch (Exception ex0) // We will assume that the exception was due to not entering a bad decimal
            {
                view.textBoxHeight_Focus();
                return;
            }


            // The new reference goes out with up to eight decimals for latitude and longitude and
            // three for height, e.g. $JRTK,1,-33.51,151.25833333,30.48. The 0.######## format
            // drops trailing zeros.
            this.db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1," + newLatitude.ToString("0.########", cr.defaultNFI) + "," + newLongitude.ToString("0.########", cr.defaultNFI) + "," + newAltitude.ToString("0.###", cr.defaultNFI));
            // Waits 250 ms after the set command before the plain and OTHER status queries,
            // raising each one's suppress flag first.
            System.Threading.Thread.Sleep(250);

            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1");
            this.db.bSupressNextRTK1Other = true;
            OnWriteLine("$JRTK,1,OTHER");
            System.Threading.Thread.Sleep(100);

            // Clearing the status and setting BaseReferenceTimeToConverge to 300 make the
            // following ticks show an empty status until it is updated, and add the $JRTK,6 query.
            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// The two DMS combo boxes mirror each other. Each copies its index to the other box and to
        /// the registry handler, then reformats the coordinate fields. It refreshes the converged
        /// label by calling the status handler directly with null arguments, which that handler
        /// does not read.
        /// </summary>
        private void view_comboBoxDMSSelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS2_SelectedIndex = view.comboBoxDMS_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        private void view_comboBoxDMS2SelectedIndexChanged(object sender, EventArgs e)
        {
            view.comboBoxDMS_SelectedIndex = view.comboBoxDMS2_SelectedIndex;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxDMS2_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Stores the new height unit and reformats the height field from the stored slot value,
        /// not from the typed text. The number shown therefore converts between meters and feet,
        /// and any unsent edit is replaced.
        /// </summary>
        private void view_comboBoxAltitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxAltitude_SelectedIndex;
            SetupBaseReferenceInfo();
            view_labelBaseStatusTextChanged(null, null);
        }

        /// <summary>
        /// Shows the converged reference coordinates only when the status text is exactly
        /// "Converged" and blanks them otherwise. If the latitude box is empty at that point, it is
        /// filled again from the selected memory slot.
        /// </summary>
        private void view_labelBaseStatusTextChanged(object sender, EventArgs e)
        {
            if (view.labelBaseStatus_Text == "Converged")
            {
                view.labelBaseConvergedCoords_Text = "Current Reference Location:\n       " + db.sBaseReferenceLatitude +
                        "\n       " + db.sBaseReferenceLongitude + "\n       " + db.sBaseReferenceHeight;
                if (view.textBoxLatitude_Text.Length == 0) SetupBaseReferenceInfo();
            }
            else
            {
                view.labelBaseConvergedCoords_Text = "";
            }
        }

        private void buttonReAverage_Click(object sender, EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1,R");

            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// Keeps the spinner within the known-coordinates list: a value above the list length is
        /// pulled back to that length, e.g. 4 with three entries becomes 3. Values 1 to 3 label the
        /// slot Reference, Manual or Auto, and any other value leaves the label unchanged. The
        /// fields are then reloaded for the chosen slot.
        /// </summary>
        private void view_numericUpDownBaseCoordsValueChanged(object sender, EventArgs e)
        {
            if (view.numericUpDownBaseCoords_Value > db.BaseKnownCoordinatesList.Length) view.numericUpDownBaseCoords_Value = db.BaseKnownCoordinatesList.Length;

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
        /// Asks the receiver to re-average its base position with $JRTK,1,R. It then clears the
        /// status and sets BaseReferenceTimeToConverge to 300, so the following ticks also send
        /// $JRTK,6.
        /// </summary>
        private void view_buttonReAverageClick(object sender, EventArgs e)
        {
            db.bSupressNextRTK1 = true;
            OnWriteLine("$JRTK,1,R");

            db.sBaseReferenceStatus = "";
            db.BaseReferenceTimeToConverge = 300;
        }

        /// <summary>
        /// Formats the slot chosen by the spinner into the three text boxes in the current DMS and
        /// height formats. The spinner is 1-based, so value 1 reads list index 0. A value of 0 or
        /// one beyond the list, or any other exception, lands in the catch and blanks all three
        /// boxes.
        /// </summary>
        private void SetupBaseReferenceInfo()
        {
            try
            {
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    // Any DMS index other than 1 or 2 falls back to degrees, minutes and seconds.
                    case 0:
                    default:
                        // Minutes and seconds come from the absolute value, and DegreesText
                        // supplies the degrees part. Example: 51.5125 gives minutes 0.5125 × 60 =
                        // 30.75 and seconds 0.75 × 60 = 45, shown after the degrees as 30 45.
                        double newLatMinutes = ((Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) - ((int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude))) * 60;
                        double newLatSeconds = (newLatMinutes - (int)newLatMinutes) * 60;
                        newLatMinutes = (int)newLatMinutes;
                        view.textBoxLatitude_Text = CommonCode.GPSDatabase.DegreesText(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude) + " " + newLatMinutes.ToString("0#") + " " + newLatSeconds.ToString("0#.#####");
                        break;
                    case 1:
                        // Decimal minutes keep up to six decimals, so 51.5125 shows 30.75 after
                        // the degrees.
                        double newLatMinutes2 = ((Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude)) - ((int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude))) * 60;
                        view.textBoxLatitude_Text = CommonCode.GPSDatabase.DegreesText(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude) + " " + newLatMinutes2.ToString("0#.######");
                        break;
                    case 2:
                        // Decimal degrees keep up to eight decimals, and the sign comes from the
                        // value itself.
                        view.textBoxLatitude_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLatitude.ToString("###.########");
                        break;
                }
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                    default:
                        double newLonMinutes = ((Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) - ((int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude))) * 60;
                        double newLonSeconds = (newLonMinutes - (int)newLonMinutes) * 60;
                        newLonMinutes = (int)newLonMinutes;
                        view.textBoxLongitude_Text = CommonCode.GPSDatabase.DegreesText(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude) + " " + newLonMinutes.ToString("0#") + " " + newLonSeconds.ToString("0#.#####");
                        break;
                    case 1:
                        double newLonMinutes2 = ((Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude)) - ((int)Math.Abs(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude))) * 60;
                        view.textBoxLongitude_Text = CommonCode.GPSDatabase.DegreesText(db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude) + " " + newLonMinutes2.ToString("0#.######");
                        break;
                    case 2:
                        view.textBoxLongitude_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].dLongitude.ToString("###.########");
                        break;
                }
                // Heights are stored in meters. With HeightTypeIndex 1 the value shown is
                // multiplied by 3.28084, so 30.48 m displays as about 100 feet.
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    view.textBoxHeight_Text = (db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].fHeight * 3.28084).ToString(); // Meters -> Feet
                else
                    view.textBoxHeight_Text = db.BaseKnownCoordinatesList[(int)view.numericUpDownBaseCoords_Value - 1].fHeight.ToString();
            }
            catch (Exception ex1)
            {
                view.textBoxLatitude_Text = "";
                view.textBoxLongitude_Text = "";
                view.textBoxHeight_Text = "";
            }
        }

        /// <summary>
        /// Clears the gate, then stops and disposes the timer, so no further ticks poll the
        /// receiver after the view is gone.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            this.TimerEnabled = false;
            this.timer1.Stop();
            this.timer1.Dispose();
        }
    }
}
