/*
 * Drives a receiver over a PCAN adapter. A 5 ms read timer drains frames from the
 * GenericCANDevice, routes them by PGN or CANopen node ID into fields and reply flags, and raises
 * ExternalCANProcessor for each extended frame. A state timer (rxStateTimer) steps eReceiverStatus
 * through search, identification and upgrade stages. Replies often call startNextQuery, which runs
 * the state handler at once with a null sender; a timer tick passes a non-null sender, and several
 * states read that as a missed reply. FindReceiver must run first to open the adapter and start
 * polling, and StartUpgrade acts only in _Done, choosing a fast-packet, legacy, RightARM or radio
 * path by file type.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Peak.Can.Basic;

using PM3;
using PribeTro.ReceiverInterface;
using PribeTro.RightARMProgramer;
using PribeTro.FileValidation;

namespace PribeTro.RxCANPort
{
    /// <summary>
    /// This is the API interface for the CAN option. 
    /// The application must call FindReceiver() in order to start things in motion.
    /// The application must also implement the event subscriber for the ExternalCANProcessor event.
    /// </summary>
    public class ReceiverCANPort : ReceiverBase, RxInterface
    {
        //System specific constants
        private const int c_iThreadSleep                        = 500;
        /// <summary>
        /// 240 file bytes per fast packet in bSendNextFileTransferPacket and per chunk for config
        /// files in StartUpgrade. Its value 0xF0 also becomes the middle byte of the PGN requested
        /// by WriteProductInfoRequest, so changing it changes that request.
        /// GetTotalUpgradeTransmitPackets divides by it: a 48000-byte image counts as 200 packets.
        /// </summary>
        private const int c_iTransmitPacketLength               = (250 - 10); //Number of bytes in a packet, for reference, not sure what the limits are for the new bootloader
        /// <summary>
        /// 128 radio bytes per packet. Several frame builders also copy this constant as the byte
        /// 0x80 (tester-present, legacy query, legacy reset and legacy download start), so its
        /// value cannot change without changing those frames too.
        /// </summary>
        private const int c_iRadioTransmitPacketLength          = 128; //Number of bytes in a packet, for reference, not sure what the limits are for the new bootloader

        //This is really the "heart" of the class.

        GenericCANDevice rxCANport;
        /// <summary>
        /// Signature for subscribers that receive each extended frame after the reader has handled
        /// it itself.
        /// </summary>
        public delegate void CANDataEventArgs(object sender, TPCANMsg canMsg);

        /// <summary>
        /// Backing field for ExternalCANProcessor; rxReadTimer_Elapsed invokes it on the read
        /// timer's thread.
        /// </summary>
        CANDataEventArgs ke;
        public event CANDataEventArgs ExternalCANProcessor
        {
            add
            {
                CANDataEventArgs _oldHandler;
                CANDataEventArgs _Event = ke;
                CANDataEventArgs _newEventHandler;

                // Lock-free add: combine with a snapshot of ke, then publish with CompareExchange
                // only if ke still equals that snapshot. If another thread changed ke in between,
                // CompareExchange returns the newer value, and the loop retries with it, so no
                // subscription is lost.
                do
                {
                    _oldHandler = _Event;
                    _newEventHandler = (CANDataEventArgs)Delegate.Combine(_oldHandler, value);
                    _Event = System.Threading.Interlocked.CompareExchange(ref ke, _newEventHandler, _oldHandler);
                } while (_Event != _oldHandler);
            }
            remove
            {
                CANDataEventArgs _oldHandler;
                CANDataEventArgs _Event = ke;
                CANDataEventArgs _newEventHandler;

                // Same retry loop as add, but Delegate.Remove drops the last matching
                // subscription. Removing a handler that was never added leaves the list unchanged.
                do
                {
                    _oldHandler = _Event;
                    _newEventHandler = (CANDataEventArgs)Delegate.Remove(_oldHandler, value);
                    _Event = System.Threading.Interlocked.CompareExchange(ref ke, _newEventHandler, _oldHandler);
                } while (_Event != _oldHandler);
            }
        }

        /// <summary>
        /// Backing field for ReceiverStatusChanged. The reader raises it when an address claim
        /// restarts identification after an error or during a legacy GNSS install, and when a frame
        /// arrives during the missing-termination error.
        /// </summary>
        EventHandler kf;
        public event EventHandler ReceiverStatusChanged
        {
            add
            {
                EventHandler _oldHandler;
                EventHandler _Event = kf;
                EventHandler _newEventHandler;

                // Same CompareExchange retry pattern as ExternalCANProcessor, applied to kf.
                do
                {
                    _oldHandler = _Event;
                    _newEventHandler = (EventHandler)Delegate.Combine(_oldHandler, value);
                    _Event = System.Threading.Interlocked.CompareExchange(ref kf, _newEventHandler, _oldHandler);
                } while (_Event != _oldHandler);
            }
            remove
            {
                EventHandler _oldHandler;
                EventHandler _Event = kf;
                EventHandler _newEventHandler;

                do
                {
                    _oldHandler = _Event;
                    _newEventHandler = (EventHandler)Delegate.Remove(_oldHandler, value);
                    _Event = System.Threading.Interlocked.CompareExchange(ref kf, _newEventHandler, _oldHandler);
                } while (_Event != _oldHandler);
            }
        }
        //Other friend functions that are not part of the RxInterface
        public uint GetMyCANAddress()
        {
            // Returns the source address picked by SelectSelfAddress. It is 0 after Reinitialize
            // and until a search has listed a device.
            return m_uiAddress;
        }

        
        /// <summary>
        /// Command IDs carried in data bytes 0 and 1, low byte first. Values at or above 0x8000
        /// travel as multi-frame messages on PGN 0x1EF00, and the rest fit one frame on PGN 0xEF00.
        /// Bit 0x2000 marks a write: WriteGenericMessage and TransmitRawBytes OR 0x20 into the high
        /// byte, so file_transfer_packet (0x8006) with the write bit becomes 0xA006.
        /// </summary>
        public enum eProprietaryCANMessageIDs:int
	    {
		    //command ID: response,write ID
            nothing = 0,
            n2k_mcode = 1,
            n2k_pcode = 2,
            n2k_load = 3,
            n2k_cert = 4,                                           //Not Supported in Current FW Version
            version_num = 5,                                        //Works
            reset = 6,                                              //Not Supported in Current FW Version
            address = 7,                                            //Not Supported in Current FW Version
            diff = 8,                                               //Not Supported in Current FW Version
            diff_include = 9,                                       //Not Supported in Current FW Version
            modes = 10,                                             //Not Supported in Current FW Version
            sbasprn = 11,                                           //Not Supported in Current FW Version
            baud_porta = 12,                                        //Not Supported in Current FW Version
            mask = 13,                                              //Not Supported in Current FW Version
            tiltaid = 14,                                           //Not Supported in Current FW Version
            tiltcal = 15,                                           //Not Supported in Current FW Version
            hbias = 16,                                             //Not Supported in Current FW Version
            pbias = 17,                                             //Not Supported in Current FW Version
            gyroaid = 18,                                           //Not Supported in Current FW Version
            rxreset = 19,                                           //Works
            /// <summary>
            /// rxreset (0x13) with bit 0x4000 set. The reader handles both IDs in one case and
            /// tells them apart by the high byte.
            /// </summary>
            rxreset_error = 0x4013,
            serialnum = 20,                                         //Not Supported in Current FW Version
            raim = 21,                                              //Returns "Command Not Valid at This Time", doesn't seem to work
            highmp = 22,                                            //Not Supported in Current FW Version
            app = 23,
            age = 24,                                               //Not Supported in Current FW Version
            stdevresid = 25,                                        //Not Supported in Current FW Version
            rd1 = 26,                                               //Not Supported in Current FW Version
            subscription = 27,										//Only Supported by VS330.  No ack received
            file_transfer_details = 28, //Replaced message ID 27
            jwconf_master_slave = 29,
            gnss_bootloader_reply = 30,
            appVersion = 31,                                        //Works
            sysver = 32,                                            //Works
            rxtype = 33,                                            //Works
            msep = 34,                                              //Not Supported in Current FW Version
            csep = 35,                                              //Not Supported in Current FW Version
            error = 36,
            n2kcontrol = 37, //Add this to make various CAN Rx settings changes stick.  Currently only recognized to keep CAN address after an RX reset
            jnp = 38,                                               //Not Supported in Current FW Version
            smoothing = 39,                                         //Not Supported in Current FW Version
            htau = 40,                                              //Not Supported in Current FW Version
            hrtau = 41,                                             //Not Supported in Current FW Version
            cogtau = 42,                                            //Not Supported in Current FW Version
            spdtau = 43,                                            //Not Supported in Current FW Version
            negtilt = 44,                                           //Not Supported in Current FW Version
            flipboard = 45,                                         //Not Supported in Current FW Version
            level = 46,                                             //Not Supported in Current FW Version
            movingbase = 47,                                        //Not Supported in Current FW Version
            canmode = 48,                                           //Not Supported in Current FW Version
            heave = 49,                                             //Not Supported in Current FW Version
            save = 50,                                              //Not Supported in Current FW Version
            diagnostics = 51,                                       //Not Supported in Current FW Version
            intlt = 52,                                             //Not Supported in Current FW Version
            debug = 53,                                             //Not Supported in Current FW Version
            primary_antenna_select = 54,                            //Not Supported in Current FW Version
            distance_to_base = 55,                                  //Not Supported in Current FW Version
            lbandFreq = 56,                                         //Not Supported in Current FW Version
            limit = 57,                                             //Not Supported in Current FW Version
            air = 58,                                               //Not Supported in Current FW Version
            exact = 59,                                             //Not Supported in Current FW Version
            ptau = 60,                                              //Not Supported in Current FW Version
            roll = 61,                                              //Not Supported in Current FW Version
            approximate_pos = 62,                                   //Not Supported in Current FW Version
            serial_port_data = 63,
            hpr_stdev = 64,                                         //Not Supported in Current FW Version
            jgeo = 69,

            /// <summary>
            /// Radio commands start at 0x60. The ones at 0x8060 and above arrive as multi-frame
            /// replies and are parsed in the reader's multi-frame branch.
            /// </summary>
            UHFradio_reset_defaults = 0x60,
            UHFradio_RSSI = 0x61,
            UHFradio_Mode = 0x62,
            UHFradio_AutoModeInfo = 0x63,
            UHFradio_Frequency = 0x64,
            UHFradio_Spectrum_Sweep_Results = 0x4065,
            UHFradio_PowerControl = 0x66,
            UHFradio_rxbytecount = 0x67,
            UHFradio_startWidebandSearch = 0x68,
            UHFradio_radioState = 0x69,

            /// <summary>
            /// Legacy IDs are also sent low byte first: legacy_DownloadControl 0x1980 goes out as
            /// 0x80, 0x19, and legacy_LoaderInfoRequest 0x9966 goes out as 0x66, 0x99. The legacy
            /// writers below build exactly these byte pairs.
            /// </summary>
            legacy_DownloadControl = 0x1980,
            legacy_AppReset = 0x4C80,
            legacy_AppDetails = 0x5180,
            legacy_FirmwareVersion = 0x5980,
            legacy_heartbeat = 0x6180,
            legacy_LoaderInfoRequest = 0x9966,

            //If the messageID contains any of these reserved bits, it's a multipart message, remove these bits to see what the command is.
            //See 3.3.4 "Transfer Protocol"
            multi_frame_messages = 0x8000,
            n2k_version = 0x8001,                                   //Not Supported in Current FW Version
            send_subscription = 0x8002,                             //Not Supported in Current FW Version
            posoffset = 0x8003,                                     //Not Supported in Current FW Version
            version_name = 0x8004,
            authorization = 0x8005,
            file_transfer_packet = 0x8006,
            gnss_bootloader_message = 0x8007,
            /// <summary>
            /// 0xA006 and 0xA007 are 0x8006 and 0x8007 with the write bit 0x2000. The reader treats
            /// file_transfer_packet and its write response the same way.
            /// </summary>
            file_transfer_packet_write_response = 0xA006,
            gnss_bootloader_message_response = 0xA007,
            gnss_generic_command = 0xA008,
            gnss_raw_diff = 0xA009,
            extended_ji = 0x800A,
            n2k_model = 0x800B,
            iq_fuzz_balls = 0x800C,

            rtkstat = 0x800D,                                       //Not Supported in Current FW Version
            attstat = 0x800E,                                       //Not Supported in Current FW Version
            UHFradio_VersionString = 0x8060,
            UHFradio_SerialNumber = 0x8061,
            UHFradio_FrequencyTable = 0x8062,
            UHFRadio_Spectrum_Sweep = 0xA063,
            UHFRadio_DataWrite = 0xA064,
            UHFRadio_ModeDetails=0x8065
	    }

        //Class constructor
        public ReceiverCANPort()
        {
            // The device, the three lists and canTxMsg must exist before Reinitialize runs at the
            // end, because Reinitialize clears the lists and turns off both timers.
            rxCANport = new GenericCANDevice();
            lsNMEA2000DeviceList = new List<string>();
            lsCANopenDeviceList = new List<string>();
            lbMultiFrameMessage = new List<byte>();

            this.rxStateTimer = new System.Timers.Timer(2000);
            this.rxStateTimer.Elapsed += new System.Timers.ElapsedEventHandler(rxStateTimer_Elapsed);

            // canTxMsg is one shared 8-byte frame reused by many writers. Each writer overwrites
            // ID, type, data bytes and LEN before calling Write.
            canTxMsg = new TPCANMsg();
            canTxMsg.DATA = new byte[8];

            // Read polling every 5 ms once FindReceiver enables it. The handler turns the timer
            // off while it drains the queue.
            rxReadTimer = new System.Timers.Timer(5);
            rxReadTimer.Elapsed += new System.Timers.ElapsedEventHandler(rxReadTimer_Elapsed);

            ResetRxTimeoutCount();
            raProgrammer = new RightARM(this);
            // The RightARM programmer receives this port instance and works with 220-byte chunks
            // (240 - 20).
            raProgrammer.RABUFFER_CHUNK_SIZE = (240 - 20);

            Reinitialize();
        }

        /// <summary>
        /// Returns every per-connection field to its starting value. Disconnect calls it after
        /// closing the adapter, so a later FindReceiver starts clean. Several values are sentinels
        /// the state machine polls for: empty version strings mean no version reply yet, and -1
        /// means no sysver reply yet.
        /// </summary>
        private void Reinitialize()
        {
            //Cleanup previous runs of this class
            rxStateTimer.Enabled         = false;
            rxReadTimer.Enabled          = false;
            this.eReceiverStatus         = eReceiverPort_Status._Idle;
            this.sErrorString            = "";
            this.sDebugString            = "";
            this.sStatusString           = "";
            this.sControllerName         = "";
            this.sControllerVersion      = "";
            this.sControllerBootVersion  = "";
            this.sReceiverAppName_InUse  = "";
            this.sReceiverAppName_Other  = "";
            this.sReceiverVersion        = "";
            this.sReceiverVersion_Other  = "";
            this.sReceiverType           = "";
            this.sMyPortDescription      = "";
            this.m_uiAddress             = 0;
            this.iControllerRetryCount   = 0;
            this.m_uiFileSequenceID      = 0;
            this.iReceiverAppSlot_InUse  = 0;
            this.bUserPromptOpen         = false;
            this.bDisconnectAfterPrompt  = false;
            this.bLegacyReceiver         = false;
            this.bWaitForNewRxVersion    = false;
            this.uiSwapRxApps            = 0;
            this.iMultiframe_ExpectedBytes = 0;
            this.iMultiFrame_MessageID     = 0;
            this.iUpgradeFileIndex         = 0;

            this.iReceiverSubscriptions  = 0;
            this.iReceiverDowngrades     = 0;
            // -1 is the "not yet received" marker that _CheckingSysver waits on. A sysver reply
            // stores a byte from 0 to 255.
            this.iReceiverSysver         = -1;

            // The UART rate reported by GetRxBaudRate. SendBootMessage and CompletedRxUpgrade
            // switch it between 19200 and 115200, and SetRxBaudRate stores the rate it sends.
            iCAN_GNSS_UARTBaudRate = 115200;
            this.lsNMEA2000DeviceList.Clear();
            this.lsCANopenDeviceList.Clear();
            this.uiHGNSSCANopenNodeID = 0;
            this.InitializeRadioVariables();

            ClearUpgradeStrings();
        }

        /// <summary>
        /// Clears the radio fields to the markers the _CheckingRadio* states poll for: empty
        /// strings, frequency 0 and mode -1. StartUpgrade and the radio completion reply call it,
        /// so those states read fresh values after an upgrade.
        /// </summary>
        private void InitializeRadioVariables()
        {
            this.sUHFradioSerialNumber    = "";
            this.sUHFradioVersion = "";
            this.dUHFradioFrequency = 0;
            this.iUHFradioMode = -1;
            this.iUHFradioAutoMode = 0;
            this.iUHFradioAutoFrequency = 0;
            // Shared by all four radio states and carried over between them. Only
            // _CheckingRadioMode's success path sets it back to 0, so more than five misses in
            // total across the states ends the radio checks.
            iRadioRetryCount = 0;
        }

        public int iGetCurrentBaudRate()
        {
            // The adapter's current CAN bit rate, such as the 500000 that Disconnect checks for.
            return (int)rxCANport.BaudRate();
        }

        public bool bIsOpen()
        {
            // PCAN_NONEBUS is the device type reported while no adapter is open, so any other type
            // counts as open.
            if (rxCANport.GetDeviceType() == TPCANHandle.PCAN_NONEBUS)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false and does nothing unless an adapter is open. The order matters: the CANopen
        /// and reset messages go out while the adapter is still initialized, then the bit rate is
        /// saved, and only then is the adapter closed and all fields reset.
        /// </summary>
        public bool Disconnect()
        {
            if (rxCANport.GetDeviceType() != TPCANHandle.PCAN_NONEBUS)
            {
                //Put the node back in NMEA2000 mode, do this first since it requires a response from the node
                if (this.uiHGNSSCANopenNodeID != 0)
                {
                    // The state timer's CANopen prompt is already on screen. Setting
                    // bDisconnectAfterPrompt makes that handler call Disconnect again once the
                    // user answers, with uiHGNSSCANopenNodeID cleared so this question is skipped.
                    if (bUserPromptOpen)
                    {
                        //User is already being prompted if he wants to switch back to NMEA2000.
                        bDisconnectAfterPrompt = true;
                        return false; //Wait for the user to respond to the prompt.
                    }
                    // Modal prompt on the calling thread. Answering Yes sends canmode with data
                    // byte 2 through WriteGenericMessage, which goes out only if a device is
                    // listed.
                    if (MessageBox.Show(PM3.Properties.Resources.WasCANopen_ReturnQuestion, this.GetType().Assembly.GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        //Change back to NMEA2000
                        byte[] bData = new byte[1];
                        bData[0] = 2;
                        this.WriteGenericMessage(eProprietaryCANMessageIDs.canmode, bData);
                    }
                }

                // In the error state the receiver is reset before the port closes. Legacy
                // receivers get the legacy reset frame, and others get rxreset with data byte 5.
                if (this.eReceiverStatus == eReceiverPort_Status._Error)
                {
                    //Reset the Rx so that it is in a state where the next PM3 can upgrade it.
                    if (this.bLegacyReceiver)
                    {
                        this.WriteLegacyRxResetCommand();
                    }
                    else
                    {
                        byte[] bData = new byte[1];
                        bData[0] = 5;
                        this.WriteGenericMessage(eProprietaryCANMessageIDs.rxreset, bData);
                    }
                }

                // Stores 0 for 500000 and 1 for any other rate. GetValidAutoSearchRates reads this
                // setting to put the last used rate first next time.
                if (rxCANport.BaudRate() == 500000)
                {
                    PM3.Properties.Settings.Default.LastCANBaudRate = 0;
                }
                else
                {
                    PM3.Properties.Settings.Default.LastCANBaudRate = 1;
                }

                // The adapter is closed first. Reinitialize then stops both timers and clears the
                // state.
                rxCANport.Uninitialize();
                this.Reinitialize();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This function returns the status of the receiver and is called by the GUI periodically.
        /// </summary>
        /// <returns>A short (2-5 words) string that describes the current status of the receiver in English</returns>
        public string GetReceiverStatusString()
        {
            // Maps the status to a display string. States without a case, such as _Idle and _Done,
            // return an empty string, and the four radio checking states share one text.
            switch (this.eReceiverStatus)
            {
                case eReceiverPort_Status._Searching:
                    return PM3.Properties.Resources.eReceiverPort_Status_Searching_CAN;
                case eReceiverPort_Status._CheckingReceiverType:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingReceiverType_CAN;
                case eReceiverPort_Status._CheckingController:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingController_CAN;
                case eReceiverPort_Status._ActivateControllerUpgrade:
                    return PM3.Properties.Resources.eReceiverPort_Status_ActivateControllerUpgrade_CAN;
                case eReceiverPort_Status._CheckingApplicationType:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingApplicationType;
                case eReceiverPort_Status._ControllerTransferComplete:
                    return PM3.Properties.Resources.eReceiverPort_Status_ControllerTransferComplete_CAN;
                case eReceiverPort_Status._CheckingSysver:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingSysver;
                case eReceiverPort_Status._CheckingApplicationVersion:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingApplicationVersion;
                case eReceiverPort_Status._CheckingRadioVersion:
                case eReceiverPort_Status._CheckingRadioSerialNumber:
                case eReceiverPort_Status._CheckingRadioFrequency:
                case eReceiverPort_Status._CheckingRadioMode:
                    return PM3.Properties.Resources.eReceiverPort_Status_CheckingRadio;
                case eReceiverPort_Status._ReceiverNotFound:
                    return PM3.Properties.Resources.eReceiverPort_Status_ReceiverNotFound;
                case eReceiverPort_Status._SwappingApps:
                    return "Waiting for App Swap...";
                case eReceiverPort_Status._RadioPreparingToLoad:
                    return "Preparing Radio for upgrade...";
                case eReceiverPort_Status._RadioTransferingFile:
                    return "Transfering radio upgrade file...";
                case eReceiverPort_Status._RadioPerformingUpgrade:
                    return "Executing radio upgrade...";
                case eReceiverPort_Status._ProgrammingLegacyGNSSUpgrade:
                    {
                        string slashBlink;
                        // The spinner character follows uiLegacyGNSSInstallProgress, which each
                        // legacy heartbeat increments. Values 1, 2 and 3 give |, / and -. Any
                        // other value gives \ and resets the counter to 0, so the fourth heartbeat
                        // shows \ and the fifth starts again at |.
                        switch (uiLegacyGNSSInstallProgress)
                        {
                            default:
                                slashBlink = @"\";
                                uiLegacyGNSSInstallProgress = 0;
                                break;
                            case 1:
                                slashBlink = @"|";
                                break;
                            case 2:
                                slashBlink = @"/";
                                break;
                            case 3:
                                slashBlink = @"-";
                                break;
                        }
                        return "Executing GNSS upgrade... " + slashBlink;
                    }
            }
            return "";
        }

        //Member variables
        uint m_uiAddress;
        int iCAN_GNSS_UARTBaudRate;
        System.Timers.Timer rxReadTimer;
        /// <summary>
        /// Source addresses of NMEA 2000 nodes, stored as decimal strings and added from address
        /// claims. Index 0 is the destination for most commands. Writers differ on an empty list:
        /// some return early, some catch the index exception, and some require a listed device.
        /// </summary>
        List<string> lsNMEA2000DeviceList;
        /// <summary>
        /// CANopen node IDs as decimal strings, taken from every standard-ID frame the reader sees.
        /// </summary>
        List<string> lsCANopenDeviceList;
        /// <summary>
        /// Nonzero once a CANopen node answers the vendor query with 907. The search state then
        /// asks the user whether to switch that node to NMEA 2000, and Disconnect asks about
        /// switching it back.
        /// </summary>
        public uint uiHGNSSCANopenNodeID;
        /// <summary>
        /// Assembly buffer for one incoming multi-frame message. An empty buffer means the next
        /// frame counts as a first frame, so the reader clears it after each complete message.
        /// </summary>
        List<byte> lbMultiFrameMessage;
        /// <summary>
        /// Payload size and command ID read from the first frame of the message being assembled.
        /// </summary>
        int iMultiframe_ExpectedBytes;
        int iMultiFrame_MessageID;
        /// <summary>
        /// Image for controller, legacy and legacy GNSS transfers. A null value makes the packet
        /// senders and transfer states do nothing, and the idle, done, error and not-found states
        /// set it back to null.
        /// </summary>
        byte[] abControllerUpgradeFile;
        /// <summary>
        /// Radio image; the same null rules apply as for abControllerUpgradeFile.
        /// </summary>
        byte[] abRadioUpgradeFile;
        /// <summary>
        /// Next byte to send from the active image. All senders share it, so StartUpgrade sets it
        /// to 0 before each transfer.
        /// </summary>
        int iUpgradeFileIndex;
        /// <summary>
        /// Count of fast packets sent; GetPercentComplete divides it by
        /// GetTotalUpgradeTransmitPackets.
        /// </summary>
        int iCurrentTxPacket;
        int iControllerRetryCount;
        int iRadioRetryCount;
        /// <summary>
        /// Packet sequence number. Its low 16 bits go into each fast packet's payload. In the
        /// legacy senders its low three bits become the top three bits of the first frame's counter
        /// byte.
        /// </summary>
        uint m_uiFileSequenceID;
        TPCANMsg canTxMsg;
        /// <summary>
        /// Both rxStateTimer_Elapsed and startNextQuery hold this lock, so the state handler never
        /// runs on the timer thread and the reader thread at once. The lock is re-entrant, which
        /// lets startNextQuery call the handler while already holding it.
        /// </summary>
        private readonly object oStateLock = new object();

        //These are all the private delegates for dealing with the CAN protocol on the receiver

        private void CANopen_SendAllNodesOperationalRequest()
        {
            //Queries all nodes to go into operational mode.
            canTxMsg.ID = 0x0;
            // NMT frame on CAN ID 0 with two data bytes, command first and node second.
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
            canTxMsg.DATA[0] = 0x01; //NMT Message.  Go to operational state.
            canTxMsg.DATA[1] = 0x00; //NodeID.  0=Broadcast to all nodes.
            canTxMsg.LEN = 2;
            rxCANport.Write(ref canTxMsg);
        }

        /// <summary>
        /// Sends an SDO upload request for object 0x1000, sub-index 0, to each node ID from 1 to
        /// 127 on ID 0x600 + node. Any node that answers sends a standard-ID frame, and the reader
        /// adds the node ID of every standard frame to lsCANopenDeviceList.
        /// </summary>
        private void CANopen_SendNetworkScan()
        {
            for (uint i = 1; i <= 127; i++)
            {
                canTxMsg.ID = 0x600 + i;
                canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
                canTxMsg.DATA[0] = 0x40;
                canTxMsg.DATA[1] = 0x00;
                canTxMsg.DATA[2] = 0x10;
                canTxMsg.DATA[3] = 0x00;
                canTxMsg.DATA[4] = 0x00;
                canTxMsg.DATA[5] = 0x00;
                canTxMsg.DATA[6] = 0x00;
                canTxMsg.DATA[7] = 0x00;
                canTxMsg.LEN = 8;
                rxCANport.Write(ref canTxMsg);
            }
        }

        /// <summary>
        /// SDO upload of object 0x1018, sub-index 1, from one node. The reader looks for the reply
        /// on 0x580 + node and compares its four-byte little-endian value with 907.
        /// </summary>
        private void CANopen_SendQuery_VendorID(uint uiNodeID)
        {
            canTxMsg.ID = 0x600 + uiNodeID;
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
            canTxMsg.DATA[0] = 0x40;
            canTxMsg.DATA[1] = 0x18;
            canTxMsg.DATA[2] = 0x10;
            canTxMsg.DATA[3] = 0x01;
            canTxMsg.DATA[4] = 0x00;
            canTxMsg.DATA[5] = 0x00;
            canTxMsg.DATA[6] = 0x00;
            canTxMsg.DATA[7] = 0x00;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void CANopen_SetCANModeNMEA2000(uint uiNodeID)
        {
            // Four-byte frame on 0x300 + node. After sending it, the search state sleeps 5 s
            // before it resumes waiting for NMEA 2000 claims.
            canTxMsg.ID = 0x300 + uiNodeID;
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
            canTxMsg.DATA[0] = 0x02;
            canTxMsg.DATA[1] = 0x48;
            canTxMsg.DATA[2] = 0x45;
            canTxMsg.DATA[3] = 0x4D;
            canTxMsg.LEN = 4;
            rxCANport.Write(ref canTxMsg);
        }

        /// <summary>
        /// Flow-control frame (PCI 0x30, block size 0, STmin 0) that lets the node send all
        /// remaining consecutive frames. The reader sends it when a first frame announces more than
        /// seven bytes. ID 0x18DA15F3 carries destination byte 0x15 and source byte 0xF3.
        /// </summary>
        private void SendISO_FlowControl_ACK()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3; //Hardcoded Node ID for file transfer
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            canMsg.DATA[0] = 0x30; //Flow Control PCI (Protocol control Information) bLockSize
            canMsg.DATA[1] = 0x00; //STmin - infinite
            canMsg.DATA[2] = 0x00;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;

            rxCANport.Write(ref canMsg);
        }

        /// <summary>
        /// Single frame for service 0x3E, sent on 0x18DBFFF3 to destination byte 0xFF. Byte 2 is
        /// c_iRadioTransmitPacketLength, used only for its value 0x80.
        /// </summary>
        private void ISO14229_SendTesterPresent()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DBFFF3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            canMsg.DATA[0] = 0x02;
            canMsg.DATA[1] = 0x3E;
            canMsg.DATA[2] = c_iRadioTransmitPacketLength;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;

            rxCANport.Write(ref canMsg);
        }

        /// <summary>
        /// Base address and image size for the erase, download and check routines, written high
        /// byte first into their frames.
        /// </summary>
        int iISO14229_ControllerBaseAddress;
        int iISO14229_ControllerFileSize;

        private void ISO14229_StartDiagnosticsSession()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3; //Hardcoded Node ID for file transfer
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // Single frame of two bytes: service 0x10 with session byte 0x02.
            canMsg.DATA[0] = 0x02;
            canMsg.DATA[1] = 0x10;
            canMsg.DATA[2] = 0x02;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;

            rxCANport.Write(ref canMsg);
        }

        /// <summary>
        /// Sends the two-byte request (service 0x27, level 0x01), then 5 ms later a flow-control
        /// frame from the same buffer. Only bytes 0 to 2 change for that second frame, so bytes 3
        /// to 7 stay zero.
        /// </summary>
        private void ISO14229_RequestSecurityAccessKey()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3; //Hardcoded Node ID for file transfer
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            canMsg.DATA[0] = 0x02;
            canMsg.DATA[1] = 0x27;
            canMsg.DATA[2] = 0x01;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;

            rxCANport.Write(ref canMsg);

            Thread.Sleep(5);

            canMsg.DATA[0] = 0x30; //Flow Control PCI (Protocol control Information) bLockSize
            canMsg.DATA[1] = 0x00; //STmin - infinite
            canMsg.DATA[2] = 0x00;
            rxCANport.Write(ref canMsg);
        }


        //Sends the security access key (key bytes are placeholders)
        private void ISO14229_SendEncodedSecurityAccessKey()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];
            canMsg.ID = 0x18DA15F3; //Hardcoded Node ID for file transfer
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;

            canMsg.DATA[0] = 0x10 ;
            canMsg.DATA[1] = 0x82 ;
            canMsg.DATA[2] = 0x27 ;           //SEND KEY
            canMsg.DATA[3] = 0x02 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;

            rxCANport.Write(ref canMsg);

            Thread.Sleep(5);

            canMsg.DATA[0] = 0x21 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x22 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x23 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x24 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x25 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x26 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x27 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x28 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x29 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2A ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2B ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2C ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2D ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2E ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x2F ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            // The consecutive-frame counter wraps from 0x2F back to 0x20 here.
            canMsg.DATA[0] = 0x20 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x21 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);

            canMsg.DATA[0] = 0x22 ;
            canMsg.DATA[1] = 0x00 ;
            canMsg.DATA[2] = 0x00 ;
            canMsg.DATA[3] = 0x00 ;
            canMsg.DATA[4] = 0x00 ;
            canMsg.DATA[5] = 0x00 ;
            canMsg.DATA[6] = 0x00 ;
            canMsg.DATA[7] = 0x00 ;
            rxCANport.Write(ref canMsg);
        }

        private void ISO14229_RoutineControl_EraseController()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // The first frame announces 0x0D = 13 bytes: 31 01 FF 00 01 (five bytes), then the
            // 4-byte base address and the 4-byte size, all high byte first. The first frame has
            // room for only the top address byte, so the other three address bytes and the size go
            // in consecutive frame 0x21.
            canMsg.DATA[0] = 0x10;
            canMsg.DATA[1] = 0x0D;
            canMsg.DATA[2] = 0x31;
            canMsg.DATA[3] = 0x01;
            canMsg.DATA[4] = 0xFF;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x01;
            canMsg.DATA[7] = (byte)((iISO14229_ControllerBaseAddress & 0xFF000000) >> 24);
            rxCANport.Write(ref canMsg);

            // Fixed 5 ms gap before the consecutive frame; the node's flow-control reply is not
            // awaited.
            Thread.Sleep(5);

            canMsg.DATA[0] = 0x21;
            canMsg.DATA[1] = (byte)((iISO14229_ControllerBaseAddress & 0x00FF0000) >> 16);
            canMsg.DATA[2] = (byte)((iISO14229_ControllerBaseAddress & 0x0000FF00) >> 8);
            canMsg.DATA[3] = (byte)((iISO14229_ControllerBaseAddress & 0x000000FF));
            canMsg.DATA[4] = (byte)((iISO14229_ControllerFileSize & 0xFF000000) >> 24);
            canMsg.DATA[5] = (byte)((iISO14229_ControllerFileSize & 0x00FF0000) >> 16);
            canMsg.DATA[6] = (byte)((iISO14229_ControllerFileSize & 0x0000FF00) >> 8);
            canMsg.DATA[7] = (byte)((iISO14229_ControllerFileSize & 0x000000FF) >> 0);
            rxCANport.Write(ref canMsg);
        }

        private void ISO14229_RequestDownload()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // The first frame announces 0x0C = 12 bytes: 34 00 45 01, the base address and the
            // size. It carries the top two address bytes, and consecutive frame 0x21 carries the
            // remaining six, with its last byte set to 0.
            canMsg.DATA[0] = 0x10;
            canMsg.DATA[1] = 0x0C;
            canMsg.DATA[2] = 0x34;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x45;
            canMsg.DATA[5] = 0x01;
            canMsg.DATA[6] = (byte)((iISO14229_ControllerBaseAddress & 0xFF000000) >> 24);
            canMsg.DATA[7] = (byte)((iISO14229_ControllerBaseAddress & 0x00FF0000) >> 16);
            rxCANport.Write(ref canMsg);

            Thread.Sleep(5);

            canMsg.DATA[0] = 0x21;
            canMsg.DATA[1] = (byte)((iISO14229_ControllerBaseAddress & 0x0000FF00) >> 8);
            canMsg.DATA[2] = (byte)((iISO14229_ControllerBaseAddress & 0x000000FF));
            canMsg.DATA[3] = (byte)((iISO14229_ControllerFileSize & 0xFF000000) >> 24);
            canMsg.DATA[4] = (byte)((iISO14229_ControllerFileSize & 0x00FF0000) >> 16);
            canMsg.DATA[5] = (byte)((iISO14229_ControllerFileSize & 0x0000FF00) >> 8);
            canMsg.DATA[6] = (byte)((iISO14229_ControllerFileSize & 0x000000FF) >> 0);
            canMsg.DATA[7] = 0x00;
            rxCANport.Write(ref canMsg);
        }

        /// <summary>
        /// Set by the reader thread when an ISO14229 reply or a 30 00 00 flow control arrives, and
        /// read by bWaitForISO14229ACK on the sending thread; volatile keeps that read fresh.
        /// </summary>
        private volatile bool bISO14229_ACK = false;
        /// <summary>
        /// Polls the flag after 1 ms sleeps and clears it on both exits, so every wait needs a new
        /// reply. elapsedTime is compared before it is incremented, so the wait gives up on the
        /// 52nd pass, after at least 52 sleeps.
        /// </summary>
        private bool bWaitForISO14229ACK()
        {
            int elapsedTime = 0;
            while (bISO14229_ACK == false)
            {
                Thread.Sleep(1);
                if (elapsedTime++ > 50)
                {
                    this.bISO14229_ACK = false;
                    return false;
                }
            }
            this.bISO14229_ACK = false;
            return true;
        }

        private void ISO14229_RequestTransferExit()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // Single frame of one byte, service 0x37.
            canMsg.DATA[0] = 0x01;
            canMsg.DATA[1] = 0x37;
            canMsg.DATA[2] = 0x00;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;
            rxCANport.Write(ref canMsg);
        }

        private void ISO14229_RoutineControl_CheckDownload()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // Same 13-byte layout and split as the erase routine, but with routine bytes 31 01 02
            // 00 01 instead of 31 01 FF 00 01.
            canMsg.DATA[0] = 0x10;
            canMsg.DATA[1] = 0x0D;
            canMsg.DATA[2] = 0x31;
            canMsg.DATA[3] = 0x01;
            canMsg.DATA[4] = 0x02;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x01;
            canMsg.DATA[7] = (byte)((iISO14229_ControllerBaseAddress & 0xFF000000) >> 24);
            rxCANport.Write(ref canMsg);

            Thread.Sleep(5);

            canMsg.DATA[0] = 0x21;
            canMsg.DATA[1] = (byte)((iISO14229_ControllerBaseAddress & 0x00FF0000) >> 16);
            canMsg.DATA[2] = (byte)((iISO14229_ControllerBaseAddress & 0x0000FF00) >> 8);
            canMsg.DATA[3] = (byte)((iISO14229_ControllerBaseAddress & 0x000000FF));
            canMsg.DATA[4] = (byte)((iISO14229_ControllerFileSize & 0xFF000000) >> 24);
            canMsg.DATA[5] = (byte)((iISO14229_ControllerFileSize & 0x00FF0000) >> 16);
            canMsg.DATA[6] = (byte)((iISO14229_ControllerFileSize & 0x0000FF00) >> 8);
            canMsg.DATA[7] = (byte)((iISO14229_ControllerFileSize & 0x000000FF) >> 0);
            rxCANport.Write(ref canMsg);
        }

        private void ISO14229_RoutineControl_CheckDependencies()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // Single frame of five bytes: 31 01 FF 01 00.
            canMsg.DATA[0] = 0x05;
            canMsg.DATA[1] = 0x31;
            canMsg.DATA[2] = 0x01;
            canMsg.DATA[3] = 0xFF;
            canMsg.DATA[4] = 0x01;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;
            rxCANport.Write(ref canMsg);
        }

        private void ISO14229_SendReset()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.ID = 0x18DA15F3;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            // Single frame of two bytes: 11 01.
            canMsg.DATA[0] = 0x02;
            canMsg.DATA[1] = 0x11;
            canMsg.DATA[2] = 0x01;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;
            rxCANport.Write(ref canMsg);
        }

        private void WriteStandardBusQuery()
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[3];

            // Request on PGN 0xEA00 to destination 0xFF from our address, asking for PGN 0x00EE00
            // (bytes 00 EE 00, low byte first). Address claims come back on PGN 0xEE00 + address
            // or 0xEEFF, which is how the reader fills lsNMEA2000DeviceList. LEN is 3, so only
            // three bytes go out.
            canMsg.ID = 0x18EAFF00 + (m_uiAddress & 0xFF);
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.DATA[0] = 0x00;
            canMsg.DATA[1] = 0xEE;
            canMsg.DATA[2] = 0x00;
            canMsg.LEN = 3;
            rxCANport.Write(ref canMsg);
        }

        private void WriteProductInfoRequest(int iDeviceIndex = 0)
        {
            try
            {
                TPCANMsg canMsg = new TPCANMsg();
                canMsg.DATA = new byte[3];

                // Request on PGN 0xEA00 to the listed device for the PGN in bytes 0x14, 0xF0,
                // 0x01. Read low byte first that is 0x01F014 = 126996, the product information PGN
                // the reader parses. Example ID: device "28" (0x1C) and our address 0 give
                // 0x18EA1C00. An empty list or an out-of-range index is caught, and then nothing
                // is sent.
                canMsg.ID = 0x18EA0000 + (uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                canMsg.DATA[0] = 0x14;
                canMsg.DATA[1] = c_iTransmitPacketLength;
                canMsg.DATA[2] = 0x01;
                canMsg.LEN = 3;
                rxCANport.Write(ref canMsg);
            }
            catch (ArgumentOutOfRangeException e)
            {
                //Do nothing, the device list is empty.
            }
        }

        private void WriteStartRadioFileTransferMessage(int iDeviceIndex)
        {
            if (abRadioUpgradeFile == null)
            {
                return;
            }

            // Bytes 0x1C, 0x20 form 0x201C, which is file_transfer_details (28) with the write
            // bit. Stage byte 0x00 and target byte 0x03 follow (the controller start frame uses
            // target 0x00), then the radio image length low byte first: 70000 bytes gives 70 11 01
            // 00. The node's file_transfer_details reply moves the radio state on.
            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x1C;
            canTxMsg.DATA[1] = 0x20;
            canTxMsg.DATA[2] = 0x00;
            canTxMsg.DATA[3] = 0x03;
            canTxMsg.DATA[4] = (byte)(abRadioUpgradeFile.Length & 0x000000FF);
            canTxMsg.DATA[5] = (byte)((abRadioUpgradeFile.Length & 0x0000FF00) >> 8);
            canTxMsg.DATA[6] = (byte)((abRadioUpgradeFile.Length & 0x00FF0000) >> 16);
            canTxMsg.DATA[7] = (byte)((abRadioUpgradeFile.Length & 0xFF000000) >> 24);
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void WriteEndRadioTransferMessage(int iDeviceIndex)
        {
            if (abRadioUpgradeFile == null)
            {
                return;
            }

            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x1C;
            canTxMsg.DATA[1] = 0x20;
            // The end frame uses the same layout with stage byte 0x03. The reader treats a later
            // file_transfer_details reply with bytes 2 and 3 both equal to 3 as the point to
            // re-read the radio details.
            canTxMsg.DATA[2] = 0x03;
            canTxMsg.DATA[3] = 0x03;
            canTxMsg.DATA[4] = (byte)(abRadioUpgradeFile.Length & 0x000000FF);
            canTxMsg.DATA[5] = (byte)((abRadioUpgradeFile.Length & 0x0000FF00) >> 8);
            canTxMsg.DATA[6] = (byte)((abRadioUpgradeFile.Length & 0x00FF0000) >> 16);
            canTxMsg.DATA[7] = (byte)((abRadioUpgradeFile.Length & 0xFF000000) >> 24);
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void WriteStartLegacyGNSSFileTransferMessage(int iDeviceIndex)
        {
            if (abControllerUpgradeFile == null)
            {
                return;
            }

            // Sends two frames. The first goes to the device on 0x08EA.. and carries
            // legacy_LoaderInfoRequest (0x66, 0x99) with subcommand 0x10. The second goes on
            // 0x08FF01.. from our address with the same ID bytes and zeros. The node's
            // legacy_LoaderInfoRequest replies then make the reader send each packet through
            // bSendNextLegacyGNSSFileTransferPacket.
            canTxMsg.ID = 0x08EA0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x66;
            canTxMsg.DATA[1] = 0x99;
            canTxMsg.DATA[2] = 0x10;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = 0x01;
            canTxMsg.DATA[5] = 0x00;
            canTxMsg.DATA[6] = 0x00;
            canTxMsg.DATA[7] = 0x00;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);

            canTxMsg.ID = 0x08FF0100 + (m_uiAddress & 0xFF);
            canTxMsg.DATA[0] = 0x66;
            canTxMsg.DATA[1] = 0x99;
            canTxMsg.DATA[2] = 0x00;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = 0x00;
            canTxMsg.DATA[5] = 0x00;
            canTxMsg.DATA[6] = 0x00;
            canTxMsg.DATA[7] = 0x00;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void WriteStartLegacyFileTransferMessage(int iDeviceIndex)
        {
            if (abControllerUpgradeFile == null)
            {
                return;
            }

            canTxMsg.ID = 0x08EA0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            // Bytes 0x80, 0x19 form legacy_DownloadControl (0x1980); the 0x80 comes from
            // c_iRadioTransmitPacketLength.
            canTxMsg.DATA[0] = c_iRadioTransmitPacketLength;
            canTxMsg.DATA[1] = 0x19;
            canTxMsg.DATA[2] = 0x00;
            canTxMsg.DATA[3] = 0x00;

            int iNewLength = 0;
            // The announced length is the binary size of the hex image. Every character except CR,
            // LF and ':' is counted and the count is halved, so ":0A0B" plus a line end counts 4
            // characters and announces 2 bytes.
            foreach (byte bTemp in abControllerUpgradeFile)
            {
                if (bTemp != 0x0D && bTemp != 0x0A && bTemp != 0x3A)
                {
                    iNewLength++;
                }
            }
            iNewLength /= 2;

            canTxMsg.DATA[4] = (byte)(iNewLength & 0x000000FF);
            canTxMsg.DATA[5] = (byte)((iNewLength & 0x0000FF00) >> 8);
            canTxMsg.DATA[6] = (byte)((iNewLength & 0x00FF0000) >> 16);
            canTxMsg.DATA[7] = (byte)((iNewLength & 0xFF000000) >> 24);
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void WriteStartFileTransferMessage(int iDeviceIndex)
        {
            if (abControllerUpgradeFile == null)
            {
                return;
            }

            // Controller version of the radio start frame: command 0x201C, stage 0x00, target 0x00
            // and the image length low byte first. StartUpgrade sends n2kcontrol 50 ms before it.
            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x1C;
            canTxMsg.DATA[1] = 0x20;
            canTxMsg.DATA[2] = 0x00;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = (byte)(abControllerUpgradeFile.Length & 0x000000FF);
            canTxMsg.DATA[5] = (byte)((abControllerUpgradeFile.Length & 0x0000FF00) >> 8);
            canTxMsg.DATA[6] = (byte)((abControllerUpgradeFile.Length & 0x00FF0000) >> 16);
            canTxMsg.DATA[7] = (byte)((abControllerUpgradeFile.Length & 0xFF000000) >> 24);
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        private void WriteEndLegacyGNSSFileTransferMessage(int iDeviceIndex)
        {
            if (abControllerUpgradeFile == null)
            {
                return;
            }

            // Closes the legacy GNSS transfer with subcommand 0x11 and FF padding, and resets the
            // heartbeat spinner count.
            canTxMsg.ID = 0x08EA0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x66;
            canTxMsg.DATA[1] = 0x99;
            canTxMsg.DATA[2] = 0x11;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = 0xFF;
            canTxMsg.DATA[5] = 0xFF;
            canTxMsg.DATA[6] = 0xFF;
            canTxMsg.DATA[7] = 0xFF;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
            this.uiLegacyGNSSInstallProgress = 0;
        }

        private void WriteEndFileTransferMessage(int iDeviceIndex)
        {
            if (abControllerUpgradeFile == null)
            {
                return;
            }

            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x1C;
            canTxMsg.DATA[1] = 0x20;
            // Stage byte 0x03 marks the end. _ControllerFileUpgrading sends this once
            // bSendNextFileTransferPacket has nothing left to send.
            canTxMsg.DATA[2] = 0x03;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = (byte)(abControllerUpgradeFile.Length & 0x000000FF);
            canTxMsg.DATA[5] = (byte)((abControllerUpgradeFile.Length & 0x0000FF00) >> 8);
            canTxMsg.DATA[6] = (byte)((abControllerUpgradeFile.Length & 0x00FF0000) >> 16);
            canTxMsg.DATA[7] = (byte)((abControllerUpgradeFile.Length & 0xFF000000) >> 24);
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
        }

        /// <summary>
        /// See 3.3.1.2
        /// Each device should arbitrate their own address based on the unique device ID
        /// This just simply takes the first address that is not in use.
        /// The unique ID method should be implemented if this is ever used in an environment where there may be more than one receiver in PM3 at a time.
        /// </summary>
        private void SelectSelfAddress()
        {
            // Example: with devices 0, 1 and 3 listed, the loop settles on address 2. If every
            // address from 0 to 253 is taken, the loop ends with the address at 254.
            m_uiAddress = 0;
            for (int i = 0; i < 254; i++) //254 or 0xFE is the NULL ADDRESS
            {
                if (!lsNMEA2000DeviceList.Contains(m_uiAddress.ToString()))
                {
                    //The address was not in the list, we can select it.
                    break;
                }
                m_uiAddress++;
            }
        }

        /// <summary>
        /// Sends a query message.  Note that a query is generally a 3 char command that queries
        /// the receiver for a value that we need
        /// </summary>
        /// <param name="eID">The command to query</param>
        public void WriteGenericMessage(eProprietaryCANMessageIDs eID, string sData, int iDeviceIndex = 0)
        {
            byte[] data = new byte[sData.Length];
            for (int i = 0; i < sData.Length; i++)
            {
                // Each char is cast to one byte, so only the low eight bits of each character are
                // kept.
                data[i] = (byte)sData[i];
            }
            WriteGenericMessage(eID, data, iDeviceIndex);
        }

        /// <summary>
        /// Sends a query message.  Note that a query is generally a 3 char command that queries
        /// the receiver for a value that we need
        /// </summary>
        /// <param name="eID">The command to query</param>
        public void WriteGenericMessage(eProprietaryCANMessageIDs eID, byte[] bData = null, int iDeviceIndex = 0)
        {
            // Single-frame IDs (below 0x8000) go to PGN 0xEF00 with the write bit 0x20 ORed into
            // the high byte; n2kcontrol (37) gives bytes 0x25, 0x20. bData fills bytes 2 onward
            // and the rest are zeroed, so there is room for six data bytes.
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            if (lsNMEA2000DeviceList.Count == 0)
            {
                return; //No devices to send a message to.
            }

            //If the ID is classic (not extended), send it as a single frame msg.
            //Otherwise send it as a multi-frame message
            if ((int)eID < 0x8000)
            {
                // Example: device "28" and our address 5 give 0x18EF0000 + 0x1C00 + 0x05 =
                // 0x18EF1C05.
                canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                canTxMsg.DATA[0] = (byte)(((int)eID) & 0xFF);
                canTxMsg.DATA[1] = (byte)((((int)eID) & 0xFF00) >> 8 | 0x20);
                int i = 0;
                if (bData != null)
                {
                    for (i = 0; i < bData.Length; i++)
                    {
                        canTxMsg.DATA[2 + i] = bData[i];
                    }
                }
                for (; i < 6; i++)
                {
                    canTxMsg.DATA[2 + i] = 0x00;
                }


                canTxMsg.LEN = 8;
                rxCANport.Write(ref canTxMsg);
            }
            else
            {
                //Multi-frame messages use the byte buffer mechanism.
                TransmitRawBytes(bData, eID, true);
            }
        }

        public void WriteLegacyQueryMessage(eProprietaryCANMessageIDs eID, int iDeviceIndex = 0)
        {
            try
            {
                // Request frame on PGN 0xEA00. The loader info request goes out as its own ID
                // bytes (66 99) followed by 01 00. Every other legacy ID goes after the bytes
                // 0x80, 0x60, with the 0x80 taken from c_iRadioTransmitPacketLength. An empty
                // device list is caught, and then nothing is sent.
                canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                canTxMsg.ID = 0x18EA0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                if (eID == eProprietaryCANMessageIDs.legacy_LoaderInfoRequest)
                {
                    canTxMsg.DATA[0] = (byte)(((int)eID) & 0xFF);
                    canTxMsg.DATA[1] = (byte)((((int)eID) & 0xFF00) >> 8);
                    canTxMsg.DATA[2] = 0x01;
                    canTxMsg.DATA[3] = 0x00;
                }
                else
                {
                    canTxMsg.DATA[0] = (byte)(c_iRadioTransmitPacketLength);
                    canTxMsg.DATA[1] = (byte)0x60;
                    canTxMsg.DATA[2] = (byte)(((int)eID) & 0xFF);
                    canTxMsg.DATA[3] = (byte)((((int)eID) & 0xFF00) >> 8);
                }
                canTxMsg.DATA[4] = 0x00;
                canTxMsg.DATA[5] = 0x00;
                canTxMsg.DATA[6] = 0x00;
                canTxMsg.DATA[7] = 0x00;
                canTxMsg.LEN = 8;
                rxCANport.Write(ref canTxMsg);
            }
            catch (ArgumentOutOfRangeException e)
            {
                //If a device hasn't responded to the scan, there won't be a list item at 0, and we should get this.
                //Just Ignore it.
            }
        }

        private void WriteLegacyRxResetCommand(int iDeviceIndex = 0)
        {
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            // Requires a device at iDeviceIndex in the list. Bytes 0x80, 0x4C form legacy_AppReset
            // (0x4C80) with subcommand 0x03, sent on the 0x08EA.. request ID.
            canMsg.ID = 0x08EA0000 + (((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex])) << 8) + (m_uiAddress & 0xFF);
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            canMsg.DATA[0] = (byte)(c_iRadioTransmitPacketLength);
            canMsg.DATA[1] = 0x4C;
            canMsg.DATA[2] = 0x03;
            canMsg.DATA[3] = 0x00;
            canMsg.DATA[4] = 0x00;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            canMsg.DATA[7] = 0x00;
            rxCANport.Write(ref canMsg);
        }

        /// <summary>
        /// Sends a query message.  Note that a query is generally a 3 char command that queries
        /// the receiver for a value that we need
        /// </summary>
        /// <param name="eID">The command to query</param>
        public void WriteGenericQueryMessage(eProprietaryCANMessageIDs eID, int iDeviceIndex = 0)
        {
            try
            {
                // Queries carry no data and no write bit. A single-frame ID goes low byte first on
                // PGN 0xEF00. A multi-frame ID is sent on PGN 0x1EF00 after the bytes 00 02, so
                // version_name 0x8004 goes out as 00 02 04 80. An empty list is caught.
                canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;

                if ((int)eID < 0x8000)
                {
                    canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                    canTxMsg.DATA[0] = (byte)(((int)eID) & 0xFF);
                    canTxMsg.DATA[1] = (byte)((((int)eID) & 0xFF00) >> 8);
                    canTxMsg.DATA[2] = 0x00;
                    canTxMsg.DATA[3] = 0x00;
                }
                else
                {
                    canTxMsg.ID = 0x19EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                    canTxMsg.DATA[0] = 0x00;
                    canTxMsg.DATA[1] = 0x02;
                    canTxMsg.DATA[2] = (byte)(((int)eID) & 0xFF);
                    canTxMsg.DATA[3] = (byte)((((int)eID) & 0xFF00) >> 8);
                }
                canTxMsg.DATA[4] = 0x00;
                canTxMsg.DATA[5] = 0x00;
                canTxMsg.DATA[6] = 0x00;
                canTxMsg.DATA[7] = 0x00;
                canTxMsg.LEN = 8;
                rxCANport.Write(ref canTxMsg);
            }
            catch (ArgumentOutOfRangeException e)
            {
                //If a device hasn't responded to the scan, there won't be a list item at 0, and we should get this.
                //Just Ignore it.
            }
        }

        private byte char2byte(char c)
        {
            // Converts a hex digit to its nibble for upper-case 0-9 and A-F. Any other character,
            // including lower-case a-f, gives 0.
            switch (c)
            {
                case '0':
                    return 0x00;
                case '1':
                    return 0x01;
                case '2':
                    return 0x02;
                case '3':
                    return 0x03;
                case '4':
                    return 0x04;
                case '5':
                    return 0x05;
                case '6':
                    return 0x06;
                case '7':
                    return 0x07;
                case '8':
                    return 0x08;
                case '9':
                    return 0x09;
                case 'A':
                    return 0x0A;
                case 'B':
                    return 0x0B;
                case 'C':
                    return 0x0C;
                case 'D':
                    return 0x0D;
                case 'E':
                    return 0x0E;
                case 'F':
                    return 0x0F;
                default:
                    return 0x00;
            }
        }

        private bool bSendNextRadioFileTransferPacket(int iDeviceIndex)
        {
            // Sends one fast packet of up to 128 radio bytes on PGN 0x1EF00. Frame 0 holds counter
            // 0, length + 2, the ID bytes 06 A0 (0xA006), the 16-bit sequence number and two file
            // bytes. Each later frame holds a counter and seven bytes, so 128 bytes take 1 + 18
            // frames (2 + 18 x 7 = 128). Returns false when there is no image or no byte left.
            if (abRadioUpgradeFile == null || iUpgradeFileIndex >= abRadioUpgradeFile.Length)
            {
                return false;
            }

            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.LEN = 8;
            canTxMsg.ID = 0x19EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);

            byte iPacketLength = c_iRadioTransmitPacketLength;
            byte iDataIndex = 0x00;

            // The final packet is cut to what remains. With 104 bytes left the length is 104 and
            // the loop sends 15 more frames.
            if (iUpgradeFileIndex + iPacketLength > abRadioUpgradeFile.Length)
            {
                iPacketLength = (byte)(abRadioUpgradeFile.Length - iUpgradeFileIndex);
            }

            canTxMsg.DATA[0] = iDataIndex++;
            canTxMsg.DATA[1] = (byte)(iPacketLength + 2);
            canTxMsg.DATA[2] = 0x06;
            canTxMsg.DATA[3] = 0xA0;
            canTxMsg.DATA[4] = (byte)((m_uiFileSequenceID & 0x000000FF));
            canTxMsg.DATA[5] = (byte)((m_uiFileSequenceID & 0x0000FF00) >> 8);

            try
            {
                for (int i = 0; i < 2; i++)
                {
                    // A read past the image end throws. The catch lets the frame go out anyway,
                    // and iUpgradeFileIndex has already moved past the end, so the next call
                    // returns false.
                    canTxMsg.DATA[i + 6] = abRadioUpgradeFile[iUpgradeFileIndex++];
                }
            }
            catch (IndexOutOfRangeException e) { }
            rxCANport.Write(ref canTxMsg);

            //Now, since the maximum size of a transmit packet is more than 8 bytes, and the CAN
            //transmit class isn't set up to deal with data > 8 bytes.

            //this just creates another packet and packs data bytes until the required length is
            //reached.
            for (int i = 0; i < iPacketLength - 2; i += 7)
            {
                canTxMsg.DATA[0] = iDataIndex++;
                try
                {
                    for (int j = 0; j < 7; j++)
                    {
                        canTxMsg.DATA[j + 1] = abRadioUpgradeFile[iUpgradeFileIndex++];
                    }
                }
                catch (IndexOutOfRangeException e) { }
                rxCANport.Write(ref canTxMsg); //Send the packet

            }
            // The counters move only after the whole packet is written, and the receive-timeout
            // count is then reset.
            iCurrentTxPacket++;
            m_uiFileSequenceID++;
            ResetRxTimeoutCount();
            return true;
        }

        private bool bSendNextLegacyGNSSFileTransferPacket(int iDeviceIndex)
        {
            // Sends one 223-byte fast packet: 5 header bytes (66 99 12 00 00) plus 218 image
            // bytes. Frame 0 holds the counter, the length, the header and one image byte. Each
            // later frame holds a counter and seven bytes, so a full packet is 1 + 31 frames (1 +
            // 31 x 7 = 218). The state timer is switched off here because the node's loader
            // replies trigger each call.
            rxStateTimer.Enabled = false;
            if (abControllerUpgradeFile == null || iUpgradeFileIndex >= abControllerUpgradeFile.Length)
            {
                return false;
            }

            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;


            int iPacketLength = 223;
            byte iDataIndex = 0x00;
            byte iBufferIndex = 0x07;

            // The last packet shrinks to remaining + 5: 100 bytes left gives a length of 105, of
            // which 100 are image bytes.
            if (iPacketLength > abControllerUpgradeFile.Length - iUpgradeFileIndex + 5)
            {
                iPacketLength = abControllerUpgradeFile.Length - iUpgradeFileIndex + 5;
                if (iPacketLength == 5)
                {
                    return false;
                }
            }

            // The ID carries only the destination byte; the source byte is 0.
            canMsg.ID = 0x08EF0000 + ((uint)byte.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8);
            // (byte)(seq << 5) keeps the sequence's low three bits in the top three bits, so
            // sequence 9 gives 0x20. Later frames carry the plain counter 1, 2, 3 and so on.
            canMsg.DATA[0] = (byte)(m_uiFileSequenceID++ << 5);

            canMsg.DATA[1] = (byte)iPacketLength;
            canMsg.DATA[2] = 0x66;
            canMsg.DATA[3] = 0x99;
            canMsg.DATA[4] = 0x12;
            canMsg.DATA[5] = 0x00;
            canMsg.DATA[6] = 0x00;
            iPacketLength -= 5;

            {
                try
                {
                    while (iPacketLength-- > 0)
                    {
                        canMsg.DATA[iBufferIndex] = abControllerUpgradeFile[iUpgradeFileIndex++];
                        if (++iBufferIndex == 8)
                        {
                            rxCANport.Write(ref canMsg);
                            canMsg.DATA[0] = ++iDataIndex;
                            iBufferIndex = 1;
                        }
                    }
                    // A partly filled last frame goes out with LEN equal to the bytes used; buffer
                    // index 5 sends 5 bytes.
                    if (iBufferIndex > 1)
                    {
                        canMsg.LEN = iBufferIndex;
                        rxCANport.Write(ref canMsg);
                    }
                }
                catch (IndexOutOfRangeException e)
                {
                    canMsg.LEN = iBufferIndex;
                    rxCANport.Write(ref canMsg);
                }
            }
            ResetRxTimeoutCount();
            return true;
        }

        private bool bSendNextLegacyFileTransferPacket(int iDeviceIndex)
        {
            // Sends one Intel HEX record as binary to the fixed ID 0x08FFFE00. The node's
            // legacy_DownloadControl reply triggers the next call.
            rxStateTimer.Enabled = false;
            if (abControllerUpgradeFile == null || iUpgradeFileIndex >= abControllerUpgradeFile.Length)
            {
                return false;
            }

            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];
            canMsg.ID = 0x08FFFE00;
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 0;

            byte iDataIndex    = 0x00;
            byte iPacketLength = 0x00;

            ulong uiByteCounter = (ulong)iUpgradeFileIndex;
            // Counts the record's characters up to LF, skipping ':' but counting CR, then halves
            // count - 1. For ":0400000012345678AB" plus CR that is 19 characters and 9 bytes:
            // count, two address bytes, type, four data bytes and checksum. The scan needs an LF
            // after the record.
            while (abControllerUpgradeFile[uiByteCounter] != 0x0A)
            {
                if (abControllerUpgradeFile[uiByteCounter] != 0x3A)
                {
                    iPacketLength++;
                }
                uiByteCounter++;
            }
            iPacketLength = (byte)((iPacketLength - 1) / 2);

            for (byte i = 0; i < iPacketLength; i++)
            {
                // A ':' met here is skipped without using up a byte. i-- undoes the loop's
                // increment, wrapping through 255 when i is 0.
                if (abControllerUpgradeFile[iUpgradeFileIndex] == 0x3A)
                {
                    iUpgradeFileIndex++;
                    i--;
                    continue;
                }

                if (iDataIndex == 0)
                {
                    if (canMsg.LEN == 0)
                    {
                        // Header of the record's first frame: sequence bits, byte count + 2, and
                        // the device address. With 9 bytes, this frame carries 5 and the next
                        // frame (counter 1) carries the other 4.
                        canMsg.DATA[0] = (byte)(m_uiFileSequenceID++ << 5);
                        canMsg.DATA[1] = (byte)(iPacketLength+2);
                        canMsg.DATA[2] = byte.Parse(lsNMEA2000DeviceList[iDeviceIndex]);
                        canMsg.DATA[3] = (byte)((char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]) << 4) + char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]));
                        canMsg.LEN = 4;
                    }
                    else
                    {
                        canMsg.DATA[canMsg.LEN] = (byte)((char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]) << 4) + char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]));
                        if (++canMsg.LEN == 8)
                        {
                            rxCANport.Write(ref canMsg);
                            canMsg.LEN = 0;
                            iDataIndex++;
                        }
                    }
                }
                else
                {
                    if (canMsg.LEN == 0)
                    {
                        canMsg.DATA[0] = iDataIndex;
                        canMsg.DATA[1] = (byte)((char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]) << 4) + char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]));
                        canMsg.LEN = 2;
                    }
                    else
                    {
                        canMsg.DATA[canMsg.LEN] = (byte)((char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]) << 4) + char2byte((char)abControllerUpgradeFile[iUpgradeFileIndex++]));
                        if (++canMsg.LEN == 8)
                        {
                            rxCANport.Write(ref canMsg);
                            canMsg.LEN = 0;
                            iDataIndex++;
                        }
                    }
                }
            }

            //Remember to send the last partially filled packet.
            if (canMsg.LEN != 0)
            {
                rxCANport.Write(ref canMsg);
            }

            try
            {
                // Moves to the next ':' so the following call starts at the next record. After the
                // last record the index runs to the image length and the catch stops it there, so
                // the next call returns false.
                while (abControllerUpgradeFile[iUpgradeFileIndex] != 0x3A)
                {
                    iUpgradeFileIndex++;
                }
            }
            catch (IndexOutOfRangeException e) { }
            ResetRxTimeoutCount();
            return true;
        }

        /// <summary>
        /// See section 3.3.2
        /// Returns true if transfer is ongoing
        /// </summary>
        public bool bSendNextFileTransferPacket(int iDeviceIndex)
        {
            // Same fast-packet layout as the radio sender, but with up to 240 bytes: 2 + 34 x 7 =
            // 240, so a full packet is 1 + 34 frames. Bytes 06 A0 form the write-response ID
            // 0xA006. A reply with that ID and status 0 makes the reader send the next packet
            // through startNextQuery.
            if (abControllerUpgradeFile == null || iUpgradeFileIndex >= abControllerUpgradeFile.Length)
            {
                return false;
            }

            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.LEN = 8;
            canTxMsg.ID = 0x19EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);

            byte iPacketLength = c_iTransmitPacketLength; //Assume 223 for reference.  TPCANMsg can only transmit 0-8 data bytes.
            byte iDataIndex    = 0x00;
            // Example: a 1000-byte image goes out as packets of 240, 240, 240 and 240, then a
            // final 40.
            if (iUpgradeFileIndex + iPacketLength > abControllerUpgradeFile.Length)
            {
                iPacketLength = (byte)(abControllerUpgradeFile.Length - iUpgradeFileIndex);
            }
            canTxMsg.DATA[0] = iDataIndex++;
            canTxMsg.DATA[1] = (byte)(iPacketLength + 2);
            canTxMsg.DATA[2] = 0x06; //MA
            canTxMsg.DATA[3] = 0xA0; //FC
            canTxMsg.DATA[4] = (byte)((m_uiFileSequenceID & 0x000000FF));
            canTxMsg.DATA[5] = (byte)((m_uiFileSequenceID & 0x0000FF00) >> 8);


            try
            {
                for (int i = 0; i < 2; i++)
                {
                    canTxMsg.DATA[i + 6] = abControllerUpgradeFile[iUpgradeFileIndex++];
                }
            }
            catch (IndexOutOfRangeException e) { }
            rxCANport.Write(ref canTxMsg);

            //Now, since the maximum size of a transmit packet is more than 8 bytes, and the CAN
            //transmit class isn't set up to deal with data > 8 bytes.

            //this just creates another packet and packs data bytes until the required length is
            //reached.
            for (int i = 0; i < iPacketLength - 2; i += 7)
            {
                canTxMsg.DATA[0] = iDataIndex++;
                try
                {
                    for (int j = 0; j < 7; j++)
                    {
                        canTxMsg.DATA[j + 1] = abControllerUpgradeFile[iUpgradeFileIndex++];
                    }
                }
                catch (IndexOutOfRangeException e) { }
                rxCANport.Write(ref canTxMsg); //Send the packet

            }
            iCurrentTxPacket++;
            m_uiFileSequenceID++;
            ResetRxTimeoutCount();
            return true;
        }

        /// <summary>
        /// This is a raw command that is used for all ISO14229 based messages
        /// </summary>
        /// <param name="abData"></param>
        /// <param name="eID"></param>
        /// <param name="bWrite"></param>
        /// <param name="iDeviceIndex"></param>
        public void TransmitRawBytesInIS014229(byte[] abData, eProprietaryCANMessageIDs eID, bool bWrite = false, int iDeviceIndex = 0)
        {
            // Sends abData to the listed device on PGN 0xDA00. A first frame (0x10, length = data
            // + 3) carries 2E E3 09 and three data bytes, then the method waits for the ack flag,
            // then consecutive frames 0x21 to 0x2F follow and wrap to 0x20. The length byte holds
            // the total only while abData has at most 252 bytes. eID and bWrite leave the frames
            // unchanged.
            byte iSequence = 0x21;
            int iDataIndex = 0;
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                canTxMsg.DATA[i] = 0x00;
            }

            canMsg.ID = 0x18DA0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
            canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canMsg.LEN = 8;
            canMsg.DATA[0] = 0x10;
            canMsg.DATA[1] = (byte)(abData.Length + 3);
            canMsg.DATA[2] = 0x2E;
            canMsg.DATA[3] = 0xE3;
            canMsg.DATA[4] = 0x09;

            try
            {
                canMsg.DATA[5] = abData[iDataIndex++];
                canMsg.DATA[6] = abData[iDataIndex++];
                canMsg.DATA[7] = abData[iDataIndex++];
            }
            catch (Exception e) { }
            rxCANport.Write(ref canMsg);

            //240 bytes to send, first packet sends 3 bytes, next 16 send 7, leaving the final 5.  20
            //packets total.

            //wait for ACK
            bWaitForISO14229ACK();

            // Runs while the index is at most the data length. A read past the end is caught, and
            // the frame goes out with its unfilled bytes at zero.
            while (iDataIndex <= abData.Length)
            {
                try
                {
                    for (int i = 0; i < 8; i++)
                    {
                        canMsg.DATA[i] = 0x00;
                    }
                    // Four-bit counter: 0x20 follows 0x2F.
                    if (iSequence > (0x20 + 0x0F))
                    {
                        iSequence = 0x20;
                    }
                    canMsg.DATA[0] = iSequence++;
                    canMsg.DATA[1] = abData[iDataIndex++];
                    canMsg.DATA[2] = abData[iDataIndex++];
                    canMsg.DATA[3] = abData[iDataIndex++];
                    canMsg.DATA[4] = abData[iDataIndex++];
                    canMsg.DATA[5] = abData[iDataIndex++];
                    canMsg.DATA[6] = abData[iDataIndex++];
                    canMsg.DATA[7] = abData[iDataIndex++];
                }
                catch (Exception e) { }

                rxCANport.Write(ref canMsg);
            }
        }



        /// <summary>
        /// This is a raw command that is used for all NMEA2000 based messages
        /// </summary>
        public void TransmitRawBytes(byte[] abData, eProprietaryCANMessageIDs eID, bool bWrite = false, int iDeviceIndex = 0)
        {
            try
            {
                // Fast-packet send on PGN 0x1EF00. Frame 0 holds counter 0, the data length, the
                // command ID low byte first (0x20 ORed into the high byte when bWrite) and four
                // data bytes. Later frames hold a counter and seven zero-padded bytes. With 18
                // bytes: 4, then 7, then 7, and since 18 <= 18 one last frame with only its
                // counter. Any exception, including an empty device list, stops the send silently.
                byte iSequence = 0;
                int iDataIndex = 0;
                int i;
                for (i = 0; i < 8; i++)
                {
                    canTxMsg.DATA[i] = 0x00;
                }

                canTxMsg.ID = 0x19EF0000 + ((uint)uint.Parse(lsNMEA2000DeviceList[iDeviceIndex]) << 8) + (m_uiAddress & 0xFF);
                canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                canTxMsg.DATA[0] = iSequence++;
                canTxMsg.DATA[1] = (byte)(abData.Length);
                canTxMsg.DATA[2] = (byte)((((int)eID) & 0xFF));
                canTxMsg.DATA[3] = (byte)((((int)eID) & 0xFF00) >> 8);
                if (bWrite)
                {
                    canTxMsg.DATA[3] |= 0x20;
                }
                canTxMsg.LEN = 8;

                try
                {
                    canTxMsg.DATA[4] = abData[iDataIndex++];
                    canTxMsg.DATA[5] = abData[iDataIndex++];
                    canTxMsg.DATA[6] = abData[iDataIndex++];
                    canTxMsg.DATA[7] = abData[iDataIndex++];
                }
                catch (Exception e) { }
                rxCANport.Write(ref canTxMsg);

                while (iDataIndex <= abData.Length)
                {
                    try
                    {
                        for (i = 0; i < 8; i++)
                        {
                            canTxMsg.DATA[i] = 0x00;
                        }
                        canTxMsg.DATA[0] = iSequence++;
                        canTxMsg.DATA[1] = abData[iDataIndex++];
                        canTxMsg.DATA[2] = abData[iDataIndex++];
                        canTxMsg.DATA[3] = abData[iDataIndex++];
                        canTxMsg.DATA[4] = abData[iDataIndex++];
                        canTxMsg.DATA[5] = abData[iDataIndex++];
                        canTxMsg.DATA[6] = abData[iDataIndex++];
                        canTxMsg.DATA[7] = abData[iDataIndex++];
                    }
                    catch (Exception e) { }
                    rxCANport.Write(ref canTxMsg);
                }
            }
            catch (Exception e)
            {
                //Just ignore it, this will get called sometimes if the receiver isn't there
                //which removes it from the device list causing this to break.
            }
        }

        public void TransmitRawBytes(byte[] abData)
        {
            // Sends with gnss_bootloader_message_response (0xA007), which already carries bit
            // 0x2000, and no further write bit.
            this.TransmitRawBytes(abData, eProprietaryCANMessageIDs.gnss_bootloader_message_response);
        }

        public void TransmitRawBytes(string sData)
        {
            // Encoding.ASCII turns characters above 0x7F into '?'.
            this.TransmitRawBytes(Encoding.ASCII.GetBytes(sData));
        }
        public void TransmitRawBytes(string sData, eProprietaryCANMessageIDs eID)
        {
            this.TransmitRawBytes(Encoding.ASCII.GetBytes(sData), eID);
        }

        public void FindReceiver(string sPortName, string sPortDescription, bool bAutoBaud, string sBaudRate)
        {
            // Acts only while no adapter is open. On a failed Initialize it records the error,
            // disposes the receive-timeout timer and returns without starting polling. On success
            // it starts the 5 ms read polling, broadcasts the address-claim request and enters
            // _Searching with a 2 s state timer. sPortName is used only in the error text, and
            // bAutoBaud is not read.
            if (rxCANport.GetDeviceType() == TPCANHandle.PCAN_NONEBUS)
            {
                rxCANport.SetDeviceType(sPortDescription);
                rxCANport.SetSearchBaudRate(sBaudRate);
                if (rxCANport.Initialize() != 0)
                {
                    this.eReceiverStatus = eReceiverPort_Status._Error;
                    this.sErrorString = PM3.Properties.Resources.FailedToInitialize + " " + sPortName;
                    this.rxTimeout.Dispose();
                    return;
                }

                rxReadTimer.Enabled = true;
                this.ResetRxTimeoutCount();
                this.sMyPortDescription = sPortDescription;
                this.WriteStandardBusQuery();
                this.eReceiverStatus = eReceiverPort_Status._Searching;
                this.vResetStateTimer(2000);
            }
        }

        private void vResetStateTimer(int iInterval)
        {
            // Replaces the state timer instead of changing its interval, so the next tick comes a
            // full interval after this call. System.Timers.Timer repeats by default, so the state
            // keeps ticking at this interval until the timer is replaced or disabled. Exceptions
            // are swallowed.
            try
            {
                rxStateTimer.Dispose();
                rxStateTimer = new System.Timers.Timer(iInterval);
                rxStateTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.rxStateTimer_Elapsed);
                rxStateTimer.Enabled = true;
            }
            catch (Exception fe)
            {
            }
        }

        private void rxStateTimer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // The state machine. Timer ticks pass the timer as sender; startNextQuery passes null,
            // so states that test sender can tell a reply-driven step (null) from a tick
            // (non-null). Most states send a query and rearm the timer, so they poll again until
            // the reply fills the field they wait for.
            lock (oStateLock)
            switch (this.eReceiverStatus)
            {
                // The terminal states stop the timer and drop both upgrade images, which also
                // turns any late packet request into a no-op.
                case eReceiverPort_Status._Idle:
                case eReceiverPort_Status._Done:
                case eReceiverPort_Status._Error:
                case eReceiverPort_Status._ReceiverNotFound:
                    //Nothing left to do, stop the timers and release the upgrade files.
                    this.rxStateTimer.Enabled = false;
                    this.rxTimeout.Dispose();
                    this.abControllerUpgradeFile = null;
                    this.abRadioUpgradeFile = null;
                    break;
                case eReceiverPort_Status._Searching:
                    // Until an NMEA 2000 node has claimed an address, the claim request is
                    // repeated on every tick.
                    if (this.lsNMEA2000DeviceList.Count == 0)
                    {
                        this.WriteStandardBusQuery();
                        if(this.lsCANopenDeviceList.Count > 0 )
                        {
                            // CANopen traffic was seen. The timer is paused so the queries and the
                            // prompt below do not overlap with further ticks.
                            this.rxStateTimer.Enabled = false; //While we check for NMEA2000 or CANopen.

                            if (this.uiHGNSSCANopenNodeID == 0) //No CANopen device found with Dalnofen vendor ID.
                            {
                                //Query them all to find out what they are
                                foreach (string sNode in this.lsCANopenDeviceList)
                                {
                                    // Each listed node gets the vendor query. A matching reply
                                    // sets uiHGNSSCANopenNodeID, so a later tick takes the prompt
                                    // branch.
                                    uint uiNode = uint.Parse(sNode);
                                    this.CANopen_SendQuery_VendorID(uiNode);
                                }
                            }
                            else
                            {
                                bool bRxTimeoutWasEnabled = this.rxTimeout.Enabled;
                                // The receive timeout is paused while the modal prompt is open and
                                // restored to its earlier state afterwards.
                                this.rxTimeout.Enabled = false; //Don't already us to time out while we're asking the user what to do.
                                this.bUserPromptOpen = true;
                                //Dalnofen custom CANopen node.  Ask the user what he wants to do with it.
                                if (MessageBox.Show(PM3.Properties.Resources.FoundCANopenRx1 + " " + uiHGNSSCANopenNodeID.ToString()
                                    + "\r\n\r\n" + PM3.Properties.Resources.FoundCANopenRx2 + "\r\n\r\n"
                                    + PM3.Properties.Resources.FoundCANopenRx3 + "\r\n\r\n"
                                    + PM3.Properties.Resources.FoundCANopenRx4 + "\r\n\r\n"
                                    , this.GetType().Assembly.GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    //Switch to NMEA2000 mode is what the user wants to do.
                                    CANopen_SetCANModeNMEA2000(uiHGNSSCANopenNodeID);

                                    Thread.Sleep(5000); //Give it a few seconds to reboot.

                                    // Clearing the CANopen list sends later ticks back to waiting
                                    // for NMEA 2000 claims. The 5 s sleep above runs on this timer
                                    // thread with oStateLock held.
                                    this.lsCANopenDeviceList.Clear();
                                    this.ResetRxTimeoutCount();
                                }
                                else
                                {
                                    //The user doesn't want to switch to NMEA2000.
                                    this.sErrorString = PM3.Properties.Resources.CANopenReceiver;
                                    this.eReceiverStatus = eReceiverPort_Status._Error;
                                }
                                this.bUserPromptOpen = false; //Not doing this first is an ordering error.
                                if (this.bDisconnectAfterPrompt)
                                {
                                    // Disconnect was asked for while the prompt was open. The node
                                    // ID is cleared first so Disconnect does not ask about CANopen
                                    // again.
                                    this.uiHGNSSCANopenNodeID = 0;
                                    this.Disconnect();
                                    return; //The class has been disconnected and everything reinitialized, only thing left is to get out.
                                }
                                this.rxTimeout.Enabled = bRxTimeoutWasEnabled;
                            }

                            //Things are set either way, restart the timer.
                            this.rxStateTimer.Enabled = true;

                            return;
                        }
                    }
                    else
                    {
                        // A node is listed: pick our own address, then ask for the controller
                        // version and poll once a second.
                        this.eReceiverStatus = eReceiverPort_Status._CheckingReceiverType;
                        this.SelectSelfAddress();
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.version_num);
                        this.vResetStateTimer(1000);
                    }
                    break;
                case eReceiverPort_Status._CheckingReceiverType:
                    // sControllerVersion is filled by a version_num reply or a legacy loader info
                    // reply, so both queries go out on each tick. After more than 10 misses (the
                    // 11th tick) the receiver is reported as not found.
                    if (this.sControllerVersion.Length == 0)
                    {
                        WriteGenericQueryMessage(eProprietaryCANMessageIDs.version_num);
                        WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_LoaderInfoRequest);
                        if (++this.iControllerRetryCount > 10)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._ReceiverNotFound;
                        }
                    }
                    else
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingApplicationType;
                        this.rxStateTimer.Enabled = false;
                        // Version known: ask for the application and receiver type 500 ms apart,
                        // using the legacy queries for legacy receivers. The timer stays off
                        // during those sleeps and is rearmed at 1 s below.
                        if (bLegacyReceiver == false)
                        {
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.app);
                            Thread.Sleep(c_iThreadSleep);
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.rxtype);
                            Thread.Sleep(c_iThreadSleep);
                        }
                        else
                        {
                            this.WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_FirmwareVersion);
                            Thread.Sleep(c_iThreadSleep);
                            this.WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_AppDetails);
                            Thread.Sleep(c_iThreadSleep);
                        }
                    }
                    vResetStateTimer(1000);
                    break;
                case eReceiverPort_Status._CheckingApplicationType:
                    // Waits until an app reply supplies both a name and a nonzero slot, and
                    // resends the same pair of queries until then. Legacy receivers then move to
                    // _CheckingController with a product information request; the others ask for
                    // extended_ji to read the application version.
                    if (this.sReceiverAppName_InUse.Length == 0 || this.iReceiverAppSlot_InUse == 0)
                    {
                        this.rxStateTimer.Enabled = false;
                        if (bLegacyReceiver == false)
                        {
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.app);
                            Thread.Sleep(c_iThreadSleep);
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.rxtype);
                            Thread.Sleep(c_iThreadSleep);
                        }
                        else
                        {
                            this.WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_FirmwareVersion);
                            Thread.Sleep(c_iThreadSleep);
                            this.WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_AppDetails);
                            Thread.Sleep(c_iThreadSleep);
                        }
                    }
                    else
                    {
                        if (bLegacyReceiver == true)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._CheckingController;
                            this.rxStateTimer.Enabled = false;
                            this.WriteProductInfoRequest();
                            Thread.Sleep(c_iThreadSleep);
                        }
                        else
                        {
                            this.eReceiverStatus = eReceiverPort_Status._CheckingApplicationVersion;
                            this.rxStateTimer.Enabled = false;
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.extended_ji);
                            Thread.Sleep(c_iThreadSleep);
                        }
                    }
                    this.vResetStateTimer(1000);
                    break;
                case eReceiverPort_Status._CheckingApplicationVersion:
                    //Need to verify that we have type for the first app, and version for this app
                    if (this.sReceiverVersion.Length != 0 || this.sReceiverAppName_InUse == this.GetAppName(0))
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingSysver;
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.sysver);
                    }
                    else
                    {
                        this.rxStateTimer.Enabled = false;
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.extended_ji);
                        Thread.Sleep(c_iThreadSleep);
                    }
                    this.vResetStateTimer(1000);
                    break;
                case eReceiverPort_Status._CheckingSysver:
                    //Need to verify that we have sysver for this receiver
                    if (this.iReceiverSysver != -1)
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingController;
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.version_name);
                    }
                    else
                    {
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.sysver);
                    }
                    this.vResetStateTimer(1000);
                    break;
                case eReceiverPort_Status._CheckingController:
                    // A null sender means a reply arrived through startNextQuery, and the
                    // controller name decides between the radio checks and _Done. A tick means a
                    // missed reply: it retries while iControllerRetryCount stays below 10 after
                    // the increment. That counter is shared with _CheckingReceiverType and is
                    // reset only by Reinitialize, the address-claim recovery and
                    // _ControllerTransferComplete.
                    if (sender == null)
                    {
                        // Names with this prefix go on to the radio checks 100 ms later; all other
                        // names end in _Done.
                        if (sControllerName.StartsWith("VA320") == true)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._CheckingRadioVersion;
                            this.vResetStateTimer(100);
                        }
                        else
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                        return;
                    }
                    else if (++this.iControllerRetryCount < 10)
                    {
                        if (this.bLegacyReceiver)
                        {
                            this.WriteProductInfoRequest();
                        }
                        else
                        {
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.version_num);
                        }
                        this.vResetStateTimer(1000);
                    }
                    else
                    {
                        this.eReceiverStatus = eReceiverPort_Status._Error;
                        // The error text depends on whether the receiver uses the legacy protocol.
                        if (bLegacyReceiver == true)
                        {
                            this.sErrorString = "Power cycle Rx to complete upgrade";
                        }
                        else
                        {
                            this.sErrorString = PM3.Properties.Resources.FailedToGetControllerInfo;
                        }
                    }
                    // Reached only from the retry and failure branches. This 1.5 s rearm replaces
                    // the 1 s one set by the retry branch.
                    this.vResetStateTimer(1500);
                    break;

                    
                case eReceiverPort_Status._ActivateControllerUpgrade:
                case eReceiverPort_Status._ActivateLegacyControllerUpgrade:
                case eReceiverPort_Status._ActivateLegacyGNSSUpgrade:
                    // These states wait for the node's file_transfer_details or loader replies,
                    // which either change the state or switch the timer off. A tick here means the
                    // 7.5 s window set by StartUpgrade passed without such a reply, so the upgrade
                    // fails; a null sender leaves the state alone.
                    if (sender != null)
                    {
                        this.eReceiverStatus = eReceiverPort_Status._Error;
                        this.sErrorString = PM3.Properties.Resources.FailedToStartDownload;
                    }
                    break;
                case eReceiverPort_Status._ControllerFileUpgrading:
                    {
                        if (this.abControllerUpgradeFile == null) break;
                        // The 5 s rearm comes before the send, so each packet gets a fresh window.
                        // A tick also sends the following packet when no reply has come.
                        this.vResetStateTimer(5000);
                        if (!this.bSendNextFileTransferPacket(0))
                        {
                            //Didn't have anything to send.
                            //Tell the receiver we're done sending the file.
                            iCurrentTxPacket = GetTotalUpgradeTransmitPackets();
                            this.WriteEndFileTransferMessage(0);

                            //Now our status should be transfer corrupt or successful
                            this.eReceiverStatus = eReceiverPort_Status._ControllerTransferComplete;
                            // These controller names get a 15 s wait before the version check;
                            // other names keep the 5 s timer set above.
                            if (sControllerName.StartsWith("VA320") == true || sControllerName.StartsWith("A326") == true)
                            {
                                this.vResetStateTimer(15000);
                            }
                        }
                    }
                    break;
                case eReceiverPort_Status._ControllerTransferComplete:
                    {
                        if (this.abControllerUpgradeFile == null) break;
                        // Asks for the controller version again after the transfer; the reply or
                        // later ticks move _CheckingController to _Done or to an error. A repeat
                        // address claim from the restarted node also reaches this case through
                        // startNextQuery. Clearing sControllerVersion and the retry count starts
                        // that check afresh.
                        this.eReceiverStatus = eReceiverPort_Status._CheckingController;
                        if (this.bLegacyReceiver)
                        {
                            this.WriteLegacyQueryMessage(eProprietaryCANMessageIDs.legacy_LoaderInfoRequest);
                        }
                        else
                        {
                            this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.version_num);
                        }
                        this.iControllerRetryCount = 0;
                        this.sControllerVersion = "";
                        this.ClearUpgradeStrings();
                        this.vResetStateTimer(1500);
                    }
                    break;
                case eReceiverPort_Status._RadioTransferingFile:
                    {
                        // This case does not rearm the timer. Radio packets advance only when a
                        // write-response reply with status 0 calls startNextQuery.
                        if (this.abRadioUpgradeFile == null) return;
                        if (!this.bSendNextRadioFileTransferPacket(0))
                        {
                            //Didn't have anything to send.
                            //Tell the receiver we're done sending the file.
                            iCurrentTxPacket = GetTotalUpgradeTransmitPackets();
                            this.WriteEndRadioTransferMessage(0);

                            // The node later reports completion through file_transfer_details.
                            // Emptying the radio fields makes the radio checks read new values.
                            this.eReceiverStatus = eReceiverPort_Status._RadioPerformingUpgrade;
                            this.InitializeRadioVariables();
                        }
                    }
                    break;
                case eReceiverPort_Status._CheckingRadioVersion:
                    // Each radio state asks for one value every 250 ms until it appears, then
                    // moves on after 100 ms. More than five misses in total across the four states
                    // ends the checks at _Done.
                    if (sUHFradioVersion == "")
                    {
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.UHFradio_VersionString);
                        this.vResetStateTimer(250);

                        if (++iRadioRetryCount > 5)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                    }
                    else
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingRadioSerialNumber;
                        this.vResetStateTimer(100);
                    }
                    break;
                case eReceiverPort_Status._CheckingRadioSerialNumber:
                    if (this.sUHFradioSerialNumber == "")
                    {
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.UHFradio_SerialNumber);
                        this.vResetStateTimer(250);

                        if (++iRadioRetryCount > 5)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                    }
                    else
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingRadioFrequency;
                        this.vResetStateTimer(100);
                    }
                    break;
                case eReceiverPort_Status._CheckingRadioFrequency:
                    if (this.dUHFradioFrequency == 0)
                    {
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.UHFradio_Frequency);
                        this.vResetStateTimer(250);

                        if (++iRadioRetryCount > 5)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                    }
                    else
                    {
                        this.eReceiverStatus = eReceiverPort_Status._CheckingRadioMode;
                        this.vResetStateTimer(100);
                    }
                    break;
                case eReceiverPort_Status._CheckingRadioMode:
                    if (this.iUHFradioMode == -1)
                    {
                        this.WriteGenericQueryMessage(eProprietaryCANMessageIDs.UHFradio_Mode);
                        this.vResetStateTimer(250);

                        if (++iRadioRetryCount > 5)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                    }
                    else
                    {
                        // All radio values are known; the shared retry count starts from 0 for the
                        // next round.
                        this.eReceiverStatus = eReceiverPort_Status._Done;
                        this.iRadioRetryCount = 0;
                        this.vResetStateTimer(100);
                    }
                    break;
                case eReceiverPort_Status._SwappingApps:
                    //Have to wait for the Rx to reboot, then fall through to the normal state once we
                    //know that it has rebooted.
                    if (this.uiSwapRxApps != 0)
                    {
                        this.uiSwapRxApps = 0;
                        this.vResetStateTimer(15000);
                        break;
                    }
                    this.eReceiverStatus = eReceiverPort_Status._CheckingReceiverType;
                    this.startNextQuery();
                    break;
                default:
                    //No reason for us to be here, if it happens, let's just not do anything.
                    break;
            }
        }

        private bool bPackMultiframeMessage(TPCANMsg canMsg)
        {
            // Collects fast-packet frames into lbMultiFrameMessage. An empty buffer marks a first
            // frame: byte 1 minus 2 is the expected size, bytes 2-3 are the command ID and bytes
            // 4-7 are the first payload. Later frames add bytes 1-7, and byte 0 is ignored.
            // Returns true once at least the expected count is held: byte 1 = 20 expects 18,
            // reached at 4 + 7 + 7 on the third frame. The caller must clear the buffer
            // afterwards.
            if (lbMultiFrameMessage.Count == 0)
            {
                //First frame holds the length and message ID
                lbMultiFrameMessage.Clear();
                // A length byte of 2 or less gives an expected size of 0 or below, so the first
                // frame alone completes the message.
                iMultiframe_ExpectedBytes = canMsg.DATA[1] - 2;
                iMultiFrame_MessageID = canMsg.DATA[2] + (canMsg.DATA[3] << 8);
                lbMultiFrameMessage.Add(canMsg.DATA[4]);
                lbMultiFrameMessage.Add(canMsg.DATA[5]);
                lbMultiFrameMessage.Add(canMsg.DATA[6]);
                lbMultiFrameMessage.Add(canMsg.DATA[7]);
            }
            else
            {
                lbMultiFrameMessage.Add(canMsg.DATA[1]);
                lbMultiFrameMessage.Add(canMsg.DATA[2]);
                lbMultiFrameMessage.Add(canMsg.DATA[3]);
                lbMultiFrameMessage.Add(canMsg.DATA[4]);
                lbMultiFrameMessage.Add(canMsg.DATA[5]);
                lbMultiFrameMessage.Add(canMsg.DATA[6]);
                lbMultiFrameMessage.Add(canMsg.DATA[7]);
            }

            if (lbMultiFrameMessage.Count >= iMultiframe_ExpectedBytes)
            {
                return true;
            }
            return false;
        }

        private bool bCheckMultiFrameReply(TPCANMsg canMsg)
        {
            // Returns bPackMultiframeMessage's result unchanged.
            if (bPackMultiframeMessage(canMsg))
            {
                return true;
            }
            return false;
        }

        private void startNextQuery()
        {
            // Runs the state handler now on the calling thread, usually the reader, after swapping
            // in a disabled 500 ms timer. The handler's own vResetStateTimer call, if it makes
            // one, arms the next tick. The null sender marks the call as reply-driven.
            lock (oStateLock)
            {
                rxStateTimer.Dispose();
                rxStateTimer = new System.Timers.Timer(500);
                rxStateTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.rxStateTimer_Elapsed);
                rxStateTimer.Enabled = false;
                rxStateTimer_Elapsed(null, null);
            }
        }

        private void rxReadTimer_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is off while the queue drains so ticks cannot overlap, and it is turned
            // back on once the loop ends. A Read exception returns with the timer still off, which
            // stops polling.
            rxReadTimer.Enabled = false;
            TPCANMsg canMsg;
            int iReadResult;
            do
            {
                try
                {
                    iReadResult = rxCANport.Read(out canMsg);
                }
                catch (Exception)
                {
                    return;
                }

                // Only successful reads with at least one data byte are handled here.
                if (iReadResult == 0 && canMsg.LEN != 0)
                {
                    if (canMsg.MSGTYPE == TPCANMessageType.PCAN_MESSAGE_EXTENDED)
                    {
                        // The PGN is bits 8-24 and the source is the low byte. ID 0x18EF1C05 gives
                        // PGN 0xEF1C and source 5, which counts as addressed to us when our
                        // address is 0x1C.
                        uint uiPGN = (canMsg.ID & 0x01FFFF00) >> 8;
                        uint uiSourceAddress = canMsg.ID & 0xFF;

                        // Address claims sent to us or to everyone. Only claims whose byte 5 is
                        // 0x91 are used.
                        if (uiPGN == 0xEE00 + m_uiAddress || uiPGN == 0xEEFF)
                        {
                            //Address claim
                            if (canMsg.DATA[5] == 0x91)
                            {
                                // A new source is listed. A repeat claim from a listed node is
                                // read as that node restarting, and the branch below that matches
                                // the current state resumes the flow.
                                if (!lsNMEA2000DeviceList.Contains(uiSourceAddress.ToString()))
                                {
                                    lsNMEA2000DeviceList.Add(uiSourceAddress.ToString());
                                }
                                else if (this.eReceiverStatus == eReceiverPort_Status._ControllerTransferComplete)
                                {
                                    // After a controller transfer, the restart leads straight to
                                    // the version check.
                                    this.startNextQuery();
                                }
                                else if (this.eReceiverStatus == eReceiverPort_Status._Error || this.eReceiverStatus == eReceiverPort_Status._ProgrammingLegacyGNSSUpgrade)
                                {
                                    // After an error or during a legacy GNSS install, a restart
                                    // begins identification again and raises
                                    // ReceiverStatusChanged.
                                    this.eReceiverStatus = eReceiverPort_Status._CheckingReceiverType;
                                    this.sControllerVersion = "";
                                    this.sReceiverUpgradeVersion = "";
                                    this.iControllerRetryCount = 0;
                                    this.startNextQuery();
                                    if (kf != null)
                                    {
                                        kf(this, EventArgs.Empty);
                                    }
                                }
                                else if (this.eReceiverStatus == eReceiverPort_Status._RightARMactive && !raProgrammer.Active)
                                {
                                    // Once the RightARM programmer is inactive, a restart means
                                    // the new image is running. Identification resumes after 15 s
                                    // for these controller names or 3.5 s otherwise, and
                                    // bWaitForNewRxVersion lets the rxtype reply decide about an
                                    // app swap.
                                    this.eReceiverStatus = eReceiverPort_Status._CheckingReceiverType;
                                    if (sControllerName.StartsWith("VA320") || sControllerName.StartsWith("A326"))
                                    {
                                        this.vResetStateTimer(15000);
                                    }
                                    else
                                    {
                                        this.vResetStateTimer(3500);
                                    }
                                    this.bWaitForNewRxVersion = true;
                                }
                            }
                        }
                        else if (uiPGN == 0x1EF00 + m_uiAddress || uiPGN == 0x1EFFF)
                        {
                            //Proprietary multi-frame messages
                            if (bPackMultiframeMessage(canMsg))
                            {
                                switch ((eProprietaryCANMessageIDs)iMultiFrame_MessageID)
                                {
                                    case eProprietaryCANMessageIDs.version_name:
                                        this.sControllerName = Encoding.ASCII.GetString(lbMultiFrameMessage.ToArray());
                                        // Characters from the given trim set are removed from the
                                        // end of the name.
                                        this.sControllerName = this.sControllerName.TrimEnd("ÿ?".ToCharArray());
                                        this.startNextQuery();
                                        break;
                                    case eProprietaryCANMessageIDs.file_transfer_packet:
                                    case eProprietaryCANMessageIDs.file_transfer_packet_write_response:
                                        // The status comes from byte 4 of the frame that completed
                                        // the message. 0 sends the next packet through
                                        // startNextQuery, 1 and 2 map to specific errors, and any
                                        // other value maps to a general one.
                                        switch (canMsg.DATA[4])
                                        {
                                            case 0:
                                                this.startNextQuery();
                                                break;
                                            case 1:
                                                this.eReceiverStatus = eReceiverPort_Status._Error;
                                                this.sErrorString = PM3.Properties.Resources.DataSaveError;
                                                break;
                                            case 2:
                                                this.eReceiverStatus = eReceiverPort_Status._Error;
                                                this.sErrorString = PM3.Properties.Resources.OutOfSequenceError;
                                                break;
                                            default:
                                                this.eReceiverStatus = eReceiverPort_Status._Error;
                                                this.sErrorString = PM3.Properties.Resources.UndefinedTransferError;
                                                break;
                                        }
                                        break;
                                    case eProprietaryCANMessageIDs.extended_ji:
                                        using (BinaryReader br = new BinaryReader(new MemoryStream(lbMultiFrameMessage.ToArray(), false)))
                                        {
                                            // The first 7 payload bytes are skipped. Printable
                                            // characters from 0x21 to 0x7A are then read as the
                                            // version, stopping at the first other byte or at the
                                            // end, where PeekChar returns -1. A decoding exception
                                            // leaves whatever was read so far.
                                            br.BaseStream.Seek(7, SeekOrigin.Begin);
                                            this.sReceiverVersion = "";
                                            try
                                            {
                                                while (br.PeekChar() >= 0x21 && br.PeekChar() <= 0x7A)
                                                {
                                                    this.sReceiverVersion += br.ReadChar();
                                                }
                                                this.sReceiverVersion = this.sReceiverVersion.TrimEnd("\r\n\0".ToCharArray());
                                            }
                                            catch (Exception) { }
                                        }
                                        break;
                                    case eProprietaryCANMessageIDs.gnss_bootloader_message_response:
                                        // Bootloader status arrives as four bytes. Only while
                                        // RightARM is active, and unless bytes 1-3 are all 0xFF,
                                        // they are rebuilt into a RightARM command (ID, second
                                        // byte, 16-bit status low first), given a checksum, and
                                        // fed byte by byte to raProgrammer.Process.
                                        if (lbMultiFrameMessage.Count == 4
                                            && !(lbMultiFrameMessage[3] == 0xFF && lbMultiFrameMessage[2] == 0xFF && lbMultiFrameMessage[1] == 0xFF)
                                            && this.eReceiverStatus == eReceiverPort_Status._RightARMactive)
                                        {
                                            RightARM.Command raCommand = new RightARM.Command();
                                            raCommand.abData = new byte[1];
                                            raCommand.msgHeader.bStartChar = 0x02;
                                            raCommand.msgHeader.byDum = 0;
                                            raCommand.msgHeader.wDummy = 0;
                                            raCommand.msgHeader.wMsgSize = 17;
                                            raCommand.msgHeader.wMsgSeqNumber = 0;
                                            raCommand.cmdHeader.bId = lbMultiFrameMessage[0];
                                            raCommand.cmdHeader.bUndefine = lbMultiFrameMessage[1];
                                            raCommand.cmdHeader.wStatus = (ushort)(lbMultiFrameMessage[2] + (lbMultiFrameMessage[3] << 8));
                                            raCommand.abData[0] = 0x03;
                                            byte[] abCommandBytes = raProgrammer.computeChecksumAndGetBytes(raCommand);
                                            foreach (byte bTemp in abCommandBytes)
                                            {
                                                raProgrammer.Process(bTemp, false);
                                            }
                                        }
                                        break;
                                    case eProprietaryCANMessageIDs.UHFradio_VersionString:
                                        using (BinaryReader br = new BinaryReader(new MemoryStream(lbMultiFrameMessage.ToArray(), false)))
                                        {
                                            // The version text gets a fixed prefix followed by the
                                            // printable characters of the reply.
                                            this.sUHFradioVersion = "P400 ";
                                            try
                                            {
                                                while (br.PeekChar() >= 0x21 && br.PeekChar() <= 0x7A)
                                                {
                                                    this.sUHFradioVersion += br.ReadChar();
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                        break;
                                    case eProprietaryCANMessageIDs.UHFradio_SerialNumber:
                                        using (BinaryReader br = new BinaryReader(new MemoryStream(lbMultiFrameMessage.ToArray(), false)))
                                        {
                                            this.sUHFradioSerialNumber = "";
                                            try
                                            {
                                                while (br.PeekChar() >= 0x21 && br.PeekChar() <= 0x7A)
                                                {
                                                    this.sUHFradioSerialNumber += br.ReadChar();
                                                }
                                            }
                                            catch (Exception) { }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                lbMultiFrameMessage.Clear();
                            }
                        }
                        else if (uiPGN == 0xEF00 + m_uiAddress || uiPGN == 0xEFFF)
                        {
                            //Proprietary single frame messages
                            int iCommand = canMsg.DATA[0] + (canMsg.DATA[1] << 8);
                            switch ((eProprietaryCANMessageIDs)iCommand)
                            {
                                case eProprietaryCANMessageIDs.version_num:
                                    this.sControllerVersion = canMsg.DATA[2].ToString() + "." + canMsg.DATA[3].ToString() + "." + canMsg.DATA[4].ToString() + "." + canMsg.DATA[5].ToString();
                                    this.sControllerBootVersion = canMsg.DATA[6].ToString() + "." + canMsg.DATA[7].ToString();
                                    this.startNextQuery();
                                    break;
                                case eProprietaryCANMessageIDs.rxreset:
                                case eProprietaryCANMessageIDs.rxreset_error:
                                    // Only the rxreset_error form (high byte 0x40) with byte 2
                                    // equal to 1 counts as a loader failure.
                                    if (canMsg.DATA[1] == 0x40 && canMsg.DATA[2] == 0x01)
                                    {
                                        this.sErrorString = "Failed to init Rx loader";
                                        this.eReceiverStatus = eReceiverPort_Status._Error;
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.app:
                                    // Byte 2 names the app in use, byte 3 the other app and byte 4
                                    // the slot in use; _CheckingApplicationType waits for a name
                                    // and a nonzero slot.
                                    this.sReceiverAppName_InUse = GetAppName(canMsg.DATA[2]);
                                    this.sReceiverAppName_Other = GetAppName(canMsg.DATA[3]);
                                    this.iReceiverAppSlot_InUse = canMsg.DATA[4];
                                    break;
                                case eProprietaryCANMessageIDs.file_transfer_details:
                                    // The controller image is checked first: byte 2 = 1 accepts
                                    // the transfer and starts the packets, and any other value
                                    // fails with that code in the message. For a radio image, 3
                                    // and 3 in bytes 2-3 trigger a re-read of the radio details
                                    // after a 2 s pause on the reader thread.
                                    if (this.abControllerUpgradeFile != null)
                                    {
                                        if (canMsg.DATA[2] == 1)
                                        {
                                            this.eReceiverStatus = eReceiverPort_Status._ControllerFileUpgrading;
                                            this.startNextQuery();
                                        }
                                        else
                                        {
                                            this.eReceiverStatus = eReceiverPort_Status._Error;
                                            this.sErrorString = PM3.Properties.Resources.FileTransferCouldNotTransfer + " " + canMsg.DATA[2].ToString();
                                        }
                                    }
                                    else if (this.abRadioUpgradeFile != null)
                                    {
                                        if (canMsg.DATA[2] == 1)
                                        {
                                            this.eReceiverStatus = eReceiverPort_Status._RadioTransferingFile;
                                            this.startNextQuery();
                                        }
                                        else if (canMsg.DATA[2] == 3 && canMsg.DATA[3] == 3)
                                        {
                                            this.ClearUpgradeStrings();
                                            this.InitializeRadioVariables();
                                            this.eReceiverStatus = eReceiverPort_Status._CheckingRadioVersion;
                                            Thread.Sleep(2000);
                                            this.startNextQuery();
                                        }
                                        else
                                        {
                                            this.eReceiverStatus = eReceiverPort_Status._Error;
                                            this.sErrorString = PM3.Properties.Resources.FileTransferCouldNotTransfer + " " + canMsg.DATA[2].ToString();
                                        }
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.gnss_bootloader_reply:
                                    try
                                    {
                                        // Same rebuild as the multi-frame bootloader status, but
                                        // taken from bytes 2-5 of a single frame and without the
                                        // state or 0xFF checks. Any exception is swallowed.
                                        RightARM.Command raCommand = new RightARM.Command();
                                        raCommand.abData = new byte[1];
                                        raCommand.msgHeader.bStartChar = 0x02;
                                        raCommand.msgHeader.byDum = 0;
                                        raCommand.msgHeader.wDummy = 0;
                                        raCommand.msgHeader.wMsgSize = 17;
                                        raCommand.msgHeader.wMsgSeqNumber = 0;
                                        raCommand.cmdHeader.bId = canMsg.DATA[2];
                                        raCommand.cmdHeader.bUndefine = canMsg.DATA[3];
                                        raCommand.cmdHeader.wStatus = (ushort)(canMsg.DATA[4] + (canMsg.DATA[5] << 8));
                                        raCommand.abData[0] = 0x03;
                                        byte[] abCommandBytes = raProgrammer.computeChecksumAndGetBytes(raCommand);
                                        foreach (byte bTemp in abCommandBytes)
                                        {
                                            raProgrammer.Process(bTemp, false);
                                        }
                                    }
                                    catch (Exception) { }
                                    break;
                                case eProprietaryCANMessageIDs.appVersion:
                                    // Bytes 2 and 3 become characters around a dot, then bytes 4-7
                                    // are added as characters, skipping 0xFF: '1', '2', 'a', FF,
                                    // FF, FF gives 1.2a.
                                    this.sReceiverVersion = Convert.ToChar(canMsg.DATA[2]).ToString();
                                    this.sReceiverVersion += ".";
                                    this.sReceiverVersion += Convert.ToChar(canMsg.DATA[3]).ToString();
                                    for (int i = 4; i < 8; i++)
                                    {
                                        if (canMsg.DATA[i] != 0xFF)
                                        {
                                            this.sReceiverVersion += Convert.ToChar(canMsg.DATA[i]).ToString();
                                        }
                                    }
                                    this.startNextQuery();
                                    break;
                                case eProprietaryCANMessageIDs.sysver:
                                    // Any byte from 0 to 255 replaces the -1 marker.
                                    this.iReceiverSysver = canMsg.DATA[2];
                                    this.startNextQuery();
                                    break;
                                case eProprietaryCANMessageIDs.rxtype:
                                    // Four bytes as characters. A zero byte means no valid type:
                                    // while waiting for a new image it restarts identification,
                                    // otherwise the type shows "Unknown". After an upgrade, a full
                                    // type with a swap pending sends the app command (00 00 and
                                    // the target slot) and keeps bWaitForNewRxVersion true, so the
                                    // next rxtype after the reboot ends the wait. startNextQuery
                                    // runs only when no wait remains.
                                    this.sReceiverType = Convert.ToChar(canMsg.DATA[2]).ToString() + Convert.ToChar(canMsg.DATA[3]).ToString()
                                        + Convert.ToChar(canMsg.DATA[4]).ToString() + Convert.ToChar(canMsg.DATA[5]).ToString();
                                    if (canMsg.DATA[2] == 0 || canMsg.DATA[3] == 0 || canMsg.DATA[4] == 0 || canMsg.DATA[5] == 0)
                                    {
                                        if (this.bWaitForNewRxVersion)
                                        {
                                            this.sReceiverType = "";
                                            this.sReceiverAppName_InUse = "";
                                            this.sReceiverAppName_Other = "";
                                            this.eReceiverStatus = eReceiverPort_Status._CheckingReceiverType;
                                        }
                                        else
                                        {
                                            this.sReceiverType = "Unknown";
                                        }
                                    }
                                    else if (this.bWaitForNewRxVersion)
                                    {
                                        this.bWaitForNewRxVersion = false;
                                        if (this.uiSwapRxApps != 0)
                                        {
                                            //Switch the receiver to the newly loaded app.
                                            this.bWaitForNewRxVersion = true;
                                            byte[] abAppData = new byte[3];
                                            abAppData[0] = 0x00;
                                            abAppData[1] = 0x00;
                                            abAppData[2] = (byte)this.uiSwapRxApps;
                                            this.WriteGenericMessage(eProprietaryCANMessageIDs.app, abAppData, 0);
                                            this.eReceiverStatus = eReceiverPort_Status._SwappingApps;
                                        }
                                    }
                                    if (!this.bWaitForNewRxVersion)
                                    {
                                        this.startNextQuery();
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.UHFradio_Mode:
                                    this.iUHFradioMode = canMsg.DATA[2];
                                    this.iUHFradioAutoMode = canMsg.DATA[3];
                                    break;
                                case eProprietaryCANMessageIDs.UHFradio_Frequency:
                                    {
                                        // Bytes 2-5 are read as an Int32 in host byte order
                                        // (little-endian on x86) and divided by 1e6, so 450125000
                                        // gives 450.125. Byte 6 is the auto-frequency value.
                                        long lFrequency = BitConverter.ToInt32(canMsg.DATA, 2);
                                        this.dUHFradioFrequency = lFrequency / 1e6;
                                        this.iUHFradioAutoFrequency = canMsg.DATA[6];
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.legacy_DownloadControl:
                                    // Legacy loader replies: 3 and 11 send the next hex record, 1
                                    // is an error, and 4 ends the transfer with a reset and a 10 s
                                    // wait in _ControllerTransferComplete. Other values are
                                    // ignored.
                                    if (canMsg.DATA[2] == 3)
                                    {
                                        this.bSendNextLegacyFileTransferPacket(0);
                                    }
                                    else if (canMsg.DATA[2] == 1)
                                    {
                                        this.eReceiverStatus = eReceiverPort_Status._Error;
                                        this.sErrorString = "CAN upgrade not HW supported";
                                    }
                                    else if (canMsg.DATA[2] == 11)
                                    {
                                        this.bSendNextLegacyFileTransferPacket(0);
                                    }
                                    else if (canMsg.DATA[2] == 4)
                                    {
                                        this.WriteLegacyRxResetCommand(0);
                                        this.eReceiverStatus = eReceiverPort_Status._ControllerTransferComplete;
                                        this.vResetStateTimer(10000);
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.legacy_FirmwareVersion:
                                    // Like appVersion, but bytes 2 and 3 are written as numbers:
                                    // 2, 10, 'b' gives 2.10b. Receiving this reply marks the
                                    // receiver as legacy.
                                    this.sReceiverVersion = canMsg.DATA[2].ToString();
                                    this.sReceiverVersion += ".";
                                    this.sReceiverVersion += canMsg.DATA[3].ToString();
                                    for (int i = 4; i < 8; i++)
                                    {
                                        if (canMsg.DATA[i] != 0xFF)
                                        {
                                            this.sReceiverVersion += Convert.ToChar(canMsg.DATA[i]).ToString();
                                        }
                                    }
                                    this.bLegacyReceiver = true;
                                    this.startNextQuery();
                                    break;
                                case eProprietaryCANMessageIDs.legacy_AppDetails:
                                    {
                                        // Byte 4 is the slot in use, and bytes 2 and 3 hold the
                                        // app IDs of slots 1 and 2. An in-use app ID of 7 or more
                                        // adds "a" to the type decoded from byte 5.
                                        this.iReceiverAppSlot_InUse = canMsg.DATA[4];
                                        string sTypeSuffix = "";
                                        if (this.iReceiverAppSlot_InUse == 1)
                                        {
                                            this.sReceiverAppName_InUse = GetLegacyAppName(canMsg.DATA[2]);
                                            this.sReceiverAppName_Other = GetLegacyAppName(canMsg.DATA[3]);
                                            if (canMsg.DATA[2] >= 7)
                                            {
                                                sTypeSuffix = "a";
                                            }
                                        }
                                        else
                                        {
                                            this.sReceiverAppName_Other = GetLegacyAppName(canMsg.DATA[2]);
                                            this.sReceiverAppName_InUse = GetLegacyAppName(canMsg.DATA[3]);
                                            if (canMsg.DATA[3] >= 7)
                                            {
                                                sTypeSuffix = "a";
                                            }
                                        }
                                        this.sReceiverType = GetLegacyRxType(canMsg.DATA[5]) + sTypeSuffix;
                                        this.bLegacyReceiver = true;
                                    }
                                    break;
                                case eProprietaryCANMessageIDs.legacy_heartbeat:
                                    // Each heartbeat marks the GNSS install as running and
                                    // advances the status spinner.
                                    this.eReceiverStatus = eReceiverPort_Status._ProgrammingLegacyGNSSUpgrade;
                                    this.uiLegacyGNSSInstallProgress++;
                                    break;
                                case eProprietaryCANMessageIDs.legacy_LoaderInfoRequest:
                                    // Only loader replies starting 02 00 12 00 are used. A 00 01
                                    // ending requests the next packet; a 00 00 ending requests the
                                    // next packet, or the end message when none is left.
                                    if (canMsg.DATA[2] == 0x02 && canMsg.DATA[3] == 0x00 && canMsg.DATA[4] == 0x12 && canMsg.DATA[5] == 0x00)
                                    {
                                        if (canMsg.DATA[6] == 0x00 && canMsg.DATA[7] == 0x01)
                                        {
                                            this.bSendNextLegacyGNSSFileTransferPacket(0);
                                        }
                                        else if (canMsg.DATA[6] == 0x00 && canMsg.DATA[7] == 0x00)
                                        {
                                            if (!this.bSendNextLegacyGNSSFileTransferPacket(0))
                                            {
                                                this.WriteEndLegacyGNSSFileTransferMessage(0);
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (uiPGN == 0xDA00 + m_uiAddress || uiPGN == 0xDAFF)
                        {
                            //ISO14229 transport replies
                            if (canMsg.DATA[0] == 0x02)
                            {
                                this.bISO14229_ACK = true;
                            }
                            else if (canMsg.DATA[0] == 0x30 && canMsg.DATA[1] == 0x00 && canMsg.DATA[2] == 0x00)
                            {
                                this.bISO14229_ACK = true;
                            }
                            else if (canMsg.DATA[0] == 0x10 && canMsg.DATA[1] > 7)
                            {
                                this.SendISO_FlowControl_ACK();
                            }
                            else
                            {
                                this.bISO14229_ACK = false;
                            }
                        }
                        else if (uiPGN == 0x1C00)
                        {
                            //Legacy loader info
                            int iCommand = canMsg.DATA[0] + (canMsg.DATA[1] << 8);
                            // Legacy loader identity: command 0x9966, subcommand 0x0102 and byte 4
                            // equal to zero. Byte 5 (1 or 2) picks the name and starts the version
                            // "byte5.byte6.byte7".
                            if (iCommand == (int)eProprietaryCANMessageIDs.legacy_LoaderInfoRequest)
                            {
                                iCommand = canMsg.DATA[2] + (canMsg.DATA[3] << 8);
                                if (iCommand == 0x0102 && canMsg.DATA[4] == 0)
                                {
                                    if (canMsg.DATA[5] == 1)
                                    {
                                        this.sControllerName = PM3.Properties.Resources.N2K_Vector_v1;
                                    }
                                    else if (canMsg.DATA[5] == 2)
                                    {
                                        this.sControllerName = PM3.Properties.Resources.N2K_Vector_v2;
                                    }
                                    this.sControllerVersion = canMsg.DATA[5].ToString() + "." + canMsg.DATA[6].ToString() + "." + canMsg.DATA[7].ToString();
                                    this.bLegacyReceiver = true;
                                }
                            }
                        }
                        else if (uiPGN == 126996)
                        {
                            //Product information
                            if (this.bLegacyReceiver && this.eReceiverStatus == eReceiverPort_Status._CheckingController && bPackMultiframeMessage(canMsg))
                            {
                                using (BinaryReader br = new BinaryReader(new MemoryStream(lbMultiFrameMessage.ToArray(), false)))
                                {
                                    br.ReadUInt16(); //NMEA2000 database version
                                    br.ReadBytes(40); //Model ID
                                    this.sControllerVersion = ((br.ReadByte() - 0x30) * 10 + (br.ReadByte() - 0x30)).ToString() + "."
                                        + ((br.ReadByte() - 0x30) * 10 + (br.ReadByte() - 0x30)).ToString() + "."
                                        + ((br.ReadByte() - 0x30) * 10 + (br.ReadByte() - 0x30)).ToString();
                                    if (this.sControllerVersion.StartsWith("1"))
                                    {
                                        this.sControllerName = PM3.Properties.Resources.N2K_Vector_v1;
                                    }
                                    else if (this.sControllerVersion.StartsWith("2"))
                                    {
                                        this.sControllerName = PM3.Properties.Resources.N2K_Vector_v2;
                                    }
                                }
                                lbMultiFrameMessage.Clear();
                                this.startNextQuery();
                            }
                        }
                        else if (uiPGN != 129025 && uiPGN != 129027 && uiPGN != 129028 && uiPGN != 129029 && uiPGN != 127250
                            && uiPGN != 127251 && uiPGN != 65480 && uiPGN != 126992 && uiPGN != 129540 && uiPGN != 129542
                            && uiPGN != 129539 && uiPGN != 129026 && uiPGN != 129033 && uiPGN != 65254 && uiPGN != 65291
                            && uiPGN != 65292 && uiPGN != 65293 && uiPGN != 65294 && uiPGN != 127257 && uiPGN != 127258
                            && uiPGN != 126720 && uiPGN != 129538 && uiPGN != 129545 && uiPGN != 129546)
                        {
                            if (uiPGN != 0 || uiSourceAddress != 0)
                            {
                                this.sDebugString += "got unknown message " + uiPGN.ToString() + " from " + uiSourceAddress.ToString() + "\r\n";
                            }
                        }

                        // Every extended frame reaches ExternalCANProcessor subscribers after the
                        // handling above, on this timer thread.
                        if (ke != null)
                        {
                            ke(this, canMsg);
                        }
                    }
                    else if (canMsg.MSGTYPE == TPCANMessageType.PCAN_MESSAGE_STANDARD)
                    {
                        //CANopen node
                        uint uiNodeID = (canMsg.ID - 0x180) & 0x7F;
                        string sNodeID = uiNodeID.ToString();
                        if (!lsCANopenDeviceList.Contains(sNodeID))
                        {
                            lsCANopenDeviceList.Add(sNodeID);
                        }
                        // SDO reply from that node: sub-index byte 1 and a little-endian value of
                        // 907 in bytes 4-7 mark the node the search state asks the user about.
                        if (canMsg.ID == 0x580 + uiNodeID)
                        {
                            //SDO reply with the vendor ID
                            if (canMsg.DATA[3] == 0x01 && BitConverter.ToUInt32(canMsg.DATA, 4) == 907)
                            {
                                this.uiHGNSSCANopenNodeID = uiNodeID;
                            }
                        }
                    }

                    // Any received frame clears a missing-termination error and restarts the
                    // search with a 2 s timer.
                    if (this.eReceiverStatus == eReceiverPort_Status._Error && this.sErrorString == PM3.Properties.Resources.NoCANTermination)
                    {
                        this.eReceiverStatus = eReceiverPort_Status._Searching;
                        this.vResetStateTimer(2000);
                        if (kf != null)
                        {
                            kf(this, EventArgs.Empty);
                        }
                    }
                }
                else if (iReadResult == 0 && canMsg.LEN == 0)
                {
                    // A successful read with no data bytes is treated as a bus status report. A
                    // non-null error string from the adapter sets the error state.
                    string sError = rxCANport.GetErrorString();
                    if (sError != null)
                    {
                        this.eReceiverStatus = eReceiverPort_Status._Error;
                        this.sErrorString = sError;
                    }
                }
            } while (!Convert.ToBoolean(iReadResult & rxCANport.ReadQueueEmpty()));
            rxReadTimer.Enabled = true;
        }

        public void AbortUpgrade()
        {
            // Only sets the error state and text. The next state tick then stops the timer and
            // releases both images.
            this.eReceiverStatus = eReceiverPort_Status._Error;
            this.sErrorString = PM3.Properties.Resources.UpgradeTerminated;
        }

        public void StartUpgrade(byte[] abUpgradeFile, int iAppLocation, bool bActivateLoader, bool bAllowAutobaud, string filename)
        {
            // Acts only in _Done. It validates the file, clears the status text, restarts the 1 s
            // receive-timeout timer, and then picks a path by file type. iAppLocation is
            // overwritten on the slot-based path, and bActivateLoader is not read.
            if (this.eReceiverStatus == eReceiverPort_Status._Done)
            {
                FileValidator fv = new FileValidator();
                FileValidator.filetype thisFileType = fv.ValidateFile(abUpgradeFile, filename);

                this.sStatusString = "";
                this.sErrorString = "";

                //The retransmit timers are restarted before each complete transmission which
                //generally consists of 2 commands, so we want it to be able to resend before
                //the start of the next command, but not so soon that we're duplicating commands.
                this.rxTimeout.Dispose();
                this.rxTimeout = new System.Timers.Timer(1000);
                this.rxTimeout.Elapsed += new System.Timers.ElapsedEventHandler(this.rxTimeoutTimer_Elapsed);
                this.rxTimeout.Enabled = true;
                this.ResetRxTimeoutCount();

                switch (thisFileType)
                {
                    case FileValidator.filetype._filetype_miniVector:
                    case FileValidator.filetype._filetype_vs331:
                    case FileValidator.filetype._filetype_VA320:
                    case FileValidator.filetype._filetype_A326:
                        // Rejects the file when no controller name or version is known, or when
                        // the controller name's prefix belongs to a different file type.
                        if (sControllerName == "" || sControllerVersion == ""
                            || (sControllerName.StartsWith("MINI_VECTOR") && thisFileType != FileValidator.filetype._filetype_miniVector)
                            || (sControllerName.StartsWith("VS331") && thisFileType != FileValidator.filetype._filetype_vs331)
                            || (sControllerName.StartsWith("A326") && thisFileType != FileValidator.filetype._filetype_A326)
                            || (sControllerName.StartsWith("VA320") && thisFileType != FileValidator.filetype._filetype_VA320))
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Error;
                            this.sErrorString = PM3.Properties.Resources.FileIsNotForThisReceiver;
                        }
                        else
                        {

                            // AddControllerFileMetaData fills abControllerUpgradeFile from the
                            // file, hardware target and version. The node's file_transfer_details
                            // reply then moves the state to _ControllerFileUpgrading.
                            AddControllerFileMetaData(ref abControllerUpgradeFile, abUpgradeFile, fv.sHardwareTarget, fv.sSoftwareVersion);
                            //Need to initiate the file upgrade on the Rx
                            this.eReceiverStatus = eReceiverPort_Status._ActivateControllerUpgrade;
                            this.vResetStateTimer(7500);
                            iUpgradeFileIndex = 0;
                            iCurrentTxPacket = 0;
                            this.m_uiFileSequenceID = 0;
                            raProgrammer.Active = false;
                            WriteGenericMessage(eProprietaryCANMessageIDs.n2kcontrol); //the receiver needs to receive an N2K command before file transfer will be allowed

                            // 50 ms gap between n2kcontrol and the start frame, which both go
                            // through canTxMsg.
                            Thread.Sleep(50);
                            WriteStartFileTransferMessage(0);
                            this.sControllerUpgradeVersion = fv.sSoftwareVersion;
                        }
                        break;
                    case FileValidator.filetype._filetype_DRG2:
                    case FileValidator.filetype._filetype_MX31:
                    case FileValidator.filetype._filetype_OMAP:
                    case FileValidator.filetype._filetype_SITA:
                    case FileValidator.filetype._filetype_IMX6:
                        if (bLegacyReceiver)
                        {
                            // Legacy receivers get a copy of the image sent through the legacy
                            // GNSS loader, whose replies trigger each packet.
                            this.eReceiverStatus = eReceiverPort_Status._ActivateLegacyGNSSUpgrade;
                            this.vResetStateTimer(7500);
                            iUpgradeFileIndex = 0;
                            iCurrentTxPacket = 0;
                            this.m_uiFileSequenceID = 0;
                            raProgrammer.Active = false;
                            abControllerUpgradeFile = new byte[abUpgradeFile.Length];
                            abUpgradeFile.CopyTo(abControllerUpgradeFile, 0);
                            this.sReceiverUpgradeVersion = fv.sSoftwareName + " " + fv.sSoftwareVersion;
                            WriteStartLegacyGNSSFileTransferMessage(0);
                        }
                        else
                        {
                            // Other receivers go through RightARM if the bootloader check passes
                            // for the reported sysver. The image goes to the slot not in use: with
                            // slot 1 in use it writes slot 2 with stage addresses AppBase2 then
                            // AppBase1, otherwise slot 1 with AppBase1 then AppBase2. uiSwapRxApps
                            // keeps that slot for the swap after the reboot.
                            bool bBootLoaderCheck = fv.bCheckBootloader(this.iReceiverSysver, thisFileType);
                            if (bBootLoaderCheck == true)
                            {
                                uint uiUpgrade_AddressStageOne;
                                uint uiUpgrade_AddressStageTwo;
                                if (this.iReceiverAppSlot_InUse == 1)
                                {
                                    iAppLocation = 2;
                                    this.eProgType = RightARM.eRightARM_ProgramType.eApplication2;
                                    uiUpgrade_AddressStageOne = fv.uiAppBase2;
                                    uiUpgrade_AddressStageTwo = fv.uiAppBase1;
                                }
                                else
                                {
                                    iAppLocation = 1;
                                    this.eProgType = RightARM.eRightARM_ProgramType.eApplication1;
                                    uiUpgrade_AddressStageOne = fv.uiAppBase1;
                                    uiUpgrade_AddressStageTwo = fv.uiAppBase2;
                                }

                                this.uiSwapRxApps = (uint)iAppLocation;

                                this.eReceiverStatus = eReceiverPort_Status._RightARMactive;
                                // The version text goes to the in-use field or the other-app
                                // field, depending on whether the target slot is the one in use.
                                if (iReceiverAppSlot_InUse == iAppLocation)
                                {
                                    this.sReceiverUpgradeVersion = fv.sSoftwareName + " " + fv.sSoftwareVersion + " (App" + iAppLocation.ToString() + ")";
                                }
                                else
                                {
                                    this.sReceiverOtherUpgradeVersion = fv.sSoftwareName + " " + fv.sSoftwareVersion + " (App" + iAppLocation.ToString() + ")";
                                }

                                this.WriteGenericMessage(eProprietaryCANMessageIDs.n2kcontrol); //the receiver needs to receive an N2K command before file transfer will be allowed

                                this.raProgrammer.RightARMupgrade(abUpgradeFile, this.eProgType, uiUpgrade_AddressStageOne, uiUpgrade_AddressStageTwo, fv.GetSoftwareVersion(), thisFileType, false, bAllowAutobaud);
                            }
                            else
                            {
                                this.eReceiverStatus = eReceiverPort_Status._Error;
                                this.sErrorString = PM3.Properties.Resources.FileIsNotForThisReceiver;
                            }
                        }
                        break;
                    case FileValidator.filetype._filetype_systemServicesOMAP:
                    case FileValidator.filetype._filetype_systemServicesSitara:
                    case FileValidator.filetype._filetype_systemServicesThumb:
                        //We don't have to check to see if the receiver needs this, just upload it.
                        this.eProgType = RightARM.eRightARM_ProgramType.eSystem;
                        this.eReceiverStatus = eReceiverPort_Status._RightARMactive;
                        this.raProgrammer.RightARMupgrade(abUpgradeFile, this.eProgType, 0, 0, fv.GetSoftwareVersion(), thisFileType, false, bAllowAutobaud);
                        break;
                    case FileValidator.filetype._filetype_ConfigFile:
                        {
                            // Config files are sent at once in 240-byte gnss_generic_command fast
                            // packets, with no reply awaited; 500 bytes go out as 240, 240 and 20.
                            // An empty file still sends one empty chunk, and the status returns to
                            // _Done at the end.
                            this.eReceiverStatus = eReceiverPort_Status._TransmittingConfigurationFile;
                            int iIndex = 0;
                            do
                            {
                                byte[] abTempData;
                                if (abUpgradeFile.Length - iIndex < c_iTransmitPacketLength)
                                {
                                    abTempData = new byte[abUpgradeFile.Length - iIndex];
                                }
                                else
                                {
                                    abTempData = new byte[c_iTransmitPacketLength];
                                }

                                //populate the byte array with pmz data
                                for (int i = 0; i < abTempData.Length; i++)
                                {
                                    abTempData[i] = abUpgradeFile[i + iIndex];
                                }

                                this.TransmitRawBytes(abTempData, eProprietaryCANMessageIDs.gnss_generic_command);

                                iIndex += abTempData.Length;
                            } while (iIndex < abUpgradeFile.Length);

                            this.sStatusString = PM3.Properties.Resources.SentConfigToTheReceiver;
                            this.eReceiverStatus = eReceiverPort_Status._Done;
                        }
                        break;
                    case FileValidator.filetype._filetype_P400:
                        // Radio images need a controller name with the radio prefix. The radio
                        // path copies the image, allows 30 s for the node to accept, and sends
                        // n2kcontrol and the radio start frame 50 ms apart.
                        if (sControllerName.StartsWith("VA320") == false)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._Error;
                            this.sErrorString = PM3.Properties.Resources.FileIsNotForThisReceiver;
                        }
                        else
                        {
                            this.eReceiverStatus = eReceiverPort_Status._RadioPreparingToLoad;
                            this.abRadioUpgradeFile = new byte[abUpgradeFile.Length];
                            abUpgradeFile.CopyTo(abRadioUpgradeFile, 0);
                            this.vResetStateTimer(30000);
                            iUpgradeFileIndex = 0;
                            iCurrentTxPacket = 0;
                            this.m_uiFileSequenceID = 0;
                            raProgrammer.Active = false;
                            WriteGenericMessage(eProprietaryCANMessageIDs.n2kcontrol); //the receiver needs to receive an N2K command before file transfer will be allowed
                            Thread.Sleep(50);
                            WriteStartRadioFileTransferMessage(0);
                            this.sRadioUpgradeVersion = fv.sSoftwareVersion;
                            InitializeRadioVariables(); //Reinitialize this so that when we get back to CheckingRadio*, we'll know to look for
                                                        //Updated Values.
                        }
                        break;
                    case FileValidator.filetype._filetype_HEX:
                        // Hex images are accepted only from legacy receivers and go through the
                        // legacy download, where the node's legacy_DownloadControl replies request
                        // each record.
                        if (bLegacyReceiver)
                        {
                            this.eReceiverStatus = eReceiverPort_Status._ActivateLegacyControllerUpgrade;
                            this.vResetStateTimer(7500);
                            iUpgradeFileIndex = 0;
                            iCurrentTxPacket = 0;
                            this.m_uiFileSequenceID = 0;
                            raProgrammer.Active = false;

                            abControllerUpgradeFile = new byte[abUpgradeFile.Length];
                            abUpgradeFile.CopyTo(abControllerUpgradeFile, 0);
                            WriteStartLegacyFileTransferMessage(0);
                        }
                        else
                        {
                            sErrorString = PM3.Properties.Resources.InvalidUpgradeFile;
                            this.eReceiverStatus = eReceiverPort_Status._Error;
                        }
                        break;
                    default:
                        {
                            sErrorString = PM3.Properties.Resources.InvalidUpgradeFile;
                            this.eReceiverStatus = eReceiverPort_Status._Error;
                        }
                        break;
                }
            }
        }

        public void SendBootMessage()
        {
            int dev = 0;
            this.ResetRxTimeoutCount();
            // Requires a listed device. Command 0x2013 is rxreset (19) with the write bit,
            // followed by data 03 01 and FF padding. Afterwards the UART rate reported by
            // GetRxBaudRate is 19200.
            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(this.lsNMEA2000DeviceList[dev]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x13;
            canTxMsg.DATA[1] = 0x20;
            canTxMsg.DATA[2] = 0x03;
            canTxMsg.DATA[3] = 0x01;
            canTxMsg.DATA[4] = 0xFF;
            canTxMsg.DATA[5] = 0xFF;
            canTxMsg.DATA[6] = 0xFF;
            canTxMsg.DATA[7] = 0xFF;
            canTxMsg.LEN = 8;

            rxCANport.Write(ref canTxMsg);
            this.iCAN_GNSS_UARTBaudRate = 19200;
        }

        public void CompletedRxUpgrade()
        {
            int dev = 0;
            // Same command with data 05 00. It sets the reported UART rate back to 115200 and
            // clears the version and app fields so the next checks re-read them.
            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(this.lsNMEA2000DeviceList[dev]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x13;
            canTxMsg.DATA[1] = 0x20;
            canTxMsg.DATA[2] = 0x05;
            canTxMsg.DATA[3] = 0x00;
            canTxMsg.DATA[4] = 0xFF;
            canTxMsg.DATA[5] = 0xFF;
            canTxMsg.DATA[6] = 0xFF;
            canTxMsg.DATA[7] = 0xFF;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);
            this.iCAN_GNSS_UARTBaudRate = 115200;
            sReceiverVersion = "";
            sReceiverAppName_InUse = "";
            sReceiverAppName_Other = "";
            iReceiverAppSlot_InUse = 0;

            ClearUpgradeStrings();
        }


        public string GetPercentComplete()
        {
            string sReturn;
            try
            {
                // Computes current * 100 / total, capped at 100: 50 of 200 packets gives 25%. A
                // total of 0 (no image, or an image smaller than one packet) throws
                // DivideByZeroException, which is reported as 100%.
                sReturn = (Math.Min((GetCurrentUpgradeTransmitPacket() * 100) / GetTotalUpgradeTransmitPackets(), 100)).ToString() + "%";
            }
            catch (DivideByZeroException e)
            {
                sReturn = "100%";
            }
            return sReturn;
        }

        public int GetCurrentUpgradeTransmitPacket()
        {
            // Progress numerator from whichever path is active: RightARM's location, the byte
            // index for legacy receivers, or the fast-packet count.
            if (raProgrammer.Active)
            {
                return raProgrammer.GetCurrentUpgradeTransmitLocation();
            }
            else if (bLegacyReceiver)
            {
                return iUpgradeFileIndex;
            }
            else
            {
                return iCurrentTxPacket;
            }
        }

        public int GetTotalUpgradeTransmitPackets()
        {
            // Matching denominator: RightARM's size, the image length for legacy receivers, or
            // packets by integer division (240 for the controller, 128 for the radio). 1000
            // controller bytes count as 4 although 5 packets go out, and the 100% cap in
            // GetPercentComplete absorbs the difference.
            if (raProgrammer.Active)
            {
                return raProgrammer.GetTotalUpgradeTransmitSize();
            }
            else if (abControllerUpgradeFile != null)
            {
                if (bLegacyReceiver)
                {
                    return abControllerUpgradeFile.Length;
                }
                else
                {
                    return (abControllerUpgradeFile.Length / c_iTransmitPacketLength);
                }
            }
            else if (abRadioUpgradeFile != null)
            {
                return (abRadioUpgradeFile.Length / c_iRadioTransmitPacketLength);
            }
            return 0;
        }

        /// <summary>
        /// This function returns all error information. Called by Receiver Console.
        /// </summary>
        /// <returns>A multiline English string that describes debug information.</returns>
        public string GetDebugString()
        {
            // While RightARM is active and has debug text, only its text is returned. Otherwise
            // any RightARM text comes first, then a separator and this port's text.
            if (raProgrammer.Active && raProgrammer.sDebugString.Length > 0)
            {
                return raProgrammer.sDebugString;
            }

            if(raProgrammer.sDebugString.Length > 0)
                return raProgrammer.sDebugString + "----------------------------\r\n----------------------------\r\n----------------------------\r\n" + sDebugString;
            
            return sDebugString;

        }

        /// <summary>
        /// Retrieves the receive baud rate
        /// </summary>
        /// <returns>The receive baud rate</returns>
        public int GetRxBaudRate()
        {
            // The UART rate last recorded here, not the CAN bit rate that iGetCurrentBaudRate
            // returns.
            return iCAN_GNSS_UARTBaudRate;
        }

        /// <summary>
        /// Sets the receive baud rate
        /// </summary>
        /// <param name="iBaudRate">Baud rate in bits/second</param>
        public void SetRxBaudRate(int iBaudRate)
        {
            int dev = 0;
            // Command 0x200C is baud_porta (12) with the write bit. The rate follows low byte
            // first: 115200 = 0x0001C200 gives 00 C2 01 00. The rate is recorded after 50 ms
            // without waiting for a reply.
            canTxMsg.ID = 0x18EF0000 + ((uint)uint.Parse(this.lsNMEA2000DeviceList[dev]) << 8) + (m_uiAddress & 0xFF);
            canTxMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
            canTxMsg.DATA[0] = 0x0C;  //Baudrates microprocessor serial packet.
            canTxMsg.DATA[1] = 0x20;
            canTxMsg.DATA[2] = (byte)(iBaudRate & 0x000000FF);
            canTxMsg.DATA[3] = (byte)((iBaudRate & 0x0000FF00) >> 8);
            canTxMsg.DATA[4] = (byte)((iBaudRate & 0x00FF0000) >> 16);
            canTxMsg.DATA[5] = (byte)((iBaudRate & 0xFF000000) >> 24);
            canTxMsg.DATA[6] = 0x01; //Set parsecurrent
            canTxMsg.DATA[7] = 0xFF;
            canTxMsg.LEN = 8;
            rxCANport.Write(ref canTxMsg);

            Thread.Sleep(50);

            iCAN_GNSS_UARTBaudRate = iBaudRate;
        }

        /// <summary>
        /// Returns a list of strings that describe all of the valid baudrates that may be auto-search-reported
        /// </summary>
        /// <returns></returns>
        public List<string> GetValidAutoSearchRates()
        {
            List<string> lsReturn = new List<string>();
            // Puts the rate Disconnect last saved first; setting 0 means 500 kbps was in use.
            if (PM3.Properties.Settings.Default.LastCANBaudRate == 0)
            {
                lsReturn.Add("500kbps");
                lsReturn.Add("250kbps");
            }
            else
            {
                lsReturn.Add("250kbps");
                lsReturn.Add("500kbps");
            }
            return lsReturn;
        }

        /// <summary>
        /// If most of the time we are communicating at certain baudrate, then we'd like this setting
        /// to auto search the lower baud rates if it fails at the default one. So, if we're first connecting
        /// we'd want AutoSearch to be enabled, then no matter what singalisation is sent we'll try 38400 first,
        /// then if timeouts start happening we can disable AutoSearch so that it will only communicate at 115200.
        /// </summary>
        public void SetAutoSearchStatus(bool bEnabled)
        {
            // Only stores the flag in the inherited field.
            this.bAutoSearchEnabled = bEnabled;
        }

        /// <summary>
        /// Auto Search on the SX10 doesn't cause any activation of the loader, and doesn't require
        /// 50 packets to get back to start an upgrade, thus
        /// we don't use the auto search on the SX10.
        /// </summary>
        public bool AutoSearchAvailable()
        {
            return false;
        }

        /// <summary>
        /// On the Crescendo and Vector products it is generally necessary to transmit
        /// a certain number of packets before we are allowed to start the upgrade.  It's
        /// generally about 50 packets. With the SX10 we don't need to do this.
        /// </summary>
        public bool ActivateLoaderAvailable()
        {
            return false;
        }

        public bool GetActivateLoaderStatus()
        {
            // Fixed at false, matching ActivateLoaderAvailable.
            return false;
        }

        /// <summary>
        /// No-op: the loader activation setting has no effect on this port.
        /// </summary>
        public void SetActivateLoaderStatus(bool bEnabled)
        {
        }

        private string GetAppName(byte bId)
        {

            // Maps app IDs from app replies. 0 and IDs above 0x0b give "Unknown", the name
            // _CheckingApplicationVersion compares against.
            switch (bId)
            {
                case 0x00: return "Unknown";
                case 0x01: return "WAASRTKB";
                case 0x02: return "RTK";
                case 0x03: return "OMNIHP";
                case 0x04: return "SBASRTKB";
                case 0x05: return "AUTODIFF";
                case 0x06: return "ATTITUD2";
                case 0x07: return "MFAATTGG";
                case 0x08: return "MFAATT";
                case 0x09: return "MFA";
                case 0x0a: return "ATTITGG";
                case 0x0b: return "NONE";
                default: return "Unknown";
            }
        }
        private string GetLegacyAppName(byte bId)
        {

            // Legacy numbering differs from GetAppName, and IDs 7 and 8 give the same name.
            switch (bId)
            {
                case 0x00: return "Unknown";
                case 0x01: return "AUTODIFF";
                case 0x02: return "WAAS";
                case 0x03: return "RTK";
                case 0x04: return "OMNIHP";
                case 0x05: return "SBASRTKB";
                case 0x06: return "MFA";
                case 0x07: return "ATTITUD2";
                case 0x08: return "ATTITUD2";
                case 0x09: return "LOCATT";
                case 0x0a: return "MFAATT";
                default: return "Unknown";
            }
        }

        private string GetLegacyRxType(byte bId)
        {

            // Receiver types from byte 5 of the legacy app details reply; unlisted IDs give
            // "Unknown".
            switch (bId)
            {
                case 0x00: return "Unknown";
                case 0x01: return "SX2";
                case 0x02: return "DF2";
                case 0x03: return "DF3";
                case 0x04: return "DF4";
                case 0x05: return "DF5";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Set while the CANopen prompt is open, so Disconnect defers instead of opening a second
        /// prompt.
        /// </summary>
        private bool bUserPromptOpen = false;
        private bool bDisconnectAfterPrompt = false;
        /// <summary>
        /// Set by the legacy-format replies. It selects the legacy queries, byte-based progress and
        /// the legacy reset.
        /// </summary>
        private bool bLegacyReceiver = false;
        /// <summary>
        /// True after a RightARM upgrade until an rxtype reply with four nonzero bytes arrives, and
        /// true again while an app swap is pending.
        /// </summary>
        private bool bWaitForNewRxVersion = false;
        /// <summary>
        /// Slot to switch to after the upgraded receiver restarts; 0 means no swap is pending.
        /// </summary>
        private uint uiSwapRxApps = 0;
        /// <summary>
        /// Heartbeat counter behind the status spinner.
        /// </summary>
        private uint uiLegacyGNSSInstallProgress = 0;

        //This function will send various messages to the receiver to help debug various functionality
        public void SendDebugCommands()
        {
            // time is fixed at 0, so case 0 runs: a single-frame read (service 0x22) of identifier
            // 0xE201 to 0x18DA15F3. m_uiAddress is set to 0xF3 first, which matches that ID's
            // source byte, so the reader's 0xDA00 + address branch accepts replies addressed to
            // 0xF3. The address stays 0xF3 for later commands.
            int time = 0;
            m_uiAddress = 0xF3;
            TPCANMsg canMsg = new TPCANMsg();
            canMsg.DATA = new byte[8];

            switch (time)
            {
                default:
                    break;
                case 0:
                    canMsg.ID = 0x18DA15F3;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x03;
                    canMsg.DATA[1] = 0x22;
                    canMsg.DATA[2] = 0xE2;
                    canMsg.DATA[3] = 0x01;
                    canMsg.DATA[4] = 0x00;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x00;
                    rxCANport.Write(ref canMsg);
                    break;
                case 1:
                    canMsg.ID = 0x18DA15F3;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x03;
                    canMsg.DATA[1] = 0x22;
                    canMsg.DATA[2] = 0xE3;
                    canMsg.DATA[3] = 0x01;
                    canMsg.DATA[4] = 0x00;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x00;
                    rxCANport.Write(ref canMsg);
                    break;
                case 2:
                    canMsg.ID = 0x18DA15F3;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x07;
                    canMsg.DATA[1] = 0x2E;
                    canMsg.DATA[2] = 0xE2;
                    canMsg.DATA[3] = 0x01;
                    canMsg.DATA[4] = 0x00;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0xA7;
                    rxCANport.Write(ref canMsg);
                    break;
                case 3:
                    canMsg.ID = 0x18DA15F3;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x10;
                    canMsg.DATA[1] = 0x08;
                    canMsg.DATA[2] = 0x2E;
                    canMsg.DATA[3] = 0xE2;
                    canMsg.DATA[4] = 0x01;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x00;
                    rxCANport.Write(ref canMsg);

                    Thread.Sleep(50);

                    canMsg.ID = 0x18DA15F3;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x21;
                    canMsg.DATA[1] = 0xA6;
                    canMsg.DATA[2] = 0x02;
                    canMsg.DATA[3] = 0x03;
                    canMsg.DATA[4] = 0x04;
                    canMsg.DATA[5] = 0x05;
                    canMsg.DATA[6] = 0x06;
                    canMsg.DATA[7] = 0x07;
                    rxCANport.Write(ref canMsg);
                    break;
                case 4:
                    // Sends product information requests while changing our source address between
                    // them; the last four requests use the final address.
                    m_uiAddress = 0x3b;
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    m_uiAddress = 0x3f;
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    m_uiAddress = 0x3d;
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    m_uiAddress = 0x3e;
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    m_uiAddress = 0x51;
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    this.WriteProductInfoRequest();
                    Thread.Sleep(10);
                    break;
                case 5:
                    this.WriteStandardBusQuery();
                    Thread.Sleep(1000);

                    // Two frames on 0x01ED1000 with a 50 ms gap, sent one second after a bus
                    // query.
                    canMsg.ID = 0x01ED1000;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x00;
                    canMsg.DATA[1] = 0x0A;
                    canMsg.DATA[2] = 0x01;
                    canMsg.DATA[3] = 0x00;
                    canMsg.DATA[4] = 0xEE;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x02;
                    rxCANport.Write(ref canMsg);
                    Thread.Sleep(50);

                    canMsg.DATA[0] = 0x01;
                    canMsg.DATA[1] = 0x03;
                    canMsg.DATA[2] = 0x00;
                    canMsg.DATA[3] = 0x04;
                    canMsg.DATA[4] = 0x01;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x00;
                    rxCANport.Write(ref canMsg);
                    Thread.Sleep(50);
                    break;
                case 6:
                    // Same two-byte reset frame as ISO14229_SendReset, but with source byte 0xF4.
                    canMsg.ID = 0x18DA15F4;
                    canMsg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
                    canMsg.LEN = 8;
                    canMsg.DATA[0] = 0x02;
                    canMsg.DATA[1] = 0x11;
                    canMsg.DATA[2] = 0x01;
                    canMsg.DATA[3] = 0x00;
                    canMsg.DATA[4] = 0x00;
                    canMsg.DATA[5] = 0x00;
                    canMsg.DATA[6] = 0x00;
                    canMsg.DATA[7] = 0x00;
                    rxCANport.Write(ref canMsg);
                    break;
            }
        }
    }
}
