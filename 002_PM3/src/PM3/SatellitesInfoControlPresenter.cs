/*
 * Presents live satellite status in a view reached only through the ISatellitesControlView
 * interface, reading everything from the shared GPSDatabase singleton. The constructor subscribes
 * to the view's events, and the load handler trims the SNR tabs and starts a one-second timer.
 * Each tick copies counts, flags and diagnostics into view properties, refreshes every SNR bar
 * and, if the view reported new satellite data since the last tick, invalidates the polar plot.
 * The paint handler then draws that sky plot from the elevation and azimuth arrays. The antenna
 * radio buttons write command lines to the serial stream and, for the master/slave choice, record
 * the selection back into the database.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using CommonCode;



namespace PM3
{
    public class SatellitesInfoControlPresenter
    {
        /// <summary>
        /// Shared singleton read by every handler here; this class also writes to it
        /// (bUsingMasterAntenna, bUpdateSatellitePage), so other users of the instance see those
        /// changes.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Sky-plot fills: white marks a satellite at or below the mask angle, orange a PRN below
        /// 120 above the mask, yellow a PRN of 120 or more, and the GLONASS/BeiDou/GALILEO brushes
        /// mark those constellations above the mask.
        /// </summary>
        private SolidBrush whiteBrush;
        private SolidBrush yellowBrush;
        private SolidBrush grayBrush;
        private SolidBrush backgroundBrush;
        private SolidBrush greenBrush;
        private SolidBrush orangeBrush;
        private SolidBrush GLONASSBrush;
        private SolidBrush BeiDouBrush;
        private SolidBrush GALILEOBrush;
        /// <summary>
        /// blackPen outlines the outer disc and each satellite marker, and whitePen draws the inner
        /// rings and the crosshair.
        /// </summary>
        private Pen blackPen;
        private Pen whitePen;
        private Pen yellowPen;
        private Pen altErrorPen;
        private Pen latErrorPen;
        private Pen lonErrorPen;
        /// <summary>
        /// This is the System.Windows.Forms timer, so Tick runs on the UI thread and the tick
        /// handler can set view properties directly.
        /// </summary>
        Timer timer1 = new Timer();

        ISatellitesControlView view;

        /// <summary>
        /// Set by the view's SatelliteDataChanged event and cleared by the tick after it
        /// invalidates the plot, so any number of data events between ticks produce at most one
        /// repaint per tick.
        /// </summary>
        bool InvalidatePanel;
        /// <summary>
        /// Becomes true on load and false on dispose; the tick handler skips every view update
        /// while it is false.
        /// </summary>
        bool TimerEnabled;

        // ------------------------------------------------------------------------------------------
        public SatellitesInfoControlPresenter(ISatellitesControlView View)
        {
            // Handlers are wired here, but nothing runs until the view raises ControlLoad, which
            // starts the timer.
            view = View;
            // subscribe to View's events
            view.SatelliteDataChanged += new EventHandler(view_SatelliteDataChanged);
            // The polar plot is drawn only through this paint handler, which the tick triggers by
            // invalidating the panel.
            view.panelSatellitePolarPlotPaint += new PaintEventHandler(view_panelSatellitePolarPlotPaint);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoad += new EventHandler(view_ControlLoad);
            view.radioButtonMasterCheckedChanged += view_radioButtonMasterCheckedChanged;
            view.radioButtonInternalCheckedChanged += view_radioButtonInternalCheckedChanged;

            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            greenBrush = new SolidBrush(Color.Green);
            orangeBrush = new SolidBrush(Color.Orange);
            GLONASSBrush = new SolidBrush(Color.Brown);
            BeiDouBrush = new SolidBrush(Color.Red);
            GALILEOBrush = new SolidBrush(Color.Blue);
            // The background colour is read once, at construction, so the plot keeps that colour
            // even if the view's BackgroundColor changes later.
            backgroundBrush = new SolidBrush(view.BackgroundColor);

            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            yellowPen = new Pen(Color.Yellow);

            altErrorPen = new Pen(Color.Black, 2);
            latErrorPen = new Pen(Color.Blue, 2);
            lonErrorPen = new Pen(Color.DarkOrange, 2);
        }

        // ------------------------------------------------------------------------------------------
        private void OnWriteLine(string str)
        {
            // Each command goes out as one line on the serial connection's stream; nothing here
            // checks the connection, so a null SerialConnection or Stream throws in the calling
            // handler.
            view.SerialConnection.Stream.WriteLine(str);
        }

        // ------------------------------------------------------------------------------------------
        void view_ControlLoad(object sender, EventArgs e)
        {
            // On vector receivers, loading sends the same line the master radio button sends, so
            // the device matches the bUsingMasterAntenna = true default set next.
            if (db.IsVector)
            {
                OnWriteLine("$JWCONFIG,12,0");
            }

            db.bUsingMasterAntenna = true;

            // GLONASS SNR tab stays if GLONASS is authorized or the device is a VA320 or VR1010;
            // each RemoveAt uses the index the view reports at that moment, so those index
            // properties must describe the current tab positions after any earlier removal.
            if (!db.AuthorizedGLONASS && !db.VA320 && !db.VR1010)
            {
                view.tabControlSNRBars_TabPages.RemoveAt(view.tabPageSNRGLONASS_Index);
            }

            if (!db.AuthorizedGalileo)
            {
                view.tabControlSNRBars_TabPages.RemoveAt(view.tabPageSNRGalileo_Index);
            }

            if (!db.AuthorizedBeiDou_B1B2 && !db.VA320 && !db.VR1010)
            {
                view.tabControlSNRBars_TabPages.RemoveAt(view.tabPageSNRBeiDou_Index);
            }

            // The tick is subscribed after enabling, which is harmless because the first tick
            // comes a full second later; the direct call fills the view at once instead of
            // waiting, and the handler ignores sender and e, so passing null is fine.
            timer1.Interval = 1000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += timer1_Tick;
            timer1_Tick(null, null);
        }

        // ------------------------------------------------------------------------------------------
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared first so any tick that still runs does no view work; then the
            // timer is stopped, unhooked and disposed.
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= timer1_Tick;
            timer1.Dispose();
        }

        void view_SatelliteDataChanged(object sender, EventArgs e)
        {
            // Only sets the flag; the actual Invalidate happens on the next timer tick, so the
            // plot can lag by up to one second.
            InvalidatePanel = true;
        }

        // ------------------------------------------------------------------------------------------
        void view_radioButtonMasterCheckedChanged(object sender, EventArgs e)
        {
            // The device command and the database flag are always changed together, so
            // db.bUsingMasterAntenna follows the button's checked state.
            if (view.radioButtonMaster_Checked)
            {
                OnWriteLine("$JWCONFIG,12,0");
                db.bUsingMasterAntenna = true;
            }
            else
            {
                OnWriteLine("$JWCONFIG,12,1");
                db.bUsingMasterAntenna = false;
            }

            // Blocks the UI thread for 100 ms to space the selection command from the bare
            // "$JWCONFIG,12" line that follows.
            System.Threading.Thread.Sleep(100);
            OnWriteLine("$JWCONFIG,12");
        }

        // ------------------------------------------------------------------------------------------
        void view_radioButtonInternalCheckedChanged(object sender, EventArgs e)
        {
            // A command is sent only when the button state differs from
            // db.bInternalMasterAntennaSelect; because each tick sets radioButtonInternal_Checked
            // from that same flag, a state pushed in by the tick matches the flag and writes
            // nothing.
            if (view.radioButtonInternal_Checked)
            {
                if (!db.bInternalMasterAntennaSelect)
                {
                    OnWriteLine("MASTERANTENNA,INTERNAL");
                }
            }
            else
            {
                if (db.bInternalMasterAntennaSelect)
                {
                    OnWriteLine("MASTERANTENNA,EXTERNAL");
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        private void UpdateVerticalProgressBars()
        {
            // Every signal starts enabled; only an entry in SignalGetList with bInclude false
            // turns one off, so a signal missing from the list still shows its SNR.
            bool bUseL1CA = true;
            bool bUseL2P = true;
            bool bUseL5 = true;
            bool bUseG1 = true;
            bool bUseG2 = true;
            bool bUseE5A = true;
            bool bUseE5B = true;
            bool bUseE1BC = true;
            bool bUseB1 = true;
            bool bUseB2 = true;
            bool bUseB3 = true;

            // An IndexOutOfRangeException anywhere below is swallowed, which abandons the rest of
            // this pass: bars already written keep their new values and later bars keep last
            // tick's values.
            try
            {
                int i;
                int sat_loop_offset = 0;
                int eclipse_3_offset = 0;

                // When CN0 is shown, all non-zero values are shifted up 30 (eg 25 becomes 55)
                int cno_offset = 0;
                if (db.bShowCNo)
                {
                    cno_offset = 30;
                }

                // i is the first of slots 0..11 to hide, and eclipse_3_offset is how many slots
                // from 12 stay visible: Eclipse hides none of 0..11 and keeps 12..14; SBAS hides
                // 10..11 and keeps 12..13; otherwise 0..11 stay and 12..15 are all hidden.
                if (db.Eclipse ||
                    db.Eclipse2)
                {
                    i = 12;
                    eclipse_3_offset = 3;
                }
                else if (db.SBAS)
                {
                    i = 10;
                    eclipse_3_offset = 2;
                }
                else
                {
                    i = 12;
                    eclipse_3_offset = 0;
                }

                // Names are compared in upper case, so "l1ca" matches; if a name appears more than
                // once, any entry with bInclude false disables it, and a later true entry does not
                // re-enable it.
                for (int iii = 0; iii < db.OriginalRxConfig.SignalGetList.Count; iii++)
                {
                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "L1CA")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseL1CA = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "L2P")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseL2P = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "L5")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseL5 = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "G1")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseG1 = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "G2")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseG2 = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "E5A")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseE5A = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "E5B")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseE5B = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "E1BC")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseE1BC = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "B1")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseB1 = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "B2")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseB2 = false;
                        }
                    }

                    if (db.OriginalRxConfig.SignalGetList[iii].sName.ToUpper() == "B3")
                    {
                        if (!db.OriginalRxConfig.SignalGetList[iii].bInclude)
                        {
                            bUseB3 = false;
                        }
                    }
                }

                // PRNs 1..63 are packed into consecutive slots from 0, and PRNs of 64 or more into
                // slots from 12; PRN 0 gets no slot. Example: PRN = {5, 0, 70, 12, ...} fills slot
                // 0 with 5, slot 1 with 12 and slot 12 with 70.
                int arraypos = 0;
                int index = 12;

                // Only the first 16 PRN entries are read, and each fills a slot at the same
                // position in the SNR arrays.
                for (int ii = 0; ii < 16; ii++)
                {
                    if ((db.PRN[ii] < 64) && (db.PRN[ii] > 0))
                    {
                        view.vGPSProgressBars[arraypos].Visible = true;
                        view.vGPSProgressBars[arraypos].HeaderText = db.PRN[ii].ToString();
                        view.vGPSProgressBars[arraypos].Bars = db.iGPSBars;
                        view.vGPSProgressBars[arraypos].Value1 = (bUseL1CA) ? Convert.ToInt32(db.fGPSL1SNRs[ii]) : 0;
                        // The offset is added only to non-zero values, so an empty bar stays
                        // empty; with C/N0 shown, an SNR of 41 becomes 71 and 0 stays 0.
                        if (view.vGPSProgressBars[arraypos].Value1 > 0)
                        {
                            view.vGPSProgressBars[arraypos].Value1 += cno_offset;
                        }

                        view.vGPSProgressBars[arraypos].Value2 = (bUseL2P) ? Convert.ToInt32(db.fGPSL2SNRs[ii]) : 0;
                        if (view.vGPSProgressBars[arraypos].Value2 > 0)
                        {
                            view.vGPSProgressBars[arraypos].Value2 += cno_offset;
                        }

                        view.vGPSProgressBars[arraypos].Value3 = (bUseL5) ? Convert.ToInt32(db.fGPSL5SNRs[ii]) : 0;
                        if (view.vGPSProgressBars[arraypos].Value3 > 0)
                        {
                            view.vGPSProgressBars[arraypos].Value3 += cno_offset;
                        }

                        ++arraypos;
                    }
                    else if (db.PRN[ii] >= 64)
                    {
                        // High-PRN slots always use one bar and ignore the signal include flags,
                        // so these values show even when L1CA/L2P/L5 are switched off.
                        view.vGPSProgressBars[index].Visible = true;
                        view.vGPSProgressBars[index].HeaderText = db.PRN[ii].ToString();
                        view.vGPSProgressBars[index].Bars = 1;
                        view.vGPSProgressBars[index].Value1 = Convert.ToInt32(db.fGPSL1SNRs[ii]);
                        if (view.vGPSProgressBars[index].Value1 > 0)
                        {
                            view.vGPSProgressBars[index].Value1 += cno_offset;
                        }

                        view.vGPSProgressBars[index].Value2 = Convert.ToInt32(db.fGPSL2SNRs[ii]);
                        if (view.vGPSProgressBars[index].Value2 > 0)
                        {
                            view.vGPSProgressBars[index].Value2 += cno_offset;
                        }

                        view.vGPSProgressBars[index].Value3 = Convert.ToInt32(db.fGPSL5SNRs[ii]);
                        if (view.vGPSProgressBars[index].Value3 > 0)
                        {
                            view.vGPSProgressBars[index].Value3 += cno_offset;
                        }

                        ++index;
                    }
                }

                // These hide loops run after the fill loop, so they override the Visible = true
                // set above for slots in these ranges.
                for (int ii = i; ii < 12; ii++)
                {
                    view.vGPSProgressBars[ii].Visible = false;
                }

                for (int ii = (12 + eclipse_3_offset); ii < 16; ii++)
                {
                    view.vGPSProgressBars[ii].Visible = false;
                }
                
                // The bars are gated only on AuthorizedGLONASS, while the GLONASS tab itself is
                // also kept for VA320 and VR1010.
                if (db.AuthorizedGLONASS)
                {
                    for (int ii = 0; ii < db.GLOPRN.Length; ii++)
                    {
                        // A null entry is a slot the view did not create and is skipped; otherwise
                        // the slot index equals the position in GLOPRN and the SNR arrays.
                        if (view.vGLONASSProgressBars[ii] != null)
                        {
                            view.vGLONASSProgressBars[ii].Visible = true;
                            // A slot with PRN 0 stays visible with an empty header, and its bars
                            // still show whatever the SNR arrays hold.
                            if (db.GLOPRN[ii] > 0)
                            {
                                view.vGLONASSProgressBars[ii].HeaderText = db.GLOPRN[ii].ToString();
                            }
                            else
                            {
                                view.vGLONASSProgressBars[ii].HeaderText = "";
                            }

                            view.vGLONASSProgressBars[ii].Bars = db.iGLOBars;
                            view.vGLONASSProgressBars[ii].Value1 = (bUseG1) ? Convert.ToInt32(db.fGLOL1SNRs[ii]) : 0;
                            if (view.vGLONASSProgressBars[ii].Value1 > 0)
                            {
                                view.vGLONASSProgressBars[ii].Value1 += cno_offset;
                            }

                            view.vGLONASSProgressBars[ii].Value2 = (bUseG2) ? Convert.ToInt32(db.fGLOL2SNRs[ii]) : 0;
                            if (view.vGLONASSProgressBars[ii].Value2 > 0)
                            {
                                view.vGLONASSProgressBars[ii].Value2 += cno_offset;
                            }

                            // Value3 is not gated by any signal include flag.
                            view.vGLONASSProgressBars[ii].Value3 = Convert.ToInt32(db.fGLOL5SNRs[ii]);
                            if (view.vGLONASSProgressBars[ii].Value3 > 0)
                            {
                                view.vGLONASSProgressBars[ii].Value3 += cno_offset;
                            }
                        }
                    }
                }

                if (db.AuthorizedBeiDou_B1B2)
                {
                    for (int ii = 0; ii < db.BDSPRN.Length; ii++)
                    {
                        if (view.vBEIDOUProgressBars[ii] != null)
                        {
                            view.vBEIDOUProgressBars[ii].Visible = true;
                            if (db.BDSPRN[ii] > 0)
                            {
                                view.vBEIDOUProgressBars[ii].HeaderText = db.BDSPRN[ii].ToString();
                            }
                            else
                            {
                                view.vBEIDOUProgressBars[ii].HeaderText = "";
                            }

                            view.vBEIDOUProgressBars[ii].Bars = db.iBDSBars;
                            view.vBEIDOUProgressBars[ii].Value1 = (bUseB1) ? Convert.ToInt32(db.fBDSB1SNRs[ii]) : 0;
                            if (view.vBEIDOUProgressBars[ii].Value1 > 0)
                            {
                                view.vBEIDOUProgressBars[ii].Value1 += cno_offset;
                            }

                            view.vBEIDOUProgressBars[ii].Value2 = (bUseB2) ? Convert.ToInt32(db.fBDSB2SNRs[ii]) : 0;
                            if (view.vBEIDOUProgressBars[ii].Value2 > 0)
                            {
                                view.vBEIDOUProgressBars[ii].Value2 += cno_offset;
                            }

                            view.vBEIDOUProgressBars[ii].Value3 = (bUseB3) ? Convert.ToInt32(db.fBDSB3SNRs[ii]) : 0;
                            if (view.vBEIDOUProgressBars[ii].Value3 > 0)
                            {
                                view.vBEIDOUProgressBars[ii].Value3 += cno_offset;
                            }
                        }
                    }
                }

                // Galileo maps E1BC to Value1 from fGALL1SNRs, E5B to Value2 from fGALL2SNRs and
                // E5A to Value3 from fGALL5SNRs; unlike the other constellations, Visible is not
                // set here.
                if (db.AuthorizedGalileo)
                {
                    for (int ii = 0; ii < db.GALPRN.Length; ii++)
                    {
                        if (view.vGALILEOProgressBars[ii] != null)
                        {
                            if (db.GALPRN[ii] > 0)
                            {
                                view.vGALILEOProgressBars[ii].HeaderText = db.GALPRN[ii].ToString();
                            }
                            else
                            {
                                view.vGALILEOProgressBars[ii].HeaderText = "";
                            }

                            view.vGALILEOProgressBars[ii].Bars = db.iGALBars;
                            view.vGALILEOProgressBars[ii].Value1 = (bUseE1BC) ? Convert.ToInt32(db.fGALL1SNRs[ii]) : 0;
                            if (view.vGALILEOProgressBars[ii].Value1 > 0)
                            {
                                view.vGALILEOProgressBars[ii].Value1 += cno_offset;
                            }

                            view.vGALILEOProgressBars[ii].Value2 = (bUseE5B) ? Convert.ToInt32(db.fGALL2SNRs[ii]) : 0;
                            if (view.vGALILEOProgressBars[ii].Value2 > 0)
                            {
                                view.vGALILEOProgressBars[ii].Value2 += cno_offset;
                            }
                            view.vGALILEOProgressBars[ii].Value3 = (bUseE5A) ? Convert.ToInt32(db.fGALL5SNRs[ii]) : 0;
                            if (view.vGALILEOProgressBars[ii].Value3 > 0)
                            {
                                view.vGALILEOProgressBars[ii].Value3 += cno_offset;
                            }
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
            }
        }
        // ------------------------------------------------------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The database reset runs before the TimerEnabled check, so it still happens on a tick
            // after dispose; clearing the flag makes it run once per request.
            if (db.bUpdateSatellitePage)
            {
                db.ResetSTATUpdateData();
                db.bUpdateSatellitePage = false;
            }
            
            if (TimerEnabled)
            {
                view.textBoxGNSSUsed_Text = db.GNSSUsed.ToString();
                // A zero count hides both the number and its label instead of showing "0".
                if (db.GNSSUsed == 0)
                {
                    view.textBoxGNSSUsed_Visible = false;
                    view.labelTotalUsed_Visible = false;
                }
                else
                {
                    view.textBoxGNSSUsed_Visible = true;
                    view.labelTotalUsed_Visible = true;
                }

                view.textBoxGNSSTracked_Text = db.GNSSTracked.ToString();
                if (db.GNSSTracked == 0)
                {
                    view.textBoxGNSSTracked_Visible = false;
                    view.labelTracked_Visible = false;
                }
                else
                {
                    view.textBoxGNSSTracked_Visible = true;
                    view.labelTracked_Visible = true;
                }

                // The slave count appears only on vector receivers and only while it is above
                // zero; otherwise its last text stays but is hidden.
                if (db.IsVector && db.GNSSSlaveTracked > 0)
                {
                    view.textboxSlaveTracked_Text = db.GNSSSlaveTracked.ToString();
                    view.textboxSlaveTracked_Visible = true;
                    view.labelSlaveTracked_Visible = true;
                }
                else
                {
                    view.textboxSlaveTracked_Visible = false;
                    view.labelSlaveTracked_Visible = false;
                }

                // The counts are written every tick even when the matching box is hidden by the
                // bSystem flags below.
                view.textBoxUsedL1_Text = db.bSats_L1.ToString();
                view.textBoxUsedL2_Text = db.bSats_L2.ToString();
                view.textBoxUsedL5_Text = db.bSats_L5.ToString();
                view.textBoxUsedG1_Text = db.bSats_G1.ToString();
                view.textBoxUsedG2_Text = db.bSats_G2.ToString();
                view.textBoxUsedB1_Text = db.bSats_B1.ToString();
                view.textBoxUsedB2_Text = db.bSats_B2.ToString();
                view.textBoxUsedB3_Text = db.bSats_B3.ToString();
                view.textBoxUsedE5a_Text = db.bSats_E5a.ToString();
                view.textBoxUsedE5b_Text = db.bSats_E5b.ToString();
                view.textBoxUsedE5ab_Text = db.bSats_E5ab.ToString();
                view.textBoxUsedE6_Text = db.bSats_E6.ToString();
                view.textBoxUsedE1bc_Text = db.bSats_E1bc.ToString();

                view.textBoxSBASTracked_Text = db.iSBASSatellitesTracked.ToString();
                view.textBoxSBASUsed_Text = db.iSBASSatellitesUsed.ToString();

                // All three SBAS visibility decisions below use the tracked count, so the used box
                // and the static label appear together with the tracked box.
                if (db.iSBASSatellitesTracked > 0)
                {
                    view.textBoxSBASTracked_Visible = true;
                    view.labelSBASTracked_Visible = true;
                }
                else
                {
                    view.textBoxSBASTracked_Visible = false;
                    view.labelSBASTracked_Visible = false;
                }

                if (db.iSBASSatellitesTracked > 0)
                {
                    view.textBoxSBASUsed_Visible = true;
                    view.labelSBASUsed_Visible = true;
                }
                else
                {
                    view.textBoxSBASUsed_Visible = false;
                    view.labelSBASUsed_Visible = false;
                }


                if (db.iSBASSatellitesTracked > 0)
                {
                    view.labelSBASSatsStatic_Visible = true;
                }
                else
                {
                    view.labelSBASSatsStatic_Visible = false;
                }

                if (db.IsVector)
                {
                    view.radioButtonMaster_Visible = true;
                    view.radioButtonSlave_Visible = true;
                }
                else
                {
                    view.radioButtonMaster_Visible = false;
                    view.radioButtonSlave_Visible = false;
                }

                if (db.VA320)
                {
                    view.radioButtonInternalExternal_Visible = true;
                }
                else
                {
                    view.radioButtonInternalExternal_Visible = false;
                }

                // The VA320 status box also appears for a VR1010, but only when it is connected
                // over CAN.
                if (db.VA320 || (db.VR1010 && db.bConnectedViaCAN))
                {
                    view.VA320statusBox_Visible = true;
                }
                else
                {
                    view.VA320statusBox_Visible = false;
                }

                // Pushes the database antenna selection into the button every tick; see the
                // radio-button handler for why this sends no command back.
                view.radioButtonInternal_Checked = db.bInternalMasterAntennaSelect;
                if (view.VA320statusBox_Visible)
                {
                    // Text is filled only while the box is visible; for example, an RSSI of -85
                    // and 1024 bytes gives "-85 dBm, 1024 bytes".
                    view.VA320statusBox_DiffStatus = db.DataRxConfig.DiffType + " " + db.DiffStatus + " " + db.sAgeOfDiff;
                    view.VA320statusBox_RadioStatus = db.iUHFRadioRSSI.ToString() + " dBm, " + db.iUHFRadioRxByteCount.ToString() + " bytes";
                    view.VA320diagnosticsBox_GPSOK = db.VA320diagnostics_GPSOK;
                    view.VA320diagnosticsBox_DIFFOK = db.VA320diagnostics_DIFFOK;
                    view.VA320diagnosticsBox_DGPSOK = db.VA320diagnostics_DGPSOK;
                    view.VA320diagnosticsBox_SGPSOK = db.VA320diagnostics_SGPSOK;
                    view.VA320diagnosticsBox_HGDOK = db.VA320diagnostics_HGDOK;
                    view.VA320diagnosticsBox_RxCOMMSOK = db.VA320diagnostics_RxCOMMSOK;
                    view.VA320diagnosticsBox_RadioCOMMSOK = db.VA320diagnostics_RadioCOMMSOK;
                    view.VA320diagnosticsBox_ScintillationOK = db.VA320diagnostics_ScintillationOK;
                    view.VA320diagnosticsBox_VINOK = db.VA320diagnostics_VINOK;
                    view.VA320diagnosticsBox_AntCurrentOK = db.VA320diagnostics_AntCurrentOK;
                    view.VA320diagnosticsBox_TemperatureOK = db.VA320diagnostics_TemperatureOK;
                }

                // Each signal's used-count box and label are shown or hidden together, following
                // that signal's bSystem flag.
                if (db.bSystem_L1)
                {
                    view.textBoxUsedL1_Visible = true;
                    view.labelUsedL1_Visible = true;
                }
                else
                {
                    view.textBoxUsedL1_Visible = false;
                    view.labelUsedL1_Visible = false;
                }

                if (db.bSystem_L2)
                {
                    view.textBoxUsedL2_Visible = true;
                    view.labelUsedL2_Visible = true;
                }
                else
                {
                    view.textBoxUsedL2_Visible = false;
                    view.labelUsedL2_Visible = false;
                }

                if (db.bSystem_L5)
                {
                    view.textBoxUsedL5_Visible = true;
                    view.labelUsedL5_Visible = true;
                }
                else
                {
                    view.textBoxUsedL5_Visible = false;
                    view.labelUsedL5_Visible = false;
                }

                if (db.bSystem_G1)
                {
                    view.textBoxUsedG1_Visible = true;
                    view.labelUsedG1_Visible = true;
                }
                else
                {
                    view.textBoxUsedG1_Visible = false;
                    view.labelUsedG1_Visible = false;
                }

                if (db.bSystem_G2)
                {
                    view.textBoxUsedG2_Visible = true;
                    view.labelUsedG2_Visible = true;
                }
                else
                {
                    view.textBoxUsedG2_Visible = false;
                    view.labelUsedG2_Visible = false;
                }
                if (db.bSystem_B1)
                {
                    view.textBoxUsedB1_Visible = true;
                    view.labelUsedB1_Visible = true;
                }
                else
                {
                    view.textBoxUsedB1_Visible = false;
                    view.labelUsedB1_Visible = false;
                }

                if (db.bSystem_B2)
                {
                    view.textBoxUsedB2_Visible = true;
                    view.labelUsedB2_Visible = true;
                }
                else
                {
                    view.textBoxUsedB2_Visible = false;
                    view.labelUsedB2_Visible = false;
                }

                if (db.bSystem_B3)
                {
                    view.textBoxUsedB3_Visible = true;
                    view.labelUsedB3_Visible = true;
                }
                else
                {
                    view.textBoxUsedB3_Visible = false;
                    view.labelUsedB3_Visible = false;
                }

                if (db.bSystem_E5a)
                {
                    view.textBoxUsedE5a_Visible = true;
                    view.labelUsedE5a_Visible = true;
                }
                else
                {
                    view.textBoxUsedE5a_Visible = false;
                    view.labelUsedE5a_Visible = false;
                }

                if (db.bSystem_E5b)
                {
                    view.textBoxUsedE5b_Visible = true;
                    view.labelUsedE5b_Visible = true;
                }
                else
                {
                    view.textBoxUsedE5b_Visible = false;
                    view.labelUsedE5b_Visible = false;
                }

                if (db.bSystem_E5ab)
                {
                    view.textBoxUsedE5ab_Visible = true;
                    view.labelUsedE5ab_Visible = true;
                }
                else
                {
                    view.textBoxUsedE5ab_Visible = false;
                    view.labelUsedE5ab_Visible = false;
                }

                if (db.bSystem_E6)
                {
                    view.textBoxUsedE6_Visible = true;
                    view.labelUsedE6_Visible = true;
                }
                else
                {
                    view.textBoxUsedE6_Visible = false;
                    view.labelUsedE6_Visible = false;
                }

                if (db.bSystem_E1bc)
                {
                    view.textBoxUsedE1bc_Visible = true;
                    view.labelUsedE1bc_Visible = true;
                }
                else
                {
                    view.textBoxUsedE1bc_Visible = false;
                    view.labelUsedE1bc_Visible = false;
                }

                // Invalidating only queues a repaint, and the paint handler then reads whatever
                // the database holds at that moment.
                if (InvalidatePanel)
                {
                    view.panelSatellitePolarPlot_Invalidate();
                    InvalidatePanel = false;
                }

                // Bars and the signal label panel are rebuilt on every tick, whether or not any
                // data changed.
                UpdateVerticalProgressBars();

                view.UpdateSignalLabelPanel();
            }
        }

        // ------------------------------------------------------------------------------------------
        private void view_panelSatellitePolarPlotPaint(object sender, PaintEventArgs e)
        {
            // Everything is drawn into a bitmap the size of the panel and then copied onto the
            // panel in one DrawImage call, so the panel shows only finished frames.
            Graphics panelGraphics = e.Graphics;
            Bitmap OffscreenBitmap;
            Graphics OffscreenGraphics;
            Rectangle rect;
            int rectWidth, rectHeight;
            int numberOfCircles = 5;
            double spacingWidth, spacingHeight;
            int x, y;
            int satWidth;
            Rectangle satLocation;
            int i;
            double azimuthInRadians;

            double azimuthInRadians_GLONASS;
            double azimuthInRadians_BeiDou;

            OffscreenBitmap = new Bitmap(view.panelSatellitePolarPlot_ClientRectangle.Width, view.panelSatellitePolarPlot_ClientRectangle.Height);
            OffscreenGraphics = Graphics.FromImage(OffscreenBitmap);
            rect = view.panelSatellitePolarPlot_ClientRectangle;
            rect.Width = rect.Width - 1; // The Rectangle structure on right side and bottom is 1 offset too big, so we must adjust for this
            rect.Height = rect.Height - 1;

            rectWidth = rect.Width; // rectWidth and rectHeight never change, so we don't want calculations to continue to lower these!
            rectHeight = rect.Height;
            OffscreenGraphics.FillRectangle(this.backgroundBrush, 0, 0, view.panelSatellitePolarPlot_ClientRectangle.Width, view.panelSatellitePolarPlot_ClientRectangle.Height);
            // The grey disc and its outline form the outermost circle, which is the horizon ring.
            OffscreenGraphics.FillEllipse(grayBrush, rect);
            OffscreenGraphics.DrawEllipse(blackPen, rect);
            // Each pass shrinks the rectangle by 2/12 of the original size and shifts it by half
            // that amount, keeping the rings centred. For width 240: the step is 40, so the rings
            // have widths 200, 160, 120, 80 and 40, each 20 px further in.
            for (int k = 1; k <= numberOfCircles; k++)
            {
                rect.X = rect.X + (int)(rectWidth * (2.0 / 12)) / 2;
                rect.Y = rect.Y + (int)(rectHeight * (2.0 / 12)) / 2;
                rect.Width = rect.Width - (int)(rectWidth * (2.0 / 12));
                rect.Height = rect.Height - (int)(rectHeight * (2.0 / 12));
                OffscreenGraphics.DrawEllipse(whitePen, rect);
            }
            // The ring loop changed rect, so it is rebuilt before the crosshair and marker maths,
            // which assume the full plot area.
            rect = view.panelSatellitePolarPlot_ClientRectangle;
            rect.Width = rect.Width - 1;
            rect.Height = rect.Height - 1;
            // The vertical and horizontal lines through the centre form the crosshair.
            OffscreenGraphics.DrawLine(whitePen, rect.X + (rect.Width / 2), rect.Y, rect.X + (rect.Width / 2), rect.Y + rect.Height);
            OffscreenGraphics.DrawLine(whitePen, rect.X, rect.Y + (rect.Height / 2), rect.X + rect.Width, rect.Y + rect.Height / 2);

            // Marker diameter scales with the plot; for width 240 it is 18 px.
            satWidth = rect.Width / 13;
            // Both elevation and azimuth must be non-zero; an entry with either at exactly 0 is
            // not drawn.
            for (i = 0; i < db.iMaximumChannels; i++)
            {
                if (db.Elevations[i] != 0 && db.Azimuths[i] != 0)
                {
                    // Converts a compass azimuth (clockwise from north) to a maths angle
                    // (counter-clockwise from +x): azimuth 0 gives π/2 (up) and azimuth 90 gives 0
                    // (right).
                    azimuthInRadians = (Math.PI / 2 - db.Azimuths[i] * Math.PI / 180);
                    // The radius is (90 − elevation)/90 of half the width, so 90° sits at the
                    // centre and 0° at the edge. For width 240, elevation 30 and azimuth 90: r =
                    // 60/90 × 120 = 80, so x = 200 and y = 120. Width is used for both axes, so
                    // markers follow a circle even on a non-square panel.
                    x = rect.X + (rect.Width / 2) + (int)(((double)(90 - db.Elevations[i]) / 90) * (rect.Width) / 2 * Math.Cos(azimuthInRadians));
                    // y is subtracted because screen y grows downward, so a positive sine puts
                    // north at the top.
                    y = rect.Y + (rect.Height / 2) - (int)(((double)(90 - db.Elevations[i]) / 90) * (rect.Width) / 2 * Math.Sin(azimuthInRadians));
                    // The marker square is centred on the computed point.
                    satLocation = new Rectangle(x - (satWidth / 2), y - (satWidth / 2), satWidth, satWidth);
                    if (db.PRN[i] < 120)
                    {
                        // A satellite at exactly the mask angle counts as masked and is drawn
                        // white.
                        if (db.Elevations[i] <= db.DataRxConfig.iMaskAngle)
                        {
                            OffscreenGraphics.FillEllipse(whiteBrush, satLocation);
                        }
                        else
                        {
                            OffscreenGraphics.FillEllipse(orangeBrush, satLocation);
                        }
                    }
                    else if (db.PRN[i] >= 120)
                    {
                        OffscreenGraphics.FillEllipse(yellowBrush, satLocation);
                    }
                    OffscreenGraphics.DrawEllipse(blackPen, satLocation);

                }
            }

            // GLONASS uses the same mapping as above but has no PRN split: brown above the mask,
            // white at or below it.
            for (i = 0; i < db.iMaximumGLOChannels; i++)
            {
                if (db.GLOElevations[i] != 0 && db.GLOAzimuths[i] != 0)
                {
                    azimuthInRadians_GLONASS = Math.PI / 2 - (db.GLOAzimuths[i] * Math.PI / 180);
                    x = rect.X + (rect.Width / 2) + (int)(((double)(90 - db.GLOElevations[i]) / 90) * (rect.Width) / 2 * Math.Cos(azimuthInRadians_GLONASS));
                    y = rect.Y + (rect.Height / 2) - (int)(((double)(90 - db.GLOElevations[i]) / 90) * (rect.Width) / 2 * Math.Sin(azimuthInRadians_GLONASS));
                    satLocation = new Rectangle(x - (satWidth / 2), y - (satWidth / 2), satWidth, satWidth);
                    if (db.GLOElevations[i] <= db.DataRxConfig.iMaskAngle)
                    {
                        OffscreenGraphics.FillEllipse(whiteBrush, satLocation);
                    }
                    else
                    {
                        OffscreenGraphics.FillEllipse(GLONASSBrush, satLocation);
                    }
                    OffscreenGraphics.DrawEllipse(blackPen, satLocation);
                }
            }

            // BeiDou uses the same mapping: red above the mask, white at or below it.
            for (i = 0; i < db.iMaximumBDSChannels; i++)
            {
                if (db.BDSElevations[i] != 0 && db.BDSAzimuths[i] != 0)
                {
                    azimuthInRadians_BeiDou = Math.PI / 2 - (db.BDSAzimuths[i] * Math.PI / 180);
                    x = rect.X + (rect.Width / 2) + (int)(((double)(90 - db.BDSElevations[i]) / 90) * (rect.Width) / 2 * Math.Cos(azimuthInRadians_BeiDou));
                    y = rect.Y + (rect.Height / 2) - (int)(((double)(90 - db.BDSElevations[i]) / 90) * (rect.Width) / 2 * Math.Sin(azimuthInRadians_BeiDou));
                    satLocation = new Rectangle(x - (satWidth / 2), y - (satWidth / 2), satWidth, satWidth);
                    if (db.BDSElevations[i] <= db.DataRxConfig.iMaskAngle)
                    {
                        OffscreenGraphics.FillEllipse(whiteBrush, satLocation);
                    }
                    else
                    {
                        OffscreenGraphics.FillEllipse(BeiDouBrush, satLocation);
                    }
                    OffscreenGraphics.DrawEllipse(blackPen, satLocation);
                }
            }

            // Galileo uses the same mapping: blue above the mask, white at or below it.
            for (i = 0; i < db.iMaximumGalileoChannels; i++)
            {
                if (db.GALElevations[i] != 0 && db.GALAzimuths[i] != 0)
                {
                    double azimuthInRadians_Galileo = Math.PI / 2 - (db.GALAzimuths[i] * Math.PI / 180);
                    x = rect.X + (rect.Width / 2) + (int)(((double)(90 - db.GALElevations[i]) / 90) * (rect.Width) / 2 * Math.Cos(azimuthInRadians_Galileo));
                    y = rect.Y + (rect.Height / 2) - (int)(((double)(90 - db.GALElevations[i]) / 90) * (rect.Width) / 2 * Math.Sin(azimuthInRadians_Galileo));
                    satLocation = new Rectangle(x - (satWidth / 2), y - (satWidth / 2), satWidth, satWidth);
                    if (db.GALElevations[i] <= db.DataRxConfig.iMaskAngle)
                    {
                        OffscreenGraphics.FillEllipse(whiteBrush, satLocation);
                    }
                    else
                    {
                        OffscreenGraphics.FillEllipse(GALILEOBrush, satLocation);
                    }
                    OffscreenGraphics.DrawEllipse(blackPen, satLocation);
                }
            }
            // The frame is copied to the panel before the offscreen graphics and bitmap are
            // released; both are created anew on every paint.
            panelGraphics.DrawImage(OffscreenBitmap, 0, 0);
            OffscreenGraphics.Dispose();
            OffscreenBitmap.Dispose();
        }
    }
}
