/*
 * Presents live satellite status in a control by reading the shared `GPSDatabase` singleton and
 * writing into the view through `ISatellitesControlView`. The constructor subscribes to the view's
 * events and creates the brushes and pens. Nothing updates until `ControlLoad`, which sets the
 * antenna mode, removes tabs for constellations that are not authorized, and starts a one-second
 * timer. Each tick copies counts and visibility flags into the view, fills the SNR bar controls
 * and repaints the polar sky plot. A repaint happens only when `SatelliteDataChanged` has set
 * `InvalidatePanel` since the last tick. `ControlDisposed` stops the timer and frees every drawing
 * object, so nothing here should run after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Presenter for the ISatellitesControlView
    /// </summary>
    public class SatellitesInfoControlPresenter
    {
#region Core Parts
   
        /// <summary>
        /// Every read and write of the UI goes through this interface; it is set once in the
        /// constructor and is never null after that, because the constructor dereferences it at
        /// once.
        /// </summary>
        private ISatellitesControlView view;
        
#endregion      
         
        #region Private Fields

        /// <summary>
        /// This resolves to `System.Windows.Forms.Timer`, so `Tick` runs on the UI thread and the
        /// handler may touch view controls directly. It is configured and started in
        /// `view_ControlLoad` and torn down in `view_ControlDisposed`.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Written by `view_SatelliteDataChanged` and read and cleared by `timer1_Tick`. Any number
        /// of data-change events between two ticks cause at most one polar plot invalidation.
        /// </summary>
        private bool InvalidatePanel;
        /// <summary>
        /// The process-wide instance is captured once; every handler reads its current field values
        /// at the moment it runs, so it sees changes made by other code between ticks.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        
        /// <summary>
        /// These brushes and the pens below are created once in the constructor and reused by every
        /// paint, then disposed in `view_ControlDisposed`.
        /// </summary>
        private SolidBrush whiteBrush;
        private SolidBrush yellowBrush;
        private SolidBrush grayBrush;
        /// <summary>
        /// Built from `view.BackgroundColor` as it is at construction; a later change to that color
        /// does not reach this brush.
        /// </summary>
        private SolidBrush backgroundBrush;
        private SolidBrush greenBrush;
        private SolidBrush orangeBrush;
        /// <summary>
        /// These three fill the markers of satellites above the mask angle, one color per
        /// constellation, in the polar plot.
        /// </summary>
        private SolidBrush GLONASSBrush;
        private SolidBrush BeiDouBrush;
        private SolidBrush GALILEOBrush;

        private Pen blackPen;
        private Pen whitePen;
        private Pen yellowPen;

        private Pen altErrorPen;
        private Pen latErrorPen;
        private Pen lonErrorPen;

        /// <summary>
        /// Gates the display part of `timer1_Tick`: true from `ControlLoad` until `ControlDisposed`
        /// clears it.
        /// </summary>
        private bool TimerEnabled;
        
        #endregion
        
        #region Constructor(s)

        /// <summary>
        /// Event subscriptions come first so the view can raise them as soon as it exists. The
        /// timer is not started here; it waits for `ControlLoad`.
        /// </summary>
        public SatellitesInfoControlPresenter(ISatellitesControlView View)
        {
            this.view = View;
            this.view.SatelliteDataChanged += new EventHandler(this.view_SatelliteDataChanged);
            this.view.panelSatellitePolarPlotPaint += new PaintEventHandler(this.view_panelSatellitePolarPlotPaint);
            this.view.ControlDisposed += new EventHandler(this.view_ControlDisposed);
            this.view.ControlLoad += new EventHandler(this.view_ControlLoad);
            this.view.radioButtonMasterCheckedChanged += new EventHandler(this.view_radioButtonMasterCheckedChanged);

            this.whiteBrush = new SolidBrush(Color.White);
            this.yellowBrush = new SolidBrush(Color.Yellow);
            this.grayBrush = new SolidBrush(Color.LightGray);
            this.greenBrush = new SolidBrush(Color.Green);
            this.orangeBrush = new SolidBrush(Color.Orange);
            this.GLONASSBrush = new SolidBrush(Color.Brown);
            this.BeiDouBrush = new SolidBrush(Color.Red);
            this.GALILEOBrush = new SolidBrush(Color.Blue); 
            // `BackgroundColor` is read here, so the view must already supply it when the
            // presenter is constructed.
            this.backgroundBrush = new SolidBrush(this.view.BackgroundColor);

            this.blackPen = new Pen(Color.Black);
            this.whitePen = new Pen(Color.White);
            this.yellowPen = new Pen(Color.Yellow);

            this.altErrorPen = new Pen(Color.Black, 2);
            this.latErrorPen = new Pen(Color.Blue, 2);
            this.lonErrorPen = new Pen(Color.DarkOrange, 2);            
        }
        #endregion
        
        #region Presenter Methods
        
        /// <summary>
        /// Sends one text line to the receiver through the view's serial stream. Any exception the
        /// stream throws goes back to the calling event handler.
        /// </summary>
        private void OnWriteLine(string str)
        {
            this.view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Runs once when the control loads. A vector receiver is put into master mode and
        /// `bUsingMasterAntenna` is set true for every receiver, so the radio button state and the
        /// database start out in agreement.
        /// </summary>
        private void view_ControlLoad(object sender, EventArgs e)
        {
            if(this.db.IsVector)
            {
                this.OnWriteLine("$JWCONFIG,12,0"); // set to master
            }           
            // This is set even when `IsVector` is false and no command was sent.
            this.db.bUsingMasterAntenna = true;

            // only show GLONASS if it is authorized (VA320 or VR1010 do not have listed GLO auth)
            if(!this.db.AuthorizedGLONASS && !this.db.VA320 && !this.db.VR1010)
            {
                // The GLONASS tab stays if GLONASS is authorized or either the `VA320` or `VR1010`
                // flag is set. `RemoveAt` shifts the positions of later pages, so each index
                // property must match the collection as it is at that moment.
                this.view.tabControlSNRBars_TabPages.RemoveAt(this.view.tabPageSNRGLONASS_Index);
            }

            // only show GALILEO if it is authorized
            if(!this.db.AuthorizedGalileo)
            {
                // The Galileo tab depends only on `AuthorizedGalileo`, with no exception for the
                // `VA320`/`VR1010` flags.
                this.view.tabControlSNRBars_TabPages.RemoveAt(this.view.tabPageSNRGalileo_Index);
            }

            // only show BEIDOU if it is authorized: VA320 or VR1010 have BDS_B1 and BDS_B2 authorized
            if(!this.db.AuthorizedBeiDou_B1B2 && !this.db.VA320 && !this.db.VR1010)
            {
                // The BeiDou tab follows the same rule as GLONASS, but tests the B1/B2
                // authorization flag.
                this.view.tabControlSNRBars_TabPages.RemoveAt(this.view.tabPageSNRBeiDou_Index);
            }

            // One-second period: counts, bars and the plot refresh at most once per second.
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.TimerEnabled = true;
            // Subscribing after `Enabled = true` is harmless: a Forms timer tick is dispatched
            // through the message loop, and that cannot run before this method returns.
            this.timer1.Tick += new EventHandler(timer1_Tick);
            // A direct call fills the view right away instead of after the first full second. The
            // handler ignores its null sender and arguments.
            timer1_Tick(null, null);
        }

        /// <summary>
        /// Clearing `TimerEnabled` first means that a tick reaching the handler turns into a no-op.
        /// The timer is then stopped, unsubscribed and disposed before the brushes and pens it
        /// would use are freed.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            this.TimerEnabled = false;
            this.timer1.Stop();
            // Removal with a new delegate instance works because delegates compare equal when they
            // have the same target and method.
            this.timer1.Tick -= new EventHandler(timer1_Tick);
            this.timer1.Dispose();

            this.whiteBrush.Dispose();
            this.yellowBrush.Dispose();
            this.grayBrush.Dispose();
            this.backgroundBrush.Dispose();
            this.greenBrush.Dispose();
            this.orangeBrush.Dispose();
            this.GLONASSBrush.Dispose();
            this.BeiDouBrush.Dispose();
            this.GALILEOBrush.Dispose();

            this.blackPen.Dispose();
            this.whitePen.Dispose();
            this.yellowPen.Dispose();
            this.altErrorPen.Dispose();
            this.latErrorPen.Dispose();
            this.lonErrorPen.Dispose();
        }

        /// <summary>
        /// Only records that the plot is stale; the actual `Invalidate` call is made on the next
        /// tick.
        /// </summary>
        private void view_SatelliteDataChanged(object sender, EventArgs e)
        {
            this.InvalidatePanel = true;
        }

        /// <summary>
        /// Sends the master or slave command that matches the radio button and records the choice
        /// in `bUsingMasterAntenna`, which other code reading the database can see.
        /// </summary>
        private void view_radioButtonMasterCheckedChanged(object sender, EventArgs e)
        {    
            if(this.view.radioButtonMaster_Checked)
            {
                this.OnWriteLine("$JWCONFIG,12,0"); // set to master
                this.db.bUsingMasterAntenna = true;
            } else 
            {
                this.OnWriteLine("$JWCONFIG,12,1"); // set to slave
                this.db.bUsingMasterAntenna = false;
            }
            // This blocks the UI thread for 100 ms between the two writes.
            System.Threading.Thread.Sleep(100);
            // Sent after the pause: the same command prefix with no value argument.
            this.OnWriteLine("$JWCONFIG,12");
        }

        /// <summary>
        /// Fills the SNR bar controls from the database in three steps: per-signal display flags
        /// from `OriginalRxConfig.SignalGetList`, then the mixed `vGPSProgressBars` array, then the
        /// GLONASS, BeiDou and Galileo arrays, each only when its constellation is authorized.
        /// </summary>
        private void UpdateVerticalProgressBars()
        {
            // Every flag starts true, so a signal is hidden only when the list names it and its
            // `bInclude` is false. A signal missing from the list is still displayed.
            bool bDisplayL1CA = true;
            bool bDisplayL2P = true;
            bool bDisplayL5 = true;

            bool bDisplayG1 = true;
            bool bDisplayG2 = true;

            bool bDisplayE5a = true;
            bool bDisplayE5b = true;
            bool bDisplayE1bc = true;

            bool bDisplayB1 = true;
            bool bDisplayB2 = true;
            bool bDisplayB3 = true;

            // An `IndexOutOfRangeException` anywhere below ends the update for this tick without a
            // message. Bars already written keep their new values; the rest keep the values from
            // the previous tick.
            try
            {
                // `next` is added to every positive SNR value: 30 when `bShowCNo` is set,
                // otherwise 0. For example, a reading of 15 is shown as 45, while a reading of 0
                // stays 0, so an empty bar is not lifted.
                int next = 0;
                int beg = 0;
                int end = 0;

                if (this.db.bShowCNo)
                {
                    next = 30;
                }

                // `beg` caps how many of bar slots 0..11 stay visible, and `end` is how many of
                // slots 12..15 stay visible. With SBAS, `beg` = 10 and `end` = 2, so slots 10, 11,
                // 14 and 15 are hidden.
                if (this.db.Eclipse || this.db.Eclipse2)
                {
                    beg = 12;
                    end = 3;
                }
                else if (this.db.SBAS) 
                {
                    beg = 10;
                    end = 2;
                }
                else
                {
                    beg = 12;
                    end = 0;
                }

                // Names are upper-cased, so the match ignores case. If a name appears more than
                // once, any single excluded entry hides that signal.
                for(int i = 0; i < this.db.OriginalRxConfig.SignalGetList.Count; i++)
                {
                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L1CA") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                       bDisplayL1CA = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L2P") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayL2P = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "L5") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayL5 = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G1") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                       bDisplayG1 = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "G2") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayG2 = false;
                    
                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "E5A") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayE5a = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "E5B") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayE5b = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "E1BC") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayE1bc = false;

                    if ((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "B1") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayB1 = false;

                    if((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "B2") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayB2 = false;

                    if ((this.db.OriginalRxConfig.SignalGetList[i].sName.ToUpper() == "B3") &&
                       (!this.db.OriginalRxConfig.SignalGetList[i].bInclude))
                        bDisplayB3 = false;
                }
            
                // GPS entries fill `vGPSProgressBars` from slot 0 upward, and entries with PRN 64
                // or above fill the same array from slot 12 upward.
                int GPScount = 0; 
                int GLOcount = 12; // index starts where last set of GPS bearing bars left off
                // Walks 16 entries of `db.PRN`. A PRN from 1 to 63 goes to a GPS slot, 64 or above
                // goes to the upper slots, and 0 or negative is skipped.
                for(int i = 0; i < 16; i++)
                {
                    // G P S
                    if((this.db.PRN[i] < 64) && (this.db.PRN[i] > 0))
                    {
                        // set active
                        this.view.vGPSProgressBars[GPScount].Visible = true;

                        // write labal
                        this.view.vGPSProgressBars[GPScount].HeaderText = this.db.PRN[i].ToString();

                        // show how many bars are possible
                        this.view.vGPSProgressBars[GPScount].Bars = this.db.iGPSBars;

                        // display SNR,the nudge if meaningful
                        this.view.vGPSProgressBars[GPScount].Value1 = bDisplayL1CA ? Convert.ToInt32(this.db.fGPSL1SNRs[i]) : 0;
                        // The offset is applied only to positive values, as in the example above;
                        // zero or negative readings are left as they are.
                        if(this.view.vGPSProgressBars[GPScount].Value1 > 0)
                        {
                         this.view.vGPSProgressBars[GPScount].Value1 += next;
                        }

                        this.view.vGPSProgressBars[GPScount].Value2 = bDisplayL2P ? Convert.ToInt32(this.db.fGPSL2SNRs[i]) : 0;
                        if(this.view.vGPSProgressBars[GPScount].Value2 > 0)
                        {
                            this.view.vGPSProgressBars[GPScount].Value2 += next;
                        }

                        this.view.vGPSProgressBars[GPScount].Value3 = bDisplayL5 ? Convert.ToInt32(this.db.fGPSL5SNRs[i]) : 0;
                        if(this.view.vGPSProgressBars[GPScount].Value3 > 0)
                        {
                            this.view.vGPSProgressBars[GPScount].Value3 += next;
                        }

                        GPScount++;
                    }
                    // G L O N A S S
                    if(this.db.PRN[i] >= 64)
                    {
                        // set active
                        this.view.vGPSProgressBars[GLOcount].Visible = true;

                        // write labal
                        this.view.vGPSProgressBars[GLOcount].HeaderText = this.db.PRN[i].ToString();

                        // show how many bars are possible
                        this.view.vGPSProgressBars[GLOcount].Bars = 1;

                        // display SNR,the nudge if meaningful
                        this.view.vGPSProgressBars[GLOcount].Value1 = Convert.ToInt32(this.db.fGPSL1SNRs[i]);
                        // Entries in the upper slots always get `Bars` = 1, and their values are
                        // not gated by any signal include flag.
                        if(this.view.vGPSProgressBars[GLOcount].Value1 > 0)
                        {
                            this.view.vGPSProgressBars[GLOcount].Value1 += next;
                        }

                        this.view.vGPSProgressBars[GLOcount].Value2 = Convert.ToInt32(this.db.fGPSL2SNRs[i]);
                        if(this.view.vGPSProgressBars[GLOcount].Value2 > 0)
                        {
                            this.view.vGPSProgressBars[GLOcount].Value2 += next;
                        }

                        this.view.vGPSProgressBars[GLOcount].Value3 = Convert.ToInt32(this.db.fGPSL5SNRs[i]);
                        if(this.view.vGPSProgressBars[GLOcount].Value3 > 0)
                        {
                            this.view.vGPSProgressBars[GLOcount].Value3 += next;
                        }

                        GLOcount++;
                    }                  
                }

                // turn off empty GPS bearing bars
                for(int i = Math.Min(beg, GPScount); i < 12; i++)
                {       
               // For example, with `beg` = 12 and seven GPS PRNs found, slots 7..11 are hidden.
               // With `beg` = 10 and eleven found, slots 10 and 11 are hidden even though slot 10
               // was just filled.
               this.view.vGPSProgressBars[i].Visible = false;
                }

                // turn are the empty SBAS, GLONASS, Galileo, BeiDou bearing bars
                for(int i = 12 + end; i < 16; i++) 
                {
                   // This runs after the filling loop, so with `end` = 0 any entry just written to
                   // slots 12..15 ends up hidden. With `end` = 3, only slot 15 is hidden.
                   this.view.vGPSProgressBars[i].Visible = false; 
                }

                // march GLONASSes thru
                if(this.db.AuthorizedGLONASS)
                {
                    // Driven by the length of `GLOPRN`. Null entries in the view array are
                    // skipped. If the view array is shorter than `GLOPRN`, the catch below ends
                    // the update.
                    for(int i = 0; i < this.db.GLOPRN.Length; i++)
                    {
                        if(this.view.vGLONASSProgressBars[i] != null)
                        {
                            this.view.vGLONASSProgressBars[i].Visible = true;

                            //set values
                            if(this.db.GLOPRN[i] > 0)
                            {
                                // A slot whose PRN is not positive gets an empty header but is
                                // still shown and filled.
                                this.view.vGLONASSProgressBars[i].HeaderText = this.db.GLOPRN[i].ToString();
                            }
                            else
                            {
                                this.view.vGLONASSProgressBars[i].HeaderText = "";
                            }
                            this.view.vGLONASSProgressBars[i].Bars = this.db.iGLOBars;

                            this.view.vGLONASSProgressBars[i].Value1 = bDisplayG1 ? Convert.ToInt32(this.db.fGLOL1SNRs[i]) : 0;
                            if(this.view.vGLONASSProgressBars[i].Value1 > 0)
                            {
                                this.view.vGLONASSProgressBars[i].Value1 += next;
                            }

                            this.view.vGLONASSProgressBars[i].Value2 = bDisplayG2 ? Convert.ToInt32(this.db.fGLOL2SNRs[i]) : 0;
                            if(this.view.vGLONASSProgressBars[i].Value2 > 0)
                            {
                                this.view.vGLONASSProgressBars[i].Value2 += next;
                            }

                            // The third GLONASS value has no include flag, unlike the first two.
                            this.view.vGLONASSProgressBars[i].Value3 = Convert.ToInt32(this.db.fGLOL5SNRs[i]);
                            if(this.view.vGLONASSProgressBars[i].Value3 > 0)
                            {
                                this.view.vGLONASSProgressBars[i].Value3 += next;
                            }
                        }
                    }
                }

                // march BEIDOU thru if authorized
                if(this.db.AuthorizedBeiDou_B1B2)
                {
                    // Same pattern as the GLONASS loop, using the BeiDou PRN, bar count and
                    // B1/B2/B3 arrays and flags.
                    for(int i = 0; i < this.db.BDSPRN.Length; i++)
                    {
                        if(this.view.vBEIDOUProgressBars[i] != null)
                        {
                            this.view.vBEIDOUProgressBars[i].Visible = true;

                            //set values
                            if(this.db.BDSPRN[i] > 0)
                            {
                                this.view.vBEIDOUProgressBars[i].HeaderText = this.db.BDSPRN[i].ToString();
                            }
                            else
                            {
                                this.view.vBEIDOUProgressBars[i].HeaderText = "";
                            }
                            this.view.vBEIDOUProgressBars[i].Bars = this.db.iBDSBars;
                            this.view.vBEIDOUProgressBars[i].Value1 = bDisplayB1 ? Convert.ToInt32(this.db.fBDSB1SNRs[i]) : 0;
                            if(this.view.vBEIDOUProgressBars[i].Value1 > 0)
                            {
                                this.view.vBEIDOUProgressBars[i].Value1 += next;
                            }

                            this.view.vBEIDOUProgressBars[i].Value2 = bDisplayB2 ? Convert.ToInt32(this.db.fBDSB2SNRs[i]) : 0;
                            if(this.view.vBEIDOUProgressBars[i].Value2 > 0)
                            {
                                this.view.vBEIDOUProgressBars[i].Value2 += next;
                            }

                            this.view.vBEIDOUProgressBars[i].Value3 = bDisplayB3 ? Convert.ToInt32(this.db.fBDSB3SNRs[i]) : 0;
                            if(this.view.vBEIDOUProgressBars[i].Value3 > 0)
                            {
                                this.view.vBEIDOUProgressBars[i].Value3 += next;
                            }
                        }
                    }
                }

                // march GALILEOs thru
                if (this.db.AuthorizedGalileo)
                {
                    // This loop sets headers and values only; it leaves each Galileo bar's
                    // `Visible` as the view already has it.
                    for (int i = 0; i < this.db.GALPRN.Length; i++)
                    {
                        if(this.view.vGALILEOProgressBars[i] != null)
                        {
                            //set values
                            if(this.db.GALPRN[i] > 0)
                            {
                                this.view.vGALILEOProgressBars[i].HeaderText = this.db.GALPRN[i].ToString();
                            }
                            else
                            {
                                this.view.vGALILEOProgressBars[i].HeaderText = "";
                            }
                            this.view.vGALILEOProgressBars[i].Bars = this.db.iGALBars;
                            this.view.vGALILEOProgressBars[i].Value1 = bDisplayE1bc ? Convert.ToInt32(this.db.fGALL1SNRs[i]) : 0;
                            if(this.view.vGALILEOProgressBars[i].Value1 > 0)
                            {
                                this.view.vGALILEOProgressBars[i].Value1 += next;
                            }

                            // The second Galileo value is gated by the E5b flag and the third by
                            // the E5a flag, read from the `L2` and `L5` named arrays respectively.
                            this.view.vGALILEOProgressBars[i].Value2 = bDisplayE5b ? Convert.ToInt32(this.db.fGALL2SNRs[i]) : 0;
                            if(this.view.vGALILEOProgressBars[i].Value2 > 0)
                            {
                                this.view.vGALILEOProgressBars[i].Value2 += next;
                            }

                            this.view.vGALILEOProgressBars[i].Value3 = bDisplayE5a ? Convert.ToInt32(this.db.fGALL5SNRs[i]) : 0;
                            if(this.view.vGALILEOProgressBars[i].Value3 > 0)
                            {
                                this.view.vGALILEOProgressBars[i].Value3 += next;
                            }
                        }
                    }
                }

                
            }
            catch(IndexOutOfRangeException)
            {
            }            
        }
        
        /// <summary>
        /// The reset request is handled even when `TimerEnabled` is false; everything that touches
        /// the view happens only while it is true.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(this.db.bUpdateSatellitePage)
            {
                // The flag is cleared right after the reset, so each request causes exactly one
                // reset.
                this.db.ResetSTATUpdateData();
                this.db.bUpdateSatellitePage = false;
            }

            if(this.TimerEnabled)
            {
                this.view.textBoxGNSSUsed_Text = this.db.GNSSUsed.ToString();
                
                this.view.textBoxGNSSTracked_Text = this.db.GNSSTracked.ToString();

                // The slave count and its label appear only for a vector receiver with at least
                // one slave satellite tracked; a count of 0 hides both.
                if(this.db.IsVector && this.db.GNSSSlaveTracked > 0)
                {
                    this.view.textboxSlaveTracked_Text = this.db.GNSSSlaveTracked.ToString();
                    this.view.textboxSlaveTracked_Visible = true;
                    this.view.labelSlaveTracked_Visible = true;
                }
                else
                {
                    this.view.textboxSlaveTracked_Visible = false;
                    this.view.labelSlaveTracked_Visible = false;
                }

                this.view.textBoxUsedL1_Text = this.db.bSats_L1.ToString();
                this.view.textBoxUsedL2_Text = this.db.bSats_L2.ToString();
                this.view.textBoxUsedL5_Text = this.db.bSats_L5.ToString();
                
                this.view.textBoxUsedG1_Text = this.db.bSats_G1.ToString();
                this.view.textBoxUsedG2_Text = this.db.bSats_G2.ToString();

                this.view.textBoxUsedB1_Text = this.db.bSats_B1.ToString();
                this.view.textBoxUsedB2_Text = this.db.bSats_B2.ToString();
                this.view.textBoxUsedB3_Text = this.db.bSats_B3.ToString();

                this.view.textBoxUsedE5a_Text = this.db.bSats_E5a.ToString();
                this.view.textBoxUsedE5b_Text = this.db.bSats_E5b.ToString();
                this.view.textBoxUsedE5ab_Text = this.db.bSats_E5ab.ToString();
                this.view.textBoxUsedE6_Text = this.db.bSats_E6.ToString();
                this.view.textBoxUsedE1bc_Text = this.db.bSats_E1bc.ToString();

                this.view.textBoxSBASTracked_Text = this.db.iSBASSatellitesTracked.ToString();
                this.view.textBoxSBASUsed_Text = this.db.iSBASSatellitesUsed.ToString();
             
                // The master/slave selector is shown only on vector receivers, matching the
                // command sent in `view_ControlLoad`.
                this.view.radioButtonMaster_Visible = this.db.IsVector;
                this.view.radioButtonSlave_Visible = this.db.IsVector;
               
                // A zero total hides both the number and its label instead of showing 0.
                this.view.textBoxGNSSUsed_Visible = this.db.GNSSUsed == 0 ? false : true;
                this.view.labelTotalUsed_Visible = this.db.GNSSUsed == 0 ? false : true;
                this.view.textBoxGNSSTracked_Visible = this.db.GNSSTracked == 0 ? false : true;
                this.view.labelTracked_Visible = this.db.GNSSTracked == 0 ? false : true;
                
                /* Show SBAS information if SBAS orientation is selected.
                 * If SBAS is selected as active satellite system, 
                 * then no bars would be up in EnFusion Satellite page.
                 * Required for Eclipse Serial, where each bottom line had
                 * its labels byte-shifted due to removal of two fields.
                 * The other side effect is the SNR database was counting
                 * primary GNSS in SNR for SBAS. That has been corrected too.
                 */
                this.view.textBoxSBASUsed_Visible = this.db.SBAS;
                // All five SBAS controls follow `db.SBAS` together.
                this.view.labelSBASUsed_Visible = this.db.SBAS;
                this.view.textBoxSBASTracked_Visible = this.db.SBAS;
                this.view.labelSBASTracked_Visible = this.db.SBAS;
                this.view.labelSBASSatsStatic_Visible = this.db.SBAS;

                // Each per-signal count box and its label below follow the same `bSystem_*` flag,
                // so a signal absent from the system shows neither.
                this.view.textBoxUsedL1_Visible = this.db.bSystem_L1;
                this.view.textBoxUsedL2_Visible = this.db.bSystem_L2;
                this.view.textBoxUsedL5_Visible = this.db.bSystem_L5;

                this.view.textBoxUsedG1_Visible = this.db.bSystem_G1;
                this.view.textBoxUsedG2_Visible = this.db.bSystem_G2;

                this.view.textBoxUsedB1_Visible = this.db.bSystem_B1;
                this.view.textBoxUsedB2_Visible = this.db.bSystem_B2;
                this.view.textBoxUsedB3_Visible = this.db.bSystem_B3;
                
                this.view.textBoxUsedE5a_Visible = this.db.bSystem_E5a;
                this.view.textBoxUsedE5b_Visible = this.db.bSystem_E5b;
                this.view.textBoxUsedE5ab_Visible = this.db.bSystem_E5ab;
                this.view.textBoxUsedE6_Visible = this.db.bSystem_E6;
                this.view.textBoxUsedE1bc_Visible = this.db.bSystem_E1bc;

                this.view.labelUsedL1_Visible = this.db.bSystem_L1;
                this.view.labelUsedL2_Visible = this.db.bSystem_L2;
                this.view.labelUsedL5_Visible = this.db.bSystem_L5;

                this.view.labelUsedG1_Visible = this.db.bSystem_G1;
                this.view.labelUsedG2_Visible = this.db.bSystem_G2;

                this.view.labelUsedB1_Visible = this.db.bSystem_B1;
                this.view.labelUsedB2_Visible = this.db.bSystem_B2;
                this.view.labelUsedB3_Visible = this.db.bSystem_B3;

                this.view.labelUsedE5a_Visible = this.db.bSystem_E5a;
                this.view.labelUsedE5b_Visible = this.db.bSystem_E5b;
                this.view.labelUsedE5ab_Visible = this.db.bSystem_E5ab;
                this.view.labelUsedE6_Visible = this.db.bSystem_E6;
                this.view.labelUsedE1bc_Visible = this.db.bSystem_E1bc;

                // This is the only place the plot is invalidated, so it repaints at most once per
                // tick and only after new data was reported.
                if(this.InvalidatePanel)
                {
                    this.view.panelSatellitePolarPlot_Invalidate();
                    this.InvalidatePanel = false;
                }

                // refresh the display
                UpdateVerticalProgressBars();
                // The bars are updated before the signal label panel is refreshed.
                this.view.UpdateSignalLabelPanel();
            }
        }             

        /// <summary>
        /// Paints the polar sky plot into an off-screen bitmap the size of the panel, then copies
        /// it to the screen in one `DrawImage` call. A new bitmap is allocated and disposed on
        /// every paint.
        /// </summary>
        private void view_panelSatellitePolarPlotPaint(object sender, PaintEventArgs e)
        {    
            Graphics g = e.Graphics;

            // offscreen drawing context to keep flicker down
            Bitmap bmp = new Bitmap(this.view.panelSatellitePolarPlot_ClientRectangle.Width, this.view.panelSatellitePolarPlot_ClientRectangle.Height);
            Graphics tmp = Graphics.FromImage(bmp);

            // area into which to draw
            Rectangle drawArea = this.view.panelSatellitePolarPlot_ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges of the outer ellipse inside
            // the bitmap. For example, a 301-pixel client width gives a 300-pixel circle.
            drawArea.Width -= 1;
            drawArea.Height -= 1;
            
            int iWidth = drawArea.Width;
            int iHeight = drawArea.Height;

            // fill background of area with the default window background color
            tmp.FillRectangle(this.backgroundBrush, 0, 0, this.view.panelSatellitePolarPlot_ClientRectangle.Width, this.view.panelSatellitePolarPlot_ClientRectangle.Height);

            // fill the area with the gray elipse
            tmp.FillEllipse(this.grayBrush, drawArea);

            // draw the outer cicle # 1 (0 deg)
            tmp.DrawEllipse(this.blackPen, drawArea);

            // draw the inner circles, each shrinking the radius by 1/6 (75, 60, 45, 30 and 15 degree)
            for(int i = 1; i <= 5; i++)
            {
                // Each ring loses `(int)(iWidth/6)` in width and moves right by half of that, so
                // it stays centered. With `iWidth` = 300, the step is 50 and the ring widths are
                // 250, 200, 150, 100 and 50. By the plotting formula below, the 250 ring (5/6 of
                // the radius) is where 15° elevation lands. Integer truncation leaves a small gap
                // when the width is not a multiple of 6.
                drawArea.X += ((int)(iWidth * 0.16666666666666666) / 2);
                drawArea.Y += ((int)(iHeight * 0.16666666666666666) / 2);
                drawArea.Width -= ((int)(iWidth * 0.16666666666666666));
                drawArea.Height -= ((int)(iHeight * 0.16666666666666666));
                tmp.DrawEllipse(this.whitePen, drawArea);
            }

            // prepare to draw vertical and horizonatal lines by grabbing original panel size
            drawArea = this.view.panelSatellitePolarPlot_ClientRectangle;
            drawArea.Width -= 1;
            drawArea.Height -= 1;

            // draw master cross hair
            tmp.DrawLine(this.whitePen, drawArea.X + (drawArea.Width / 2), drawArea.Y, 
                                        drawArea.X + (drawArea.Width / 2), drawArea.Y + drawArea.Height);
            tmp.DrawLine(this.whitePen, drawArea.X, 
                                        drawArea.Y + (drawArea.Height / 2),
                                         drawArea.X + drawArea.Width, drawArea.Y + (drawArea.Height / 2));
            
            // prepare to draw sats as 1/13th of ellipse
            int size = drawArea.Width / 13;
            
            // Markers are 1/13 of the plot width (23 px for a width of 300), and the same `size`
            // is recomputed with the same value before each later loop. Channels are read up to
            // `iMaximumChannels` from the parallel `Elevations`, `Azimuths` and `PRN` arrays.
            for(int i = 0; i < this.db.iMaximumChannels; i++)
            {
                // An entry with elevation or azimuth exactly 0 is treated as empty and skipped. So
                // a satellite due north at azimuth 0, or one on the horizon, is not drawn.
                if((this.db.Elevations[i] != 0) && (this.db.Azimuths[i] != 0))
                {
                    // Convert azimuth degrees to quadrant 1 radians
                    double quadAngle = ((90 * Math.PI) / 180) - (this.db.Azimuths[i] * Math.PI / 180);

                    // obtain new position based on radius of circle (center minus elevation)
                    int x = drawArea.X + (drawArea.Width / 2) + ((int)((((90.0 - this.db.Elevations[i]) / 90.0) * (drawArea.Width) / 2.0) * Math.Cos(quadAngle))); // center plus length time cos for new x
                    // `quadAngle` is 90° minus the azimuth, which turns a clockwise-from-north
                    // bearing into a counter-clockwise-from-east angle. The radius fraction (90 −
                    // elevation)/90 puts the zenith at the center and 0° on the outer circle. `y`
                    // is subtracted because screen y grows downward. Example: width = height =
                    // 300, elevation 45, azimuth 90 gives an angle of 0 and a radius of 75, so the
                    // marker sits 75 px right of center (east).
                    int y = drawArea.Y + (drawArea.Height / 2) - ((int)((((90.0 - this.db.Elevations[i]) / 90.0) * (drawArea.Height) / 2.0) * Math.Sin(quadAngle))); // center plus length time sin for new y

                    // The marker square is centered on the computed point; integer halving can
                    // offset it by one pixel when `size` is odd.
                    Rectangle r = new Rectangle(x - (size / 2), y - (size / 2), size, size);

                    // PRNs below 120 are colored by the mask angle: at or below it white, above it
                    // orange. Any PRN of 120 or more is yellow whatever its elevation.
                    if(this.db.PRN[i] < 120)
                    {
                        if(this.db.Elevations[i] <= this.db.DataRxConfig.iMaskAngle)
                        {
                            tmp.FillEllipse(this.whiteBrush, r);
                        }
                        else
                        {
                            tmp.FillEllipse(this.orangeBrush, r);
                        }
                    }
                    else
                    {
                        tmp.FillEllipse(this.yellowBrush, r);
                    }

                    // Each marker gets a black outline whatever its fill color.
                    tmp.DrawEllipse(this.blackPen, r);
                }
            }

            // N O W   T H E   G L O N A S S E S

            // prepare to draw GLONASSes as 1/13th of ellipse
            size = drawArea.Width / 13;
            
            // GLONASS uses its own elevation and azimuth arrays with the same geometry and the
            // same zero-skip rule. Markers at or below the mask are white, others use
            // `GLONASSBrush`.
            for(int i = 0; i < this.db.iMaximumGLOChannels; i++) 
            {
                if((this.db.GLOElevations[i] != 0) && (this.db.GLOAzimuths[i] != 0))
                {
                    // Convert azimuth degrees to quadrant 1 radians
                    double quadAngle = ((90 * Math.PI) / 180) - (this.db.GLOAzimuths[i] * Math.PI / 180);

                    // obtain new position based on radius of circle (center minus elevation)
                    int x = drawArea.X + (drawArea.Width / 2) + ((int)((((90.0 - this.db.GLOElevations[i]) / 90.0) * (drawArea.Width) / 2.0) * Math.Cos(quadAngle))); // center plus length time cos for new x
                    int y = drawArea.Y + (drawArea.Height / 2) - ((int)((((90.0 - this.db.GLOElevations[i]) / 90.0) * (drawArea.Height) / 2.0) * Math.Sin(quadAngle))); // center plus length time sin for new y

                    Rectangle r = new Rectangle(x - (size / 2), y - (size / 2), size, size);

                    if(this.db.GLOElevations[i] <= this.db.DataRxConfig.iMaskAngle)
                    {
                        tmp.FillEllipse(this.whiteBrush, r);
                    }
                    else
                    {
                        tmp.FillEllipse(this.GLONASSBrush, r);
                    }

                    tmp.DrawEllipse(this.blackPen, r);
                }
            }

            // N O W   T H E   B E I D O U   per EnFusion B1 and B2

            // prepare to draw beidou as 1/13th of ellipse
            size = drawArea.Width / 13;
         
            // BeiDou follows the same geometry and mask rule, using its own arrays and
            // `BeiDouBrush` above the mask.
            for(int i = 0; i < this.db.iMaximumBDSChannels; i++)
            {
                if((this.db.BDSElevations[i] != 0) && (this.db.BDSAzimuths[i] != 0))
                {
                    // Convert azimuth degrees to quadrant 1 radians
                    double quadAngle = ((90 * Math.PI) / 180) - (this.db.BDSAzimuths[i] * Math.PI / 180);

                    // obtain new position based on radius of circle (center minus elevation)
                    int x = drawArea.X + (drawArea.Width / 2) + ((int)((((90.0 - this.db.BDSElevations[i]) / 90.0) * (drawArea.Width) / 2.0) * Math.Cos(quadAngle))); // center plus length time cos for new x
                    int y = drawArea.Y + (drawArea.Height / 2) - ((int)((((90.0 - this.db.BDSElevations[i]) / 90.0) * (drawArea.Height) / 2.0) * Math.Sin(quadAngle))); // center plus length time sin for new y

                    Rectangle r = new Rectangle(x - (size / 2), y - (size / 2), size, size);

                    if(this.db.BDSElevations[i] <= this.db.DataRxConfig.iMaskAngle)
                    {
                        tmp.FillEllipse(this.whiteBrush, r);
                    }
                    else
                    {
                        tmp.FillEllipse(this.BeiDouBrush, r);
                    }

                    tmp.DrawEllipse(this.blackPen, r);
                }
            }

            // N O W   T H E   G A L I L E O S

            // prepare to draw galilelos as 1/13th of ellipse
            size = drawArea.Width / 13;
          
            // Galileo follows the same geometry and mask rule, using its own arrays and
            // `GALILEOBrush` above the mask. It is drawn last, so its markers cover any
            // overlapping ones drawn earlier.
            for(int i = 0; i < this.db.iMaximumGalileoChannels; i++) 
            {
                if((this.db.GALElevations[i] != 0) && (this.db.GALAzimuths[i] != 0))
                {
                    // Convert azimuth degrees to quadrant 1 radians
                    double quadAngle = ((90 * Math.PI) / 180) - (this.db.GALAzimuths[i] * Math.PI / 180);

                    // obtain new position based on radius of circle (center minus elevation)
                    int x = drawArea.X + (drawArea.Width / 2) + ((int)((((90.0 - this.db.GALElevations[i]) / 90.0) * (drawArea.Width) / 2.0) * Math.Cos(quadAngle))); // center plus length time cos for new x
                    int y = drawArea.Y + (drawArea.Height / 2) - ((int)((((90.0 - this.db.GALElevations[i]) / 90.0) * (drawArea.Height) / 2.0) * Math.Sin(quadAngle))); // center plus length time sin for new y

                    Rectangle r = new Rectangle(x - (size / 2), y - (size / 2), size, size);
                    
                    if(this.db.GALElevations[i] <= this.db.DataRxConfig.iMaskAngle)
                    {
                        tmp.FillEllipse(this.whiteBrush, r);
                    }
                    else
                    {
                        tmp.FillEllipse(this.GALILEOBrush, r);
                    }

                    tmp.DrawEllipse(this.blackPen, r);
                }
            }
            
            // write to visible drawing area
            g.DrawImage(bmp, 0, 0);
            // Only the bitmap and its `Graphics` are disposed here; `g` belongs to the paint event
            // and is left to its owner.
            tmp.Dispose();
            bmp.Dispose();
        }
#endregion
    }
}
