/*
 * Configures a GNSS receiver over a serial link by building text commands such as $JBIN, $JASC,
 * $JMODE and $JRELAY,PORTC,… and passing each one to the NewSerialDataToWrite event, pausing
 * iPauseTime milliseconds after most writes. The query methods send requests whose answers are
 * tracked by bValid* flags on the shared GPSDatabase singleton. They repeat whole passes until the
 * flags read true, the caller's stop flag is set, or the retry limits run out. The write methods
 * compare each edited value in the db.Data* objects with its db.Original* counterpart and send
 * commands mostly for differences, with special rules for the port named in
 * db.DataRxConfig.Thisport. Devices behind PORTC are addressed through a $JRELAY,PORTC, prefix,
 * and a baud change on the connected port raises BaudRateChangeRequest. ReQueryReceiverSettings
 * shows the expected order: query, pause, db.StoreOriginalReceiverConfig, then re-enable the
 * required output messages.
 */
using System;
using System.Threading;
using PM3;

namespace CommonCode
{
    /// <summary>
    /// Holds no serial port of its own. Every command goes out through NewSerialDataToWrite, and
    /// every reply flag, configuration snapshot and status string lives on db. The only state kept
    /// here is the pause length, the CAN mode fixed at construction and the event subscriptions.
    /// Every public method blocks its calling thread through Thread.Sleep, often for several
    /// seconds.
    /// </summary>
    public class SerialConfigurator : ISerialConfigurator
    {
        /// <summary>
        /// Captured once when the object is built, so this instance keeps using the same
        /// GPSDatabase object for its whole life. Anything else that holds GPSDatabase.Instance
        /// sees the flags, configs and SaveStatusString values written here.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Set only by the constructor. When true, QueryReceiverSettings raises CANportQueryRequest
        /// and returns without sending any serial query. No write method reads it, so a CAN-mode
        /// instance still writes settings as serial text.
        /// </summary>
        private bool bCANconfigurator;

        /// <summary>
        /// Milliseconds slept after most single commands. It is public and mutable, so changing it
        /// scales almost every method here. Example: SetupRequiredMessages with every optional step
        /// enabled pauses 20 times, 20 × 75 = 1500 ms, plus its closing 1000 ms.
        /// </summary>
        public int iPauseTime = 75;

        /// <summary>
        /// Every command string leaves the class through this event. When nothing is subscribed,
        /// OnWriteLine skips the call and the text is dropped, while the pauses still run. The
        /// strings passed carry no line terminator.
        /// </summary>
        public event NewSerialDataToWriteEventArgs NewSerialDataToWrite=null;

        /// <summary>
        /// Raised only from ChangePortBaudRate, after the $JBAUD command has been written, and only
        /// when the re-rated port is the connected one. The event is invoked synchronously, so the
        /// caller's next pause starts only after every handler has returned.
        /// </summary>
        public event BaudRateChangeRequestEventArgs BaudRateChangeRequest;

        /// <summary>
        /// Raised by QueryReceiverSettings in CAN mode instead of the serial query passes. Only the
        /// sender is passed.
        /// </summary>
        public event CANportQueryConfigEventArgs CANportQueryRequest;

        /// <summary>
        /// The CAN choice made here cannot be changed later; it affects only the query path.
        /// </summary>
        public SerialConfigurator(bool bCANconfig)
        {
            bCANconfigurator = bCANconfig;
        }

        /// <summary>
        /// Central send point used by the private methods. The null test avoids invoking an event
        /// that has no handlers.
        /// </summary>
        private void OnWriteLine(string str)
        {
            if (NewSerialDataToWrite != null) NewSerialDataToWrite(this, str);
        }

        /// <summary>
        /// Public twin of OnWriteLine for outside callers. It adds no pause, so a caller sending
        /// several lines must space them itself.
        /// </summary>
        public void WriteLineOutSide(string str)
        {
            if (NewSerialDataToWrite != null) NewSerialDataToWrite(this, str);
        }

        /// <summary>
        /// By-value overload: the flag is copied into this frame, and no code in this class ever
        /// assigns it. Passing false runs every step. Passing true writes nothing, skips the
        /// Galileo sync and only sleeps the closing second.
        /// </summary>
        public void SetupRequiredMessages(bool bStopQueryFlag)
        {
            this.SetupRequiredMessages(ref bStopQueryFlag);
        }

        /// <summary>
        /// Turns on the output messages the program relies on, in a fixed order, then copies the
        /// stored Galileo off-mode flag into both configs. Each step re-tests bStopQueryFlag.
        /// Because the flag is passed by ref, a caller that sets its variable from another thread
        /// stops the run at the next test; commands already written are not undone.
        /// </summary>
        public void SetupRequiredMessages(ref bool bStopQueryFlag)
        {
            // Each step has the same shape: test the stop flag, write one command, pause
            // iPauseTime.
            if (!bStopQueryFlag)
            {
                // The second field is the binary message number and the third the rate, as in the
                // port write methods below. TurnOffRequiredMessages sends the matching commands
                // with 0 in the rate field.
                OnWriteLine("$JBIN,1,1");
                Thread.Sleep(iPauseTime);
            }

            if (!bStopQueryFlag)
            {
                OnWriteLine("$JBIN,99,1");
                Thread.Sleep(iPauseTime);
            }

            if (!bStopQueryFlag)
            {
                // The ASCII sentences use $JASC with the sentence name first and the rate last.
                OnWriteLine("$JASC,GPGST,1");
                Thread.Sleep(iPauseTime);
            }

            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPGSA,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,D1,1");
                Thread.Sleep(iPauseTime);
            }

