/*
 * Polls the shared GPS database every two seconds and copies L-band receiver state into an
 * ILBANDControlView. The constructor only subscribes to the view's load and dispose events.
 * Loading starts a WinForms timer and runs one update at once, and disposing clears a flag and
 * releases the timer. Each tick maps the used frequency to a beam name, decodes status bits into
 * OK or BAD texts, and copies position angles and the error-rate figure.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PM3
{
    public class LBandStatusControlPresenter
    {
        private ILBANDControlView view;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so the handler can set the view's control
        /// texts directly.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Singleton read on every tick; this class only reads from it.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Gates every tick. Disposal of the view clears it and stops the timer, so any tick
        /// after disposal does nothing.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Nothing runs until the view raises ControlLoaded; constructing the presenter alone
        /// starts no timer.
        /// </summary>
        public LBandStatusControlPresenter(ILBANDControlView View)
        {
            //- This is the data to view
            view = View;

            //- Connect the view events to this presenter
            view.ControlLoaded += this.view_ControlLoaded;
            view.ControlDisposed += this.view_ControlDisposed;

        }

        //------------------------------------------------------------------
        // Event: the control has just loaded
        //------------------------------------------------------------------
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Interval is in milliseconds, so 2000 gives one update every two seconds.
            timer1.Interval = 2000; //1000 = 1sec
            timer1.Enabled = true;
            TimerEnabled = true;

            //- Control's event handler that's calle every timr.interval
            timer1.Tick += new EventHandler(timer1_Tick);

            // Fills the view at once instead of leaving it blank until the first tick two seconds
            // later; the handler ignores its arguments, so null is passed.
            timer1_Tick(null, null);

        }//- End: view_ControlLoaded

        /// <summary>
        /// Clears the flag, then stops and disposes the timer.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            //- Stop updating the view on timer ticks
            TimerEnabled = false;
            // Disabling before disposing means no further Tick is raised; TimerEnabled also stops
            // any tick handler that still runs.
            timer1.Enabled = false;
            timer1.Dispose();
        }

        //------------------------------------------------------------------
        // Gets called every 2 seconds until disabled
        //------------------------------------------------------------------
        void timer1_Tick(object sender, System.EventArgs e)
        {
            // The beam test formats the frequency with four decimals in the invariant culture and
            // compares strings, so 1557.845 becomes "1557.8450" and matches the Eastern beam
            // regardless of locale. Two entries also require the sign of the approximate
            // longitude: negative for the Americas value, positive for the Asia-Pacific one. A
            // frequency matching no branch, or with the wrong sign, shows Unknown.
            if (TimerEnabled)
            {
                //- Determine what beam we're tuned to.
                if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1557.8450")
                    view.textBoxSpotBeam_Text = "Eastern U.S. - MSV-E";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1557.8350")
                    view.textBoxSpotBeam_Text = "Central U.S. - MSV-C";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1557.8550")
                    view.textBoxSpotBeam_Text = "Western U.S. - MSV-W";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1539.9325" &&
                         db.DataRxConfig.fApproximateLongitude < 0.0f)
                    view.textBoxSpotBeam_Text = "Americas,Caribbean - ASAT";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1539.9225" &&
                         db.DataRxConfig.fApproximateLongitude > 0.0f)
                    view.textBoxSpotBeam_Text = "Asia,Pacific Islands - PASAT";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1537.4400")
                    view.textBoxSpotBeam_Text = "Europe,Africa,Middle East - EUSAT";
                else if (db.Omnistar_FreqUsed.ToString("0.0000", CultureInfo.InvariantCulture) == "1535.1850")
                    view.textBoxSpotBeam_Text = "Australia,Far East - AUSAT";
                else
                    view.textBoxSpotBeam_Text = "Unknown";

                //- Frequency & DataRate
                view.textBoxOmnistarFreqUsed_Text = db.Omnistar_FreqUsed.ToString("0.0000");
                // The displayed frequency uses the current culture, so its decimal separator can
                // differ from the invariant text compared above; the baud rate is shown with
                // default formatting.
                view.textBoxOmnistarDataRate_Text = db.Omnistar_baud.ToString();

                // iDIFFStatus is read as a bit field: each set bit shows StatusBAD, each clear bit
                // StatusOK. For example, a value of 10 (bits 2 and 8) marks region and satellite
                // link BAD and the rest OK.
                if ((db.iDIFFStatus & 1) == 1)
                {
                    view.textBoxSubscriptionStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxSubscriptionStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 2) == 2)
                {
                    view.textBoxRegionStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxRegionStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 4) == 4)
                {
                    view.textBoxMaritimeStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxMaritimeStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 8) == 8)
                {
                    view.textBoxSatLinkStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxSatLinkStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 16) == 16)
                {
                    view.textBoxRemoteSiteStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxRemoteSiteStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 32) == 32)
                {
                    view.textBoxAlmanacStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxAlmanacStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 64) == 64)
                {
                    view.textBoxPositionStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxPositionStatus_Text = Properties.Resources.StatusOK;
                }

                if ((db.iDIFFStatus & 128) == 128)
                {
                    view.textBoxTimeStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxTimeStatus_Text = Properties.Resources.StatusOK;
                }

                // The satellite update flag is bit 15 (32768); bits 256 through 16384 are not
                // shown by any field.
                if ((db.iDIFFStatus & 32768) == 32768)
                {
                    view.textBoxSatUpdateStatus_Text = Properties.Resources.StatusBAD;
                }
                else
                {
                    view.textBoxSatUpdateStatus_Text = Properties.Resources.StatusOK;
                }

                //- Set Latest Longitude, Elevation, Azimuth
                view.textBoxOmnistarLongitude_Text = db.Omnistar_Longitude.ToString();
                view.textBoxOmnistarElevation_Text = db.Omnistar_Elevation.ToString();
                // The error-rate value goes to the progress bar unchanged; no range check happens
                // here.
                view.textBoxOmniStarAzimuth_Text = db.Omnistar_Azimuth.ToString();

                //- Set Progress Bar
                view.verticalProgressBar1_Value1 = db.LBAND_BER;

            }

        }//- End: timer1_Tick

    } // Class

} // Namespace
