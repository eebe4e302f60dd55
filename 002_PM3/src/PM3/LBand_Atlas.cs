/*
 * Shows the receiver's status and tunes it over a serial connection. The constructor fills in the
 * subscription fields from the shared GPSDatabase singleton, asks the receiver for its current
 * frequency and starts a refresh timer. On each tick the timer sends a geo query and copies
 * position, frequency, rate, AGC and BER values from the database into the panel. The tune buttons
 * write the same setup commands before a frequency command. The close button raises
 * buttonCloseClick to the host and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// This User Control gives the user a quick at a glance status on the L-Band receiver.
    /// Also, if running in PMAX mode, the user can about set the L-Band receiver to decode a signal, either 
    /// mannually (setting both freq and data rate) or automatically.
    /// </summary>
    public partial class LBand_Atlas : UserControl
    {
        /// <summary>
        /// Backing delegate for buttonCloseClick; it stays null until a host subscribes.
        /// </summary>
        private EventHandler el;   
        private CommonCode.SerialConnection _myConnection;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        /// <summary>
        /// The caller must pass an open connection whose Stream is usable, because the constructor
        /// writes to it at once.
        /// </summary>
        public LBand_Atlas(CommonCode.SerialConnection inConnection)
        {
            InitializeComponent();
            _myConnection = inConnection;

            //New simplified flags.
            textBoxSubscription.Text = ""; 
            if( db.AuthorizedAtlasOverLBAND)
            {
                textBoxSubscription.Text += "LBAND    ";
            }
            // Only the highest authorized tier is appended, so with LBAND and 10cm authorized the
            // text becomes "LBAND    Atlas 10cm ".
            if(db.AuthorizedAtlas_10cm)
            {
                textBoxSubscription.Text += "Atlas 10cm ";
            }
            else if(db.AuthorizedAtlas_30cm)
            {
                textBoxSubscription.Text += "Atals 30cm ";
            }
            else if(db.AuthorizedAtlas_100cm)
            {
                textBoxSubscription.Text += "Atals Basic ";
            }
            else
            {
                textBoxSubscription.Text += "No Atals ";
            }

            // The expiry date is shown only when at least one tier is authorized, and stays hidden
            // otherwise.
            if(db.AuthorizedAtlas_10cm || db.AuthorizedAtlas_30cm || db.AuthorizedAtlas_100cm)
            {
                lb_SubExpdate.Visible = true;                
                textBoxSubExpDate.Visible = true;       
                textBoxSubExpDate.Text = db.RxSubExpirationDate;
                
            }
            else
            {
                lb_SubExpdate.Visible = false;
                textBoxSubExpDate.Visible = false;
            }
            // Starts the bar full at 500, the same scale the designer uses, until the first tick
            // writes the real BER.
            verticalProgressBar1.Maximum1 = 500;
            verticalProgressBar1.Value1 = 500;

            
            // Enable Tune user controls if in PMAX.  (This should only be shown when 
            // using PMAX Pocket.)
            groupBoxTune.Visible = db.runningInFullPocketMax;

            // Requests the current frequency settings once; later ticks only send $JGEO.
            _myConnection.Stream.WriteLine("$JFREQ\r\n");  //	 get and display the current L-Band/Atlas settings:    $PTNL,PJFREQ,1545500.0000,1200,M,*75
            // Starts the refresh ticks, which keep running until the close button is clicked.
            timerRefresh.Enabled = true;
        }

        public event EventHandler buttonCloseClick
        {
            add { el += value; }
            remove { el -= value; }
        }

        
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (el != null)
            {
                el(sender, e);
            }
            timerRefresh.Enabled = false;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // The flag is set before the request is written, so it is already in place when any
            // reply comes back.
            db.bSupressNextJGEO = true;
            _myConnection.Stream.WriteLine("$JGEO\r\n");

            /////////////////////////////////
            //New color coded
            /////////////////////////////////
            // Hide L-Band stats if software doesn't support it
            label3.Visible = db.DataRxConfig.IncludeLBAND;  		// $PTNL,PJGEO,List of omnistar information:
            textBoxFreqUsed.Visible = db.DataRxConfig.IncludeLBAND;
            label2.Visible = db.DataRxConfig.IncludeLBAND;
            textBoxDataRate.Visible = db.DataRxConfig.IncludeLBAND;

            // These values are read from db straight after the request is written; this method
            // doesn't wait for the reply.
            textBoxLongitude.Text = db.Omnistar_Longitude.ToString();
            textBoxElevation.Text = db.Omnistar_Elevation.ToString();
            textBoxAzimuth.Text = db.Omnistar_Azimuth.ToString();
            textBoxFreqUsed.Text = db.RxLBandFreq.ToString("#.0000");
            if(db.bLBAND_AutoMode)
            {
                textBoxFreqUsed.Text += ",AUTO";
            }
            

            textBoxDataRate.Text = db.RxLBandBaud.ToString();

            textBoxAGC.Text = db.iLBAND_AGC.ToString();

            labelBERValue.Text = db.LBAND_BER.ToString();
            // The bar uses the 0–500 scale set in the constructor.
            verticalProgressBar1.Value1 = db.LBAND_BER;
            /////////////////////////////////
            //New color coded
            /////////////////////////////////
            if(db.LBAND_BER < 20)
            {
                verticalProgressBar1.BarColor1 = System.Drawing.Color.Green;
            }                
            else if(db.LBAND_BER < 150)
            {
                verticalProgressBar1.BarColor1 = System.Drawing.Color.Yellow;
            }                
            else
            {
                verticalProgressBar1.BarColor1 = System.Drawing.Color.Red;
            }
                
            // Forces the custom bar to repaint so the new color and value appear on this tick.
            verticalProgressBar1.Refresh();
        }

        /// <summary>
        /// Lets the user manually set the L-Band receiver to decode a signal.   
        /// This command is only available if error correction is on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManualTune_Click(object sender, EventArgs e)
        {
            //    Lets the user manually set the L - Band receiver to decode a signal.This command is only available if error correction is on.
            //      $JFREQ,1545500.0,1200
            //                                     Used to check to current config:
            //     $JFREQ

            try
            {
                // Don't change settings unless they're valid values.

                int baud = 600;
                // A rate that can't be parsed keeps the default of 600 and doesn't stop the tune.
                try
                {
                    baud = int.Parse(comboBoxManualDatarate.Text);		 //1200
                }
                catch (Exception)
                {}

                String[] freqSubStrings;
                // Splitting on a space keeps only the number, so "1545.915 (AMER)" gives
                // "1545.915". Empty text gives "", which double.Parse rejects, and the outer catch
                // then skips every write.
                freqSubStrings = comboBoxManualFreq.Text.Split(" ".ToArray());
                double freq = double.Parse(freqSubStrings[0], CultureInfo.InvariantCulture);

                // Both listed rates, 600 and 1200, pass. Typed values outside 300–2400 bps or
                // 1500–1600 MHz send nothing.
                if ((baud <= 2400) && (baud >= 300) && (freq > 1500) && (freq < 1600))
                {
                    freq *= 1000.0;	// Convert to kHz in string
                    _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,ATLAS\r\n");
                    _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIVBS\r\n");
                    _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIHP\r\n");
                    _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE\r\n");
                    _myConnection.Stream.WriteLine("$JDIFF,LBAND\r\n");

                    // For 1545.915 and 1200 this writes "$JFREQ,1545915.0,1200". The invariant
                    // culture keeps the decimal point as '.'.
                    _myConnection.Stream.WriteLine("$JFREQ," + freq.ToString("#.0", CultureInfo.InvariantCulture) + "," + baud.ToString() + "\r\n");	 //         JFREQ
                    _myConnection.Stream.WriteLine("$JFREQ\r\n");	 // 	 get and display the current L-Band/Atlas settings:    $PTNL,PJFREQ,1545500.0000,1200,M,*75
                }


            }
            catch (Exception)
            {}

            // Both boxes are cleared even when nothing was sent or parsing failed.
            comboBoxManualDatarate.Text = "";
            comboBoxManualFreq.Text = "";
        }

        /// <summary>
        /// Lets the user ask the L-Band receiver to automatically find a signal.  This feature 
        /// is only available when error correction is on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAutomaticTune_Click(object sender, EventArgs e)
        {
            // The same five setup commands are sent in the same order as in manual tune, before
            // the frequency command.
            _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,ATLAS\r\n");
            _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIVBS\r\n");
            _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIHP\r\n");
            _myConnection.Stream.WriteLine("$JDIFFX,INCLUDE\r\n");
            _myConnection.Stream.WriteLine("$JDIFF,LBAND\r\n");

            _myConnection.Stream.WriteLine("$JFREQ,0\r\n");			//       find the best signal and "auto configure" to it:
            _myConnection.Stream.WriteLine("$JFREQ\r\n");	 // 	 get and display the current L-Band/Atlas settings:    $PTNL,PJFREQ,1545500.0000,1200,M,*75

        }
    }
}