            if (!bStopQueryFlag)
            {
                OnWriteLine("$JASC,GPZDA,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                // GPGNS is requested with 0.5 in the rate field, while its neighbours use 1; the
                // value is sent as literal text.
                OnWriteLine("$JASC,GPGNS,0.5");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                // RTKSTAT is addressed as a sub-message of PSAT, so this command has four fields.
                OnWriteLine("$JASC,PSAT,RTKSTAT,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                // Raises the decimal precision to 7 only when a known current value is below 7.
                // The empty-string test comes first, so && short-circuits and int.Parse never sees
                // "". Other non-integer text makes int.Parse throw FormatException, and null makes
                // it throw ArgumentNullException, which ends the rest of the sequence. Examples:
                // "5" sends $JNP,7; "7" or "9" send nothing.
                if (db.DataRxConfig.Decimals != "" && int.Parse(db.DataRxConfig.Decimals) < 7)
                {
                    OnWriteLine("$JNP,7");
                    Thread.Sleep(iPauseTime);
                }
            }
            // The optional binary messages are tied to db capability flags: Eclipse or Eclipse2
            // gives 89, AuthorizedL2 gives 100, AuthorizedGLONASS gives 69 and
            // AuthorizedBeiDou_B1B2 gives 39. TurnOffRequiredMessages uses the same pairs. The
            // capability is tested before the stop flag, so an absent feature costs no pause.
            if (db.Eclipse || db.Eclipse2)
            {
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$JBIN,89,1");
                    Thread.Sleep(iPauseTime);
                }
            }
            if (db.AuthorizedL2)
            {
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$JBIN,100,1");
                    Thread.Sleep(iPauseTime);
                }
            }
			if (db.AuthorizedGLONASS)
			{
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$JBIN,69,1");
                    Thread.Sleep(iPauseTime);
                }
            }
			if (db.AuthorizedBeiDou_B1B2)
			{
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$JBIN,39,1");
                    Thread.Sleep(iPauseTime);
                }
            }
            // On a Vector, message 1 is requested again with 10 in the rate field after the
            // generic $JBIN,1,1 above, so 10 is the last value written for message 1. The four
            // writes in this block share one stop test, so a stop request made during the block
            // takes effect only after all four.
            if (db.IsVector)
            {
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$JBIN,1,10");
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JASC,GPHPR,10");
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JASC,GPROT,10");
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JASC,GPHEV,10");
                    Thread.Sleep(iPauseTime);
                }
            }
            // Beacon units also get $PCSI,1,1, the only command in this method outside the $J
            // family.
            if (db.Beacon)
            {
                if (!bStopQueryFlag)
                {
                    OnWriteLine("$PCSI,1,1");
                    Thread.Sleep(iPauseTime);
                }
            }
            // $JBIN,209 and $JBIN,3 are written for every receiver type, after the feature-gated
            // steps.
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JBIN,209,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                OnWriteLine("$JBIN,3,1");
                Thread.Sleep(iPauseTime);
            }
            if (!bStopQueryFlag)
            {
                // The Galileo off mode is not read back from the receiver here. It comes from the
                // registry handler's tempGalileoOffMode flag, which WriteOutGeneralSettings sets
                // or clears. Writing the same text into both Original and Data keeps them equal,
                // so the next WriteOutGeneralSettings sees no Galileo mode change unless the value
                // is edited again.
                if (PM3.PocketMaxRegistryHandler.Instance.tempGalileoOffMode)
                {
                    db.OriginalRxConfig.GalileoOFFMode = "YES";
                    db.DataRxConfig.GalileoOFFMode = "YES";
                }
                else
                {
                    db.OriginalRxConfig.GalileoOFFMode = "NO";
                    db.DataRxConfig.GalileoOFFMode = "NO";
                }
            }
            // This wait runs even when stopped, so the method always takes at least one second.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// One query pass. With WriteOutAllCmds false, each query is skipped once db already holds
        /// a valid reply (its bValid* flag), and most are skipped after a stop request. The wait
        /// loops poll those flags between sends. With WriteOutAllCmds true, most queries go out
        /// once without waiting, even after a stop request. The vector, S320, $JSIGNAL and $JHTYPE
        /// queries still obey the stop flag in that mode.
        /// </summary>
        private void portQueryCommands(ref bool bStopQueryFlag, bool WriteOutAllCmds)
        {
            if (WriteOutAllCmds)
            {
                // In send-all mode THISPORT is sent once with a single pause, and the pass does
                // not wait for its reply.
                OnWriteLine("$JSHOW,THISPORT");
                Thread.Sleep(iPauseTime);
            }
            else
            {
                // Waits up to 10 × iPauseTime (750 ms at the default) for a THISPORT reply. It
                // re-sends at i = 0 and i = 5, so at most two requests, and ends as soon as
                // db.bValidThisport reads true. The relay queries further down need the port name
                // this reply supplies.
                for (int i = 0; ((!db.bValidThisport) && (i < 10) && (bStopQueryFlag == false)); i++)
                {
                    if ((i % 5) == 0)
                    {
                        OnWriteLine("$JSHOW,THISPORT");
                    }
                    Thread.Sleep(iPauseTime);
                }
            }

            if (WriteOutAllCmds)
            {
                OnWriteLine("$JSHOW");
                Thread.Sleep(iPauseTime);
            }
            else
            {
                // Same wait-and-retry shape for the plain $JSHOW reply: at most two sends and ten
                // pauses, ending early once db.bValidJSHOW is true.
                for (int i = 0; ((!db.bValidJSHOW) && (i < 10) && (bStopQueryFlag == false)); i++)
                {
                    if ((i % 5) == 0)
                    {
                        OnWriteLine("$JSHOW");
                    }
                    Thread.Sleep(iPauseTime);
                }
            }

            // From here, most queries are sent at most once per pass while their flag is false. A
            // missing reply is retried by the next pass started from QueryReceiverSettings, not
            // inside this pass.
            if (((!db.bValidJAPP) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JAPP");
                Thread.Sleep(iPauseTime);
            }

            // db.bValidJK gates only this plain $JK query; $JK,SHOW near the end of the pass has
            // no flag and is sent regardless.
            if (((!db.bValidJK) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JK");
                Thread.Sleep(iPauseTime);
            }

            // $JI and $JSYSVER go out back to back with one pause after the pair, and both depend
            // only on db.bValidJI.
            if (((!db.bValidJI) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JI");
                OnWriteLine("$JSYSVER");
                Thread.Sleep(iPauseTime);
            }

            // $JNMEA,GGAALLGNSS and $JDIFFX,GNSSOUT are likewise paired under one flag and one
            // pause.
            if (((!db.bValidGGAALLGNSSNMEA) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JNMEA,GGAALLGNSS");
                OnWriteLine("$JDIFFX,GNSSOUT");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidJLimit) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JLIM,PDOP");
                Thread.Sleep(iPauseTime);
            }

            // Unlike its neighbours, this test has no stop check. The three include/exclude
            // queries go out whenever db.bValidInclude is false, even after a stop request.
            if ((!db.bValidInclude) || WriteOutAllCmds)
            {
                OnWriteLine("$JDIFFX,INCLUDE");
                OnWriteLine("$JDIFFX,EXCLUDE");
                OnWriteLine("$JRTCM3,INCLUDE");
                Thread.Sleep(iPauseTime);
            }

            // In send-all mode the two relay queries are written once, using whatever port name db
            // already holds; an empty Thisport skips both. The port is matched by prefix: PORTA→A,
            // PORTB→B, PORTC→C, PORTU→U, and BT1 and BT2 as themselves. Any other value, PORTT
            // included, leaves strDev empty, and the command then ends in a bare comma.
            if (WriteOutAllCmds)
            {
                string strPort = db.DataRxConfig.Thisport;
                if (strPort != "")
                {
                    string strDev = "";

                    if (strPort.StartsWith("PORTA"))
                    {
                        strDev = "A";
                    }
                    else if (strPort.StartsWith("PORTB"))
                    {
                        strDev = "B";
                    }
                    else if (strPort.StartsWith("PORTC"))
                    {
                        strDev = "C";
                    }
					else if (strPort.StartsWith("PORTU"))
					{
						strDev = "U";
					}
					else if (strPort.StartsWith("BT1"))
					{
						strDev = "BT1";
					}
					else if (strPort.StartsWith("BT2"))
					{
						strDev = "BT2";
					}
					OnWriteLine("$JRELAY,PORTC,$MENUREPLY," + strDev);
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JRELAY,PORTC,$JVERSION");
                    Thread.Sleep(iPauseTime);
                }
            }
            else
            {
                // Retry loop for the relayed $MENUREPLY and $JVERSION queries and for $JT: at most
                // 12 rounds of 250 ms plus pauses. It runs only while $JT is unanswered and at
                // least one relay reply is missing, so a valid $JT ends it even if relay replies
                // are still outstanding. Relay queries are tried on rounds 0, 2, …, 10 (six
                // chances) and $JT on rounds 0, 4 and 8.
                for (int j = 0; (((!db.bValidJT) &&
                    ((!db.bValidMenuReply) || (!db.bValidJVersion)) && (j < 12) && (bStopQueryFlag == false))); j++)
                {
                    if ((j % 2) == 0)
                    {
                        // Thisport is read again on each even round, so a THISPORT reply that
                        // arrives during this loop still lets later rounds send the relay queries.
                        string strPort = db.DataRxConfig.Thisport;
                        if (strPort != "")
                        {
                            string strDev = "";
                            if (strPort.StartsWith("PORTA"))
                            {
                                strDev = "A";
                            }
                            else if (strPort.StartsWith("PORTB"))
                            {
                                strDev = "B";
                            }
                            else if (strPort.StartsWith("PORTC"))
                            {
                                strDev = "C";
                            }
							else if (strPort.StartsWith("PORTU"))
							{
								strDev = "U";
							}
							else if (strPort.StartsWith("BT1"))
							{
								strDev = "BT1";
							}
							else if (strPort.StartsWith("BT2"))
							{
								strDev = "BT2";
							}
							// Each relay query has its own flag test, so an answered query is not
							// repeated while the other is still being retried.
							if ((!db.bValidMenuReply) && (bStopQueryFlag == false))
                            {
                                OnWriteLine("$JRELAY,PORTC,$MENUREPLY," + strDev);
                                Thread.Sleep(iPauseTime);
                            }
                            if ((!db.bValidJVersion) && (bStopQueryFlag == false))
                            {
                                OnWriteLine("$JRELAY,PORTC,$JVERSION");
                                Thread.Sleep(iPauseTime);
                            }
                        }
                    }

                    // $JT is re-tested here because one of the relay writes just above may have
                    // taken time during which its reply arrived.
                    if (((j % 4) == 0) && (!db.bValidJT) && (bStopQueryFlag == false))
                    {
                        OnWriteLine("$JT");
                        Thread.Sleep(iPauseTime);
                    }

                    // This fixed 250 ms per round means the loop can spend up to 12 × 250 = 3000
                    // ms waiting, on top of the command pauses.
                    Thread.Sleep(250);
                }
            }

            // Final $JT attempt after the loop. In send-all mode this is the only place $JT is
            // written.
            if (((!db.bValidJT) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JT");
                Thread.Sleep(iPauseTime);
            }

            // Vector and S320 sub-queries run only while not stopped, even in send-all mode. Both
            // are called with ResetVariables true, so each pass clears their flags and asks every
            // sub-query again.
            if (db.IsVector && (bStopQueryFlag == false))
            {

                QueryVectorSettings(ref bStopQueryFlag, WriteOutAllCmds, true);
                

            }

            if (db.S320 && (bStopQueryFlag == false))
            {
                // Like the vector call above, this resets every S320 flag before querying, so each
                // pass repeats the full S320 list.
                QueryS320Settings(ref bStopQueryFlag, WriteOutAllCmds, true);
            }

            if (db.BaseStation && db.AuthorizedRTK)
            {
                if (((bStopQueryFlag == false) || WriteOutAllCmds))
                {
                    // The counter lives on db and this loop never resets it. The base-reference
                    // queries therefore run once, until something lowers
                    // db.m_iBaseReferenceQueryCount; once it passes 33, later passes skip the
                    // loop. Starting from 0, the loop writes $JRTK,30,0 through $JRTK,30,31, then
                    // $JRTK,1 and $JRTK,1,OTHER: 34 commands, about 2550 ms at the default pause.
                    // The stop flag is not tested again inside the loop.
                    for (; db.m_iBaseReferenceQueryCount <= 33; db.m_iBaseReferenceQueryCount++)
                    {
                        switch (db.m_iBaseReferenceQueryCount)
                        {
                            case 32: // Get the Custom Base Cordinates
                                {
                                    OnWriteLine("$JRTK,1");
                                    Thread.Sleep(iPauseTime);
                                }
                                break;

                            case 33: // Get the Custom Base Cordinates
                                {
                                    OnWriteLine("$JRTK,1,OTHER");
                                    Thread.Sleep(iPauseTime);
                                }
                                break;

                            default:
                                {
                                    // The default branch covers every counter value other than 32
                                    // and 33, appending the counter as the last field.
                                    OnWriteLine("$JRTK,30," + db.m_iBaseReferenceQueryCount.ToString());
                                    Thread.Sleep(iPauseTime);
                                }
                                break;
                        }
                    }
                }
            }

            // $JNP is the last flag-gated query of the pass. QueryReceiverSettings stops starting
            // new passes once db.bValidJNP is true.
            if (((!db.bValidJNP) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JNP");
                Thread.Sleep(iPauseTime);
            }

            // Asked only when db reports AuthorizedAtlasOverLBAND, or always in send-all mode.
            if ((bStopQueryFlag == false && db.AuthorizedAtlasOverLBAND) || WriteOutAllCmds)
            {
                OnWriteLine("$JDISNAVMODE,PHOENIX");
                Thread.Sleep(iPauseTime);
            }

            // $JK,SHOW and the two PPS queries have no validity flag, so they are re-sent on every
            // pass that reaches them.
            if (((bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine("$JK,SHOW");
                Thread.Sleep(iPauseTime);
            }

            // The PPS frequency and width are asked with separate commands, each with its own
            // pause. The query entry points clear db.bPPSvalid before a run starts.
            if ((bStopQueryFlag == false) || WriteOutAllCmds)
            {
                OnWriteLine("$JPPS,FREQ");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JPPS,WIDTH");
                Thread.Sleep(iPauseTime);
            }

            // $JSIGNAL include/exclude and $JHTYPE are never forced by send-all mode; a stop
            // request suppresses them in either mode.
            if ((bStopQueryFlag == false))
            {
                OnWriteLine("$JSIGNAL,INCLUDE");
                Thread.Sleep(iPauseTime);
                OnWriteLine("$JSIGNAL,EXCLUDE");
                Thread.Sleep(iPauseTime);
            }

            if ((bStopQueryFlag == false))
            {
                OnWriteLine("$JHTYPE,SHOW");
                Thread.Sleep(iPauseTime);
            }

        }

        /// <summary>
        /// Marks every vector-related reply as missing, so the next QueryVectorSettings call asks
        /// for all of them again. bValidJVersion is in this list and is also used by the relay
        /// retry loop in portQueryCommands. A reset can therefore make the next pass send
        /// $JRELAY,PORTC,$JVERSION again.
        /// </summary>
        private void ResetVectorVariables()
        {
            db.bValidAttSummary = db.bValidGyroaid = db.bValidMoveBase = db.bValidTiltaid =
                db.bValidNegativeTilt = db.bValidFlipBoard = db.bValidLevel = db.bValidHighMP =
                db.bValidMSEP = db.bValidCSEP = db.bValidRollConfig = db.bValidExact =
                db.bValidNMEAHE = db.bValidRAIM = db.bValidJVersion = db.bValidJQueryMode = db.bValidN2KMCODE =
                db.bValidN2KPCODE = db.bValidN2KModel = db.bValidN2KVersion = db.bValidBin99Config = false;
        }
        /// <summary>
        /// Asks for each vector setting whose flag is false. WriteOutAllCmds only lets the outer
        /// block be entered while stopped; each inner query still needs a false flag and no stop
        /// request. A stopped call in send-all mode therefore writes nothing.
        /// </summary>
        private void QueryVectorSettings(ref bool bStopQueryFlag, bool WriteOutAllCmds, bool ResetVariables)
        {
            if (ResetVariables)
            {
                ResetVectorVariables();
            }
            if (((bStopQueryFlag == false) || WriteOutAllCmds))
            {
                // Each flag is tested just before its own write, so a reply that sets a flag
                // earlier in this call skips the matching write.
                if ((!db.bValidAttSummary) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,SUMMARY");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidGyroaid) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,GYROAID");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidMoveBase) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,MOVEBASE");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidTiltaid) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,TILTAID");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidNegativeTilt) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,NEGTILT");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidFlipBoard) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,FLIPBRD");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidLevel) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,LEVEL");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidHighMP) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,HIGHMP");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidMSEP) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,MSEP");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidCSEP) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,CSEP");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidRollConfig) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,ROLL");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidExact) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,EXACT");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidNMEAHE) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JATT,NMEAHE");
                    Thread.Sleep(iPauseTime);
                }
                // RAIM is queried with $JRAIM instead of $JATT, but it is reset and gated the same
                // way.
                if ((!db.bValidRAIM) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRAIM");
                    Thread.Sleep(iPauseTime);
                }
                // The last five queries are relayed through PORTC. The four $JN2KSETUP queries
                // each have their own flag, so they are repeated one by one until answered.
                if ((!db.bValidJQueryMode) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRELAY,PORTC,$JQUERYMODE");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidN2KMCODE) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MCODE");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidN2KPCODE) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,PCODE");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidN2KModel) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MODEL");
                    Thread.Sleep(iPauseTime);
                }
                if ((!db.bValidN2KVersion) && (bStopQueryFlag == false))
                {
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,VERSION");
                    Thread.Sleep(iPauseTime);
                }
                // bValidBin99Config is set before its commands are written, not by a reply. The
                // $JWCONFIG,12,0 and $JWCONFIG,12 pair therefore goes out once per reset.
                // portQueryCommands resets on every call, so each query pass sends the pair once.
                if ((!db.bValidBin99Config) && (bStopQueryFlag == false))
                {
                    db.bValidBin99Config = true;
                    OnWriteLine("$JWCONFIG,12,0");
                    Thread.Sleep(iPauseTime);
                    OnWriteLine("$JWCONFIG,12");
                    Thread.Sleep(iPauseTime);
                }
            }
        }

        /// <summary>
        /// Clears every S320 reply flag that QueryS320Settings tests, so the next call asks for all
        /// of them. It runs only when ResetVariables is true.
        /// </summary>
        private void ResetS320Variables()
        {
            db.bValidS320JAUTH = db.bValidS320JBuzzer = db.bValidS320Powerstate =
                db.bValidS320UTCOffset = db.bValidS320JTiltCalibrate = db.bValidS320JTiltConfig =
                db.bValidS320JBluetoothName = db.bValidS320JBluetoothPIN = db.bValidS320JBluetoothMAC =
                db.bValidS320RadioVersion = db.bValidS320RadioPower = db.bValidS320RadioFrequency =
                db.bValidS320RadioValidModes = db.bValidS320RadioMode = db.bValidS320RadioBaseOutput =
                db.bValidS320RadioChannelSpacing = db.bValidS320RadioChannel = db.bValidS320APNCFG =
                db.bValidS320GSMCFG = db.bValidS320JSMSCONFIG = false;
        }

        /// <summary>
        /// Public entry with a local stop flag that nothing sets. Every query whose reply is
        /// missing, or every query when WriteOutAllCommands is true, is written.
        /// </summary>
        public void QueryS320Settings(bool WriteOutAllCommands, bool ResetVariables)
        {
            bool bStop = false;
            QueryS320Settings(ref bStop, WriteOutAllCommands, ResetVariables);
        }

        /// <summary>
        /// Each S320 query goes out when its flag is false and no stop is requested, or
        /// unconditionally in send-all mode. Unlike QueryVectorSettings, send-all mode here ignores
        /// the stop flag entirely. Every query carries the relay prefix and no port suffix.
        /// </summary>
        private void QueryS320Settings(ref bool bStopQueryFlag, bool WriteOutAllCmds, bool ResetVariables)
        {
            if (ResetVariables)
            {
                ResetS320Variables();
            }
            string strPrefix = "$JRELAY,PORTC,";

            if (((!db.bValidS320JAUTH) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JAUTH");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320JBuzzer) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JBUZZER");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320Powerstate) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$POWERSTATE");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320UTCOffset) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JUTCOFFSET");
                Thread.Sleep(iPauseTime);
            }

            // Tilt calibrate and tilt config are separate queries with separate flags, although
            // they share the $JTILT keyword.
            if (((!db.bValidS320JTiltCalibrate) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JTILT,CALIBRATE");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320JTiltConfig) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JTILT,CONFIG");
                Thread.Sleep(iPauseTime);
            }
            if (((!db.bValidS320JBluetoothName) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JBLUETOOTH,NAME");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320JBluetoothPIN) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JBLUETOOTH,PIN");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320JBluetoothMAC) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JBLUETOOTH,MAC");
                Thread.Sleep(iPauseTime);
            }

            // The radio queries (version, power, frequency, valid modes, mode, base output,
            // channel spacing and channel) each have their own flag, so one missing reply re-asks
            // only that item.
            if (((!db.bValidS320RadioVersion) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,VERSION");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioPower) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,POWER");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioFrequency) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,FREQUENCY");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioValidModes) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,MODES");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioMode) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,MODE");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioBaseOutput) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                // The base-output query depends on the GSM power state stored in DataS320Config:
                // "ON" selects $GSM,BASEOUTPUT and any other value selects $JRADIO,BASEOUTPUT.
                // WriteOutChangedS320Settings makes the same choice when writing the value.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    OnWriteLine(strPrefix + "$GSM,BASEOUTPUT");
                }
                else
                {
                    OnWriteLine(strPrefix + "$JRADIO,BASEOUTPUT");
                }
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioChannelSpacing) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,CHANNELSPACING");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320RadioChannel) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JRADIO,CHANNEL");
                Thread.Sleep(iPauseTime);
            }

            // The access-point, GSM and SMS configuration queries close the list, each with its
            // own flag.
            if (((!db.bValidS320APNCFG) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {

                OnWriteLine(strPrefix + "$APNCFG");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320GSMCFG) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$GSMCFG");
                Thread.Sleep(iPauseTime);
            }

            if (((!db.bValidS320JSMSCONFIG) && (bStopQueryFlag == false)) || WriteOutAllCmds)
            {
                OnWriteLine(strPrefix + "$JSMS,CONFIG");
                Thread.Sleep(iPauseTime);
            }
        }

        /// <summary>
        /// Entry with an event-handler shape (sender plus a ref stop flag). It prepares db exactly
        /// as QueryReceiverSettings(bool) does, then runs the flag-gated passes, so the caller's
        /// stop variable can cut them short. The sender is not used.
        /// </summary>
        public void configurator_QuerySettings(object sender, ref bool bStop)
        {
            // Both signal lists start empty before any query. WriteOutGeneralSettings later pairs
            // entries of the two lists by signal name.
            db.DataRxConfig.SignalGetList.Clear();
            db.OriginalRxConfig.SignalGetList.Clear();
            // These db flags are set unconditionally before the first command goes out, even in
            // demo mode, where no query follows.
            db.bUpdateRxConfigPage = true;
            db.bUpdateBasePage = true;
            db.bUpdateSatellitePage = true;
            db.bPPSvalid = false;
            QueryReceiverSettings(ref bStop, false);
        }

        /// <summary>
        /// Public entry with a local stop flag that nothing can set. The passes end only when
        /// db.bValidJNP turns true or the round limit is reached.
        /// </summary>
        public void QueryReceiverSettings(bool WriteOutAllCommands)
        {
            bool bStop = false;
            db.DataRxConfig.SignalGetList.Clear();
            db.OriginalRxConfig.SignalGetList.Clear();
            db.bUpdateRxConfigPage = true;
            db.bUpdateBasePage = true;
            db.bUpdateSatellitePage = true;
            db.bPPSvalid = false;
            this.QueryReceiverSettings(ref bStop, WriteOutAllCommands);
        }

        /// <summary>
        /// Core query driver. Every overload and ReQueryReceiverSettings ends here.
        /// </summary>
        public void QueryReceiverSettings(ref bool bStopQueryFlag, bool WriteOutAllCommands)
        {
            // In demo mode nothing is sent and the method returns at once.
            if (!db.runningInDemoMode)
            {
                // A CAN configurator hands the query to CANportQueryRequest subscribers and
                // returns. It skips the serial passes, db.Initialize and the
                // JshowMessagesUpdateEnabled switch.
                if (bCANconfigurator)
                {
                    if (CANportQueryRequest != null) CANportQueryRequest(this);
                    return;
                }
                // JshowMessagesUpdateEnabled is forced on for the passes and set back to the
                // caller's value afterwards. db.Initialize is called once per run, after the
                // switch and before the first command.
                bool saveMessages = db.JshowMessagesUpdateEnabled;
                db.JshowMessagesUpdateEnabled = true;
                db.Initialize();
                // Runs up to 8 rounds of 250 ms. portQueryCommands runs on rounds 0, 2, 4 and 6,
                // so a run makes at most four passes. The run ends early when db.bValidJNP reads
                // true or the stop flag is set. In send-all mode the same limit applies, so the
                // full command set may be written up to four times.
                for (int langCount = 0; ((!db.bValidJNP) && (langCount < 8) && (bStopQueryFlag == false)); langCount++)
                {
                    if ((langCount % 2) == 0)
                    {
                        portQueryCommands(ref bStopQueryFlag, WriteOutAllCommands);
                    }
                    Thread.Sleep(250);
                }
                db.JshowMessagesUpdateEnabled = saveMessages;
            }
        }

        /// <summary>
        /// Writes $JBAUD with SAVE. Example: 115200 on PORTB with no prefix gives
        /// "$JBAUD,115200,PORTB,SAVE". Thisport is upper-cased before the comparison, so "portb"
        /// still counts as the connected port; PortName is compared as given.
        /// </summary>
        private void ChangePortBaudRate(int BaudRate, string PortName, string prefixStr)
        {
            OnWriteLine(prefixStr + "$JBAUD," + BaudRate.ToString() + "," + PortName + ",SAVE");
            if (db.DataRxConfig.Thisport.ToUpper() == PortName)
            {
                OnBaudRateChangeRequest(BaudRate);
            }
        }

        /// <summary>
        /// Shields callers from a missing subscriber. With no handler, nothing follows the receiver
        /// to the new rate.
        /// </summary>
        private void OnBaudRateChangeRequest(int baudrate)
        {
            if(BaudRateChangeRequest != null) BaudRateChangeRequest(this, baudrate);
        }

        /// <summary>
        /// Undoes SetupRequiredMessages by sending the same output commands with 0 in the rate
        /// field, using the same db capability flags to pick the optional ones. It has no stop
        /// flag, so every write always goes out. It ends with a 1 s wait and an empty status
        /// string.
        /// </summary>
        public void TurnOffRequiredMessages()
        {
            db.SaveStatusString = "Turning off excess messages...";
            OnWriteLine("$JBIN,1,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JBIN,99,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,GPGST,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,GPGSA,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,D1,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,GPZDA,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,GPGNS,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JASC,PSAT,RTKSTAT,0");
            Thread.Sleep(iPauseTime);

            if (db.Eclipse || db.Eclipse2)
            {
                OnWriteLine("$JBIN,89,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.AuthorizedL2)
            {
                OnWriteLine("$JBIN,100,0");
                Thread.Sleep(iPauseTime);
            }
			if (db.AuthorizedGLONASS)
			{
				OnWriteLine("$JBIN,69,0");
				Thread.Sleep(iPauseTime);
			}
			if (db.AuthorizedBeiDou_B1B2)
			{
				OnWriteLine("$JBIN,39,0");
				Thread.Sleep(iPauseTime);
			}
			OnWriteLine("$JBIN,209,0");
            Thread.Sleep(iPauseTime);

            OnWriteLine("$JBIN,3,0");
            Thread.Sleep(iPauseTime);

            // On a Vector, the attitude sentences enabled at rate 10 by SetupRequiredMessages are
            // turned off here.
            if (db.IsVector)
            {
                OnWriteLine("$JBIN,1,0");
                Thread.Sleep(iPauseTime);

                OnWriteLine("$JASC,GPHPR,0");
                Thread.Sleep(iPauseTime);

                OnWriteLine("$JASC,GPROT,0");
                Thread.Sleep(iPauseTime);

                OnWriteLine("$JASC,GPHEV,0");
                Thread.Sleep(iPauseTime);
            }
            if (db.Beacon)
            {
                OnWriteLine("$PCSI,1,0");
                Thread.Sleep(iPauseTime);
            }

            // The status line keeps its message through this final second and is cleared only
            // afterwards.
            Thread.Sleep(1000);
            db.SaveStatusString = "";
        }

        /// <summary>
        /// Writes one port's message rates and baud rate. A message is written when its edited rate
        /// differs from the original, or when this is the connected port (Thisport upper-cased) and
        /// the edited rate is positive. The connected port therefore gets every enabled message
        /// re-sent; other ports get only their changes. Zero rates count only as changes: lowering
        /// GGA from 1 to 0 on PORTB writes "$JASC,GPGGA,0,PORTB", while an unchanged 0 writes
        /// nothing anywhere.
        /// </summary>
        private void WriteOutChangedPortSettings(PortDataConfig dataConfigPort,
            PortDataConfig originalConfigPort,
            string prefixStr, string portName)
        {
            // sEnd names the target port at the end of each command, e.g. ",PORTA". prefixStr goes
            // in front for relayed ports.
            string sEnd = "," + portName;
            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin100Rate > 0)) ||
                (dataConfigPort.fBin100Rate != originalConfigPort.fBin100Rate)))
            {
                // The rate goes out from the numeric field, while the status text uses the
                // matching s-prefixed text field of PortDataConfig.
                OnWriteLine(prefixStr + "$JBIN,100," + dataConfigPort.fBin100Rate.ToString() + sEnd);
                // SaveStatusString is overwritten by each write, so it always shows the most
                // recent step, not a history.
                db.SaveStatusString = portName + ": set Bin100 @ " + dataConfigPort.sBin100Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin1Rate > 0)) ||
                (dataConfigPort.fBin1Rate != originalConfigPort.fBin1Rate)))
            {
                // Connected-port example: Thisport "porta", portName "PORTA", fBin1Rate 5 equal to
                // the original 5. "$JBIN,1,5,PORTA" is written anyway.
                OnWriteLine(prefixStr + "$JBIN,1," + dataConfigPort.fBin1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin1 @ " + dataConfigPort.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin2Rate > 0)) ||
                (dataConfigPort.fBin2Rate != originalConfigPort.fBin2Rate)))
            {
                // Other-port example: PORTB with fBin2Rate 1 and original 1 sends nothing; raising
                // it to 10 sends "$JBIN,2,10,PORTB".
                OnWriteLine(prefixStr + "$JBIN,2," + dataConfigPort.fBin2Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin2 @ " + dataConfigPort.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin16Rate > 0)) ||
                (dataConfigPort.fBin16Rate != originalConfigPort.fBin16Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,16," + dataConfigPort.fBin16Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin16 @ " + dataConfigPort.sBin16Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin19Rate > 0)) ||
                (dataConfigPort.fBin19Rate != originalConfigPort.fBin19Rate)))
            {
                // A rate raised from 0 on a non-connected port is written once as a change: 0 → 1
                // on PORTC gives "$JBIN,19,1,PORTC".
                OnWriteLine(prefixStr + "$JBIN,19," + dataConfigPort.fBin19Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin19 @ " + dataConfigPort.sBin19Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin25Rate > 0)) ||
                (dataConfigPort.fBin25Rate != originalConfigPort.fBin25Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,25," + dataConfigPort.fBin25Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin25 @ " + dataConfigPort.sBin25Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin62Rate > 0)) ||
                (dataConfigPort.fBin62Rate != originalConfigPort.fBin62Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,62," + dataConfigPort.fBin62Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin62 @ " + dataConfigPort.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin34Rate > 0)) ||
                (dataConfigPort.fBin34Rate != originalConfigPort.fBin34Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,34," + dataConfigPort.fBin34Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin34 @ " + dataConfigPort.sBin34Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin35Rate > 0)) ||
                (dataConfigPort.fBin35Rate != originalConfigPort.fBin35Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,35," + dataConfigPort.fBin35Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin35 @ " + dataConfigPort.sBin35Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin36Rate > 0)) ||
                (dataConfigPort.fBin36Rate != originalConfigPort.fBin36Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,36," + dataConfigPort.fBin36Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin36 @ " + dataConfigPort.sBin36Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin39Rate > 0)) ||
				 (dataConfigPort.fBin39Rate != originalConfigPort.fBin39Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,39," + dataConfigPort.fBin39Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin39 @ " + dataConfigPort.sBin39Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin44Rate > 0)) ||
                (dataConfigPort.fBin44Rate != originalConfigPort.fBin44Rate)))
            {
                // Relayed ports get both the prefix and the suffix: BT1 with fBin44Rate changed
                // from 0 to 1 gives "$JRELAY,PORTC,$JBIN,44,1,BT1".
                OnWriteLine(prefixStr + "$JBIN,44," + dataConfigPort.fBin44Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin44 @ " + dataConfigPort.sBin44Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin45Rate > 0)) ||
                (dataConfigPort.fBin45Rate != originalConfigPort.fBin45Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,45," + dataConfigPort.fBin45Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin45 @ " + dataConfigPort.sBin45Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin49Rate > 0)) ||
                (dataConfigPort.fBin49Rate != originalConfigPort.fBin49Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,49," + dataConfigPort.fBin49Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin49 @ " + dataConfigPort.sBin49Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin65Rate > 0)) ||
                (dataConfigPort.fBin65Rate != originalConfigPort.fBin65Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,65," + dataConfigPort.fBin65Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin65 @ " + dataConfigPort.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin66Rate > 0)) ||
                (dataConfigPort.fBin66Rate != originalConfigPort.fBin66Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,66," + dataConfigPort.fBin66Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin66 @ " + dataConfigPort.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin69Rate > 0)) ||
                (dataConfigPort.fBin69Rate != originalConfigPort.fBin69Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,69," + dataConfigPort.fBin69Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin69 @ " + dataConfigPort.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin76Rate > 0)) ||
                (dataConfigPort.fBin76Rate != originalConfigPort.fBin76Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,76," + dataConfigPort.fBin76Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin76 @ " + dataConfigPort.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin80Rate > 0)) ||
                (dataConfigPort.fBin80Rate != originalConfigPort.fBin80Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,80," + dataConfigPort.fBin80Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin80 @ " + dataConfigPort.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin89Rate > 0)) ||
                (dataConfigPort.fBin89Rate != originalConfigPort.fBin89Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,89," + dataConfigPort.fBin89Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin89 @ " + dataConfigPort.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin93Rate > 0)) ||
                (dataConfigPort.fBin93Rate != originalConfigPort.fBin93Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,93," + dataConfigPort.fBin93Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin93 @ " + dataConfigPort.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin94Rate > 0)) ||
                (dataConfigPort.fBin94Rate != originalConfigPort.fBin94Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,94," + dataConfigPort.fBin94Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin94 @ " + dataConfigPort.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin95Rate > 0)) ||
                (dataConfigPort.fBin95Rate != originalConfigPort.fBin95Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,95," + dataConfigPort.fBin95Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin95 @ " + dataConfigPort.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin96Rate > 0)) ||
                (dataConfigPort.fBin96Rate != originalConfigPort.fBin96Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,96," + dataConfigPort.fBin96Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin96 @ " + dataConfigPort.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin97Rate > 0)) ||
                (dataConfigPort.fBin97Rate != originalConfigPort.fBin97Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,97," + dataConfigPort.fBin97Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin97 @ " + dataConfigPort.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin98Rate > 0)) ||
                (dataConfigPort.fBin98Rate != originalConfigPort.fBin98Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,98," + dataConfigPort.fBin98Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin98 @ " + dataConfigPort.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fBin99Rate > 0)) ||
                (dataConfigPort.fBin99Rate != originalConfigPort.fBin99Rate)))
            {
                OnWriteLine(prefixStr + "$JBIN,99," + dataConfigPort.fBin99Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set Bin99 @ " + dataConfigPort.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fCMRRate > 0)) ||
                (dataConfigPort.fCMRRate != originalConfigPort.fCMRRate)))
            {
                // From here the ASCII messages use $JASC with a message name instead of a binary
                // number, under the same write rule.
                OnWriteLine(prefixStr + "$JASC,CMR," + dataConfigPort.fCMRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set CMR @ " + dataConfigPort.sCMRRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fDFXRate > 0)) ||
                (dataConfigPort.fDFXRate != originalConfigPort.fDFXRate)))
            {
                OnWriteLine(prefixStr + "$JASC,DFX," + dataConfigPort.fDFXRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set DFX @ " + dataConfigPort.sDFXRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fHEVRate > 0)) ||
                (dataConfigPort.fHEVRate != originalConfigPort.fHEVRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHEV," + dataConfigPort.fHEVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPHEV @ " + dataConfigPort.sHEVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGGARate > 0)) ||
                (dataConfigPort.fGGARate != originalConfigPort.fGGARate)))
            {
                // GGA at a positive rate on the connected port is re-sent every time this method
                // runs, so an unchanged rate still costs one write and one pause per call.
                OnWriteLine(prefixStr + "$JASC,GPGGA," + dataConfigPort.fGGARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGGA @ " + dataConfigPort.sGGARate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGBGSVRate > 0)) ||
                (dataConfigPort.fGBGSVRate != originalConfigPort.fGBGSVRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GBGSV," + dataConfigPort.fGBGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GBGSV @ " + dataConfigPort.sGBGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGLGSVRate > 0)) ||
                (dataConfigPort.fGLGSVRate != originalConfigPort.fGLGSVRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GLGSV," + dataConfigPort.fGLGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GLGSV @ " + dataConfigPort.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGLLRate > 0)) ||
                (dataConfigPort.fGLLRate != originalConfigPort.fGLLRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGLL," + dataConfigPort.fGLLRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGLL @ " + dataConfigPort.sGLLRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGNGNSRate > 0)) ||
                (dataConfigPort.fGNGNSRate != originalConfigPort.fGNGNSRate)))
            {
                // GNGNS and GPGNS are separate messages with separate fields (fGNGNSRate and
                // fGNSRate), written independently.
                OnWriteLine(prefixStr + "$JASC,GNGNS," + dataConfigPort.fGNGNSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GNGNS @ " + dataConfigPort.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGNGSARate > 0)) ||
                (dataConfigPort.fGNGSARate != originalConfigPort.fGNGSARate)))
            {
                OnWriteLine(prefixStr + "$JASC,GNGSA," + dataConfigPort.fGNGSARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GNGSA @ " + dataConfigPort.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGNSRate > 0)) ||
                (dataConfigPort.fGNSRate != originalConfigPort.fGNSRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGNS," + dataConfigPort.fGNSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGNS @ " + dataConfigPort.sGNSRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGRSRate > 0)) ||
                (dataConfigPort.fGRSRate != originalConfigPort.fGRSRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGRS," + dataConfigPort.fGRSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGRS @ " + dataConfigPort.sGRSRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGSARate > 0)) ||
                (dataConfigPort.fGSARate != originalConfigPort.fGSARate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGSA," + dataConfigPort.fGSARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGSA @ " + dataConfigPort.sGSARate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGSTRate > 0)) ||
                (dataConfigPort.fGSTRate != originalConfigPort.fGSTRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGST," + dataConfigPort.fGSTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGST @ " + dataConfigPort.sGSTRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGSVRate > 0)) ||
                (dataConfigPort.fGSVRate != originalConfigPort.fGSVRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGSV," + dataConfigPort.fGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPGSV @ " + dataConfigPort.sGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fGAGSVRate > 0)) ||
                (dataConfigPort.fGAGSVRate != originalConfigPort.fGAGSVRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GAGSV," + dataConfigPort.fGAGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GAGSV @ " + dataConfigPort.sGAGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fHDTRate > 0)) ||
                (dataConfigPort.fHDTRate != originalConfigPort.fHDTRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDT," + dataConfigPort.fHDTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPHDT @ " + dataConfigPort.sHDTRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fHPRRate > 0)) ||
                (dataConfigPort.fHPRRate != originalConfigPort.fHPRRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHPR," + dataConfigPort.fHPRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPHPR @ " + dataConfigPort.sHPRRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fPASHRRate > 0)) ||
                (dataConfigPort.fPASHRRate != originalConfigPort.fPASHRRate)))
            {
                OnWriteLine(prefixStr + "$JASC,PASHR," + dataConfigPort.fPASHRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set PASHR @ " + dataConfigPort.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fPTSS1Rate > 0)) ||
                (dataConfigPort.fPTSS1Rate != originalConfigPort.fPTSS1Rate)))
            {
                OnWriteLine(prefixStr + "$JASC,PTSS1," + dataConfigPort.fPTSS1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set PTSS1 @ " + dataConfigPort.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fRTKSTATRate > 0)) ||
                (dataConfigPort.fRTKSTATRate != originalConfigPort.fRTKSTATRate)))
            {
                // RTKSTAT and ATTSTAT are PSAT sub-messages, so three fields come before the rate
                // and the port. Their status lines show the numeric rate field.
                OnWriteLine(prefixStr + "$JASC,PSAT,RTKSTAT," + dataConfigPort.fRTKSTATRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set RTKSTAT @ " + dataConfigPort.fRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fATTSTATRate > 0)) ||
                (dataConfigPort.fATTSTATRate != originalConfigPort.fATTSTATRate)))
            {
                OnWriteLine(prefixStr + "$JASC,PSAT,ATTSTAT," + dataConfigPort.fATTSTATRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set ATTSTAT @ " + dataConfigPort.fATTSTATRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fRD1Rate > 0)) ||
                (dataConfigPort.fRD1Rate != originalConfigPort.fRD1Rate)))
            {
                // The RD1 rate is written with the D1 token, the same token SetupRequiredMessages
                // uses.
                OnWriteLine(prefixStr + "$JASC,D1," + dataConfigPort.fRD1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set RD1 @ " + dataConfigPort.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fRMCRate > 0)) ||
                (dataConfigPort.fRMCRate != originalConfigPort.fRMCRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPRMC," + dataConfigPort.fRMCRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPRMC @ " + dataConfigPort.sRMCRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fROTRate > 0)) ||
                (dataConfigPort.fROTRate != originalConfigPort.fROTRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPROT," + dataConfigPort.fROTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPROT @ " + dataConfigPort.sROTRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fROXRate > 0)) ||
                (dataConfigPort.fROXRate != originalConfigPort.fROXRate)))
            {
                OnWriteLine(prefixStr + "$JASC,ROX," + dataConfigPort.fROXRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set ROX @ " + dataConfigPort.sROXRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fRRERate > 0)) ||
                (dataConfigPort.fRRERate != originalConfigPort.fRRERate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPRRE," + dataConfigPort.fRRERate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPRRE @ " + dataConfigPort.sRRERate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fRTCM3Rate > 0)) ||
                (dataConfigPort.fRTCM3Rate != originalConfigPort.fRTCM3Rate)))
            {
                OnWriteLine(prefixStr + "$JASC,RTCM3," + dataConfigPort.fRTCM3Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set RTCM3 @ " + dataConfigPort.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fVTGRate > 0)) ||
                (dataConfigPort.fVTGRate != originalConfigPort.fVTGRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPVTG," + dataConfigPort.fVTGRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPVTG @ " + dataConfigPort.sVTGRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fZDARate > 0)) ||
                (dataConfigPort.fZDARate != originalConfigPort.fZDARate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPZDA," + dataConfigPort.fZDARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPZDA @ " + dataConfigPort.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fHDGRate > 0)) ||
                (dataConfigPort.fHDGRate != originalConfigPort.fHDGRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDG," + dataConfigPort.fHDGRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPHDG @ " + dataConfigPort.sHDGRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fHDMRate > 0)) ||
                (dataConfigPort.fHDMRate != originalConfigPort.fHDMRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDM," + dataConfigPort.fHDMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPHDM @ " + dataConfigPort.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fALMRate > 0)) ||
                (dataConfigPort.fALMRate != originalConfigPort.fALMRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPALM," + dataConfigPort.fALMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPALM @ " + dataConfigPort.sALMRate;
                Thread.Sleep(iPauseTime);
            }

            if ((((db.DataRxConfig.Thisport.ToUpper() == portName) && (dataConfigPort.fDTMRate > 0)) ||
                (dataConfigPort.fDTMRate != originalConfigPort.fDTMRate)))
            {
                OnWriteLine(prefixStr + "$JASC,GPDTM," + dataConfigPort.fDTMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": set GPDTM @ " + dataConfigPort.sDTMRate;
                Thread.Sleep(iPauseTime);
            }

            // Baud rate follows its own rule: it is written only when positive and changed, and
            // never re-sent just because this is the connected port. It comes after every message
            // rate, so all earlier commands for this port go out before a possible rate switch on
            // the link.
            if ((dataConfigPort.iBaudRate > 0) && (dataConfigPort.iBaudRate != originalConfigPort.iBaudRate))
            {
                db.SaveStatusString = portName + ": set Baud rate @ " + dataConfigPort.iBaudRate.ToString();
                db.SaveStatusString = portName + ": Switching Baud rate to " + dataConfigPort.iBaudRate.ToString();
                // ChangePortBaudRate may raise BaudRateChangeRequest synchronously. The pause
                // below starts only after any handler has returned.
                ChangePortBaudRate(dataConfigPort.iBaudRate, portName, prefixStr);
                Thread.Sleep(iPauseTime);
            }

        }

        /// <summary>
        /// Re-sends a port's original positive rates, and only when that port is the connected one;
        /// for any other port every test fails and nothing is written. Messages whose original rate
        /// is 0 are not written, so this method never turns a message off. Baud rate is not
        /// touched.
        /// </summary>
        private void RestoreOriginalPortSettings(PortDataConfig originalConfigPort, string prefixStr, string portName)
        {
            string sEnd = "," + portName;
            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin100Rate > 0)))
            {
                // Example: connected PORTA with original fBin100Rate 1 writes "$JBIN,100,1,PORTA",
                // and the status reads "PORTA: restore Bin100 @ " followed by sBin100Rate.
                OnWriteLine(prefixStr + "$JBIN,100," + originalConfigPort.fBin100Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin100 @ " + originalConfigPort.sBin100Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin1Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,1," + originalConfigPort.fBin1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin1 @ " + originalConfigPort.sBin1Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin2Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,2," + originalConfigPort.fBin2Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin2 @ " + originalConfigPort.sBin2Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin16Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,16," + originalConfigPort.fBin16Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin16 @ " + originalConfigPort.sBin16Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin19Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,19," + originalConfigPort.fBin19Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin19 @ " + originalConfigPort.sBin19Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin25Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,25," + originalConfigPort.fBin25Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin25 @ " + originalConfigPort.sBin25Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin62Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,62," + originalConfigPort.fBin62Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin62 @ " + originalConfigPort.sBin62Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin34Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,34," + originalConfigPort.fBin34Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin34 @ " + originalConfigPort.sBin34Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin35Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,35," + originalConfigPort.fBin35Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin35 @ " + originalConfigPort.sBin35Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin36Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,36," + originalConfigPort.fBin36Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin36 @ " + originalConfigPort.sBin36Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin39Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,39," + originalConfigPort.fBin39Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin39 @ " + originalConfigPort.sBin39Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin44Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,44," + originalConfigPort.fBin44Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin44 @ " + originalConfigPort.sBin44Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin45Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,45," + originalConfigPort.fBin45Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin45 @ " + originalConfigPort.sBin45Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin49Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,49," + originalConfigPort.fBin49Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin49 @ " + originalConfigPort.sBin49Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin65Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,65," + originalConfigPort.fBin65Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin65 @ " + originalConfigPort.sBin65Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin66Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,66," + originalConfigPort.fBin66Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin66 @ " + originalConfigPort.sBin66Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin69Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,69," + originalConfigPort.fBin69Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin69 @ " + originalConfigPort.sBin69Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin76Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,76," + originalConfigPort.fBin76Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin76 @ " + originalConfigPort.sBin76Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin80Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,80," + originalConfigPort.fBin80Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin80 @ " + originalConfigPort.sBin80Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin89Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,89," + originalConfigPort.fBin89Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin89 @ " + originalConfigPort.sBin89Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin93Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,93," + originalConfigPort.fBin93Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin93 @ " + originalConfigPort.sBin93Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin94Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,94," + originalConfigPort.fBin94Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin94 @ " + originalConfigPort.sBin94Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin95Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,95," + originalConfigPort.fBin95Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin95 @ " + originalConfigPort.sBin95Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin96Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,96," + originalConfigPort.fBin96Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin96 @ " + originalConfigPort.sBin96Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin97Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,97," + originalConfigPort.fBin97Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin97 @ " + originalConfigPort.sBin97Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin98Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,98," + originalConfigPort.fBin98Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin98 @ " + originalConfigPort.sBin98Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fBin99Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JBIN,99," + originalConfigPort.fBin99Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore Bin99 @ " + originalConfigPort.sBin99Rate;
                Thread.Sleep(iPauseTime);
            }


            // The ASCII messages follow, restored under the same connected-port and positive-rate
            // test.
            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fCMRRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,CMR," + originalConfigPort.fCMRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore CMR @ " + originalConfigPort.sCMRRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fDFXRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,DFX," + originalConfigPort.fDFXRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore DFX @ " + originalConfigPort.sDFXRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fHEVRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHEV," + originalConfigPort.fHEVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPHEV @ " + originalConfigPort.sHEVRate;
                Thread.Sleep(iPauseTime);
            }

            // Example: connected PORTU with original fGGARate 1 writes "$JASC,GPGGA,1,PORTU". An
            // original of 0 writes nothing, so GGA keeps whatever rate it has now.
            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGGARate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGGA," + originalConfigPort.fGGARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGGA @ " + originalConfigPort.sGGARate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGBGSVRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GBGSV," + originalConfigPort.fGBGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GBGSV @ " + originalConfigPort.sGBGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGLGSVRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GLGSV," + originalConfigPort.fGLGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GLGSV @ " + originalConfigPort.sGLGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGLLRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGLL," + originalConfigPort.fGLLRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGLL @ " + originalConfigPort.sGLLRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGNGNSRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GNGNS," + originalConfigPort.fGNGNSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GNGNS @ " + originalConfigPort.sGNGNSRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGNGSARate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GNGSA," + originalConfigPort.fGNGSARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GNGSA @ " + originalConfigPort.sGNGSARate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGNSRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGNS," + originalConfigPort.fGNSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGNS @ " + originalConfigPort.sGNSRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGRSRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGRS," + originalConfigPort.fGRSRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGRS @ " + originalConfigPort.sGRSRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGSARate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGSA," + originalConfigPort.fGSARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGSA @ " + originalConfigPort.sGSARate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGSTRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGST," + originalConfigPort.fGSTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGST @ " + originalConfigPort.sGSTRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGSVRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPGSV," + originalConfigPort.fGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPGSV @ " + originalConfigPort.sGSVRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fGAGSVRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GAGSV," + originalConfigPort.fGAGSVRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GAGSV @ " + originalConfigPort.sGAGSVRate;
                Thread.Sleep(iPauseTime);
            }


            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fHDTRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDT," + originalConfigPort.fHDTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPHDT @ " + originalConfigPort.sHDTRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fHPRRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHPR," + originalConfigPort.fHPRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPHPR @ " + originalConfigPort.sHPRRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fPASHRRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,PASHR," + originalConfigPort.fPASHRRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore PASHR @ " + originalConfigPort.sPASHRRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fPTSS1Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,PTSS1," + originalConfigPort.fPTSS1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore PTSS1 @ " + originalConfigPort.sPTSS1Rate;
                Thread.Sleep(iPauseTime);
            }

            // As in the write method, the PSAT sub-messages report the numeric rate in their
            // status text.
            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fRTKSTATRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,PSAT,RTKSTAT," + originalConfigPort.fRTKSTATRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore RTKSTAT @ " + originalConfigPort.fRTKSTATRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fATTSTATRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,PSAT,ATTSTAT," + originalConfigPort.fATTSTATRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore ATTSTAT @ " + originalConfigPort.fATTSTATRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fRD1Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,D1," + originalConfigPort.fRD1Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore RD1 @ " + originalConfigPort.sRD1Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fRMCRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPRMC," + originalConfigPort.fRMCRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPRMC @ " + originalConfigPort.sRMCRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fROTRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPROT," + originalConfigPort.fROTRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPROT @ " + originalConfigPort.sROTRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fROXRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,ROX," + originalConfigPort.fROXRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore ROX @ " + originalConfigPort.sROXRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fRRERate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPRRE," + originalConfigPort.fRRERate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPRRE @ " + originalConfigPort.sRRERate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fRTCM3Rate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,RTCM3," + originalConfigPort.fRTCM3Rate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore RTCM3 @ " + originalConfigPort.sRTCM3Rate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fVTGRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPVTG," + originalConfigPort.fVTGRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPVTG @ " + originalConfigPort.sVTGRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fZDARate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPZDA," + originalConfigPort.fZDARate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPZDA @ " + originalConfigPort.sZDARate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fHDGRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDG," + originalConfigPort.fHDGRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPHDG @ " + originalConfigPort.sHDGRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fHDMRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPHDM," + originalConfigPort.fHDMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPHDM @ " + originalConfigPort.sHDMRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fALMRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPALM," + originalConfigPort.fALMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPALM @ " + originalConfigPort.sALMRate;
                Thread.Sleep(iPauseTime);
            }

            if (((db.DataRxConfig.Thisport.ToUpper() == portName) && (originalConfigPort.fDTMRate > 0)))
            {
                OnWriteLine(prefixStr + "$JASC,GPDTM," + originalConfigPort.fDTMRate.ToString() + sEnd);
                db.SaveStatusString = portName + ": restore GPDTM @ " + originalConfigPort.sDTMRate;
                Thread.Sleep(iPauseTime);
            }
        }

        /// <summary>
        /// Per-port wrappers. The direct ports A, B, C, T and U use no prefix, while PORTM, BT1 and
        /// BT2 below use the $JRELAY,PORTC, prefix. Each pair passes the matching Data and Original
        /// objects from db and the upper-case port name used for the Thisport comparison.
        /// </summary>
        private void WriteOutChangedPortASettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortA, db.OriginalConfigPortA, "", "PORTA");
        }

        /// <summary>
        /// A restore takes only the original config, because it writes stored rates back instead of
        /// comparing.
        /// </summary>
        private void RestoreOriginalPortASettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortA, "", "PORTA");
        }

        private void WriteOutChangedPortBSettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortB, db.OriginalConfigPortB, "", "PORTB");

        }
        private void RestoreOriginalPortBSettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortB, "", "PORTB");
        }
        private void WriteOutChangedPortCSettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortC, db.OriginalConfigPortC, "", "PORTC");

        }
        private void RestoreOriginalPortCSettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortC, "", "PORTC");
        }
        private void WriteOutChangedPortTSettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortT, db.OriginalConfigPortT, "", "PORTT");

        }
        private void RestoreOriginalPortTSettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortT, "", "PORTT");
        }
        private void WriteOutChangedPortUSettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortU, db.OriginalConfigPortU, "", "PORTU");

        }
        private void RestoreOriginalPortUSettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortU, "", "PORTU");
        }

        /// <summary>
        /// PORTM commands carry the relay prefix and the PORTM suffix, e.g.
        /// "$JRELAY,PORTC,$JASC,GPGGA,1,PORTM".
        /// </summary>
        private void WriteOutChangedPortMSettings()
        {
            WriteOutChangedPortSettings(db.DataConfigPortM, db.OriginalConfigPortM, "$JRELAY,PORTC,", "PORTM");
        }

        private void RestoreOriginalPortMSettings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigPortM, "$JRELAY,PORTC,", "PORTM");
        }
        /// <summary>
        /// BT1 and BT2 are written like PORTM, with the relay prefix and their own name as suffix.
        /// </summary>
        private void WriteOutChangedBT1Settings()
        {
            WriteOutChangedPortSettings(db.DataConfigBT1, db.OriginalConfigBT1, "$JRELAY,PORTC,", "BT1");
        }

        private void RestoreOriginalBT1Settings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigBT1, "$JRELAY,PORTC,", "BT1");
        }
        private void WriteOutChangedBT2Settings()
        {
            WriteOutChangedPortSettings(db.DataConfigBT2, db.OriginalConfigBT2, "$JRELAY,PORTC,", "BT2");
        }

        private void RestoreOriginalBT2Settings()
        {
            RestoreOriginalPortSettings(db.OriginalConfigBT2, "$JRELAY,PORTC,", "BT2");
        }

        /// <summary>
        /// Writes each S320 field whose edited value differs from the original, in a fixed order,
        /// with the relay prefix and no port suffix (sEnd is empty). Power-state and radio changes
        /// are followed by long waits made of 200 ms sleeps; other writes wait iPauseTime. The
        /// Original values are not updated, except the one-shot tilt reset at the end, so calling
        /// this twice re-sends the same changes.
        /// </summary>
        public void WriteOutChangedS320Settings()
        {
            string strPrefix = "$JRELAY,PORTC,";
            string sEnd = "";

            // The edited text is appended after the keyword unchanged; no value check or mapping
            // is done.
            if ((db.OriginalS320Config.S320Buzzer != db.DataS320Config.S320Buzzer))
            {
                OnWriteLine(strPrefix + "$JBUZZER," + db.DataS320Config.S320Buzzer + sEnd);
                db.SaveStatusString = "S320: turn buzzer " + db.DataS320Config.S320Buzzer;
                Thread.Sleep(this.iPauseTime);
            }


            if ((db.OriginalS320Config.S320PowerstateBluetooth != db.DataS320Config.S320PowerstateBluetooth))
            {
                OnWriteLine(strPrefix + "$POWERSTATE,BLUETOOTH," + db.DataS320Config.S320PowerstateBluetooth + sEnd);
                db.SaveStatusString = "S320: turn Bluetooth module " + db.DataS320Config.S320PowerstateBluetooth;
                // 25 × 200 ms = 5 s wait after a Bluetooth power change.
                for (int langCount = 0; langCount < 25; langCount++) // Wait for 5 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }


            // GSM power is written before the base-output step further down, which reads the
            // edited GSM state to choose between $GSM and $JRADIO.
            if ((db.OriginalS320Config.S320PowerstateGSM != db.DataS320Config.S320PowerstateGSM))
            {
                OnWriteLine(strPrefix + "$POWERSTATE,GSM," + db.DataS320Config.S320PowerstateGSM + sEnd);
                db.SaveStatusString = "S320: turn GSM module " + db.DataS320Config.S320PowerstateGSM;
                // Powering GSM on waits 50 × 200 ms = 10 s; any other value waits 25 × 200 ms = 5
                // s.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    for (int langCount = 0; langCount < 50; langCount++) // Wait for 10 seconds to pass
                    {
                        Thread.Sleep(200);
                    }
                }
                else
                {
                    for (int langCount = 0; langCount < 25; langCount++) // Wait for 5 seconds to pass
                    {
                        Thread.Sleep(200);
                    }
                }
            }


            if ((db.OriginalS320Config.S320PowerstateUHFRadio != db.DataS320Config.S320PowerstateUHFRadio))
            {
                OnWriteLine(strPrefix + "$POWERSTATE,UHFRADIO," + db.DataS320Config.S320PowerstateUHFRadio + sEnd);
                db.SaveStatusString = "S320: turn UHF radio module " + db.DataS320Config.S320PowerstateUHFRadio;
                // The UHF radio uses the same 10 s / 5 s split as GSM.
                if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                {
                    for (int langCount = 0; langCount < 50; langCount++) // Wait for 10 seconds to pass
                    {
                        Thread.Sleep(200);
                    }
                }
                else
                {
                    for (int langCount = 0; langCount < 25; langCount++) // Wait for 5 seconds to pass
                    {
                        Thread.Sleep(200);
                    }
                }
            }

            if ((db.OriginalS320Config.S320UTCOffset != db.DataS320Config.S320UTCOffset))
            {
                OnWriteLine(strPrefix + "$JUTCOFFSET," + db.DataS320Config.S320UTCOffset + sEnd);
                db.SaveStatusString = "S320: turn UTC offset" + db.DataS320Config.S320UTCOffset;
                Thread.Sleep(this.iPauseTime);
            }

            // X and Y are written together, so a change in either sends both: X "1.5" and Y "0"
            // give "$JRELAY,PORTC,$JTILT,CONFIG,1.5,0".
            if ((db.OriginalS320Config.S320TiltX != db.DataS320Config.S320TiltX ||
                 db.OriginalS320Config.S320TiltY != db.DataS320Config.S320TiltY))
            {
                OnWriteLine(strPrefix + "$JTILT,CONFIG," + db.DataS320Config.S320TiltX + "," + db.DataS320Config.S320TiltY + sEnd);
                db.SaveStatusString = "S320: Change Tilt ( X: " + db.DataS320Config.S320TiltX + " Y: " + db.DataS320Config.S320TiltY + " )";
                Thread.Sleep(this.iPauseTime);
            }

            // Name and PIN are written separately. The Bluetooth MAC is only queried and never
            // written.
            if ((db.OriginalS320Config.BluetoothName != db.DataS320Config.BluetoothName))
            {
                OnWriteLine(strPrefix + "$JBLUETOOTH,NAME," + db.DataS320Config.BluetoothName + sEnd);
                db.SaveStatusString = "S320: set Bluetooth name to: " + db.DataS320Config.BluetoothName;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.BluetoothPIN != db.DataS320Config.BluetoothPIN))
            {
                OnWriteLine(strPrefix + "$JBLUETOOTH,PIN," + db.DataS320Config.BluetoothPIN + sEnd);
                db.SaveStatusString = "S320: set Bluetooth PIN to: " + db.DataS320Config.BluetoothPIN;
                Thread.Sleep(this.iPauseTime);
            }
            if ((db.OriginalS320Config.RadioBaseOutput != db.DataS320Config.RadioBaseOutput))
            {
                // Uses the edited GSM power state written earlier in this method, so the command
                // matches the state just set.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    OnWriteLine(strPrefix + "$GSM,BASEOUTPUT," + db.DataS320Config.RadioBaseOutput + sEnd);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JRADIO,BASEOUTPUT," + db.DataS320Config.RadioBaseOutput + sEnd);
                }
                db.SaveStatusString = "S320: set base output to: " + db.DataS320Config.RadioBaseOutput;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.RadioChannel != db.DataS320Config.RadioChannel))
            {
                OnWriteLine(strPrefix + "$JRADIO,CHANNEL," + db.DataS320Config.RadioChannel + sEnd);
                db.SaveStatusString = "S320: radio channel to: " + db.DataS320Config.RadioChannel;
                // Each radio parameter change waits 15 × 200 ms = 3 s, so changing channel,
                // spacing, frequency, mode and power together costs 15 s of waiting.
                for (int langCount = 0; langCount < 15; langCount++) // Wait for 3 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }

            if ((db.OriginalS320Config.RadioChannelSpacing != db.DataS320Config.RadioChannelSpacing))
            {
                OnWriteLine(strPrefix + "$JRADIO,CHANNELSPACING," + db.DataS320Config.RadioChannelSpacing + sEnd);
                db.SaveStatusString = "S320: set occupied bandwidth to: " + db.DataS320Config.RadioChannelSpacing;
                for (int langCount = 0; langCount < 15; langCount++) // Wait for 3 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }

            if ((db.OriginalS320Config.RadioFrequency != db.DataS320Config.RadioFrequency))
            {
                OnWriteLine(strPrefix + "$JRADIO,FREQUENCY," + db.DataS320Config.RadioFrequency + sEnd);
                db.SaveStatusString = "S320: set radio frequency to: " + db.DataS320Config.RadioFrequency;
                for (int langCount = 0; langCount < 15; langCount++) // Wait for 3 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }

            if ((db.OriginalS320Config.RadioMode != db.DataS320Config.RadioMode))
            {
                OnWriteLine(strPrefix + "$JRADIO,MODE," + db.DataS320Config.RadioMode + sEnd);
                db.SaveStatusString = "S320: set radio mode to: " + db.DataS320Config.RadioMode;
                for (int langCount = 0; langCount < 15; langCount++) // Wait for 3 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }

            if ((db.OriginalS320Config.RadioPower != db.DataS320Config.RadioPower))
            {
                OnWriteLine(strPrefix + "$JRADIO,POWER," + db.DataS320Config.RadioPower + sEnd);
                db.SaveStatusString = "S320: set radio power to: " + db.DataS320Config.RadioPower;
                for (int langCount = 0; langCount < 15; langCount++) // Wait for 3 seconds to pass
                {
                    Thread.Sleep(200);
                }
            }

            // A change to any of the three access-point fields re-sends the whole configuration.
            if ((db.OriginalS320Config.AccessPointName != db.DataS320Config.AccessPointName ||
                 db.OriginalS320Config.AccessPointUsername != db.DataS320Config.AccessPointUsername ||
                 db.OriginalS320Config.AccessPointPassword != db.DataS320Config.AccessPointPassword))
            {
                // Builds the APN argument by appending the username and password only when they
                // are non-empty. Name "apn1", user "u" and password "p" give "$APNCFG,apn1,u,p"; a
                // name alone gives "$APNCFG,apn1".
                string AccessPointString = db.DataS320Config.AccessPointName;
                if (db.DataS320Config.AccessPointUsername != "")
                {
                    AccessPointString = AccessPointString + "," + db.DataS320Config.AccessPointUsername;
                }
                if (db.DataS320Config.AccessPointPassword != "")
                {
                    AccessPointString = AccessPointString + "," + db.DataS320Config.AccessPointPassword;
                }
                OnWriteLine(strPrefix + "$APNCFG," + AccessPointString + sEnd);
                db.SaveStatusString = "S320: set access point to: " + db.DataS320Config.AccessPointName;
                Thread.Sleep(this.iPauseTime);
            }

            // A change to either the address or the port sends both in one $GSMCFG,DIRECT command.
            if ((db.OriginalS320Config.DirectIP != db.DataS320Config.DirectIP ||
                 db.OriginalS320Config.DirectPort != db.DataS320Config.DirectPort))
            {
                OnWriteLine(strPrefix + "$GSMCFG,DIRECT," + db.DataS320Config.DirectIP + "," + db.DataS320Config.DirectPort + sEnd);
                db.SaveStatusString = "S320: set GSM config to: DIRECT";
                Thread.Sleep(this.iPauseTime);
            }

            // Only a switch to IDLE is written from sGSMMode. The DIRECT, LINK, NTRIP and SERVER
            // commands are driven by changes to their own fields, not by the mode text.
            if (((db.OriginalS320Config.sGSMMode != db.DataS320Config.sGSMMode) && (db.DataS320Config.sGSMMode == "IDLE")))
            {
                OnWriteLine(strPrefix + "$GSMCFG,IDLE" + sEnd);
                db.SaveStatusString = "S320: set GSM config to: IDLE";
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.LINKPhoneNumber != db.DataS320Config.LINKPhoneNumber))
            {
                OnWriteLine(strPrefix + "$GSMCFG,LINK," + db.DataS320Config.LINKPhoneNumber + sEnd);
                db.SaveStatusString = "S320: set Link # to: " + db.DataS320Config.LINKPhoneNumber;
                Thread.Sleep(this.iPauseTime);
            }

            // Each of the three link slots is written whole when its number, name or
            // status-message field changes, with the slot index as the first argument.
            if ((db.OriginalS320Config.LINKNumber1 != db.DataS320Config.LINKNumber1 ||
                 db.OriginalS320Config.LINKName1 != db.DataS320Config.LINKName1 ||
                 db.OriginalS320Config.LinkStatusMessages1 != db.DataS320Config.LinkStatusMessages1))
            {
                OnWriteLine(strPrefix + "$JSMS,CONFIG,1," + db.DataS320Config.LINKNumber1 + "," + db.DataS320Config.LINKName1 + "," + db.DataS320Config.LinkStatusMessages1 + sEnd);
                db.SaveStatusString = "S320: configuring Link Slot #1";
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.LINKNumber2 != db.DataS320Config.LINKNumber2 ||
                 db.OriginalS320Config.LINKName2 != db.DataS320Config.LINKName2 ||
                 db.OriginalS320Config.LinkStatusMessages2 != db.DataS320Config.LinkStatusMessages2))
            {
                OnWriteLine(strPrefix + "$JSMS,CONFIG,2," + db.DataS320Config.LINKNumber2 + "," + db.DataS320Config.LINKName2 + "," + db.DataS320Config.LinkStatusMessages2 + sEnd);
                db.SaveStatusString = "S320: configuring Link Slot #2";
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.LINKNumber3 != db.DataS320Config.LINKNumber3 ||
                 db.OriginalS320Config.LINKName3 != db.DataS320Config.LINKName3 ||
                 db.OriginalS320Config.LinkStatusMessages3 != db.DataS320Config.LinkStatusMessages3))
            {
                OnWriteLine(strPrefix + "$JSMS,CONFIG,3," + db.DataS320Config.LINKNumber3 + "," + db.DataS320Config.LINKName3 + "," + db.DataS320Config.LinkStatusMessages3 + sEnd);
                db.SaveStatusString = "S320: configuring Link Slot #3";
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.NTRIPAddress != db.DataS320Config.NTRIPAddress ||
                 db.OriginalS320Config.NTRIPMountPoint != db.DataS320Config.NTRIPMountPoint ||
                 db.OriginalS320Config.NTRIPPort != db.DataS320Config.NTRIPPort ||
                 db.OriginalS320Config.NTRIPUsername != db.DataS320Config.NTRIPUsername ||
                 db.OriginalS320Config.NTRIPPassword != db.DataS320Config.NTRIPPassword))
            {
                // The fields go out as address, port, mount point, username, password, which is
                // not the order of the comparison above.
                OnWriteLine(strPrefix + "$GSMCFG,NTRIP," +
                    db.DataS320Config.NTRIPAddress + "," +
                    db.DataS320Config.NTRIPPort + "," +
                    db.DataS320Config.NTRIPMountPoint + "," +
                    db.DataS320Config.NTRIPUsername + "," +
                    db.DataS320Config.NTRIPPassword + sEnd);
                db.SaveStatusString = "S320: setup NTRIP client";
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalS320Config.ServerAddress != db.DataS320Config.ServerAddress ||
                 db.OriginalS320Config.ServerMountPoint != db.DataS320Config.ServerMountPoint ||
                 db.OriginalS320Config.ServerPort != db.DataS320Config.ServerPort ||
                 db.OriginalS320Config.ServerUsername != db.DataS320Config.ServerUsername ||
                 db.OriginalS320Config.ServerPassword != db.DataS320Config.ServerPassword))
            {
                // The NTRIP server uses the same field order as the client command above.
                OnWriteLine(strPrefix + "$GSMCFG,SERVER," +
                    db.DataS320Config.ServerAddress + "," +
                    db.DataS320Config.ServerPort + "," +
                    db.DataS320Config.ServerMountPoint + "," +
                    db.DataS320Config.ServerUsername + "," +
                    db.DataS320Config.ServerPassword + sEnd);
                db.SaveStatusString = "S320: setup NTRIP Server";
                Thread.Sleep(this.iPauseTime);
            }
						// Tilt reset is a one-shot request, tested by value, not by difference.
						// When the edited field is "Yes" the reset is sent and both copies are
						// cleared to "", so a later call does not send it again. The comparison is
						// case-sensitive, so "YES" sends nothing.
						if (db.DataS320Config.S320ResetTiltCalibration == "Yes")
						{
							OnWriteLine( strPrefix + "$JTILT,CALIBRATE,RESET" + sEnd );
							db.SaveStatusString = "S320: resetting tilt calibration";
							db.OriginalS320Config.S320ResetTiltCalibration = "";
							db.DataS320Config.S320ResetTiltCalibration = "";
							Thread.Sleep( this.iPauseTime );
						}
        }

        /// <summary>
        /// Writes each vector attitude setting whose edited value differs from the original and is
        /// not empty. An empty edited value is never sent, so clearing a field leaves the
        /// receiver's setting unchanged.
        /// </summary>
        private void WriteOutVectorSettings()
        {
            // Both strings are empty, so vector commands carry no relay prefix and no port name.
            string strPrefix = "";
            string sEnd = "";

            if ((db.OriginalVectorConfig.GyroAid != db.DataVectorConfig.GyroAid) && (db.DataVectorConfig.GyroAid != ""))
            {
                OnWriteLine(strPrefix + "$JATT,GYROAID," + db.DataVectorConfig.GyroAid + sEnd);
                db.SaveStatusString = "Change gyro aiding to: " + db.DataVectorConfig.GyroAid;
                Thread.Sleep(this.iPauseTime);
            }
            if ((db.OriginalVectorConfig.MoveBase != db.DataVectorConfig.MoveBase) && (db.DataVectorConfig.MoveBase != ""))
            {
                OnWriteLine(strPrefix + "$JATT,MOVEBASE," + db.DataVectorConfig.MoveBase + sEnd);
                db.SaveStatusString = "Change moving base to: " + db.DataVectorConfig.MoveBase;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.NegativeTilt != db.DataVectorConfig.NegativeTilt) && (db.DataVectorConfig.NegativeTilt != ""))
            {
                OnWriteLine(strPrefix + "$JATT,NEGTILT," + db.DataVectorConfig.NegativeTilt + sEnd);
                db.SaveStatusString = "Change negative tilt to: " + db.DataVectorConfig.NegativeTilt;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.TiltAid != db.DataVectorConfig.TiltAid) && (db.DataVectorConfig.TiltAid != ""))
            {
                OnWriteLine(strPrefix + "$JATT,TILTAID," + db.DataVectorConfig.TiltAid + sEnd);
                db.SaveStatusString = "Change tilt aiding to: " + db.DataVectorConfig.TiltAid;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.FlipBoard != db.DataVectorConfig.FlipBoard) && (db.DataVectorConfig.FlipBoard != ""))
            {
                OnWriteLine(strPrefix + "$JATT,FLIPBRD," + db.DataVectorConfig.FlipBoard + sEnd);
                db.SaveStatusString = "Change flip board to: " + db.DataVectorConfig.FlipBoard;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.Level != db.DataVectorConfig.Level) && (db.DataVectorConfig.Level != ""))
            {
                OnWriteLine(strPrefix + "$JATT,LEVEL," + db.DataVectorConfig.Level + sEnd);
                db.SaveStatusString = "Change level operation to: " + db.DataVectorConfig.Level;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.RollConfig != db.DataVectorConfig.RollConfig) && (db.DataVectorConfig.RollConfig != ""))
            {
                OnWriteLine(strPrefix + "$JATT,ROLL," + db.DataVectorConfig.RollConfig + sEnd);
                db.SaveStatusString = "Change roll config to: " + db.DataVectorConfig.BindRollConfig;
                Thread.Sleep(this.iPauseTime);
            }

            // The time-constant settings HTAU, HRTAU, PTAU, COGTAU and SPDTAU are never queried by
            // QueryVectorSettings; they are only written from the edited config.
            if ((db.OriginalVectorConfig.HTAU != db.DataVectorConfig.HTAU) && (db.DataVectorConfig.HTAU != ""))
            {
                OnWriteLine(strPrefix + "$JATT,HTAU," + db.DataVectorConfig.HTAU + sEnd);
                db.SaveStatusString = "Change H tau to: " + db.DataVectorConfig.HTAU;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.HRTAU != db.DataVectorConfig.HRTAU) && (db.DataVectorConfig.HRTAU != ""))
            {
                OnWriteLine(strPrefix + "$JATT,HRTAU," + db.DataVectorConfig.HRTAU + sEnd);
                db.SaveStatusString = "Change HR tau to: " + db.DataVectorConfig.HRTAU;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.PTAU != db.DataVectorConfig.PTAU) && (db.DataVectorConfig.PTAU != ""))
            {
                OnWriteLine(strPrefix + "$JATT,PTAU," + db.DataVectorConfig.PTAU + sEnd);
                db.SaveStatusString = "Change P tau to: " + db.DataVectorConfig.PTAU;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.COGTAU != db.DataVectorConfig.COGTAU) && (db.DataVectorConfig.COGTAU != ""))
            {
                OnWriteLine(strPrefix + "$JATT,COGTAU," + db.DataVectorConfig.COGTAU + sEnd);
                db.SaveStatusString = "Change COG tau to: " + db.DataVectorConfig.COGTAU;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.SPDTAU != db.DataVectorConfig.SPDTAU) && (db.DataVectorConfig.SPDTAU != ""))
            {
                OnWriteLine(strPrefix + "$JATT,SPDTAU," + db.DataVectorConfig.SPDTAU + sEnd);
                db.SaveStatusString = "Change speed tau to: " + db.DataVectorConfig.SPDTAU;
                Thread.Sleep(this.iPauseTime);
            }

            // Bias values are sent as the edited text: HBias "1.5" writes "$JATT,HBIAS,1.5".
            if ((db.OriginalVectorConfig.HBias != db.DataVectorConfig.HBias) && (db.DataVectorConfig.HBias != ""))
            {
                OnWriteLine(strPrefix + "$JATT,HBIAS," + db.DataVectorConfig.HBias + sEnd);
                db.SaveStatusString = "Change heading bias to: " + db.DataVectorConfig.HBias;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.PBias != db.DataVectorConfig.PBias) && (db.DataVectorConfig.PBias != ""))
            {
                OnWriteLine(strPrefix + "$JATT,PBIAS," + db.DataVectorConfig.PBias + sEnd);
                db.SaveStatusString = "Change pitch bias to: " + db.DataVectorConfig.PBias;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.MSEP != db.DataVectorConfig.MSEP) && (db.DataVectorConfig.MSEP != ""))
            {
                OnWriteLine(strPrefix + "$JATT,MSEP," + db.DataVectorConfig.MSEP + sEnd);
                db.SaveStatusString = "Change MSEP to: " + db.DataVectorConfig.MSEP;
                Thread.Sleep(this.iPauseTime);
            }

            // NMEAHE is mapped to a digit: "GP" sends 0 and any other non-empty value sends 1.
            if ((db.OriginalVectorConfig.NMEAHE != db.DataVectorConfig.NMEAHE) && (db.DataVectorConfig.NMEAHE != ""))
            {
                string sNMEAHE = "";
                if (db.DataVectorConfig.NMEAHE == "GP")
                    sNMEAHE = "0";
                else
                    sNMEAHE = "1";
                OnWriteLine(strPrefix + "$JATT,NMEAHE," + sNMEAHE + sEnd);
                db.SaveStatusString = "Change NMEAHE to: " + db.DataVectorConfig.NMEAHE;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.HIGHMP != db.DataVectorConfig.HIGHMP) && (db.DataVectorConfig.HIGHMP != ""))
            {
                OnWriteLine(strPrefix + "$JATT,HIGHMP," + db.DataVectorConfig.HIGHMP + sEnd);
                db.SaveStatusString = "Change HIGHMP to: " + db.DataVectorConfig.HIGHMP;
                Thread.Sleep(this.iPauseTime);
            }

            if ((db.OriginalVectorConfig.Exact != db.DataVectorConfig.Exact) && (db.DataVectorConfig.Exact != ""))
            {
                OnWriteLine(strPrefix + "$JATT,EXACT," + db.DataVectorConfig.Exact + sEnd);
                db.SaveStatusString = "Change Exact to: " + db.DataVectorConfig.Exact;
                Thread.Sleep(this.iPauseTime);
            }

            // RAIM takes three values in one command. A change to any of them triggers the write,
            // but it is sent only when all three are non-empty. The argument order is HPR,
            // ProbHPR, ProbFalse: values "10", "0.01" and "0.001" give "$JRAIM,10,0.01,0.001".
            if ((db.DataVectorConfig.RAIMHPR != db.OriginalVectorConfig.RAIMHPR) ||
                (db.DataVectorConfig.RAIMProbFalse != db.OriginalVectorConfig.RAIMProbFalse) ||
                (db.DataVectorConfig.RAIMProbHPR != db.OriginalVectorConfig.RAIMProbHPR))
            {
                if ((db.DataVectorConfig.RAIMHPR != "") && (db.DataVectorConfig.RAIMProbFalse != "") && (db.DataVectorConfig.RAIMProbHPR != ""))
                {
                    OnWriteLine(strPrefix + "$JRAIM," + db.DataVectorConfig.RAIMHPR + "," + db.DataVectorConfig.RAIMProbHPR + "," + db.DataVectorConfig.RAIMProbFalse);
                    db.SaveStatusString = "Change RAIM to: " + db.DataVectorConfig.RAIMHPR + "," + db.DataVectorConfig.RAIMProbHPR + "," + db.DataVectorConfig.RAIMProbFalse;
                    Thread.Sleep(this.iPauseTime);
                }
            }
        }

        /// <summary>
        /// Turns off each message that LogMessagesConfig has at a positive rate by sending it with
        /// 0 and no port name; messages at 0 or below are left alone. Every write is followed by
        /// iPauseTime, then the method waits 1 s and clears the status string.
        /// WriteOutLoggingMessages turns on the same kind of message set.
        /// </summary>
        public void TurnOffLoggingMessages()
        {
            db.SaveStatusString = "Turning logging messages off...";
            string strPrefix = "";
            string sEnd = "";

            // Binary messages 100, 122 and 209 are handled first, then the other binary numbers,
            // then the ASCII messages.
            if ((db.LogMessagesConfig.fBin100Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,100,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin122Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,122,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin209Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,209,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,1,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin2Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,2,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }
            if ((db.LogMessagesConfig.fBin3Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,3,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin16Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,16,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin19Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,19,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin25Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,25,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin62Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,62,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }


            if ((db.LogMessagesConfig.fBin30Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,30,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin34Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,34,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin35Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,35,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin36Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,36,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin39Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,39,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin44Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,44,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin45Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,45,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin49Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,49,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin65Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,65,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin66Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,66,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin69Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,69,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin76Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,76,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin80Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,80,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin89Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,89,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin93Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,93,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin94Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,94,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin95Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,95,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin96Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,96,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin97Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,97,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin98Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,98,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin99Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,99,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            // The ASCII messages use the same zero-rate form, e.g. "$JASC,GPGGA,0", and like the
            // binary ones carry no port name.
            if ((db.LogMessagesConfig.fCMRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,CMR,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fDFXRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,DFX,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fROXRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,ROX,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRTCM3Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,RTCM3,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHEVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHEV,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGGARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGGA,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGBGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GBGSV,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGLGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GLGSV,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGLLRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGLL,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNGNSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GNGNS,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNGSARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GNGSA,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGNS,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGRSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGRS,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGSA,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGST,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGSV,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGAGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GAGSV,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHDTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHDT,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHPRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHPR,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fPASHRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PASHR,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fPTSS1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PTSS1,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRTKSTATRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PSAT,RTKSTAT,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fATTSTATRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PSAT,ATTSTAT,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRD1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,D1,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            // The raw L-band stream is turned off with "$JRAW,LBAND" and no further argument.
            // WriteOutLoggingMessages adds the connected port name when it turns the stream on.
            if ((db.LogMessagesConfig.fRAWRate > 0))
            {
                OnWriteLine(strPrefix + "$JRAW,LBAND" + sEnd);
                Thread.Sleep(iPauseTime);
            }


            if ((db.LogMessagesConfig.fRMCRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPRMC,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fROTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPROT,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRRERate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPRRE,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fVTGRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPVTG,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fZDARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPZDA,0" + sEnd);
                Thread.Sleep(iPauseTime);
            }

            // The final second runs even when nothing was written, so the method always takes at
            // least one second.
            Thread.Sleep(1000);
            db.SaveStatusString = "";
        }

        /// <summary>
        /// Turns on each logging message that has a positive rate in LogMessagesConfig, at that
        /// rate and with no port name. bDelay controls all pacing: true pauses iPauseTime after
        /// each write and 500 ms at the end; false writes everything back to back with no sleep.
        /// Binary messages 35, 65, 95, 34, 94 and 100 are written before the other binary and ASCII
        /// messages.
        /// </summary>
        public void WriteOutLoggingMessages(bool bDelay)
        {
            string strPrefix = "";
            string sEnd = "";

            if ((db.LogMessagesConfig.fBin35Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,35," + db.LogMessagesConfig.fBin35Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin65Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,65," + db.LogMessagesConfig.fBin65Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin95Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,95," + db.LogMessagesConfig.fBin95Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin34Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,34," + db.LogMessagesConfig.fBin34Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin94Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,94," + db.LogMessagesConfig.fBin94Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin100Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,100," + db.LogMessagesConfig.fBin100Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin122Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,122," + db.LogMessagesConfig.fBin122Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin209Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,209," + db.LogMessagesConfig.fBin209Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            // Example: fBin1Rate 10 writes "$JBIN,1,10". A rate of 0 writes nothing, so this
            // method never turns a message off; TurnOffLoggingMessages does that.
            if ((db.LogMessagesConfig.fBin1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,1," + db.LogMessagesConfig.fBin1Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin2Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,2," + db.LogMessagesConfig.fBin2Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }
            if ((db.LogMessagesConfig.fBin3Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,3," + db.LogMessagesConfig.fBin3Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin16Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,16," + db.LogMessagesConfig.fBin16Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin19Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,19," + db.LogMessagesConfig.fBin19Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin25Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,25," + db.LogMessagesConfig.fBin25Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin30Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,30," + db.LogMessagesConfig.fBin30Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin36Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,36," + db.LogMessagesConfig.fBin36Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin39Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,39," + db.LogMessagesConfig.fBin39Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin44Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,44," + db.LogMessagesConfig.fBin44Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin45Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,45," + db.LogMessagesConfig.fBin45Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin49Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,49," + db.LogMessagesConfig.fBin49Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin62Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,62," + db.LogMessagesConfig.fBin62Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin65Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,65," + db.LogMessagesConfig.fBin65Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin66Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,66," + db.LogMessagesConfig.fBin66Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin69Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,69," + db.LogMessagesConfig.fBin69Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin76Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,76," + db.LogMessagesConfig.fBin76Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin80Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,80," + db.LogMessagesConfig.fBin80Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin89Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,89," + db.LogMessagesConfig.fBin89Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin93Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,93," + db.LogMessagesConfig.fBin93Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin95Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,95," + db.LogMessagesConfig.fBin95Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin96Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,96," + db.LogMessagesConfig.fBin96Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin97Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,97," + db.LogMessagesConfig.fBin97Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin98Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,98," + db.LogMessagesConfig.fBin98Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fBin99Rate > 0))
            {
                OnWriteLine(strPrefix + "$JBIN,99," + db.LogMessagesConfig.fBin99Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }


            // The ASCII section follows the same rule: fZDARate 1 writes "$JASC,GPZDA,1".
            if ((db.LogMessagesConfig.fCMRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,CMR," + db.LogMessagesConfig.fCMRRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fDFXRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,DFX," + db.LogMessagesConfig.fDFXRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fROXRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,ROX," + db.LogMessagesConfig.fROXRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRTCM3Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,RTCM3," + db.LogMessagesConfig.fRTCM3Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHEVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHEV," + db.LogMessagesConfig.fHEVRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGGARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGGA," + db.LogMessagesConfig.fGGARate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGBGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GBGSV," + db.LogMessagesConfig.fGBGSVRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGLGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GLGSV," + db.LogMessagesConfig.fGLGSVRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGLLRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGLL," + db.LogMessagesConfig.fGLLRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNGNSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GNGNS," + db.LogMessagesConfig.fGNGNSRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNGSARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GNGSA," + db.LogMessagesConfig.fGNGSARate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGNSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGNS," + db.LogMessagesConfig.fGNSRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGRSRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGRS," + db.LogMessagesConfig.fGRSRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGSA," + db.LogMessagesConfig.fGSARate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGST," + db.LogMessagesConfig.fGSTRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPGSV," + db.LogMessagesConfig.fGSVRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fGAGSVRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GAGSV," + db.LogMessagesConfig.fGAGSVRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHDTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHDT," + db.LogMessagesConfig.fHDTRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fHPRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPHPR," + db.LogMessagesConfig.fHPRRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fPASHRRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PASHR," + db.LogMessagesConfig.fPASHRRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fPTSS1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PTSS1," + db.LogMessagesConfig.fPTSS1Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRTKSTATRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PSAT,RTKSTAT," + db.LogMessagesConfig.fRTKSTATRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fATTSTATRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,PSAT,ATTSTAT," + db.LogMessagesConfig.fATTSTATRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRD1Rate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,D1," + db.LogMessagesConfig.fRD1Rate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            // Instead of a rate, the raw L-band command names the connected port, upper-cased:
            // Thisport "portb" sends "$JRAW,LBAND,PORTB".
            if ((db.LogMessagesConfig.fRAWRate > 0))
            {
                OnWriteLine(strPrefix + "$JRAW,LBAND," + db.DataRxConfig.Thisport.ToUpper() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRMCRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPRMC," + db.LogMessagesConfig.fRMCRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fROTRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPROT," + db.LogMessagesConfig.fROTRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fRRERate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPRRE," + db.LogMessagesConfig.fRRERate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fVTGRate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPVTG," + db.LogMessagesConfig.fVTGRate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            if ((db.LogMessagesConfig.fZDARate > 0))
            {
                OnWriteLine(strPrefix + "$JASC,GPZDA," + db.LogMessagesConfig.fZDARate.ToString() + sEnd);
                if (bDelay)
                    Thread.Sleep(iPauseTime);
            }

            // The closing 500 ms is taken only in delayed mode.
            if (bDelay)
                Thread.Sleep(500);
        }

        /// <summary>
        /// Writes changed general settings in a fixed order: differential source and type, mask,
        /// PPS, age, precision, smoothing, CAN map, altitude aiding, limit, the $JMODE family, SBAS
        /// PRN, position, differential include/exclude, per-signal include/exclude, constellation
        /// rules, GNSSOUT and RTCM. Most fields are written when the edited value differs and is
        /// non-empty. Later steps read local flags set by earlier ones and fields this method
        /// changes in db.DataRxConfig, so moving a block changes which commands go out.
        /// </summary>
        private void WriteOutGeneralSettings()
        {
            string strPrefix = "";
            string sEnd = "";
            // Disabled-signal counters per constellation. The signal loop fills them, and they are
            // later compared with the size of each named set: 3 GPS, 2 GLONASS, 3 Galileo and 3
            // BeiDou names.
            int iNumGpsSignalsDisabled = 0;
            int iNumGlonassSignalsDisabled = 0;
            int iNumGalileoSignalsDisabled = 0;
            int iNumBeidouSignalsDisabled = 0;
            // These flags carry decisions from the BeiDou and Galileo mode steps and the GNSSOUT
            // steps down to the signal and RTCM steps below.
            bool bBeidouSwitchedOn = false;
            bool bGalileoSwitchDisabled = false;
            bool bGalileoSwitchEnabled = false;
            bool bSwitchedOffBeidou = false;
            bool bSwitchedOffGalileo = false;
            bool bGpsOutSwitchedOff = false;
            bool bGlonassOutSwitchedOff = false;
            bool bBeidouOutSwitchedOff = false;

            // Source and type are sent before the other settings in this method.
            if (db.OriginalRxConfig.DiffSource != db.DataRxConfig.DiffSource && db.DataRxConfig.DiffSource != "")
            {
                // "SBAS" in the edited source is sent as WAAS; any other source X is sent
                // unchanged as "$JDIFF,X".
                if (db.DataRxConfig.DiffSource == "SBAS")
                    OnWriteLine(strPrefix + "$JDIFF,WAAS" + sEnd);
                else
                    OnWriteLine(strPrefix + "$JDIFF," + db.DataRxConfig.DiffSource + sEnd);
                db.SaveStatusString = "Change Diff Source to " + db.DataRxConfig.DiffSource;
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.DiffType != db.DataRxConfig.DiffType && db.DataRxConfig.DiffType != "")
            {
                OnWriteLine(strPrefix + "$JDIFF,TYPE," + db.DataRxConfig.DiffType + sEnd);
                db.SaveStatusString = "Change Diff Type to " + db.DataRxConfig.DiffType;
                Thread.Sleep(iPauseTime);
            }

            // The original is turned into text with ToString before comparing, so the comparison
            // is textual: an original that prints as "10" and an edited "10.0" count as a change.
            // MaxDiffAge below is compared the same way.
            if (db.OriginalRxConfig.MaskAngle.ToString() != db.DataRxConfig.MaskAngle && db.DataRxConfig.MaskAngle != "")
            {
                OnWriteLine(strPrefix + "$JMASK," + db.DataRxConfig.MaskAngle + sEnd);
                db.SaveStatusString = "Change Mask Angle to " + db.DataRxConfig.MaskAngle;
                Thread.Sleep(iPauseTime);
            }

            // PPS frequency and width are separate commands, each written only when its own edited
            // text changes and is non-empty.
            if (db.OriginalRxConfig.PPSFreq != db.DataRxConfig.PPSFreq && db.DataRxConfig.PPSFreq != "")
            {
                OnWriteLine(strPrefix + "$JPPS,FREQ," + db.DataRxConfig.PPSFreq + sEnd);
                db.SaveStatusString = "Change PPS frequence to " + db.DataRxConfig.PPSFreq;
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.PPSWidth != db.DataRxConfig.PPSWidth && db.DataRxConfig.PPSWidth != "")
            {
                OnWriteLine(strPrefix + "$JPPS,WIDTH," + db.DataRxConfig.PPSWidth + sEnd);
                db.SaveStatusString = "Change PPS Width to " + db.DataRxConfig.PPSWidth;
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.MaxDiffAge.ToString() != db.DataRxConfig.MaxDiffAge && db.DataRxConfig.MaxDiffAge != "")
            {
                OnWriteLine(strPrefix + "$JAGE," + db.DataRxConfig.MaxDiffAge + sEnd);
                db.SaveStatusString = "Change Max Diff Age to " + db.DataRxConfig.MaxDiffAge;
                Thread.Sleep(iPauseTime);
            }

            // Writes the edited precision as given. SetupRequiredMessages separately raises
            // precision to 7 when the current value is lower.
            if (db.OriginalRxConfig.Decimals != db.DataRxConfig.Decimals && db.DataRxConfig.Decimals != "")
            {
                OnWriteLine(strPrefix + "$JNP," + db.DataRxConfig.Decimals + sEnd);
                db.SaveStatusString = "Change decimal precision to " + db.DataRxConfig.Decimals;
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.SmoothingTime != db.DataRxConfig.SmoothingTime && db.DataRxConfig.SmoothingTime != "")
            {
                OnWriteLine(strPrefix + "$JSMOOTH," + db.DataRxConfig.SmoothingTime + sEnd);
                db.SaveStatusString = "Change smoothing time to " + db.DataRxConfig.SmoothingTime;
                Thread.Sleep(iPauseTime);
            }

            // For a CAN receiver, the N2K message map is written when the new map differs from the
            // current one, formatted as upper-case hex: 255 becomes "$JN2KSETUP,MSGMAP,FF". This
            // write has no pause and no status text.
            if (db.bIsCANreceiver && (db.iNewN2KMessageControl != db.iN2KmessageControl))
            {
                    OnWriteLine(strPrefix + "$JN2KSETUP,MSGMAP," + db.iNewN2KMessageControl.ToString("X") + sEnd);
            }

            // Triggered by a changed, non-empty aiding mode or by a changed numeric value alone.
            // The mode is matched by case-insensitive prefix: NEVER sends no value, while
            // SOMETIMES, SATS and ALWAYS append AidingNumericalValue. A mode starting "always"
            // with value "3" sends "$JALT,ALWAYS,3". A mode text matching none of the four writes
            // nothing, even though the condition passed.
            if (((db.OriginalRxConfig.AltitudeAiding != db.DataRxConfig.AltitudeAiding) && db.DataRxConfig.AltitudeAiding != "")
                || (db.OriginalRxConfig.AidingNumericalValue != db.DataRxConfig.AidingNumericalValue))
            {
                if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("NEVER"))
                {
                    OnWriteLine(strPrefix + "$JALT,NEVER" + sEnd);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SOMETIMES"))
                {
                    OnWriteLine(strPrefix + "$JALT,SOMETIMES," + db.DataRxConfig.AidingNumericalValue + sEnd);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SATS"))
                {
                    OnWriteLine(strPrefix + "$JALT,SATS,"+db.DataRxConfig.AidingNumericalValue + sEnd);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
                else if (db.DataRxConfig.AltitudeAiding.ToUpper().StartsWith("ALWAYS"))
                {
                    OnWriteLine(strPrefix + "$JALT,ALWAYS," + db.DataRxConfig.AidingNumericalValue + sEnd);
                    db.SaveStatusString = "Change altitude aiding to " + db.DataRxConfig.AltitudeAiding;
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.Limit != db.DataRxConfig.Limit  && db.DataRxConfig.Limit != "")
            {
                OnWriteLine(strPrefix + "$JLIMIT," + db.DataRxConfig.Limit + sEnd);
                db.SaveStatusString = "Change DGPS age to " + db.DataRxConfig.Limit;
                Thread.Sleep(iPauseTime);
            }

            // The $JMODE settings that follow share one rule and differ only in keyword. Each
            // writes "$JMODE,<KEY>," plus the edited text.
            if (db.OriginalRxConfig.ForestMode != db.DataRxConfig.ForestMode && db.DataRxConfig.ForestMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,FOREST," + db.DataRxConfig.ForestMode + sEnd);
                db.SaveStatusString = "Change Forest mode to " + db.DataRxConfig.ForestMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.NullNMEAMode != db.DataRxConfig.NullNMEAMode && db.DataRxConfig.NullNMEAMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,NULLNMEA," + db.DataRxConfig.NullNMEAMode + sEnd);
                db.SaveStatusString = "Change Null NMEA mode to " + db.DataRxConfig.NullNMEAMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.TunnelMode != db.DataRxConfig.TunnelMode && db.DataRxConfig.TunnelMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,TUNNEL," + db.DataRxConfig.TunnelMode + sEnd);
                db.SaveStatusString = "Change Tunnel mode to " + db.DataRxConfig.TunnelMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.GPSOnlyMode != db.DataRxConfig.GPSOnlyMode && db.DataRxConfig.GPSOnlyMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,GPSONLY," + db.DataRxConfig.GPSOnlyMode + sEnd);
                db.SaveStatusString = "Change GPS Only mode to " + db.DataRxConfig.GPSOnlyMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.SBASRMode != db.DataRxConfig.SBASRMode && db.DataRxConfig.SBASRMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,SBASR," + db.DataRxConfig.SBASRMode + sEnd);
                db.SaveStatusString = "Change SBAS ranging mode to " + db.DataRxConfig.SBASRMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.MixedMode != db.DataRxConfig.MixedMode && db.DataRxConfig.MixedMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,MIXED," + db.DataRxConfig.MixedMode + sEnd);
                db.SaveStatusString = "Change Mixed mode to " + db.DataRxConfig.MixedMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.TimekeepMode != db.DataRxConfig.TimekeepMode && db.DataRxConfig.TimekeepMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,TIMEKEEP," + db.DataRxConfig.TimekeepMode + sEnd);
                db.SaveStatusString = "Change Timekeep mode to " + db.DataRxConfig.TimekeepMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.GGAALLGNSSNMEA != db.DataRxConfig.GGAALLGNSSNMEA && db.DataRxConfig.GGAALLGNSSNMEA != "")
            {
                OnWriteLine(strPrefix + "$JNMEA,GGAALLGNSS," + db.DataRxConfig.GGAALLGNSSNMEA + sEnd);
                db.SaveStatusString = "Change GGA ALL GNSS NMEA mode to " + db.DataRxConfig.GGAALLGNSSNMEA;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.BaseMode != db.DataRxConfig.BaseMode && db.DataRxConfig.BaseMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,BASE," + db.DataRxConfig.BaseMode + sEnd);
                db.SaveStatusString = "Change base mode to " + db.DataRxConfig.BaseMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.GlofixMode != db.DataRxConfig.GlofixMode && db.DataRxConfig.GlofixMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,GLOFIX," + db.DataRxConfig.GlofixMode + sEnd);
                db.SaveStatusString = "Change glofix mode to " + db.DataRxConfig.GlofixMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.FixedLocationMode != db.DataRxConfig.FixedLocationMode && db.DataRxConfig.FixedLocationMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,FIXLOC," + db.DataRxConfig.FixedLocationMode + sEnd);
                db.SaveStatusString = "Change fixloc mode to " + db.DataRxConfig.FixedLocationMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.L1OnlyMode != db.DataRxConfig.L1OnlyMode && db.DataRxConfig.L1OnlyMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,L1ONLY," + db.DataRxConfig.L1OnlyMode + sEnd);
                db.SaveStatusString = "Change L1Only mode to " + db.DataRxConfig.L1OnlyMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.SBASNoRTKMode != db.DataRxConfig.SBASNoRTKMode && db.DataRxConfig.SBASNoRTKMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,SBASNORTK," + db.DataRxConfig.SBASNoRTKMode + sEnd);
                db.SaveStatusString = "Change sbas no rtk mode to " + db.DataRxConfig.SBASNoRTKMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.SuretrackMode != db.DataRxConfig.SuretrackMode && db.DataRxConfig.SuretrackMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,SURETRACK," + db.DataRxConfig.SuretrackMode + sEnd);
                db.SaveStatusString = "Change suretrack mode to " + db.DataRxConfig.SuretrackMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.WidesearchMode != db.DataRxConfig.WidesearchMode && db.DataRxConfig.WidesearchMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,WIDESEARCH," + db.DataRxConfig.WidesearchMode + sEnd);
                db.SaveStatusString = "Change widesearch mode to " + db.DataRxConfig.WidesearchMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.GloOFFMode != db.DataRxConfig.GloOFFMode && db.DataRxConfig.GloOFFMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,GLOOFF," + db.DataRxConfig.GloOFFMode + sEnd);
                db.SaveStatusString = "Change glonass off mode to " + db.DataRxConfig.GloOFFMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.CMRPlusMode != db.DataRxConfig.CMRPlusMode && db.DataRxConfig.CMRPlusMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,CMRPLUS," + db.DataRxConfig.CMRPlusMode + sEnd);
                db.SaveStatusString = "Change cmr+ mode to " + db.DataRxConfig.CMRPlusMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.GpsOFFMode != db.DataRxConfig.GpsOFFMode && db.DataRxConfig.GpsOFFMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,GPSOFF," + db.DataRxConfig.GpsOFFMode + sEnd);
                db.SaveStatusString = "Change gps off mode to " + db.DataRxConfig.GpsOFFMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.B3OFFMode != db.DataRxConfig.B3OFFMode && db.DataRxConfig.B3OFFMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,B3OFF," + db.DataRxConfig.B3OFFMode + sEnd);
                db.SaveStatusString = "Change BeiDou B3 off mode to " + db.DataRxConfig.B3OFFMode;
                Thread.Sleep(iPauseTime);
            }
            // After BDSOFF is written, the direction of the change is recorded. YES→NO sets
            // bBeidouSwitchedOn, which blocks the all-BeiDou-signals rule below from sending
            // BDSOFF,YES. NO→YES clears IncludeGNSSOut_BeiDou, so the GNSSOUT step writes
            // BEIDOU,NO if the original was included. Any change ending in NO sets
            // bSwitchedOffBeidou, which later includes B3. These comparisons are upper-cased.
            if (db.OriginalRxConfig.BdsOFFMode != db.DataRxConfig.BdsOFFMode && db.DataRxConfig.BdsOFFMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,BDSOFF," + db.DataRxConfig.BdsOFFMode + sEnd);
                db.SaveStatusString = "Change BeiDou off mode to " + db.DataRxConfig.BdsOFFMode;
                Thread.Sleep(iPauseTime);
                if (db.OriginalRxConfig.BdsOFFMode.ToUpper() == "YES" && db.DataRxConfig.BdsOFFMode.ToUpper() == "NO")
                    bBeidouSwitchedOn = true;
                if (db.OriginalRxConfig.BdsOFFMode.ToUpper() == "NO" && db.DataRxConfig.BdsOFFMode.ToUpper() == "YES")
                    db.DataRxConfig.IncludeGNSSOut_BeiDou = false;
                if (db.DataRxConfig.BdsOFFMode.ToUpper() == "NO")
                    bSwitchedOffBeidou = true;
            }
            // No $JMODE command is written for the Galileo off mode. YES sets
            // bGalileoSwitchDisabled and the registry handler's tempGalileoOffMode. NO clears that
            // flag and sets bGalileoSwitchEnabled and bSwitchedOffGalileo. The Galileo signals are
            // then switched one by one further down, and SetupRequiredMessages copies
            // tempGalileoOffMode back into both configs. Only exactly "YES" or "NO" have an
            // effect.
            if (db.OriginalRxConfig.GalileoOFFMode != db.DataRxConfig.GalileoOFFMode && db.DataRxConfig.GalileoOFFMode != "")
            {
                if (db.DataRxConfig.GalileoOFFMode == "YES")
                {
                    bGalileoSwitchDisabled = true;
					PM3.PocketMaxRegistryHandler.Instance.tempGalileoOffMode = true;
				}
                else if (db.DataRxConfig.GalileoOFFMode == "NO")
                {
                    bGalileoSwitchEnabled = true;
					PM3.PocketMaxRegistryHandler.Instance.tempGalileoOffMode = false;
					bSwitchedOffGalileo = true;
                }
            }
            if (db.OriginalRxConfig.SurveyMode != db.DataRxConfig.SurveyMode && db.DataRxConfig.SurveyMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,SURVEY," + db.DataRxConfig.SurveyMode + sEnd);
                db.SaveStatusString = "Change survey mode to " + db.DataRxConfig.SurveyMode;
                Thread.Sleep(iPauseTime);
            }
            if (db.OriginalRxConfig.StrictRTKMode != db.DataRxConfig.StrictRTKMode && db.DataRxConfig.StrictRTKMode != "")
            {
                OnWriteLine(strPrefix + "$JMODE,STRICTRTK," + db.DataRxConfig.StrictRTKMode + sEnd);
                db.SaveStatusString = "Change strict rtk mode to " + db.DataRxConfig.StrictRTKMode;
                Thread.Sleep(iPauseTime);
            }

            // The PRN list goes out without strPrefix or sEnd, and the status shows
            // SBASSelectedPRN instead of the list sent.
            if (db.OriginalRxConfig.SBASPRNS != db.DataRxConfig.SBASPRNS && db.DataRxConfig.SBASPRNS != "")
            {
                string sNewPOS = "$JWAASPRN," + db.DataRxConfig.SBASPRNS;
                db.SaveStatusString = "Change PRN to " + db.DataRxConfig.SBASSelectedPRN;
                OnWriteLine(sNewPOS);
                Thread.Sleep(iPauseTime);
            }

            // A change to either coordinate, if non-empty, sends both in one $JPOS command, e.g.
            // "$JPOS,12.5,-3.25".
            if ((db.OriginalRxConfig.ApproximateLatitude != db.DataRxConfig.ApproximateLatitude
                && db.DataRxConfig.ApproximateLatitude != "")
                ||
                (db.OriginalRxConfig.ApproximateLongitude != db.DataRxConfig.ApproximateLongitude
                && db.DataRxConfig.ApproximateLongitude != ""))
            {
                string sNewPOS = "$JPOS," + db.DataRxConfig.ApproximateLatitude + "," + db.DataRxConfig.ApproximateLongitude;
                db.SaveStatusString = "Change JPOS to " + db.DataRxConfig.ApproximateLatitude + "," + db.DataRxConfig.ApproximateLongitude;
                OnWriteLine(sNewPOS);
                Thread.Sleep(iPauseTime);
            }

            // Boolean include flags have no empty state, so each is written on any change: true
            // writes INCLUDE and false writes EXCLUDE.
            if (db.OriginalRxConfig.IncludeCMR != db.DataRxConfig.IncludeCMR)
            {
                if (db.DataRxConfig.IncludeCMR)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,CMR" + sEnd);
                    db.SaveStatusString = "Include Diff: CMR";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,CMR" + sEnd);
                    db.SaveStatusString = "Exclude Diff: CMR";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeDFX != db.DataRxConfig.IncludeDFX)
            {
                if (db.DataRxConfig.IncludeDFX)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,DFX" + sEnd);
                    db.SaveStatusString = "Include Diff: DFX";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,DFX" + sEnd);
                    db.SaveStatusString = "Exclude Diff: DFX";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeEDIF != db.DataRxConfig.IncludeEDIF)
            {
                if (db.DataRxConfig.IncludeEDIF)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,EDIF" + sEnd);
                    db.SaveStatusString = "Include Diff: EDIF";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,EDIF" + sEnd);
                    db.SaveStatusString = "Exclude Diff: EDIF";
                    Thread.Sleep(iPauseTime);
                }
            }

            // Example: IncludeBEIDOU going from true to false writes "$JDIFFX,EXCLUDE,BEIDOU".
            if (db.OriginalRxConfig.IncludeBEIDOU != db.DataRxConfig.IncludeBEIDOU)
            {
                if (db.DataRxConfig.IncludeBEIDOU)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,BEIDOU" + sEnd);
                    db.SaveStatusString = "Include Diff: BEIDOU";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,BEIDOU" + sEnd);
                    db.SaveStatusString = "Exclude Diff: BEIDOU";
                    Thread.Sleep(iPauseTime);
                }
            }

            // IncludeATLAS and IncludeLBAND both write ATLAS lines. When both change in one call,
            // the LBAND step runs later, so its ATLAS line is the last one sent.
            if (db.OriginalRxConfig.IncludeATLAS != db.DataRxConfig.IncludeATLAS)
            {
                if (db.DataRxConfig.IncludeATLAS)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,ATLAS" + sEnd);
                    db.SaveStatusString = "Include Diff: ATLAS";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,ATLAS" + sEnd);
                    db.SaveStatusString = "Exclude Diff: ATLAS";
                    Thread.Sleep(iPauseTime);
                }
            }

            // LBAND switches three differential sources at once, and including it also writes
            // $JBOOT,LBAND. All the lines go out back to back with one pause after them.
            if (db.OriginalRxConfig.IncludeLBAND != db.DataRxConfig.IncludeLBAND)
            {
                if (db.DataRxConfig.IncludeLBAND)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,OMNIVBS" + sEnd);
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,OMNIHP" + sEnd);
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,ATLAS" + sEnd);
                    OnWriteLine(strPrefix + "$JBOOT,LBAND" + sEnd);
                    db.SaveStatusString = "Include Diff: LBAND";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,OMNIVBS" + sEnd);
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,OMNIHP" + sEnd);
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,ATLAS" + sEnd);
                    db.SaveStatusString = "Exclude Diff: LBAND";
                    Thread.Sleep(iPauseTime);
                }
            }

            if (db.OriginalRxConfig.IncludeROX != db.DataRxConfig.IncludeROX)
            {
                if (db.DataRxConfig.IncludeROX)
                {
                    OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,ROX" + sEnd);
                    db.SaveStatusString = "Include Diff: ROX";
                    Thread.Sleep(iPauseTime);
                }
                else
                {
                    OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,ROX" + sEnd);
                    db.SaveStatusString = "Exclude Diff: ROX";
                    Thread.Sleep(iPauseTime);
                }
            }

            // For each edited signal, this finds the original entry with the same name and writes
            // INCLUDE or EXCLUDE only if bInclude differs. An edited signal with no original
            // counterpart is never written. The nested scan costs edited × original comparisons.
            for (int langCount = 0; langCount < db.DataRxConfig.SignalGetList.Count; langCount++)
            {
                foreach (SIGNAL_PACK signalLang in db.OriginalRxConfig.SignalGetList)
                {
                    if (db.DataRxConfig.SignalGetList[langCount].sName == signalLang.sName)
                    {
                        if (db.DataRxConfig.SignalGetList[langCount].bInclude != signalLang.bInclude)
                        {
                            if (db.DataRxConfig.SignalGetList[langCount].bInclude)
                            {
                                OnWriteLine(strPrefix + "$JSIGNAL,INCLUDE," + db.DataRxConfig.SignalGetList[langCount].sName + sEnd);
                                db.SaveStatusString = "Include Signal: " + db.DataRxConfig.SignalGetList[langCount].sName;
                                Thread.Sleep(iPauseTime);
                            }
                            else
                            {
                                OnWriteLine(strPrefix + "$JSIGNAL,EXCLUDE," + db.DataRxConfig.SignalGetList[langCount].sName + sEnd);
                                db.SaveStatusString = "Exclude Signal: " + db.DataRxConfig.SignalGetList[langCount].sName;
                                Thread.Sleep(iPauseTime);
                            }
                        }
                        // The break ends the search at the first name match, so a later duplicate
                        // name in the original list is never compared.
                        break;
                    }
                }
                // Counting runs for every edited signal, changed or not, with upper-cased names. A
                // list with L1CA, L2P and L5 all excluded gives iNumGpsSignalsDisabled = 3.
                if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "L1CA" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "L2P" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "L5")
                {
                    if (db.DataRxConfig.SignalGetList[langCount].bInclude == false)
                        iNumGpsSignalsDisabled++;
                }

                if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "G1" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "G2")
                {
                    if (db.DataRxConfig.SignalGetList[langCount].bInclude == false)
                        iNumGlonassSignalsDisabled++;
                }

                if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5A" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5B" ||
                    db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E1BC")
                {
                    if (db.DataRxConfig.SignalGetList[langCount].bInclude == false)
                        iNumGalileoSignalsDisabled++;
                }

                if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "B1" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "B2" ||
                  db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "B3")
                {
                    if (db.DataRxConfig.SignalGetList[langCount].bInclude == false)
                        iNumBeidouSignalsDisabled++;
                }
            }
            // Setting Galileo off mode to NO includes every Galileo signal in the list whatever
            // its own bInclude; YES, below, excludes all of them. Both run after the per-signal
            // loop, so they are the last Galileo signal commands sent.
            if (bGalileoSwitchEnabled)
            {
                for (int langCount = 0; langCount < db.DataRxConfig.SignalGetList.Count; langCount++)
                {
                    if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5A" ||
                      db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5B" ||
                       db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E1BC")
                    {
                        OnWriteLine(strPrefix + "$JSIGNAL,INCLUDE," + db.DataRxConfig.SignalGetList[langCount].sName + sEnd);
                        db.SaveStatusString = "Include Signal: " + db.DataRxConfig.SignalGetList[langCount].sName;
                        Thread.Sleep(iPauseTime);
                    }
                }
            }
            if (bGalileoSwitchDisabled)
            {
                for (int langCount = 0; langCount < db.DataRxConfig.SignalGetList.Count; langCount++)
                {
                    if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5A" ||
                      db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E5B" ||
                       db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "E1BC")
                    {
                        OnWriteLine(strPrefix + "$JSIGNAL,EXCLUDE," + db.DataRxConfig.SignalGetList[langCount].sName + sEnd);
                        db.SaveStatusString = "Exclude Signal: " + db.DataRxConfig.SignalGetList[langCount].sName;
                        Thread.Sleep(iPauseTime);
                    }
                }
            }
            // Runs when BdsOFFMode changed to NO. Only the first signal named B3 gets an INCLUDE,
            // then the loop stops.
            if (bSwitchedOffBeidou)
            {
                for (int langCount = 0; langCount < db.DataRxConfig.SignalGetList.Count; langCount++)
                {
                    if (db.DataRxConfig.SignalGetList[langCount].sName.ToUpper() == "B3")
                    {
                        OnWriteLine(strPrefix + "$JSIGNAL,INCLUDE," + db.DataRxConfig.SignalGetList[langCount].sName + sEnd);
                        db.SaveStatusString = "Exclude Signal: " + db.DataRxConfig.SignalGetList[langCount].sName;
                        Thread.Sleep(iPauseTime);
                        break;
                    }
                }
            }
            // Excluding all three GPS signals turns GPS GNSSOUT off in the edited config. The
            // GNSSOUT step below writes it if the original was on. The test is for exactly three.
            if (iNumGpsSignalsDisabled == 3)
            {
                {
                    db.DataRxConfig.IncludeGNSSOut_GPS = false;
                }
            }

            // GLONASS has two signal names, so excluding both triggers the same rule.
            if (iNumGlonassSignalsDisabled == 2)
            {
                {
                    db.DataRxConfig.IncludeGNSSOut_GLONASS = false;
                }
            }

            // When all three BeiDou signals are excluded, this writes BDSOFF,YES directly and
            // turns BeiDou GNSSOUT off, unless this call just switched BeiDou off mode from YES to
            // NO. It is written again on every call in which all three stay excluded.
            if (iNumBeidouSignalsDisabled == 3 && bBeidouSwitchedOn == false)
            {
                OnWriteLine(strPrefix + "$JMODE,BDSOFF,YES" + sEnd);
                db.SaveStatusString = "Change BeiDou off mode to " + "YES";
                Thread.Sleep(iPauseTime);
                {
                    db.DataRxConfig.IncludeGNSSOut_BeiDou = false;
                }
            }

            // When all three Galileo signals are excluded, this sets tempGalileoOffMode, so the
            // next SetupRequiredMessages reports Galileo off mode YES, and turns Galileo GNSSOUT
            // off. It does not run if Galileo off mode was set to NO in this call. No receiver
            // command is written here.
            if (iNumGalileoSignalsDisabled == 3 && bSwitchedOffGalileo == false)
            {
				PM3.PocketMaxRegistryHandler.Instance.tempGalileoOffMode = true;
				{
                    db.DataRxConfig.IncludeGNSSOut_GALILEO = false;
                }
            }

            // The GNSSOUT writes compare against the edited config as changed above. Example: GPS
            // GNSSOUT originally true with all GPS signals excluded writes
            // "$JDIFFX,GNSSOUT,GPS,NO" and sets bGpsOutSwitchedOff, which later forces
            // "$JRTCM3,EXCLUDE,1004".
            if (db.OriginalRxConfig.IncludeGNSSOut_GPS != db.DataRxConfig.IncludeGNSSOut_GPS)
            {
                OnWriteLine(strPrefix + "$JDIFFX,GNSSOUT,GPS," + (db.DataRxConfig.IncludeGNSSOut_GPS ? "YES" : "NO") + sEnd);
                db.SaveStatusString = "" + (db.DataRxConfig.IncludeGNSSOut_GPS ? "Include" : "Exclude") + " GNSSOUT: GPS";
                Thread.Sleep(iPauseTime);
                if (db.DataRxConfig.IncludeGNSSOut_GPS == false)
                    bGpsOutSwitchedOff = true;
            }

            if (db.OriginalRxConfig.IncludeGNSSOut_GLONASS != db.DataRxConfig.IncludeGNSSOut_GLONASS)
            {
                OnWriteLine(strPrefix + "$JDIFFX,GNSSOUT,GLONASS," + (db.DataRxConfig.IncludeGNSSOut_GLONASS ? "YES" : "NO") + sEnd);
                db.SaveStatusString = "" + (db.DataRxConfig.IncludeGNSSOut_GLONASS ? "Include" : "Exclude") + " GNSSOUT: GLONASS";
                Thread.Sleep(iPauseTime);
                if (db.DataRxConfig.IncludeGNSSOut_GLONASS == false)
                    bGlonassOutSwitchedOff = true;
            }

            if (db.OriginalRxConfig.IncludeGNSSOut_GALILEO != db.DataRxConfig.IncludeGNSSOut_GALILEO)
            {
                OnWriteLine(strPrefix + "$JDIFFX,GNSSOUT,GALILEO," + (db.DataRxConfig.IncludeGNSSOut_GALILEO ? "YES" : "NO") + sEnd);
                db.SaveStatusString = "" + (db.DataRxConfig.IncludeGNSSOut_GALILEO ? "Include" : "Exclude") + " GNSSOUT: GALILEO";
                Thread.Sleep(iPauseTime);
            }

            if (db.OriginalRxConfig.IncludeGNSSOut_BeiDou != db.DataRxConfig.IncludeGNSSOut_BeiDou)
            {
                OnWriteLine(strPrefix + "$JDIFFX,GNSSOUT,BEIDOU," + (db.DataRxConfig.IncludeGNSSOut_BeiDou ? "YES" : "NO") + sEnd);
                db.SaveStatusString = "" + (db.DataRxConfig.IncludeGNSSOut_BeiDou ? "Include" : "Exclude") + " GNSSOUT: BEIDOU";
                Thread.Sleep(iPauseTime);
                if (db.DataRxConfig.IncludeGNSSOut_BeiDou == false)
                {
                    bBeidouOutSwitchedOff = true;
                }
            }

            {
                // bChangeMade records whether any MSM2, MSM3 or MSM4 choice changed. When true,
                // every RTCM3 message type below is re-sent with its current include state, even
                // if that type itself is unchanged.
                bool bChangeMade = false;
                if (db.OriginalRxConfig.IncludeRTCM3_MSM2 != db.DataRxConfig.IncludeRTCM3_MSM2)
                {
                    bChangeMade = true;
                    if (db.DataRxConfig.IncludeRTCM3_MSM2)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,MSM2" + sEnd);
                        db.SaveStatusString = "Include RTCM3: MSM2";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,MSM2" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: MSM2";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_MSM3 != db.DataRxConfig.IncludeRTCM3_MSM3)
                {
                    bChangeMade = true;
                    if (db.DataRxConfig.IncludeRTCM3_MSM3)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,MSM3" + sEnd);
                        db.SaveStatusString = "Include RTCM3: MSM3";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,MSM3" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: MSM3";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_MSM4 != db.DataRxConfig.IncludeRTCM3_MSM4)
                {
                    bChangeMade = true;
                    if (db.DataRxConfig.IncludeRTCM3_MSM4)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,MSM4" + sEnd);
                        db.SaveStatusString = "Include RTCM3: MSM4";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,MSM4" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: MSM4";
                        Thread.Sleep(iPauseTime);
                    }
                }

                // The eleven types 1004, 1005, 1006, 1007, 1008, 1012, 1019, 1020, 4011, 1033 and
                // 1104 use "own change or bChangeMade". If only MSM3 changed from false to true,
                // "$JRTCM3,INCLUDE,MSM3" is followed by all eleven, e.g. "$JRTCM3,INCLUDE,1004" if
                // 1004 is included.
                if (db.OriginalRxConfig.IncludeRTCM3_1004 != db.DataRxConfig.IncludeRTCM3_1004 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1004)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1004" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1004";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1004" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1004";
                        Thread.Sleep(iPauseTime);
                    }
                }
                // Written after the 1004 step, so when GPS GNSSOUT was just switched off, the last
                // command for 1004 is EXCLUDE, whatever the edited 1004 flag says.
                if (bGpsOutSwitchedOff)
                {
                    OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1004" + sEnd);
                    db.SaveStatusString = "Exclude RTCM3: 1004";
                    Thread.Sleep(iPauseTime);
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1005 != db.DataRxConfig.IncludeRTCM3_1005 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1005)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1005" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1005";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1005" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1005";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1006 != db.DataRxConfig.IncludeRTCM3_1006 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1006)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1006" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1006";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1006" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1006";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1007 != db.DataRxConfig.IncludeRTCM3_1007 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1007)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1007" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1007";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1007" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1007";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1008 != db.DataRxConfig.IncludeRTCM3_1008 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1008)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1008" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1008";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1008" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1008";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1012 != db.DataRxConfig.IncludeRTCM3_1012 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1012)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1012" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1012";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1012" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1012";
                        Thread.Sleep(iPauseTime);
                    }
                }
                // Same rule for GLONASS: switching its GNSSOUT off makes EXCLUDE the last command
                // sent for 1012.
                if (bGlonassOutSwitchedOff)
                {
                    OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1012" + sEnd);
                    db.SaveStatusString = "Exclude RTCM3: 1012";
                    Thread.Sleep(iPauseTime);
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1019 != db.DataRxConfig.IncludeRTCM3_1019 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1019)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1019" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1019";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1019" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1019";
                        Thread.Sleep(iPauseTime);
                    }
                }
                if (db.OriginalRxConfig.IncludeRTCM3_1020 != db.DataRxConfig.IncludeRTCM3_1020 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1020)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1020" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1020";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1020" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1020";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_4011 != db.DataRxConfig.IncludeRTCM3_4011 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_4011)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,4011" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 4011";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,4011" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 4011";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1033 != db.DataRxConfig.IncludeRTCM3_1033 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1033)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1033" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1033";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1033" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1033";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM3_1104 != db.DataRxConfig.IncludeRTCM3_1104 || bChangeMade)
                {
                    if (db.DataRxConfig.IncludeRTCM3_1104)
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,INCLUDE,1104" + sEnd);
                        db.SaveStatusString = "Include RTCM3: 1104";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1104" + sEnd);
                        db.SaveStatusString = "Exclude RTCM3: 1104";
                        Thread.Sleep(iPauseTime);
                    }
                }
                // Same rule for BeiDou with 1104.
                if (bBeidouOutSwitchedOff)
                {
                    OnWriteLine(strPrefix + "$JRTCM3,EXCLUDE,1104" + sEnd);
                    db.SaveStatusString = "Exclude RTCM3: 1104";
                    Thread.Sleep(iPauseTime);
                }

                // RTCM2, RTCM_23, RTCM3 and SBAS sit in the same block but ignore bChangeMade;
                // each is written only on its own change.
                if (db.OriginalRxConfig.IncludeRTCM2 != db.DataRxConfig.IncludeRTCM2)
                {
                    if (db.DataRxConfig.IncludeRTCM2)
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,RTCM2" + sEnd);
                        db.SaveStatusString = "Include Diff: RTCM2";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,RTCM2" + sEnd);
                        db.SaveStatusString = "Exclude Diff: RTCM2";
                        Thread.Sleep(iPauseTime);
                    }
                }

                if (db.OriginalRxConfig.IncludeRTCM_23 != db.DataRxConfig.IncludeRTCM_23)
                {
                    if (db.DataRxConfig.IncludeRTCM_23)
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,RTCM_23" + sEnd);
                        db.SaveStatusString = "Include Diff: RTCM_23";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,RTCM_23" + sEnd);
                        db.SaveStatusString = "Exclude Diff: RTCM_23";
                        Thread.Sleep(iPauseTime);
                    }
                }
                if (db.OriginalRxConfig.IncludeRTCM3 != db.DataRxConfig.IncludeRTCM3)
                {
                    if (db.DataRxConfig.IncludeRTCM3)
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,RTCM3" + sEnd);
                        db.SaveStatusString = "Include Diff: RTCM3";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,RTCM3" + sEnd);
                        db.SaveStatusString = "Exclude Diff: RTCM3";
                        Thread.Sleep(iPauseTime);
                    }
                }
                if (db.OriginalRxConfig.IncludeSBAS != db.DataRxConfig.IncludeSBAS)
                {
                    if (db.DataRxConfig.IncludeSBAS)
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,INCLUDE,SBAS" + sEnd);
                        db.SaveStatusString = "Include Diff: SBAS";
                        Thread.Sleep(iPauseTime);
                    }
                    else
                    {
                        OnWriteLine(strPrefix + "$JDIFFX,EXCLUDE,SBAS" + sEnd);
                        db.SaveStatusString = "Exclude Diff: SBAS";
                        Thread.Sleep(iPauseTime);
                    }
                }
            }
        }

        /// <summary>
        /// Writes all edited settings in this order: general settings, the direct ports A, B, C, T
        /// and U, then for S320 units the S320 fields, BT1, BT2 and PORTM with a 1 s wait, then
        /// vector settings. General settings go first, before any baud change a port step may
        /// trigger on the connected port. No $JSAVE is sent; SaveReceiverSettings does that
        /// separately.
        /// </summary>
        public void WriteOutReceiverConfig()
        {
            WriteOutGeneralSettings();
            WriteOutChangedPortASettings();
            WriteOutChangedPortBSettings();
            WriteOutChangedPortCSettings();
            WriteOutChangedPortTSettings();
            WriteOutChangedPortUSettings();
            if (db.S320)
            {
                WriteOutChangedS320Settings();
                WriteOutChangedBT1Settings();
                WriteOutChangedBT2Settings();
                WriteOutChangedPortMSettings();
                Thread.Sleep(1000);

            }
            if (db.IsVector)
            {
                WriteOutVectorSettings();
            }
            // The status is marked complete after the last write, and the method then waits 1 s
            // before returning.
            db.SaveStatusString = "Configuration Complete.";
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Picks the restore routine by the connected port's name. The switch compares Thisport
        /// exactly, so a name in other letter case or any other value restores nothing, yet the
        /// status still reads complete and the 1 s wait still runs.
        /// </summary>
        public void RestoreReceiverConfig()
        {
            switch (db.DataRxConfig.Thisport)
            {
                case "PORTA":
                    RestoreOriginalPortASettings();

                    break;
                case "PORTB":
                    RestoreOriginalPortBSettings();

                    break;
                case "PORTC":
                    RestoreOriginalPortCSettings();

                    break;
                case "PORTT":
                    RestoreOriginalPortTSettings();

                    break;
                case "PORTU":
                    RestoreOriginalPortUSettings();

                    break;
                case "BT1":
                    RestoreOriginalBT1Settings();
                    break;
                case "BT2":
                    RestoreOriginalBT2Settings();
                    break;
                case "PORTM":
                    RestoreOriginalPortMSettings();
                    break;
            }

            db.SaveStatusString = "Configuration Complete.";
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Sends $JSAVE and waits 20 × 200 ms = 4 s. The status stays "Saving..." because nothing
        /// here clears it.
        /// </summary>
        public void SaveReceiverSettings()
        {
            db.SaveStatusString = "Saving...";
            OnWriteLine("$JSAVE");
            for (int langCounter = 0; langCounter < 20; langCounter++)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Re-reads the receiver with a flag-gated query run, which also clears the signal lists
        /// and sets the page flags, pauses 1 s, then calls db.StoreOriginalReceiverConfig after the
        /// query has returned. When the db flag tested last is set, the required messages are
        /// turned back on through the by-value overload, whose stop flag cannot be set.
        /// </summary>
        public void ReQueryReceiverSettings()
        {
            db.SaveStatusString = "Requerying receiver settings...";
            QueryReceiverSettings(false);
            Thread.Sleep(1000);
            db.StoreOriginalReceiverConfig();
            if (db.runningInFullPocketMax)
                this.SetupRequiredMessages(false);
        }

        /// <summary>
        /// Turns the required messages off first; that call clears the status at its end, so the
        /// swap status is set afterwards. It then sends $JAPP,O and waits 30 × 200 ms = 6 s.
        /// Nothing here re-queries the receiver or re-enables messages afterwards.
        /// </summary>
        public void SwapRxApplications()
        {
            db.SaveStatusString = "Turning off excess messages...";
            TurnOffRequiredMessages();
            db.SaveStatusString = "Swapping RX app to: " + db.OtherApplicationName;
            OnWriteLine("$JAPP,O");
            for (int langCounter = 0; langCounter < 30; langCounter++) // Wait for 6 seconds to pass
            {
                Thread.Sleep(200);
            }
        }
    }
}
