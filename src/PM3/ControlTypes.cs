/*
 * Gives each of a fixed set of views an integer position in two separate orderings and picks which
 * ordering to report on each read. The constructor fills both tables once: the PM table numbers
 * all 31 views from 1 to 31, and the ConfigMin table numbers only 19 of them from 1 to 19, so the
 * other 12 ConfigMin fields keep their -1 default. Each public property then returns its view's
 * value from one table or the other, depending on the runningInFullPocketMax flag of the shared
 * GPSDatabase instance at the moment of the call. Nothing is cached per mode, so a flag change
 * shows up on the next read without rebuilding anything.
 */
using System.Windows.Forms;

namespace PM3
{
    public class ControlTypes
    {
        /// <summary>
        /// Shared singleton taken once when the object is built; every getter reads its
        /// runningInFullPocketMax flag on each call rather than a copy, so the mode used is
        /// whatever the flag holds when the property is read.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        /// <summary>
        /// PM-mode positions, one per view; -1 means no position has been assigned.
        /// OrderControlsForPM overwrites every field in this block, so after construction none of
        /// them is -1.
        /// </summary>
        int _pmAboutControlView = -1;
        int _pmBaseControlView = -1;
        int _pmBeaconStatusControlView = -1;
        int _pmBeaconTuneControlView = -1;
        int _pmEDiffSetupControlView = -1;
        int _pmHeadingSetupControlView = -1;
        int _pmHeadingStatusControlView = -1;
        int _pmLBandControlView = -1;
        int _pmLinkPortsControlView = -1;
        int _pmLogMessagesControlView = -1;
        int _pmPlotControlView = -1;
        int _pmPositionControlView = -1;
        int _pmPrecisionControlView = -1;
        int _pmReceiverConfigControlView = -1;
        int _pmRTKControlView = -1;
        int _pmS320AboutControlView = -1;
        int _pmS320UIControlView = -1;
        int _pmSatellitesControlView = -1;
        int _pmSBASControlView = -1;
        int _pmSetupPortAControlView = -1;
        int _pmSetupPortBControlView = -1;
        int _pmSetupPortBT1ControlView = -1;
        int _pmSetupPortBT2ControlView = -1;
        int _pmSetupPortCControlView = -1;
        int _pmSetupPortCANControlView = -1;
        int _pmSetupPortUControlView = -1;
        int _pmTerminalControlView = -1;
        int _pmNtripControlView = -1;
        int _pmminiVControlView = -1;
        int _pmuhfRadioControlView = -1;
        int _pmIQFuzzBallControlView = -1;

        /// <summary>
        /// ConfigMin-mode positions, starting at -1. OrderControlsForConfigMin assigns only 19 of
        /// these, so Base, BeaconStatus, BeaconTune, EDiffSetup, HeadingStatus, LBand, Plot,
        /// Position, Precision, RTK, Satellites and SBAS stay -1 and their getters return -1
        /// whenever the flag is false.
        /// </summary>
        int _configminAboutControlView = -1;
        int _configminBaseControlView = -1;
        int _configminBeaconStatusControlView = -1;
        int _configminBeaconTuneControlView = -1;
        int _configminEDiffSetupControlView = -1;
        int _configminHeadingSetupControlView = -1;
        int _configminHeadingStatusControlView = -1;
        int _configminLBandControlView = -1;
        int _configminLinkPortsControlView = -1;
        int _configminLogMessagesControlView = -1;
        int _configminPlotControlView = -1;
        int _configminPositionControlView = -1;
        int _configminPrecisionControlView = -1;
        int _configminReceiverConfigControlView = -1;
        int _configminRTKControlView = -1;
        int _configminS320AboutControlView = -1;
        int _configminS320UIControlView = -1;
        int _configminSatellitesControlView = -1;
        int _configminSBASControlView = -1;
        int _configminSetupPortAControlView = -1;
        int _configminSetupPortBControlView = -1;
        int _configminSetupPortBT1ControlView = -1;
        int _configminSetupPortBT2ControlView = -1;
        int _configminSetupPortCControlView = -1;
        int _configminSetupPortCANControlView = -1;
        int _configminSetupPortUControlView = -1;
        int _configminTerminalControlView = -1;
        int _configminNtripControlView = -1;
        int _configminminiVControlView = -1;
        int _configminuhfRadioControlView = -1;
        int _configminIQFuzzBallControlView = -1;


        /// <summary>
        /// Both tables are filled here, so every position is fixed before any property can be read;
        /// the two calls are independent and could run in either order.
        /// </summary>
        public ControlTypes()
        {
            OrderControlsForPM();
            OrderControlsForConfigMin();
        }


        #region Order it for PM

