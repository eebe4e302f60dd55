/*
 * Drives the L-Band tuning panel. The constructor wires the view's button, region and lifecycle
 * events. A 1-second timer sends $JGEO when NTRIP is not active and shows the sent and used
 * frequencies from the shared GPSDatabase. Each tune action writes $JFREQ or $JBOOT commands to
 * the view's serial stream. Picking a coverage area refills the beam list that the name-based tune
 * reads, so the region has to be chosen before tuning by name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using CommonCode;

namespace PM3
{
    public class LBandTuneControlPresenter
    {
        private ILBandTuneControlView view;
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Provides the user number format used to parse the typed manual frequency.
        /// </summary>
        private CommonResources cr = new CommonResources();

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private Boolean TimerEnabled;

        public LBandTuneControlPresenter(ILBandTuneControlView View)
        {
            view = View;
            view.buttonAutomaticTuneClick += new EventHandler(view_buttonAutomaticTuneClick);
            view.buttonManualTuneClick += new EventHandler(view_buttonManualTuneClick);
            view.buttonTuneNameClick += new EventHandler(view_buttonTuneNameClick);
            view.comboBoxContinentSelectedIndexChanged += new EventHandler(view_comboBoxContinentSelectedIndexChanged);

            // Set at construction so manual tune has a rate before the user picks one.
            view.comboBoxManualDatarate_Text = "1200";

            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            timer1.Interval = 1000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Called directly so the frequency boxes fill at load instead of one second later.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, System.EventArgs e)
        {
            // Clears the flag and stops and releases the timer.
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        /// <summary>
        /// Every command in this presenter goes out through this single line write to the view's
        /// serial stream.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        
        void timer1_Tick(object sender, EventArgs e)
        {
            // False after dispose, so a tick that is already queued does nothing.
            if (TimerEnabled)
            {
                if (!db.bNTRIPActive)
                {
                    OnWriteLine("$JGEO");
                    db.bSupressNextJGEO = true;
                }
 
                // Four decimals, e.g. 1539.9125; the values are whatever db holds at this tick.
                view.textBoxSentFrequency_Text = db.Omnistar_FreqSent.ToString("0.0000");
                view.textBoxUsedFrequency_Text = db.Omnistar_FreqUsed.ToString("0.0000");

            }
        }

        private void view_comboBoxContinentSelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so beams from the previously chosen region never remain.
            view.comboBoxBeam_Items.Clear();

            switch (view.comboBoxContinent_SelectedIndex)
            {
                case 0:
                    view.comboBoxBeam_Items.Add("MSV-E [Eastern U.S.]");
                    view.comboBoxBeam_Items.Add("MSV-C [Central U.S.]");
                    view.comboBoxBeam_Items.Add("MSV-W [Western U.S.]");
                    view.comboBoxBeam_Items.Add("ASAT [North, Central and South America]");
                    view.comboBoxBeam_Items.Add("AORW [Atlantic Ocean West]");
                    break;
                case 1:
                    view.comboBoxBeam_Items.Add("AORE [Atlantic Ocean East]");
                    view.comboBoxBeam_Items.Add("ESAT [Europe, Africa & Middle-East]");
                    view.comboBoxBeam_Items.Add("IOR [India, CIS, Middle-East]");
                    break;
                case 2:
                    view.comboBoxBeam_Items.Add("PASAT [Asia]");
                    view.comboBoxBeam_Items.Add("AUSAT [Australia & Pacific Rim]");
                    view.comboBoxBeam_Items.Add("PORL");
                    break;
            }

            // Selects the first beam of the new list, e.g. MSV-E for index 0.
            view.comboBoxBeam_SelectedIndex = 0;
        }

        private void view_buttonAutomaticTuneClick(object sender, EventArgs e)
        {  
            // Automatic frequency selection is sent first, then the OMNI boot command after a 200
            // ms pause on the UI thread.
            OnWriteLine("$JFREQ,AUTO");
            Thread.Sleep(200);
            OnWriteLine("$JBOOT,OMNI");
        }

        private void view_buttonManualTuneClick(object sender, EventArgs e)
        {
            // Does nothing if either box is empty or the frequency is not a number.
            double frq;
            if (view.comboBoxManualFreq_Text != "" && view.comboBoxManualDatarate_Text != ""
                && double.TryParse(view.comboBoxManualFreq_Text, NumberStyles.Float | NumberStyles.AllowThousands, cr.userNFI, out frq))
            {
                // Example: 1539.9125 becomes 1539912.5. The #.## format with the invariant culture
                // rounds away floating-point noise and writes the decimal separator as a dot,
                // giving $JFREQ,1539912.5,1200 whatever the user's locale.
                frq = frq * 1000; // frequency from user is in MHz
                String str = "$JFREQ," + frq.ToString("#.##", CultureInfo.InvariantCulture) + "," + view.comboBoxManualDatarate_Text;
                OnWriteLine(str);
            }
        }

        private void view_buttonTuneNameClick(object sender, EventArgs e)
        {
            // Matches the beam text by prefix and sends that beam's fixed frequency and rate; ASAT
            // and IOR send the same pair. If no prefix matches, for example with an empty beam
            // box, no $JFREQ is written, but $JBOOT,OMNI still follows.
            if (view.comboBoxBeam_Text.StartsWith("MSV-E"))
            {
                OnWriteLine("$JFREQ,1557845.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("MSV-C"))
            {
                OnWriteLine("$JFREQ,1557835.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("MSV-W"))
            {
                OnWriteLine("$JFREQ,1557855.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("ASAT"))
            {
                OnWriteLine("$JFREQ,1539932.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AORW"))
            {
                OnWriteLine("$JFREQ,1539962.5,600");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AORE"))
            {
                OnWriteLine("$JFREQ,1539972.5,600");
            }
            else if (view.comboBoxBeam_Text.StartsWith("ESAT"))
            {
                OnWriteLine("$JFREQ,1539912.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("IOR"))
            {
                OnWriteLine("$JFREQ,1539932.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("PASAT"))
            {
                OnWriteLine("$JFREQ,1539922.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AUSAT"))
            {
                OnWriteLine("$JFREQ,1539962.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("PORL"))
            {
                OnWriteLine("$JFREQ,1539952.5,1200");
            }

            // The 200 ms pause blocks the UI thread between the frequency command and the boot
            // command.
            Thread.Sleep(200);
            OnWriteLine("$JBOOT,OMNI");
        }
    }
}