        /// <summary>
        /// Numbers the views in the order of the assignments below, so each view's position is
        /// where its line sits in this method. Moving a line moves that view and shifts every view
        /// between the old and new places by one.
        /// </summary>
        private void OrderControlsForPM()
        {
            
            // Counting starts at 1, not 0, so a real position can never collide with the -1
            // default, and the last view gets the total count: 31 here.
            int i = 1;

            // Each line stores the current counter and then increments it, so Position gets 1 and
            // Satellites 2, and no two views share a number.
            _pmPositionControlView = i; i++;

            _pmSatellitesControlView = i; i++;

            _pmSetupPortAControlView = i; i++;

            _pmSetupPortBControlView = i; i++;

            _pmSetupPortBT1ControlView = i; i++;

            _pmSetupPortBT2ControlView = i; i++;

            _pmSetupPortCControlView = i; i++;

            _pmSetupPortCANControlView = i; i++;

            // IQFuzzBall sits between the CAN and U port setups, so CAN is 8, IQFuzzBall 9 and
            // SetupPortU 10.
            _pmIQFuzzBallControlView = i; i++;

            _pmSetupPortUControlView = i; i++;

            _pmS320UIControlView = i; i++;

            _pmS320AboutControlView = i; i++;

            // ReceiverConfig is 13 here but 9 in the ConfigMin table, so the two tables share the
            // same relative order, not the same numbers.
            _pmReceiverConfigControlView = i; i++;

            _pmLBandControlView = i; i++;

            _pmBeaconStatusControlView = i; i++;

            _pmBeaconTuneControlView = i; i++;

            _pmSBASControlView = i; i++;

            _pmHeadingStatusControlView = i; i++;

            _pmHeadingSetupControlView = i; i++;

            // RTK, Base and EDiffSetup take 20, 21 and 22; none of these three is assigned in the
            // ConfigMin table.
            _pmRTKControlView = i; i++;

            _pmBaseControlView = i; i++;

            _pmEDiffSetupControlView = i; i++;

            _pmTerminalControlView = i; i++;

            _pmLinkPortsControlView = i; i++;


            // After LinkPorts at 24, Precision takes 25 and Plot 26. Both appear only in this
            // table.
            _pmPrecisionControlView = i; i++;

            _pmPlotControlView = i; i++;

            _pmLogMessagesControlView = i; i++;

            _pmNtripControlView = i; i++;

            _pmuhfRadioControlView = i; i++;

            _pmAboutControlView = i; i++;

            // The final assignment gives miniV 31 and leaves the counter at 32, a value that is
            // never stored.
            _pmminiVControlView = i; i++;
        }
        #endregion

        #region Order it for ConfigMin

        /// <summary>
        /// Uses the same assign-then-increment pattern as the PM method, but it lists only the
        /// views that have a place in the ConfigMin mode. Any view left out keeps -1, which the
        /// getters return unchanged when the flag is false.
        /// </summary>
        private void OrderControlsForConfigMin()
        {

            // Counting again starts at 1, so the first ConfigMin view, SetupPortA, is 1 even
            // though it is 3 in the PM table.
            int i = 1;

            // The seven port-related views come first and take 1 through 8, with IQFuzzBall at 7,
            // in the same relative order as in the PM table.
            _configminSetupPortAControlView = i; i++;

            _configminSetupPortBControlView = i; i++;

            _configminSetupPortBT1ControlView = i; i++;

            _configminSetupPortBT2ControlView = i; i++;

            _configminSetupPortCControlView = i; i++;

            _configminSetupPortCANControlView = i; i++;

            _configminIQFuzzBallControlView = i; i++;

            _configminSetupPortUControlView = i; i++;

            _configminReceiverConfigControlView = i; i++;

            _configminS320UIControlView = i; i++;

            _configminS320AboutControlView = i; i++;

            // HeadingSetup is 12 here, while HeadingStatus, which comes before it in the PM table,
            // is skipped and stays -1.
            _configminHeadingSetupControlView = i; i++;

            _configminTerminalControlView = i; i++;

            _configminLinkPortsControlView = i; i++;


            // LogMessages follows LinkPorts directly at 15 because Precision and Plot are left out
            // of this table.
            _configminLogMessagesControlView = i; i++;

            _configminNtripControlView = i; i++;

            _configminuhfRadioControlView = i; i++;

            _configminAboutControlView = i; i++;

            // The final assignment gives miniV 19, so in this mode valid positions run from 1 to
            // 19.
            _configminminiVControlView = i; i++;
        }
        #endregion

        #region Get Control View Implemnetation

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int AboutControlView
        {
            // Chooses between the two tables on every call: 30 when the flag is true and 18 when
            // it is false.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmAboutControlView;
                }
                else
                {
                    return _configminAboutControlView;
                }
            }
        }

    
        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int BaseControlView
        {
            // Returns 21 in PM mode. When the flag is false it returns -1, because Base is never
            // given a ConfigMin position.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmBaseControlView;
                }
                else
                {
                    return _configminBaseControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int BeaconStatusControlView
        {
            // Returns 15 when the flag is true and -1 otherwise, because BeaconStatus has no
            // ConfigMin position.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmBeaconStatusControlView;
                }
                else
                {
                    return _configminBeaconStatusControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int BeaconTuneControlView
        {
            // Returns 16 when the flag is true and -1 otherwise, like the other views that are
            // ordered only in PM mode.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmBeaconTuneControlView;
                }
                else
                {
                    return _configminBeaconTuneControlView;
                }
            }
        }


        
        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int EDiffSetupControlView
        {
            // Returns 22 when the flag is true and -1 otherwise; EDiffSetup is not assigned in
            // OrderControlsForConfigMin.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmEDiffSetupControlView;
                }
                else
                {
                    return _configminEDiffSetupControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int HeadingSetupControlView
        {
            // One of the few views placed in both modes that sits further from the start in the
            // ConfigMin table: 19 of 31 in PM mode, 12 of 19 otherwise.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmHeadingSetupControlView;
                }
                else
                {
                    return _configminHeadingSetupControlView;
                }
            }
        }



        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int HeadingStatusControlView
        {
            // Returns 18 in PM mode and -1 in the other mode, where HeadingStatus keeps its
            // default.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmHeadingStatusControlView;
                }
                else
                {
                    return _configminHeadingStatusControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int LBandControlView
        {
            // Returns 14 when the flag is true and -1 when it is false.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmLBandControlView;
                }
                else
                {
                    return _configminLBandControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int LinkPortsControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmLinkPortsControlView;
                }
                else
                {
                    return _configminLinkPortsControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int LogMessagesControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmLogMessagesControlView;
                }
                else
                {
                    return _configminLogMessagesControlView;
                }
            }
        }



        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int PlotControlView
        {
            // Returns 26 when the flag is true and -1 otherwise, since Plot appears only in the PM
            // ordering.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmPlotControlView;
                }
                else
                {
                    return _configminPlotControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int PositionControlView
        {
            // Returns 1 in PM mode, the first position, but -1 in the other mode because Position
            // is not assigned there.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmPositionControlView;
                }
                else
                {
                    return _configminPositionControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int PrecisionControlView
        {
            // Returns 25 when the flag is true and -1 otherwise.
            get
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmPrecisionControlView;
                }
                else
                {
                    return _configminPrecisionControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int ReceiverConfigControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmReceiverConfigControlView;
                }
                else
                {
                    return _configminReceiverConfigControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int RTKControlView
        {
            // Returns 20 when the flag is true and -1 otherwise.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmRTKControlView;
                }
                else
                {
                    return _configminRTKControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int S320AboutControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmS320AboutControlView;
                }
                else
                {
                    return _configminS320AboutControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int S320UIControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmS320UIControlView;
                }
                else
                {
                    return _configminS320UIControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SatellitesControlView
        {
            // Returns 2 in PM mode and -1 in the other mode.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSatellitesControlView;
                }
                else
                {
                    return _configminSatellitesControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SBASControlView
        {
            // Returns 17 when the flag is true and -1 otherwise.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSBASControlView;
                }
                else
                {
                    return _configminSBASControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortAControlView
        {
            // Returns 3 when the flag is true and 1 when it is false, because the ConfigMin table
            // starts with the port setups.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortAControlView;
                }
                else
                {
                    return _configminSetupPortAControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortBControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortBControlView;
                }
                else
                {
                    return _configminSetupPortBControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortBT1ControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortBT1ControlView;
                }
                else
                {
                    return _configminSetupPortBT1ControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortBT2ControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortBT2ControlView;
                }
                else
                {
                    return _configminSetupPortBT2ControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortCControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortCControlView;
                }
                else
                {
                    return _configminSetupPortCControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortCANControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortCANControlView;
                }
                else
                {
                    return _configminSetupPortCANControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int IQFuzzBallControlView
        {
            // Returns 9 when the flag is true and 7 when it is false, since two views ahead of it
            // in PM mode are absent from ConfigMin.
            get
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmIQFuzzBallControlView;
                }
                else
                {
                    return _configminIQFuzzBallControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int SetupPortUControlView
        {
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmSetupPortUControlView;
                }
                else
                {
                    return _configminSetupPortUControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int TerminalControlView
        {
            // Returns 23 when the flag is true and 13 when it is false.
            get 
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmTerminalControlView;
                }
                else
                {
                    return _configminTerminalControlView;
                }
            }
        }
        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int NtripControlView
        {
            // Returns 28 when the flag is true and 16 when it is false; Ntrip is placed in both
            // orderings.
            get
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmNtripControlView;
                }
                else
                {
                    return _configminNtripControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int miniVControlView
        {
            // Returns the last position in either mode: 31 when the flag is true and 19 when it is
            // false.
            get
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmminiVControlView;
                }
                else
                {
                    return _configminminiVControlView;
                }
            }
        }

        /// <summary>
        /// Gets the View Order
        /// </summary>
        public int uhfRadioControlView
        {
            // Returns 29 when the flag is true and 17 when it is false, just ahead of About in
            // both tables.
            get
            {
                if (db.runningInFullPocketMax)
                {
                    return _pmuhfRadioControlView;
                }
                else
                {
                    return _configminuhfRadioControlView;
                }
            }
        }

        #endregion
    }
}
