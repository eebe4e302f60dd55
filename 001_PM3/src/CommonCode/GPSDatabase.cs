/*
 * Holds one shared, process-wide store of a receiver's live state and settings, and turns raw
 * receiver output into display-ready values. Binary packets and CAN frames are decoded at fixed
 * byte offsets into per-constellation channel arrays and into the position, time and accuracy
 * fields, which the display properties then format according to the unit, coordinate and clock
 * choices read from PM3.PocketMaxRegistryHandler.Instance. Text replies pass through
 * AddToTerminalData into a capped terminal buffer and an optional link buffer. Configuration is
 * held twice: Data* objects carry the current values and Original* objects carry a snapshot taken
 * by StoreOriginalReceiverConfig. WriteOutConfigToFile turns the Data* values into a command file,
 * and for some S320 items it writes only what differs from the snapshot. Initialize, run by the
 * private constructor and callable again later, puts every field back to its start value.
 */
using System;
using System.IO;

using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using PM3;
using CommonClasses;
using PM3.Properties;
using System.Runtime.CompilerServices;

namespace CommonCode
{
    /// <summary>
    /// Sealed, with a private constructor, so the only instance is the one built by Instance. The
    /// constructor runs Initialize, so every field starts from the values set there rather than
    /// from its declaration.
    /// </summary>
    public sealed class GPSDatabase
    {



        /// <summary>
        /// Volatile, so a thread that finds it non-null without taking the lock in Instance sees a
        /// fully constructed object.
        /// </summary>
        private static volatile GPSDatabase instance = null;
        /// <summary>
        /// Used only by Instance to serialise the creation of the single object.
        /// </summary>
        private static object syncRoot = new Object();
        
        
        private string portName = "";
        /// <summary>
        /// Supplies the number formats (defaultNFI, userNFI) that every numeric parse in this class
        /// uses, so parsing does not depend on the thread's current culture.
        /// </summary>
        private  CommonResources cr = new CommonResources();

        /// <summary>
        /// OriginalRxConfig is the snapshot filled by StoreOriginalReceiverConfig. DataRxConfig
        /// holds the current values, and the file writers and the status properties (Beacon, SBAS,
        /// RTKRover, DiffStatus and others) read them.
        /// </summary>
        public GeneralReceiverConfig OriginalRxConfig = new GeneralReceiverConfig();
        public GeneralReceiverConfig DataRxConfig = new GeneralReceiverConfig();
        /// <summary>
        /// Terminal text built by AddToTerminalData and trimmed there to its last 15000 characters.
        /// TerminalData exposes it and ClearTerminalData empties it.
        /// </summary>
        private string _myTerminalData = "";
        /// <summary>
        /// Collects every string passed to AddToTerminalData while LinkOutput is true. Writers
        /// append under LinkOutputLock, so any code that reads or clears it should take the same
        /// lock.
        /// </summary>
        public string TemporaryLinkOutputData = "";
        public readonly object LinkOutputLock = new object();
        /// <summary>
        /// Backing store for LinkData. The setter strips non-ASCII characters and trims the text
        /// when it grows too long.
        /// </summary>
        private string _myLinkData = "";
        /// <summary>
        /// Current output settings per port. WriteOutConfigToFile turns each positive message rate
        /// here into a command line, and InitializeConfigPorts resets them.
        /// </summary>
        public PortDataConfig DataConfigPortA = new PortDataConfig();
        public PortDataConfig DataConfigPortB = new PortDataConfig();
        public PortDataConfig DataConfigPortC = new PortDataConfig();
        public PortDataConfig DataConfigPortU = new PortDataConfig();
        public PortDataConfig DataConfigPortT = new PortDataConfig();
        public PortDataConfig DataConfigBT1 = new PortDataConfig();
        public PortDataConfig DataConfigBT2 = new PortDataConfig();
        public PortDataConfig DataConfigPortM = new PortDataConfig();
        /// <summary>
        /// Reset by InitializeConfigPorts together with the port objects, but neither copied into a
        /// snapshot nor written to the config file by this class.
        /// </summary>
        public PortDataConfig LogMessagesConfig = new PortDataConfig();
        public CANPortDataLoggingConfig LogCANMessagesConfig = new CANPortDataLoggingConfig();
        /// <summary>
        /// Snapshot counterparts of the DataConfigPort* objects, filled by
        /// StoreOriginalReceiverConfig.
        /// </summary>
        public PortDataConfig OriginalConfigPortA = new PortDataConfig();
        public PortDataConfig OriginalConfigPortB = new PortDataConfig();
        public PortDataConfig OriginalConfigPortC = new PortDataConfig();
        public PortDataConfig OriginalConfigPortU = new PortDataConfig();
        public PortDataConfig OriginalConfigPortT = new PortDataConfig();
        public PortDataConfig OriginalConfigBT1 = new PortDataConfig();
        public PortDataConfig OriginalConfigBT2 = new PortDataConfig();
        public PortDataConfig OriginalConfigPortM = new PortDataConfig();
        /// <summary>
        /// The S320 pair is compared field by field in WriteOutChangedS320SettingsToFile, so the
        /// snapshot must be taken before edits for that method to write only the changed items.
        /// </summary>
        public S320GeneralConfig OriginalS320Config = new S320GeneralConfig();
        public S320GeneralConfig DataS320Config = new S320GeneralConfig();
        public VectorConfig OriginalVectorConfig = new VectorConfig();
        public VectorConfig DataVectorConfig = new VectorConfig();
        /// <summary>
        /// Each assignment through SaveStatusString raises SaveStatusStringChanged, even when the
        /// text is the same.
        /// </summary>
        string _mySaveStatusString = "";
        public int iPauseTime = 250;
        /// <summary>
        /// Starts true. The JshowMessagesUpdateEnabled setter raises its event only when the value
        /// actually flips.
        /// </summary>
        bool _myJshowMessagesUpdateEnabled = true;
        /// <summary>
        /// Expected to start with six digits, hour, minute and second ("hhmmss"). sTimeString and
        /// sDateString cut it at positions 0, 2 and 4.
        /// </summary>
        string _myTimeString = "";
        string _myControlsLoadingStatus = "";

        /// <summary>
        /// Per-channel view of one constellation as parallel arrays. The same index in every array
        /// describes the same channel slot, so a parser that writes iSV[k] must write the matching
        /// elevation, azimuth and SNR entries at k as well.
        /// </summary>
        private class channelSNRdata
        {
            public int[] iSV;
            public float[] fL1SNR;
            public float[] fL2SNR;
            public float[] fL5SNR;
            public int[] iElevation;
            public int[] iAzimuth;
            public int[] iStatus;

            public channelSNRdata()
            {
                Initialize();
            }
            /// <summary>
            /// Allocates new arrays rather than clearing the old ones. Any array handed out earlier
            /// through getters such as fGPSL1SNRs or PRN keeps pointing at the old data after
            /// Initialize runs.
            /// </summary>
            public void Initialize()
            {
                // Sixteen slots per constellation. This is the bound that iMaximumChannels reports
                // and that the parsers' loop limits stay within.
                iSV = new int[16];
                iElevation = new int[16];
                iAzimuth = new int[16];
                fL1SNR = new float[16];
                fL2SNR = new float[16];
                fL5SNR = new float[16];
                iStatus = new int[16];
                for(int i = 0; i < 16; i++ )
                {
                    iSV[i] = iElevation[i] = iAzimuth[i] = iStatus[i] = 0;
                    fL1SNR[i] = fL2SNR[i] = fL5SNR[i] = 0;
                }
            }
        }
        /// <summary>
        /// Three SBAS slots, whose longitude and BER values back iSBAS_PRN1..3_Lon and
        /// iSBAS_PRN1..3_BER.
        /// </summary>
        private class channelSBASdata
        {
            public int[] iSV;
            public int[] iLongitude;
            public int[] iBER;
            public bool bAutomaticMode;
            public channelSBASdata()
            {
                Initialize();
            }
            public void Initialize()
            {
                // Arrays of three, matching the three iSBAS_PRN* property groups.
                iSV = new int[3];
                iLongitude = new int[3];
                iBER = new int[3];
                for(int i = 0; i < 3; i++ )
                {
                    iSV[i] = iLongitude[i] = iBER[i] = 0;
                    // Set inside the loop, but the net effect is that every Initialize leaves
                    // automatic mode on.
                    bAutomaticMode = true;
                }
            }
        }
        
        /// <summary>
        /// One channel table per constellation. GPS slots 12 to 14 (and 10 and 11 on other engines)
        /// also hold the SBAS satellites that ParseBinary89 and the iSBAS_PRN* properties use.
        /// </summary>
        private channelSNRdata _myChannelGPS_SNRs = new channelSNRdata();
        private channelSNRdata _myChannelGLO_SNRs = new channelSNRdata();
        private channelSNRdata _myChannelBDS_SNRs = new channelSNRdata();
        private channelSNRdata _myChannelGAL_SNRs = new channelSNRdata();
        private channelSBASdata _mySBASdata = new channelSBASdata();

        /// <summary>
        /// Sized to 200 entries each by Initialize. This class never fills them.
        /// </summary>
        public short[] auiIQFuzzBall_IData;
        public short[] auiIQFuzzBall_QData;
        /// <summary>
        /// One-shot filters for AddToTerminalData. Setting a flag hides exactly the next terminal
        /// line of the matching reply type, then the flag clears itself.
        /// </summary>
        public bool bSupressNextRTK1;
        public bool bSupressNextRTK1Other;
        public bool bSupressNextRTK6;
        public bool bSupressNextRTK17;
        public bool bSupressNextRTK18;
        public bool bSupressNextJGEO;
        public bool bSupressNextJOMS;
        /// <summary>
        /// bShowCNo, iLBAND_AGC and bLBAND_AutoMode are public fields that this class neither sets
        /// nor reads.
        /// </summary>
        public bool bShowCNo;
        public int iLBAND_AGC;
        public bool bLBAND_AutoMode;
        /// <summary>
        /// Set to true by ParseBinary100 and by the CAN parser when L2 values arrive, and false
        /// again only in Initialize. It raises iGPSBars to at least 2 and lets the CAN parser
        /// accept a nibble of 0xF as L2 data.
        /// </summary>
        private bool _mybHaveGPSL2Data;
        /// <summary>
        /// Mirrors the GPS L5 lock seen in the most recent ParseBinary209 call for the selected
        /// antenna. Together with the L2 flag it gives iGPSBars its value of 3.
        /// </summary>
        private bool _mybHaveL5Data;
        /// <summary>
        /// Set by Parse209ForOneAntenna from bSystem_E5a whenever a Galileo entry is seen. It adds
        /// the third bar in iGALBars.
        /// </summary>
        private bool _mybHaveGalL5Data;
        /// <summary>
        /// The four tracked counts are summed in GNSSTracked. ParseCAN129540 sets the GPS, GLONASS
        /// and BeiDou counts, and this class never writes the Galileo count apart from its default
        /// of zero.
        /// </summary>
        private int _myGPSTracked;
        private int _myGLONASSTracked;
        private int _myBeiDouTracked;
        private int _myGalileoTracked;
        /// <summary>
        /// BER histories, one per SBAS slot. The iSBAS_PRN*_BER setters append to them and drop the
        /// oldest entry past 7200. Initialize replaces the lists, so callers holding the old list
        /// references stop seeing updates.
        /// </summary>
        private List<int> _myLHistoricBER1;
        private List<int> _myLHistoricBER2;
        private List<int> _myLHistoricBER3;
        /// <summary>
        /// Three fixed slots filled by AddPointToBaseList: 0 for "$JRTK,17", 1 for "$JRTK,1" and 2
        /// for "$JRTK,1,OTHER".
        /// </summary>
        private stPosition[] _myKnownCoordinateList;
        private int _mySBASSatellitesTracked;
        private int _mySBASSatellitesUsed;
        private int _myUTCGPSSecondsOffset;
        private int _myARMStatus;
        private int _myDSPStatus;
        private int _myUTCDay;
        private int _myUTCMonth;
        private int _myUTCYear;
        /// <summary>
        /// Subscription bitmask. The Authorized* properties and SubscriptionString test individual
        /// bits of it, and zero means "No Subscriptions".
        /// </summary>
        private int _mySubscriptions;
        /// <summary>
        /// Doubles as the Galileo authorization for non-CAN connections (see AuthorizedGalileo),
        /// and is set through RxHType.
        /// </summary>
        private bool _myHType;
        private float _myfDistanceToBase;
        private float _myPDOP;
        private float _myHDOP;
        private float _myVDOP;
        private double _mydLatitude;
        private double _mydLongitude;
        private float _myfHeight;
        private int _myAgeOfDiff;
        private int _myReferenceStationID;
        private int _myGPSWeek;
        private float _myfStdDevResiduals;
        private float _myHorizontalRMS;
        private float _myVerticalRMS;
        private int _myNavMode;
        private double _myGPSTimeOfWeek;
        private double _myReferenceLatitude;
        private double _myReferenceLongitude;
        private float _myReferenceHeight;
        /// <summary>
        /// Position error against the reference point, appended about once per whole GPS second by
        /// the Latitude, Longitude and Height setters and capped at 3600 entries each.
        /// </summary>
        private List<float> _myReferenceLatError;
        private List<float> _myReferenceLonError;
        private List<float> _myReferenceHgtError;
        private float _myOmnistarFreqUsed;
        private float _myOmnistarFreqSent;
        private int _myOmnistarBaud;
        private int _myOmnistarLongitude;
        private float _myOmnistarElevation;
        private float _myOmnistarAzimuth;
        private int _myLBANDBER;
        private double _myLBandFreq;
        private int _myLBandBaud;
        private string _myOmnistarSubscriptionStart;
        private string _myOmnistarSubscriptionEnd;
        private string _myOmnistarLibrary;
        private string _myOmnistarType;
        private int _myBeaconSerialNumber;
        private float _myBeaconFreq;
        private char _myBeaconFreqMode;
        private int _myBeaconBaud;
        private char _myBeaconBaudMode;
        private int _myBeaconSS;
        private int _myBeaconSNR;
        private int _myBeaconMTP;
        private int _myBeaconWER;
        private int _myBeaconID;
        private int _myBeaconGain;
        private int _myBeaconHealth;
        private double _myBaseReferenceLatitude;
        private double _myBaseReferenceLongitude;
        private float _myBaseReferenceHeight;
        /// <summary>
        /// Stored without trailing CR or LF, because the sBaseReferenceStatus setter trims them
        /// before comparing.
        /// </summary>
        private string _myBaseReferenceStatus;
        private int _myBaseReferenceTimeToConverge;
        private string _myedifStatus;
        private bool _myedifOK;

        /// <summary>
        /// Private, so Instance is the only way in. Initialize does the real setup, which lets a
        /// later call to Initialize reset the object in place while keeping event subscribers
        /// attached.
        /// </summary>
        private GPSDatabase()
        {
            Initialize();
        }

        /// <summary>
        /// Double-checked creation. The unlocked null test skips the lock once the object exists,
        /// and the second test inside the lock stops two threads that raced past the first test
        /// from each building an instance.
        /// </summary>
        public static GPSDatabase Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GPSDatabase();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Each flag records whether the reply to one receiver query has been received and parsed.
        /// All of them are volatile because they are set and read from different threads.
        /// ResetSerialVariables clears every one.
        /// </summary>
        public volatile bool bValidThisport = false;
        public volatile bool bValidJSHOW = false;
        public volatile bool bValidJNP = false;
        public volatile bool bValidJK = false;
        public volatile bool bValidJI = false;
        public volatile bool bValidJT = false;
        public volatile bool bValidJLimit = false;
        public volatile bool bValidInclude = false;
        public volatile bool bValidJAPP = false;
        public volatile bool bValidJVersion = false;
        public volatile bool bValidGyroaid = false;
        public volatile bool bValidMoveBase = false;
        public volatile bool bValidTiltaid = false;
        public volatile bool bValidNegativeTilt = false;
        public volatile bool bValidFlipBoard = false;
        public volatile bool bValidNMEAHE = false;
        public volatile bool bValidExact = false;
        public volatile bool bValidLevel = false;
        public volatile bool bValidHighMP = false;
        public volatile bool bValidMSEP = false;
        public volatile bool bValidCSEP = false;
        public volatile bool bValidAttSummary = false;
        public volatile bool bValidRAIM = false;
        public volatile bool bValidGGAALLGNSSNMEA = false;
        public volatile bool bValidRollConfig = false;
        public volatile bool bValidBin99Config = false;
        public volatile bool bValidMenuReply = false;
        public volatile bool bValidS320JAUTH = false;
        public volatile bool bValidS320JBuzzer = false;
        public volatile bool bValidS320Powerstate = false;
        public volatile bool bValidS320UTCOffset = false;
        public volatile bool bValidS320JTiltCalibrate = false;
        public volatile bool bValidS320JTiltConfig = false;
        public volatile bool bValidS320INTLT = false;
        public volatile bool bValidS320JBluetoothName = false;
        public volatile bool bValidS320JBluetoothPIN = false;
        public volatile bool bValidS320JBluetoothMAC = false;
        public volatile bool bValidS320APNCFG = false;
        public volatile bool bValidS320GSMCFG = false;
        public volatile bool bValidS320RadioVersion = false;
        public volatile bool bValidS320RadioBaseOutput = false;
        public volatile bool bValidS320RadioMode = false;
        public volatile bool bValidS320RadioValidModes = false;
        public volatile bool bValidS320JSMSCONFIG = false;
        public volatile bool bValidS320RadioFrequency = false;
        public volatile bool bValidS320RadioChannel = false;
        public volatile bool bValidS320RadioChannelSpacing = false;
        public volatile bool bValidS320RadioPower = false;
        public volatile bool bValidN2KMCODE = false;
        public volatile bool bValidN2KPCODE = false;
        public volatile bool bValidN2KModel = false;
        public volatile bool bValidN2KVersion = false;
        public volatile bool bValidJQueryMode = false;

        /// <summary>
        /// Reset to zero by ResetSerialVariables. This class never changes it otherwise.
        /// </summary>
        public int m_iBaseReferenceQueryCount { get; set; }

        /// <summary>
        /// Clears every bValid* reply flag and the base reference query counter so that a new
        /// session starts with no replies counted as received. Initialize calls it first.
        /// </summary>
        public void ResetSerialVariables()
        {
            m_iBaseReferenceQueryCount = 0;
            bValidThisport = false;
            bValidJSHOW = false;
            bValidJNP = false;
            bValidJK = false;
            bValidJI = false;
            bValidJT = false;
            bValidJLimit = false;
            bValidInclude = false;
            bValidJAPP = false;
            bValidJVersion = false;
            bValidGyroaid = false;
            bValidMoveBase = false;
            bValidTiltaid = false;
            bValidNegativeTilt = false;
            bValidFlipBoard = false;
            bValidNMEAHE = false;
            bValidExact = false;
            bValidLevel = false;
            bValidHighMP = false;
            bValidMSEP = false;
            bValidCSEP = false;
            bValidAttSummary = false;
            bValidRAIM = false;
            bValidGGAALLGNSSNMEA = false;
            bValidRollConfig = false;
            bValidBin99Config = false;
            bValidMenuReply = false;
            bValidS320JAUTH = false;
            bValidS320JBuzzer = false;
            bValidS320Powerstate = false;
            bValidS320UTCOffset = false;
            bValidS320JTiltCalibrate = false;
            bValidS320JTiltConfig = false;
            bValidS320INTLT = false;
            bValidS320JBluetoothName = false;
            bValidS320JBluetoothPIN = false;
            bValidS320JBluetoothMAC = false;
            bValidS320APNCFG = false;
            bValidS320GSMCFG = false;
            bValidS320RadioVersion = false;
            bValidS320RadioBaseOutput = false;
            bValidS320RadioMode = false;
            bValidS320RadioValidModes = false;
            bValidS320JSMSCONFIG = false;
            bValidS320RadioFrequency = false;
            bValidS320RadioChannel = false;
            bValidS320RadioChannelSpacing = false;
            bValidS320RadioPower = false;
            bValidN2KMCODE = false;
            bValidN2KPCODE = false;
            bValidN2KModel = false;
            bValidN2KVersion = false;
            bValidJQueryMode = false;
        }

        public string SerialPortName
        {
            get { return portName; }
            set
            {
                portName = value;
            }
        }
        /// <summary>
        /// Plain flags set by other code. This class never reads them.
        /// </summary>
        public bool runningInFullPocketMax { get; set; }
        public bool RxKnowsJVERSION { get; set; }
        public bool RxKnowsJDIFFInclude { get; set; }
        public bool RxKnowsJSIGNALInclude { get; set; }
        public bool OriginalRxConfigChecked { get; set; }
        /// <summary>
        /// Velocity components written by ParseBinary1. fCOG and fSpeed derive course and speed
        /// from them until receiver-supplied values are set.
        /// </summary>
        public float fVNorth { get; set; }
        public float fVEast { get; set; }
        public float fVUp { get; set; }
        /// <summary>
        /// Becomes true on the first write to fCOG and stays true until Initialize. From then on
        /// fCOG returns the stored value instead of deriving it from the velocities.
        /// </summary>
        private bool bValidRxCOG = false;
        private float fRxCOG { get; set; }
        /// <summary>
        /// Same pattern for speed: once fSpeed has been assigned, the velocity-based magnitude is
        /// no longer used.
        /// </summary>
        private bool bValidRxSpeed = false;
        private float fRxSpeed { get; set; }
        public bool bNTRIPActive { get; set; }
        public bool bNTRIPServerActive { get; set; }

        // Simplified GNSS
        public void ParseBinary1(byte[] packet)
        {
            // Fixed offsets within the whole packet; the packet must be at least 60 bytes or
            // BitConverter throws. On a little-endian host the 0xFF mask keeps only byte 9 of the
            // two bytes read, and that byte becomes the fallback for GNSSUsed.
            iSimpleGNSSUsed = System.BitConverter.ToInt16(packet, 9) & 0xFF;
            GPSWeek = System.BitConverter.ToInt16(packet, 10) & 0xFFFF;
            // The time of week is stored before latitude, longitude and height because those
            // setters use it to decide whether to log a reference error sample for this epoch.
            GPSTimeOfWeek = System.BitConverter.ToDouble(packet, 12);
            Latitude = System.BitConverter.ToDouble(packet, 20);
            Longitude = System.BitConverter.ToDouble(packet, 28);
            Height = System.BitConverter.ToSingle(packet, 36);
            fVNorth = System.BitConverter.ToSingle(packet, 40);
            fVEast = System.BitConverter.ToSingle(packet, 44);
            fVUp = System.BitConverter.ToSingle(packet, 48);
            StdDevResiduals = System.BitConverter.ToSingle(packet, 52);
            // Example: a raw value of 0x15 (21) becomes 0x05, which DiffStatus reports as "RTK
            // float".
            NavMode = System.BitConverter.ToInt16(packet, 56) & 0xEF; //remove bit 4 which is a 5Hz flag
            // The 16-bit age at offset 58 wins when it is non-zero, otherwise byte 8 is used. For
            // example, zero at 58 with byte 8 equal to 5 gives AgeOfDiff 5, and a value of 12 at
            // 58 gives 12.
            if (System.BitConverter.ToInt16(packet, 58) == 0)
                AgeOfDiff = System.BitConverter.ToInt16(packet, 8) & 0xFF;
            else
                AgeOfDiff = System.BitConverter.ToInt16(packet, 58);


        }
        
        
        /// <summary>
        /// Reads only the two RMS floats at offsets 80 and 84, so the packet must be at least 88
        /// bytes. sPrecision2D and sPrecision3D use them for non-CAN connections.
        /// </summary>
        public void ParseBinary3(byte[] packet)
        {
            HorizontalRMS = System.BitConverter.ToSingle(packet, 80);
            VerticalRMS = System.BitConverter.ToSingle(packet, 84);
        }

        /// <summary>
        /// Updates the BeiDou channel table from a 20-byte-per-channel block starting at offset 16.
        /// A flag word chooses whether this packet carries the first-frequency data with satellite
        /// geometry or the second-frequency SNRs only.
        /// </summary>
        public void ParseBinary39(byte[] packet)
        {
            // 805306368 is 0x30000000 and 268435456 is 0x10000000. With bits 28 and 29 both clear
            // the L1 branch runs, with bit 28 set the L2 branch runs, and with only bit 29 set
            // nothing is updated.
            uint flags = System.BitConverter.ToUInt32(packet, 12);
            int count = 0;
            int i = 16;

            if ((flags & 805306368) == 0)
            {
                // The limit is 16 when either BeiDou subscription bit is set and 0 otherwise, so
                // an unauthorized receiver leaves the table untouched. With 16 channels the packet
                // must be at least 326 bytes.
                for (count = 0; count < this.iMaximumBDSChannels; ++count)
                {
                    // The mask keeps the low six bits, so PRNs run from 0 to 63. Each "compare
                    // then assign" pair here has the same effect as a plain assignment.
                    if (this._myChannelBDS_SNRs.iSV[count] != (int)(System.BitConverter.ToInt16(packet, i) & 63))
                        this._myChannelBDS_SNRs.iSV[count] = (int)(System.BitConverter.ToInt16(packet, i) & 63);
                    if (this._myChannelBDS_SNRs.iElevation[count] != ((int)System.BitConverter.ToInt16(packet, i + 3) & (int)byte.MaxValue))
                        this._myChannelBDS_SNRs.iElevation[count] = (int)System.BitConverter.ToInt16(packet, i + 3) & (int)byte.MaxValue;
                    // Azimuth arrives as one byte in 2-degree steps: a raw 90 is stored as 180.
                    if (this._myChannelBDS_SNRs.iAzimuth[count] != 2 * ((int)System.BitConverter.ToInt16(packet, i + 4) & (int)byte.MaxValue))
                        this._myChannelBDS_SNRs.iAzimuth[count] = 2 * ((int)System.BitConverter.ToInt16(packet, i + 4) & (int)byte.MaxValue);
                    // Converted as 10*log10(4096*raw/80000). For example, a raw 19531 gives about
                    // 1000 inside the logarithm, so about 30.0 is stored.
                    ushort L1SNR = System.BitConverter.ToUInt16(packet, i + 8);
                    if ((int)L1SNR != 0)
                    {
                        if ((double)this._myChannelBDS_SNRs.fL1SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0))
                            this._myChannelBDS_SNRs.fL1SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0));
                    }
                    else if ((double)this._myChannelBDS_SNRs.fL1SNR[count] != 0.0)
                        this._myChannelBDS_SNRs.fL1SNR[count] = 0.0f;
                    // The next channel record starts 20 bytes further on.
                    i = i + 20;
                }
            }
            else if ((flags & 268435456) == 268435456)
            {
                // Second-frequency packets refresh only fL2SNR. PRN, elevation and azimuth keep
                // the values from the last L1-branch packet, so slot k is assumed to be the same
                // satellite in both.
                for (count = 0; count < this.iMaximumBDSChannels; ++count)
                {
                    ushort L2SNR = System.BitConverter.ToUInt16(packet, i + 8);
                    if ((int)L2SNR != 0)
                    {
                        if ((double)this._myChannelBDS_SNRs.fL2SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L2SNR / 80000.0))
                            this._myChannelBDS_SNRs.fL2SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L2SNR / 80000.0));
                    }
                    else if ((double)this._myChannelBDS_SNRs.fL2SNR[count] != 0.0)
                        this._myChannelBDS_SNRs.fL2SNR[count] = 0.0f;
                    i = i + 20;
                }
            }
        }

        /// <summary>
        /// Fills the GLONASS table from 24-byte channel records starting at offset 16, covering 12
        /// channels when the GLONASS bit is authorized and none otherwise. A full 12-channel packet
        /// must be at least 292 bytes.
        /// </summary>
        public void ParseBinary69(byte[] packet)
        {
            int count = 0;
            int i = 16;
            for ( count = 0; count < this.iMaximumGLOChannels; ++count )
            {
                if (this._myChannelGLO_SNRs.iSV[count] != (int)(System.BitConverter.ToInt16(packet, i) & 63))
                    this._myChannelGLO_SNRs.iSV[count] = (int)(System.BitConverter.ToInt16(packet, i) & 63);
                // In these records elevation sits at +4 and the 2-degree azimuth byte at +5, one
                // byte later than in the BeiDou layout.
                if (this._myChannelGLO_SNRs.iElevation[count] != ((int)System.BitConverter.ToInt16(packet, i + 4) & (int)byte.MaxValue))
                    this._myChannelGLO_SNRs.iElevation[count] = (int)System.BitConverter.ToInt16(packet, i + 4) & (int)byte.MaxValue;
                if (this._myChannelGLO_SNRs.iAzimuth[count] != 2 * ((int)System.BitConverter.ToInt16(packet, i + 5) & (int)byte.MaxValue))
                    this._myChannelGLO_SNRs.iAzimuth[count] = 2 * ((int)System.BitConverter.ToInt16(packet, i + 5) & (int)byte.MaxValue);
                ushort L1SNR = System.BitConverter.ToUInt16(packet, i + 8);
                if ((int)L1SNR != 0)
                {
                    if ((double)this._myChannelGLO_SNRs.fL1SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0))
                        this._myChannelGLO_SNRs.fL1SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0));
                }
                else if ((double)this._myChannelGLO_SNRs.fL1SNR[count] != 0.0)
                    this._myChannelGLO_SNRs.fL1SNR[count] = 0.0f;
                // The L1SNR variable is reused for the second-frequency word at +10, and the same
                // logarithmic scale is applied.
                L1SNR = System.BitConverter.ToUInt16(packet, i + 10);
                if ((int)L1SNR != 0)
                {
                    if ((double)this._myChannelGLO_SNRs.fL2SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0))
                        this._myChannelGLO_SNRs.fL2SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0));
                }
                else if ((double)this._myChannelGLO_SNRs.fL2SNR[count] != 0.0)
                    this._myChannelGLO_SNRs.fL2SNR[count] = 0.0f;
                i = i + 24;
            }
        }
        
        /// <summary>
        /// Writes GPS table slots 12 to 14, which hold SBAS satellites, from three 24-byte records
        /// starting at offset 16. It also derives the SBAS tracked and used counts. The packet must
        /// be at least 78 bytes.
        /// </summary>
        public void ParseBinary89(byte[] packet)
        {
            int count = 12;
            int i = 16;
            int iSBASsatellitesTracked = 0;
            for (count = 12; count < 15; ++count)
            {
                // The PRN is the byte at +1, because the mask keeps the first byte on a
                // little-endian host.
                if (this._myChannelGPS_SNRs.iSV[count] != ((int)System.BitConverter.ToInt16(packet, i + 1) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iSV[count] = (int)System.BitConverter.ToInt16(packet, i + 1) & (int)byte.MaxValue;
                }
                // PRNs of 120 and above are counted as SBAS. SBASUsedSVPRN ends up holding the
                // last such PRN in slot order.
                if (this._myChannelGPS_SNRs.iSV[count] >= 120)
                {
                    this.SBASUsedSVPRN = this._myChannelGPS_SNRs.iSV[count].ToString();
                    ++iSBASsatellitesTracked;
                }
                // The channel status byte at +2 is stored as read, with no mapping.
                if (this._myChannelGPS_SNRs.iStatus[count] != ((int)System.BitConverter.ToInt16(packet, i + 2) & (int)byte.MaxValue))
                    this._myChannelGPS_SNRs.iStatus[count] = (int)System.BitConverter.ToInt16(packet, i + 2) & (int)byte.MaxValue;
                if (this._myChannelGPS_SNRs.iElevation[count] != ((int)System.BitConverter.ToInt16(packet, i + 8) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iElevation[count] = (int)System.BitConverter.ToInt16(packet, i + 8) & (int)byte.MaxValue;
                }
                if (this._myChannelGPS_SNRs.iAzimuth[count] != 2 * ((int)System.BitConverter.ToInt16(packet, i + 9) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iAzimuth[count] = 2 * ((int)System.BitConverter.ToInt16(packet, i + 9) & (int)byte.MaxValue);
                }
                ushort L1SNR = System.BitConverter.ToUInt16(packet, i + 12);
                if ((int)L1SNR != 0)
                {
                    if ((double)this._myChannelGPS_SNRs.fL1SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0))
                        this._myChannelGPS_SNRs.fL1SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0));
                }
                else if ((double)this._myChannelGPS_SNRs.fL1SNR[count] != 0.0)
                    this._myChannelGPS_SNRs.fL1SNR[count] = 0.0f;
                i = i + 24;
            }
            // The used count is set to 1 whenever at least one SBAS satellite is tracked. The
            // iSBASSatellitesUsed getter still reports 0 while AgeOfDiff is 0.
            this.iSBASSatellitesTracked = iSBASsatellitesTracked;
            if (iSBASsatellitesTracked > 0)
                this.iSBASSatellitesUsed = 1;
            else
                this.iSBASSatellitesUsed = 0;
        }

        /// <summary>
        /// Radians to degrees by the fraction of a full turn: 0.7854 rad → 0.7854 / 6.2832 * 360 ≈
        /// 45.0.
        /// </summary>
        private double RAD2DEG(double dValue)
        {
            return dValue / 6.283185307179586 * 360.0;
        }

        /// <summary>
        /// Decodes a CAN satellite list of 12-byte records that follow a count byte at index 2.
        /// Each record is routed by PRN range into the GPS, GLONASS or BeiDou table, and the
        /// tracked and SBAS counts are rebuilt from that packet alone.
        /// </summary>
        public void ParseCAN129540(byte[] packet)
        {
            int sbasTracked = 0;
            // The array must hold at least 3 + 12 * satCount bytes, because each record is read up
            // to offset + 11.
            int satCount = (int)packet[2];
            int offset = 3;
            int tracked = 0;
            int sbasUsed = 0;
            int gloTracked = 0;
            int bdsTracked = 0;
            // The limit is 16 + 16 = 32, so the method returns without changing anything when 32
            // or more records are announced.
            if (satCount >= this._myChannelGPS_SNRs.iSV.Length + this._myChannelGLO_SNRs.iSV.Length)
                return;
            int gpsIndex = 0;
            int gloIndex = 0;
            int bdsIndex = 0;
            bool isGPS = true;
            bool isGLO = false;
            bool isBDS = false;
            // The loop counter is the record number, and GPS slots are indexed by that same
            // number, so a GPS satellite's slot equals its record position in the packet.
            for(gpsIndex = 0; gpsIndex < satCount; gpsIndex++)
            {
                // PRN routing: 1–32 GPS, 33–64 SBAS (stored in the GPS table as PRN + 87, so 33
                // becomes 120 and 64 becomes 151), 65–96 GLONASS, 97–128 BeiDou (stored as PRN −
                // 96). Any other value skips the record.
                int prn = (int)packet[offset];
                if (prn < 33)
                {
                    // A GPS record at position 16 or beyond ends the parse at once, so the counts
                    // gathered so far are not stored.
                    if(gpsIndex >= this._myChannelGPS_SNRs.iSV.Length)
                        return;
                    // The GPS table is wiped only when a GPS record is the packet's first record.
                    // The clearing loop borrows the loop counter and then puts it back to 0.
                    if(gpsIndex == 0)
                    {
                        for(gpsIndex = 0; gpsIndex < this._myChannelGPS_SNRs.iSV.Length; ++gpsIndex)
                        {
                            this._myChannelGPS_SNRs.iSV[gpsIndex] = 0;
                            this._myChannelGPS_SNRs.iElevation[gpsIndex] = 0;
                            this._myChannelGPS_SNRs.iAzimuth[gpsIndex] = 0;
                            this._myChannelGPS_SNRs.fL1SNR[gpsIndex] = 0.0f;
                            this._myChannelGPS_SNRs.fL2SNR[gpsIndex] = 0.0f;
                            this._myChannelGPS_SNRs.iStatus[gpsIndex] = 0;
                        }
                        gpsIndex = 0;
                    }
                    this._myChannelGPS_SNRs.iSV[gpsIndex] = prn;
                }
                else if (prn >= 33 && prn <= 64)
                    this._myChannelGPS_SNRs.iSV[gpsIndex] = prn + 87;
                else if (prn >= 65 && prn <= 96)
                {
                    // The system flags change only in the GLONASS and BeiDou branches. They decide
                    // which table the data fields of this record go to.
                    isGPS = false;
                    isGLO = true;
                    isBDS = false;
                    // GLONASS slots are filled in arrival order, counted by gloIndex, and a 17th
                    // GLONASS record ends the parse.
                    if (gloIndex >= this._myChannelGLO_SNRs.iSV.Length)
                        return;
                    // The first GLONASS record of the packet wipes the whole GLONASS table before
                    // slot 0 is written.
                    if(gloIndex == 0)
                    {
                        for(gloIndex = 0; gloIndex < this._myChannelGLO_SNRs.iSV.Length; gloIndex++)
                        {
                            this._myChannelGLO_SNRs.iSV[gloIndex] = 0;
                            this._myChannelGLO_SNRs.iElevation[gloIndex] = 0;
                            this._myChannelGLO_SNRs.iAzimuth[gloIndex] = 0;
                            this._myChannelGLO_SNRs.fL1SNR[gloIndex] = 0.0f;
                            this._myChannelGLO_SNRs.fL2SNR[gloIndex] = 0.0f;
                            this._myChannelGLO_SNRs.iStatus[gloIndex] = 0;
                        }
                        gloIndex = 0;
                    }
                    this._myChannelGLO_SNRs.iSV[gloIndex] = prn;
                }
                else if (prn >= 97 && prn <= 128)
                {
                    isGPS = false;
                    isGLO = false;
                    isBDS = true;
                    // BeiDou uses its own arrival-order index, bounded by the 16 BeiDou slots.
                    if (bdsIndex >= this._myChannelBDS_SNRs.iSV.Length)
                        return;
                    if (bdsIndex == 0)
                    {
                        for (bdsIndex = 0; bdsIndex < this._myChannelBDS_SNRs.iSV.Length; bdsIndex++)
                        {
                            this._myChannelBDS_SNRs.iSV[bdsIndex] = 0;
                            this._myChannelBDS_SNRs.iElevation[bdsIndex] = 0;
                            this._myChannelBDS_SNRs.iAzimuth[bdsIndex] = 0;
                            this._myChannelBDS_SNRs.fL1SNR[bdsIndex] = 0.0f;
                            this._myChannelBDS_SNRs.fL2SNR[bdsIndex] = 0.0f;
                            this._myChannelBDS_SNRs.iStatus[bdsIndex] = 0;
                        }
                        bdsIndex = 0;
                    }
                    this._myChannelBDS_SNRs.iSV[bdsIndex] = prn - 96;
                }
                else
                {
                    // Out-of-range PRNs still advance the record offset. The continue goes
                    // straight to the loop increment, so the GPS counter moves on as well.
                    offset += 12;
                    continue;
                }
                // Snapshot of the running count, so that increments made while handling a GLONASS
                // or BeiDou record can be moved into that constellation's own count further down.
                int trackedBefore = tracked;
                if(isGPS)
                {
                    // Angles arrive as signed 16-bit values in units of 1/10000 radian. A raw 7854
                    // gives 0.7854 rad, which truncates to 45 degrees.
                    this._myChannelGPS_SNRs.iElevation[gpsIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 1) / 10000.0);
                    this._myChannelGPS_SNRs.iAzimuth[gpsIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 3) / 10000.0);
                    // SNR arrives as hundredths, offset by 30 and capped at 25. A raw 4500 gives
                    // 15.0, and a raw 6000 would give 30.0 but is stored as 25.
                    this._myChannelGPS_SNRs.fL1SNR[gpsIndex] = (float)((double)BitConverter.ToInt16(packet, offset + 5) / 100.0) - 30f;
                    if ((double)this._myChannelGPS_SNRs.fL1SNR[gpsIndex] > 25.0)
                        this._myChannelGPS_SNRs.fL1SNR[gpsIndex] = 25f;
                    // The high nibble of byte + 11 is used as second-frequency data unless it is
                    // 0xF. A nibble of 0xF is still accepted once L2 data has been seen before.
                    if((packet[offset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data)
                    {
                        if(prn < 33)
                        {
                            // The nibble is doubled: byte 0x72 gives 7 * 2 = 14, which is above 5,
                            // so this satellite adds one to the tracked count here.
                            this._myChannelGPS_SNRs.fL2SNR[gpsIndex] = (float)((((int)packet[offset + 11] & 0xF0) >> 4) * 2);
                            this._mybHaveGPSL2Data = true;
                            if ((double)this._myChannelGPS_SNRs.fL2SNR[gpsIndex] > 5.0)
                                ++tracked;
                        }
                    }
                    // The low nibble is a status code. Codes 1, 2, 4 and 5 mark the channel as
                    // status 6 and count it as tracked; any other code leaves the cleared status
                    // in place. With 0x72, code 2 adds a second increment for the same satellite.
                    switch (packet[offset + 11] & 0xF)
                    {
                        case 1:
                            // Slots holding SBAS PRNs (120–151) go to the SBAS counts instead of
                            // the GPS count. Codes 2 and 5 also count the SBAS satellite as used.
                            if (this._myChannelGPS_SNRs.iSV[gpsIndex] >= 120 && this._myChannelGPS_SNRs.iSV[gpsIndex] <= 151)
                            {
                                ++sbasTracked;
                            }
                            else
                                ++tracked;
                            this._myChannelGPS_SNRs.iStatus[gpsIndex] = 6;
                            break;
                        case 2:
                            if (this._myChannelGPS_SNRs.iSV[gpsIndex] >= 120 && this._myChannelGPS_SNRs.iSV[gpsIndex] <= 151)
                            {
                                ++sbasTracked;
                                ++sbasUsed;
                            }
                            else
                                ++tracked;
                            this._myChannelGPS_SNRs.iStatus[gpsIndex] = 6;
                            break;
                        case 4:
                            if (this._myChannelGPS_SNRs.iSV[gpsIndex] >= 120 && this._myChannelGPS_SNRs.iSV[gpsIndex] <= 151)
                                ++sbasTracked;
                            else
                                ++tracked;
                            this._myChannelGPS_SNRs.iStatus[gpsIndex] = 6;
                            break;
                        case 5:
                            if (this._myChannelGPS_SNRs.iSV[gpsIndex] >= 120 && this._myChannelGPS_SNRs.iSV[gpsIndex] <= 151)
                            {
                                ++sbasTracked;
                                ++sbasUsed;
                            }
                            else
                                ++tracked;
                            this._myChannelGPS_SNRs.iStatus[gpsIndex] = 6;
                            break;
                    }
                }
                else if(isGLO)
                {
                    this._myChannelGLO_SNRs.iElevation[gloIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 1) / 10000.0);
                    this._myChannelGLO_SNRs.iAzimuth[gloIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 3) / 10000.0);
                    this._myChannelGLO_SNRs.fL1SNR[gloIndex] = (float)((double)BitConverter.ToInt16(packet, offset + 5) / 100.0) - 30f;
                    if ((double)this._myChannelGLO_SNRs.fL1SNR[gloIndex] > 25.0)
                        this._myChannelGLO_SNRs.fL1SNR[gloIndex] = 25f;
                    // GLONASS records use the same second-frequency test, keyed on the GPS L2
                    // flag. Unlike the GPS branch, this branch never sets that flag.
                    if ((packet[offset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data)
                    {
                        this._myChannelGLO_SNRs.fL2SNR[gloIndex] = (float)((((int)packet[offset + 11] & 0xF0) >> 4) * 2);
                        if ((double)this._myChannelGLO_SNRs.fL2SNR[gloIndex] > 5.0)
                            ++tracked;
                    }
                    switch (packet[offset + 11] & 0xF)
                    {
                        case 1:
                            ++tracked;
                            this._myChannelGLO_SNRs.iStatus[gloIndex] = 6;
                            break;
                        case 2:
                            ++tracked;
                            this._myChannelGLO_SNRs.iStatus[gloIndex] = 6;
                            break;
                        case 4:
                            ++tracked;
                            this._myChannelGLO_SNRs.iStatus[gloIndex] = 6;
                            break;
                        case 5:
                            ++tracked;
                            this._myChannelGLO_SNRs.iStatus[gloIndex] = 6;
                            break;
                    }
                    // Advanced only after this record's data is written, so the next GLONASS
                    // record takes the next slot.
                    gloIndex++;
                }
                else if(isBDS)
                {
                    this._myChannelBDS_SNRs.iElevation[bdsIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 1) / 10000.0);
                    this._myChannelBDS_SNRs.iAzimuth[bdsIndex] = (int)this.RAD2DEG((double)BitConverter.ToInt16(packet, offset + 3) / 10000.0);
                    this._myChannelBDS_SNRs.fL1SNR[bdsIndex] = (float)((double)BitConverter.ToInt16(packet, offset + 5) / 100.0) - 30f;
                    if ((double)this._myChannelBDS_SNRs.fL1SNR[bdsIndex] > 25.0)
                        this._myChannelBDS_SNRs.fL1SNR[bdsIndex] = 25f;
                    if ((packet[offset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data)
                    {
                        this._myChannelBDS_SNRs.fL2SNR[bdsIndex] = (float)((((int)packet[offset + 11] & 0xF0) >> 4) * 2);
                        if ((double)this._myChannelBDS_SNRs.fL2SNR[bdsIndex] > 5.0)
                            ++tracked;
                    }
                    switch (packet[offset + 11] & 0xF)
                    {
                        case 1:
                            ++tracked;
                            this._myChannelBDS_SNRs.iStatus[bdsIndex] = 6;
                            break;
                        case 2:
                            ++tracked;
                            this._myChannelBDS_SNRs.iStatus[bdsIndex] = 6;
                            break;
                        case 4:
                            ++tracked;
                            this._myChannelBDS_SNRs.iStatus[bdsIndex] = 6;
                            break;
                        case 5:
                            ++tracked;
                            this._myChannelBDS_SNRs.iStatus[bdsIndex] = 6;
                            break;
                    }
                    bdsIndex++;
                }
                // Moves this record's increments out of the GPS count into the GLONASS or BeiDou
                // total, so the GPS count keeps only GPS and SBAS-slot contributions.
                if (isGLO)
                {
                    gloTracked += tracked - trackedBefore;
                    tracked = trackedBefore;
                }
                else if (isBDS)
                {
                    bdsTracked += tracked - trackedBefore;
                    tracked = trackedBefore;
                }
                // Every handled record consumes 12 bytes.
                offset += 12;
            }
            // The totals replace the previous values only when the loop finishes. The Galileo
            // tracked count is not touched here.
            this._myGPSTracked = tracked;
            this.iSBASSatellitesTracked = sbasTracked;
            this.iSBASSatellitesUsed = sbasUsed;
            this._myGLONASSTracked = gloTracked;
            this._myBeiDouTracked = bdsTracked;
        }

        /// <summary>
        /// Reads the UTC offset byte and the GPS week and time, then 12 GPS channel records of 24
        /// bytes starting at offset 20 into slots 0 to 11. The packet must be at least 298 bytes.
        /// </summary>
        public void ParseBinary99(byte[] packet)
        {
            // The value is stored, but no other code in this class reads it.
            this._myUTCGPSSecondsOffset = (int)BitConverter.ToInt16(packet, 9) & (int)byte.MaxValue;
            this.GPSWeek = (int)BitConverter.ToInt16(packet, 10) & (int)ushort.MaxValue;
            this.GPSTimeOfWeek = BitConverter.ToDouble(packet, 12);
            int count = 0;
            int i = 20;
            int iSBASsatellitesTracked = 0;
            for(count = 0; count < 12; count++)
            {
                if (this._myChannelGPS_SNRs.iSV[count] != ((int)BitConverter.ToInt16(packet, i + 1) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iSV[count] = (int)BitConverter.ToInt16(packet, i + 1) & (int)byte.MaxValue;
                }
                // PRNs of 120 and above count as SBAS for the non-Eclipse engines, whose SBAS
                // satellites the iSBAS_PRN properties read from slots 10 and 11.
                if(this._myChannelGPS_SNRs.iSV[count] >= 120)
                {
                    ++iSBASsatellitesTracked;
                }
                if(this._myChannelGPS_SNRs.iStatus[count] != ((int)BitConverter.ToInt16(packet, i + 2) & (int)byte.MaxValue))
                    this._myChannelGPS_SNRs.iStatus[count] = (int)BitConverter.ToInt16(packet, i + 2) & (int)byte.MaxValue;
                if (this._myChannelGPS_SNRs.iElevation[count] != ((int)BitConverter.ToInt16(packet, i + 8) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iElevation[count] = (int)BitConverter.ToInt16(packet, i + 8) & (int)byte.MaxValue;
                }
                if (this._myChannelGPS_SNRs.iAzimuth[count] != 2 * ((int)BitConverter.ToInt16(packet, i + 9) & (int)byte.MaxValue))
                {
                    this._myChannelGPS_SNRs.iAzimuth[count] = 2 * ((int)BitConverter.ToInt16(packet, i + 9) & (int)byte.MaxValue);
                }
                ushort L1SNR = BitConverter.ToUInt16(packet, i + 12);
                if ((int)L1SNR != 0)
                {
                    if ((double)this._myChannelGPS_SNRs.fL1SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0))
                        this._myChannelGPS_SNRs.fL1SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L1SNR / 80000.0));
                }
                else if ((double)this._myChannelGPS_SNRs.fL1SNR[count] != 0.0)
                    this._myChannelGPS_SNRs.fL1SNR[count] = 0.0f;
                i += 24;
            }
            // For Eclipse and Eclipse2 engines the SBAS counts are left to ParseBinary89. That
            // method fills slots 12 to 14, which are the slots the iSBAS_PRN properties read for
            // these engines.
            if (this.Eclipse || this.Eclipse2)
                return;
            this.iSBASSatellitesTracked = iSBASsatellitesTracked;
            if (iSBASsatellitesTracked > 0)
                this.iSBASSatellitesUsed = 1;
            else
                this.iSBASSatellitesUsed = 0;
        }

        /// <summary>
        /// Second-frequency SNRs for GPS slots 0 to 11, from 20-byte records starting at offset 28
        /// with the value at +4. The packet must be at least 254 bytes.
        /// </summary>
        public void ParseBinary100(byte[] packet)
        {
            // Set before decoding, so any such packet switches iGPSBars to at least 2 and lets the
            // CAN parser accept L2 nibbles of 0xF.
            this._mybHaveGPSL2Data = true;
            int count = 0;
            int i = 28;
            for(count = 0; count < 12; count++)
            {
                ushort L2SNR = BitConverter.ToUInt16(packet, i + 4);
                if((int)L2SNR != 0)
                {
                    if ((double)this._myChannelGPS_SNRs.fL2SNR[count] != 10.0 * Math.Log10(4096.0 * (double)L2SNR / 80000.0))
                        this._myChannelGPS_SNRs.fL2SNR[count] = (float)(10.0 * Math.Log10(4096.0 * (double)L2SNR / 80000.0));
                }
                else if ((double)this._myChannelGPS_SNRs.fL2SNR[count] != 0.0)
                    this._myChannelGPS_SNRs.fL2SNR[count] = 0.0f;
                i += 20;
            }
        }

        /// <summary>
        /// Byte 19 names the antenna the packet comes from. Only packets for the currently selected
        /// antenna update the tables: bUsingMasterAntenna selects the first, otherwise the second.
        /// </summary>
        public void ParseBinary209(byte[] packet)
        {
            byte antennaInfo = packet[19];
            bool bGPSL5lock = false;
            if(this.bUsingMasterAntenna)
            {
                // The master antenna is the one whose bits 0–1 (mask 3) and bits 2–4 (mask 28,
                // shifted by 2) are both 0. The other branch requires both fields to equal 1.
                if ((antennaInfo & 3) == 0 && ((int)(antennaInfo & 28) >> 2 == 0))
                {
                    this.Parse209ForOneAntenna(packet, ref bGPSL5lock);
                    // The nested tests work out to _mybHaveL5Data = bGPSL5lock. Every truth table
                    // case ends with the flag equal to this packet's lock result.
                    if (this._mybHaveL5Data || !bGPSL5lock)
                    {
                        if (this._mybHaveL5Data && !bGPSL5lock)
                            this._mybHaveL5Data = false;
                    }
                    else
                        this._mybHaveL5Data = true;
                }
            }
            else if ((antennaInfo & 3) == 1 && ((int)(antennaInfo & 28) >> 2 == 1))
            {
                // Same decode and L5 flag update for the second antenna.
                this.Parse209ForOneAntenna(packet, ref bGPSL5lock);
                if (this._mybHaveL5Data || !bGPSL5lock)
                {
                    if (this._mybHaveL5Data && !bGPSL5lock)
                        this._mybHaveL5Data = false;
                }
                else
                    this._mybHaveL5Data = true;
            }
        }

        /// <summary>
        /// Walks 40 entries of 8 bytes starting at offset 20, so the packet must be at least 340
        /// bytes. GPS and BeiDou entries update existing slots matched by PRN, and Galileo entries
        /// fill the Galileo table in arrival order.
        /// </summary>
        private void Parse209ForOneAntenna(byte[] packet, ref bool bGPSL5lock)
        {
            int galIndex = 0;
            int offset = 20;
            for (var si = 0; si < 40; si++)
            {
                // Low six bits hold the PRN, bits 6–8 (mask 448) the system code (0 GPS, 2
                // Galileo, 3 BeiDou), and bit 11 (2048) a GPS lock flag.
                ushort sv = BitConverter.ToUInt16(packet, offset);
                int bits1_07 = (int)sv & 448;
                switch (bits1_07 >> 6)
                {
                    case 0:
                        // Only PRNs already placed in the GPS table by other parsers receive an L5
                        // value. Every slot with that PRN is updated.
                        for (var sj = 0; sj < this._myChannelGPS_SNRs.iSV.Length; sj++)
                        {
                            if (((int)sv & 63) == this._myChannelGPS_SNRs.iSV[sj])
                            {
                                if (((int)sv & 2048) != 0)
                                    bGPSL5lock = true;
                                uint word = BitConverter.ToUInt32(packet, offset + 4);

                                // The top ten bits (mask 0xFFC00000) hold the value, scaled as
                                // 10*log10(0.8192*raw). A raw 1000 gives 10*log10(819.2) ≈ 29.13.
                                uint snr = (word & 4290772992U) >> 22;
                                if (snr == 0U)
                                    this._myChannelGPS_SNRs.fL5SNR[sj] = 0.0f;
                                else
                                    this._myChannelGPS_SNRs.fL5SNR[sj] = (float)(10.0 * Math.Log10(0.8192 * (double)snr ));
                            }
                        }
                        break;
                    case 2:
                        // The Galileo L5 flag follows bSystem_E5a each time a Galileo entry
                        // appears, not this packet's data.
                        if (this.bSystem_E5a)
                            this._mybHaveGalL5Data = true;
                        else
                            this._mybHaveGalL5Data = false;
                        // Galileo slots are filled from 0 on every call, and entries beyond 16 are
                        // ignored. Slots beyond the last Galileo entry keep their old contents.
                        if (galIndex < this._myChannelGAL_SNRs.iSV.Length)
                        {
                            this._myChannelGAL_SNRs.iSV[galIndex] = (int)sv & 63;
                            // Elevation byte at +2 and azimuth byte at +3 in 2-degree steps, as in
                            // the other binary layouts.
                            this._myChannelGAL_SNRs.iElevation[galIndex] = (int)BitConverter.ToInt16(packet, offset + 2) & (int)byte.MaxValue;
                            this._myChannelGAL_SNRs.iAzimuth[galIndex] = 2 * ((int)BitConverter.ToInt16(packet, offset + 3) & (int)byte.MaxValue);
                            uint word = BitConverter.ToUInt32(packet, offset + 4);
                            // The 32-bit word packs three 10- or 11-bit fields: bits 0–10 (2047),
                            // bits 11–21 (0x3FF800) and bits 22–31 (0xFFC00000). Each is scaled as
                            // above, and zero is stored as 0.
                            uint snrL1 = word & 2047;
                            uint snrL2 = (word & 4192256) >> 11;
                            uint snrL5 = (word & 4290772992) >> 22;
                            if (snrL1 != 0U)
                                this._myChannelGAL_SNRs.fL1SNR[galIndex] = (float)(10.0 * Math.Log10(0.8192 * (double)snrL1 ));
                            else
                                this._myChannelGAL_SNRs.fL1SNR[galIndex] = 0.0f;
                            if(snrL2 != 0U)
                                this._myChannelGAL_SNRs.fL2SNR[galIndex] = (float)(10.0 * Math.Log10(0.8192 * (double)snrL2 ));
                            else
                                this._myChannelGAL_SNRs.fL2SNR[galIndex] = 0.0f;
                            if (snrL5 != 0U)
                                this._myChannelGAL_SNRs.fL5SNR[galIndex] = (float)(10.0 * Math.Log10(0.8192 * (double)snrL5 ));
                            else
                                this._myChannelGAL_SNRs.fL5SNR[galIndex] = 0.0f;
                            ++galIndex;
                        }
                        break;
                    case 3:
                        // BeiDou entries, like GPS, only update slots whose PRN is already
                        // present, and they fill the third-frequency array.
                        for (var sj = 0; sj < this._myChannelBDS_SNRs.iSV.Length; sj++)
                        {
                            if (((int)sv & 63) == this._myChannelBDS_SNRs.iSV[sj])
                            {
                                uint word = BitConverter.ToUInt32(packet, offset + 4);
                                uint snr = (word & 4290772992U) >> 22;
                                if (snr == 0U)
                                    this._myChannelBDS_SNRs.fL5SNR[sj] = 0.0f;
                                else
                                    this._myChannelBDS_SNRs.fL5SNR[sj] = (float)(10.0 * Math.Log10(0.8192 * (double)snr ));
                            }
                        }
                        break;
                    default:
                        break;
                }
                offset += 8;
            }
        }

        /// <summary>
        /// Compares the hex digits after the last '*' with the XOR checksum. "$AB*03" passes
        /// because 'A' (0x41) XOR 'B' (0x42) is 0x03. Any parse failure or missing '*' returns
        /// false instead of throwing.
        /// </summary>
        public bool bVerifyMessageChecksum(string s)
        {
            try
            {

                // Trailing CR and LF are removed first, so a line read with its terminator still
                // parses as the two hex digits.
                string stringInputChecksum = s.Substring(s.LastIndexOf('*') + 1).TrimEnd("\r\n".ToCharArray());
                if (byte.Parse(stringInputChecksum, NumberStyles.HexNumber) == byGetMessageChecksum(s))
                    return true;

            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// XORs every character from just after an optional leading '$' up to the first '*'. A
        /// string with no '*' or an empty string throws, which bVerifyMessageChecksum catches.
        /// </summary>
        public byte byGetMessageChecksum(string s)
        {
            byte checksum = 0;
            int index = 0;

            if (s[index] == '$')
                index++;
            while (s[index] != '*')
            {
                checksum ^= (byte)s[index];
                index++;
            }
            return checksum;
        }

        /// <summary>
        /// Must be non-null before any of the engine tests below are read. Initialize sets it to
        /// "".
        /// </summary>
        public String ReceiverEngine { get; set; }

        /// <summary>
        /// The test ignores case, unlike Crescent, Eclipse and Eclipse2, which compare prefixes
        /// case-sensitively.
        /// </summary>
        public bool CrescentVector
        {
            get
            {
                if (ReceiverEngine.ToUpper().StartsWith("SX2A") ||
                    ReceiverEngine.ToUpper().StartsWith("GX2A"))
                    return true;
                return false;
            }
        }

        public bool EclipseVector
        {
            get
            {
                if ( ReceiverEngine.ToUpper().StartsWith("DF3A") ||
                    ReceiverEngine.ToUpper().StartsWith("DF4A"))
                    return true;
                return false;
            }
        }

        public bool isDualFrequency { get; set; }

        /// <summary>
        /// Any engine string ending in "A" qualifies, so the two prefix tests before it only add
        /// cases already caught by this suffix test when upper-cased.
        /// </summary>
        public bool IsVector
        {
            get
            {

                if (CrescentVector || EclipseVector || ReceiverEngine.ToUpper().EndsWith("A"))
                    return true;
                return false;
            }
        }
        
        public bool Crescent
        {
            get
            {
                if (ReceiverEngine.StartsWith("SX2"))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// "MF3" counts as Eclipse as well, so miniEclipse being true implies Eclipse is true too.
        /// </summary>
        public bool Eclipse
        {
            get
            {
                if (ReceiverEngine.StartsWith("DF2") || ReceiverEngine.StartsWith("MF3"))
                    return true;
                return false;
            }
        }
        public bool miniEclipse
        {
            get
            {
                if (ReceiverEngine.StartsWith("MF3"))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Together with Eclipse, this decides whether the SBAS properties read GPS slots 12–14 and
        /// whether ParseBinary99 leaves the SBAS counts alone.
        /// </summary>
        public bool Eclipse2
        {
            get
            {
                if (ReceiverEngine.StartsWith("DF3") || ReceiverEngine.StartsWith("DF4") ||
                    ReceiverEngine.StartsWith("DM3") || ReceiverEngine.StartsWith("DM4") || ReceiverEngine.StartsWith("DF5"))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// The ControlVersion-based tests need ControlVersion to be non-null. Initialize sets it to
        /// "", which makes all of them false.
        /// </summary>
        public bool VR1010
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR1010"))
                    return true;
                return false;
            }
        }

        public bool VR1000
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR1000"))
                    return true;
                return false;
            }
        }

        public bool VR500
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR500"))
                    return true;
                return false;
            }
        }

        public bool A326
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("A326"))
                    return true;
                return false;
            }
        }

        public bool MV104n
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("MV104N"))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Case-sensitive, unlike the VR and A326 tests, which upper-case first.
        /// </summary>
        public bool S320
        {
            get
            {
                if (ControlVersion.StartsWith("S320"))
                    return true;
                return false;
            }
        }

        public bool miniV
        {
            get
            {
                if (ControlVersion.StartsWith("MINI_VECTOR"))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Excludes any version string containing a lowercase "x".
        /// </summary>
        public bool VA320
        {
            get
            {
                if (ControlVersion.StartsWith("VA320") && !ControlVersion.Contains("x"))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// True for these control versions regardless of connection type, or whenever
        /// bConnectedViaCAN has been set. WriteOutConfigToFile skips the port-off commands when it
        /// is true.
        /// </summary>
        public bool bIsCANreceiver
        {
            get { 
                return (miniV || VA320 ||VR1010 || bConnectedViaCAN);
                }
        }
        /// <summary>
        /// Initialize sets it to SERIAL_CONNECTION. The sigma and precision strings and
        /// AuthorizedGalileo branch on CAN_CONNECTION.
        /// </summary>
        public ConnectionDeviceType connectionTpe { get; set; }
        /// <summary>
        /// Chooses which antenna's packets ParseBinary209 accepts.
        /// </summary>
        public bool bUsingMasterAntenna { get; set; }
        public bool bPPSvalid { get; set; }
        public bool bConnectedViaCAN { get; set; }
        public string sDebugString { get; set; }

        public bool bInternalMasterAntennaSelect { get; set; }
        public double dUHFRadioFrequency { get; set; }
        public bool bUHFradioAutoFrequency { get; set; }
        public string sUHFRadioMode { get; set; }
        public int iUHFRadioRSSI { get; set; }
        public int iUHFRadioRxByteCount { get; set; }
        public int iUHFRadioState { get; set; }
        public int iUHFRadioSearchComplete { get; set; }
        public int iUHFRadioPowerState { get; set; }
        public string sUHFRadioVersion { get; set; }
        public string sUHFRadioSerialNumber { get; set; }
        public string sUHFRadioSweepResults { get; set; }
        public List<UInt32> lUHFRadioFrequencyTable { get; set; }
        public bool bUHFRadioFrequencyTableUpdated { get; set; }

        public string VA320diagnostics_GPSOK { get; set; }
        public string VA320diagnostics_DIFFOK { get; set; }
        public string VA320diagnostics_DGPSOK { get; set; }
        public string VA320diagnostics_SGPSOK { get; set; }
        public string VA320diagnostics_HGDOK { get; set; }
        public string VA320diagnostics_RxCOMMSOK { get; set; }
        public string VA320diagnostics_RadioCOMMSOK { get; set; }
        public string VA320diagnostics_ScintillationOK { get; set; }
        public string VA320diagnostics_VINOK { get; set; }
        public string VA320diagnostics_AntCurrentOK { get; set; }
        public string VA320diagnostics_TemperatureOK { get; set; }
        public ushort uiIQFuzzBallChannel { get; set; }
        public ushort uiIQFuzzBallSigType { get; set; }
        public string InUseAppFWVersion { get; set; }
        public string InUseApplicationName { get; set; }
        public string OtherApplicationName { get; set; }
        public string OtherAppFWVersion { get; set; }
        public int iInUseApplicationNumber { get; set; }
        public string DSPVersion { get; set; }
        public string FleetNumber { get; set; }
        public int SerialNumber { get; set; }
        public string Sysver { get; set; }
        public String HardwareVersion { get; set; }
        public string ProductionDateCode { get; set; }
        public String BeaconVersion { get; set; }
        public String ControlVersion { get; set; }
        public bool bCANRx_ToggleAutoLogging { get; set; }
        public string sCANRx_AutoStartLoggingFilename { get; set; }
        public int iTemperature { get; set; }
        public int iRawGyroCount { get; set; }
        public int iRawGyroAccumulation { get; set; }
        public float fRawXTilt { get; set; }
        public float fRawYTilt { get; set; }
        public string CurrentPort { get; set; }
        public bool LinkInput { get; set; }
        public bool LinkOutput { get; set; }

        /// <summary>
        /// Appends a receiver line to the terminal text and, when LinkOutput is set, to the link
        /// buffer. Unless verbose mode is on, only lines starting with "$&gt;" reach the terminal,
        /// and each one-shot suppression flag hides the next line of its kind.
        /// </summary>
        public void AddToTerminalData(string str)
        {
            if (!PM3.PocketMaxRegistryHandler.Instance.verboseTerminal)
            {
                if (str.StartsWith("$>"))
                {
                    // Replies for "$>JRTK,1," that contain "OTHER" are matched before the plain
                    // form, so each form has its own flag.
                    if (str.StartsWith("$>JRTK,1,"))
                    {
                        if (str.Contains("OTHER"))
                        {
                            if (bSupressNextRTK1Other)
                            {
                                bSupressNextRTK1Other = false;
                                // A suppressed line returns before the link buffer step as well,
                                // so it reaches neither buffer.
                                return;
                            }
                        }
                        else
                        {
                            if (bSupressNextRTK1)
                            {
                                bSupressNextRTK1 = false;
                                return;
                            }
                        }
                    }
                    else if (str.StartsWith("$>JRTK,6,"))
                    {
                        if (bSupressNextRTK6)
                        {
                            bSupressNextRTK6 = false;
                            return;
                        }
                    }
                    else if (str.StartsWith("$>JRTK,17,"))
                    {
                        if (bSupressNextRTK17)
                        {
                            bSupressNextRTK17 = false;
                            return;
                        }
                    }
                    else if (str.StartsWith("$>JRTK,18,"))
                    {
                        if (bSupressNextRTK18)
                        {
                            bSupressNextRTK18 = false;
                            return;
                        }
                    }
                    else if (str.StartsWith("$>JGEO"))
                    {
                        if (bSupressNextJGEO)
                        {
                            bSupressNextJGEO = false;
                            return;
                        }
                    }
                    else if (str.StartsWith("$>JOMS") || str.StartsWith("$>Unknown Command: JOMS"))
                    {
                        if (bSupressNextJOMS)
                        {
                            bSupressNextJOMS = false;
                            return;
                        }
                    }

                    // Reached only when no suppression applied. Lines without the "$>" prefix are
                    // not added to the terminal in this mode, but they still reach the link buffer
                    // below.
                    _myTerminalData += str;
                }
            }
            else
                _myTerminalData += str;

            // Keeps the newest 15000 characters: a 15010-character buffer loses its first 10.
            if (_myTerminalData.Length > 15000)
                _myTerminalData = _myTerminalData.Remove(0, _myTerminalData.Length - 15000);

            // The link copy gets the raw string, not the trimmed terminal text.
            if (LinkOutput)
            {
                lock (LinkOutputLock)
                {
                    TemporaryLinkOutputData += str;
                }
            }
        }

        public void ClearTerminalData()
        {
            _myTerminalData = "";
        }

        public String TerminalData
        {
            get { return _myTerminalData; }
        }
        /// <summary>
        /// Set only when the value differs. Non-ASCII characters are stripped, and past 10000
        /// characters only the last 1500 are kept: a 10001-character value drops to 1500.
        /// </summary>
        public String LinkData
        {
            get
            {
                return _myLinkData;
            }
            set
            {
                if (_myLinkData != value)
                {
                    _myLinkData = Regex.Replace(value, @"[^\u0000-\u007F]", "");

                    if (_myLinkData.Length > 10000)
                        _myLinkData = _myLinkData.Remove(0, _myLinkData.Length - 1500);
                }

            }
        }

        public bool PauseTerminal { get; set; }
        public bool PauseLinkTerminal { get; set; }

        /// <summary>
        /// Exact float comparisons, so only the listed rates map to text and any other value gives
        /// "". fSetPortRate is the reverse and maps unknown text to 0.
        /// </summary>
        private string sGetPortRate(Single fRate)
        {
            if (fRate == 0.0f)
                return "Off";
            if (fRate == 0.2f)
                return "5 sec";
            if (fRate == 1.0f)
                return "1 Hz";
            if (fRate == 2.0f)
                return "2 Hz";
            if (fRate == 5.0f)
                return "5 Hz";
            if (fRate == 10.0f)
                return "10 Hz";
            if (fRate == 20.0f)
                return "20 Hz";
            return "";
        }

        private Single fSetPortRate(string fRate)
        {
            // Comparison ignores case and surrounding spaces: " 5 hz " returns 5.0.
            fRate = fRate.ToUpper().Trim();
            if (fRate == "OFF")
                return 0.0f;
            if (fRate == "5 SEC")
                return 0.2f;
            if (fRate == "1 HZ")
                return 1.0f;
            if (fRate == "2 HZ")
                return 2.0f;
            if (fRate == "5 HZ")
                return 5.0f;
            if (fRate == "10 HZ")
                return 10.0f;
            if (fRate == "20 HZ")
                return 20.0f;
            return 0.0f;
        }

        /// <summary>
        /// The event fires on every assignment, including one that repeats the current text.
        /// </summary>
        public string SaveStatusString
        {
            get { return _mySaveStatusString; }
            set
            {
                _mySaveStatusString = value;
                OnSaveStatusStringChanged();
            }
        }

        /// <summary>
        /// Resets the snapshot and the current objects for all eight ports, plus LogMessagesConfig.
        /// LogCANMessagesConfig is not touched here.
        /// </summary>
        public void InitializeConfigPorts()
        {
            OriginalConfigPortA.Initialize();
            OriginalConfigPortB.Initialize();
            OriginalConfigPortC.Initialize();
            OriginalConfigPortU.Initialize();
            OriginalConfigPortT.Initialize();
            OriginalConfigBT1.Initialize();
            OriginalConfigBT2.Initialize();
            OriginalConfigPortM.Initialize();
            LogMessagesConfig.Initialize();
            DataConfigPortA.Initialize();
            DataConfigPortB.Initialize();
            DataConfigPortC.Initialize();
            DataConfigPortU.Initialize();
            DataConfigPortT.Initialize();
            DataConfigBT1.Initialize();
            DataConfigBT2.Initialize();
            DataConfigPortM.Initialize();
        }

        /// <summary>
        /// Takes the snapshot that WriteOutChangedS320SettingsToFile compares against. Each
        /// Original object's Copy is handed its Data counterpart, so this should run after the
        /// receiver's settings have been read and before the user edits them.
        /// </summary>
        public void StoreOriginalReceiverConfig()
        {
            if (runningInDemoMode)
            {
                // In demo mode the call blocks for 16 × 250 ms = 4 seconds before copying.
                for (int i = 0; i < 4 * 4; i++)
                    System.Threading.Thread.Sleep(250);
            }
            
            OriginalS320Config.Copy(DataS320Config);
            OriginalRxConfig.Copy(DataRxConfig);
            OriginalVectorConfig.Copy(DataVectorConfig);

            OriginalConfigPortA.Copy(DataConfigPortA);
            OriginalConfigPortB.Copy(DataConfigPortB);
            OriginalConfigBT1.Copy(DataConfigBT1);
            OriginalConfigBT2.Copy(DataConfigBT2);
            OriginalConfigPortC.Copy(DataConfigPortC);
            OriginalConfigPortM.Copy(DataConfigPortM);
            OriginalConfigPortU.Copy(DataConfigPortU);
            OriginalConfigPortT.Copy(DataConfigPortT);
        }

        /// <summary>
        /// Writes one command line per non-empty DataRxConfig field. An empty string means "not
        /// read" or "not set", so that setting is left out of the file.
        /// </summary>
        private void WriteOutGeneralSettingsToFile(StreamWriter writeConfigStream)
        {
            string prefixStr = "";
            string postFixStr = "";
            if (DataRxConfig.DiffSource != "")
            {
                // A source of "SBAS" is written as "$JDIFF,WAAS"; any other source is written as
                // it is.
                if (DataRxConfig.DiffSource == "SBAS")
                    writeConfigStream.WriteLine(prefixStr + "$JDIFF,WAAS" + postFixStr);
                else
                    writeConfigStream.WriteLine(prefixStr + "$JDIFF," + DataRxConfig.DiffSource + postFixStr);
            }
            if (DataRxConfig.DiffType != "")
                writeConfigStream.WriteLine(prefixStr + "$JDIFF,TYPE," + DataRxConfig.DiffType + postFixStr);
            if (DataRxConfig.MaskAngle != "")
                writeConfigStream.WriteLine(prefixStr + "$JMASK," + DataRxConfig.MaskAngle + postFixStr);
            if (DataRxConfig.PPSFreq != "")
                writeConfigStream.WriteLine(prefixStr + "$JPPS,FREQ," + DataRxConfig.PPSFreq + postFixStr);
            if (DataRxConfig.PPSWidth != "")
                writeConfigStream.WriteLine(prefixStr + "$JPPS,WIDTH," + DataRxConfig.PPSWidth + postFixStr);
            if (DataRxConfig.MaxDiffAge != "")
                writeConfigStream.WriteLine(prefixStr + "$JAGE," + DataRxConfig.MaxDiffAge + postFixStr);
            if (DataRxConfig.Decimals != "")
                writeConfigStream.WriteLine(prefixStr + "$JNP," + DataRxConfig.Decimals + postFixStr);
            if (DataRxConfig.SmoothingTime != "")
                writeConfigStream.WriteLine(prefixStr + "$JSMOOTH," + DataRxConfig.SmoothingTime + postFixStr);
            // Only the four recognised prefixes write a line. NEVER takes no number, and the other
            // three append AidingNumericalValue. Any other text writes nothing.
            if (DataRxConfig.AltitudeAiding != "")
            {
                if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("NEVER"))
                    writeConfigStream.WriteLine(prefixStr + "$JALT,NEVER" + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SOMETIMES"))
                    writeConfigStream.WriteLine(prefixStr + "$JALT,SOMETIMES," + DataRxConfig.AidingNumericalValue + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SATS"))
                    writeConfigStream.WriteLine(prefixStr + "$JALT,SATS," + DataRxConfig.AidingNumericalValue + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("ALWAYS"))
                    writeConfigStream.WriteLine(prefixStr + "$JALT,ALWAYS," + DataRxConfig.AidingNumericalValue + postFixStr);
            }
            if (DataRxConfig.Limit != "")
                writeConfigStream.WriteLine(prefixStr + "$JLIMIT," + DataRxConfig.Limit + postFixStr);
            if (DataRxConfig.GGAALLGNSSNMEA != "")
                writeConfigStream.WriteLine(prefixStr + "$JNMEA,GGAALLGNSS," + DataRxConfig.GGAALLGNSSNMEA + postFixStr);
            if (DataRxConfig.ForestMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,FOREST," + DataRxConfig.ForestMode + postFixStr);
            if (DataRxConfig.NullNMEAMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,NULLNMEA," + DataRxConfig.NullNMEAMode + postFixStr);
            if (DataRxConfig.TunnelMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,TUNNEL," + DataRxConfig.TunnelMode + postFixStr);
            if (DataRxConfig.GPSOnlyMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,GPSONLY," + DataRxConfig.GPSOnlyMode + postFixStr);
            if (DataRxConfig.SBASRMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,SBASR," + DataRxConfig.SBASRMode + postFixStr);
            if (DataRxConfig.MixedMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,MIXED," + DataRxConfig.MixedMode + postFixStr);
            if (DataRxConfig.TimekeepMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,TIMEKEEP," + DataRxConfig.TimekeepMode + postFixStr);
            if (DataRxConfig.BaseMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,BASE," + DataRxConfig.BaseMode + postFixStr);
            if (DataRxConfig.GlofixMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,GLOFIX," + DataRxConfig.GlofixMode + postFixStr);
            if (DataRxConfig.FixedLocationMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,FIXLOC," + DataRxConfig.FixedLocationMode + postFixStr);
            if (DataRxConfig.L1OnlyMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,L1ONLY," + DataRxConfig.L1OnlyMode + postFixStr);
            if (DataRxConfig.SBASNoRTKMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,SBASNORTK," + DataRxConfig.SBASNoRTKMode + postFixStr);
            if (DataRxConfig.SuretrackMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,SURETRACK," + DataRxConfig.SuretrackMode + postFixStr);
            if (DataRxConfig.WidesearchMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,WIDESEARCH," + DataRxConfig.WidesearchMode + postFixStr);
            if (DataRxConfig.GloOFFMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,GLOOFF," + DataRxConfig.GloOFFMode + postFixStr);
            if (DataRxConfig.CMRPlusMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,CMRPLUS," + DataRxConfig.CMRPlusMode + postFixStr);
            if (DataRxConfig.GpsOFFMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,GPSOFF," + DataRxConfig.GpsOFFMode + postFixStr);
            if (DataRxConfig.B3OFFMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,B3OFF," + DataRxConfig.B3OFFMode + postFixStr);
            if (DataRxConfig.BdsOFFMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,BDSOFF," + DataRxConfig.BdsOFFMode + postFixStr);
            if (DataRxConfig.SurveyMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,SURVEY," + DataRxConfig.SurveyMode + postFixStr);
            if (DataRxConfig.StrictRTKMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JMODE,STRICTRTK," + DataRxConfig.StrictRTKMode + postFixStr);
            if (DataRxConfig.SBASPRNS != "")
            {
                string sSBASPrns = "$JWAASPRN," + DataRxConfig.SBASPRNS;
                writeConfigStream.WriteLine(prefixStr + sSBASPrns + postFixStr);
            }
            // Written when either coordinate is set, so one may be empty in the resulting
            // "$JPOS,lat,lon" line.
            if (DataRxConfig.ApproximateLatitude != "" || DataRxConfig.ApproximateLongitude != "")
            {
                string sPosition = "$JPOS," + DataRxConfig.ApproximateLatitude + "," + DataRxConfig.ApproximateLongitude;
                writeConfigStream.WriteLine(prefixStr + sPosition + postFixStr);
            }
        }


        /// <summary>
        /// Writes one line per message whose rate is above zero, wrapped in the port's prefix and
        /// suffix. With fBin1Rate 5 and suffix ",PORTA" the line is "$JBIN,1,5,PORTA". The baud
        /// line comes last and only for a positive rate.
        /// </summary>
        private void WriteOutPortSettings(StreamWriter writeConfigStream, PortDataConfig dataPortConfig, string prefixStr, string postFixStr)
        {

            if (dataPortConfig.fBin1Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,1," + dataPortConfig.fBin1Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin2Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,2," + dataPortConfig.fBin2Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin16Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,16," + dataPortConfig.fBin16Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin19Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,19," + dataPortConfig.fBin19Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin25Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,25," + dataPortConfig.fBin25Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin34Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,34," + dataPortConfig.fBin34Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin35Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,35," + dataPortConfig.fBin35Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin36Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,36," + dataPortConfig.fBin36Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin39Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,39," + dataPortConfig.fBin39Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin44Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,44," + dataPortConfig.fBin44Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin45Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,45," + dataPortConfig.fBin45Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin49Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,49," + dataPortConfig.fBin49Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin62Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,62," + dataPortConfig.fBin62Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin65Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,65," + dataPortConfig.fBin65Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin66Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,66," + dataPortConfig.fBin66Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin69Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,69," + dataPortConfig.fBin69Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin76Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,76," + dataPortConfig.fBin76Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin80Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,80," + dataPortConfig.fBin80Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin89Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,89," + dataPortConfig.fBin89Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin93Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,93," + dataPortConfig.fBin93Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin94Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,94," + dataPortConfig.fBin94Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin95Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,95," + dataPortConfig.fBin95Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin96Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,96," + dataPortConfig.fBin96Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin97Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,97," + dataPortConfig.fBin97Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin98Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,98," + dataPortConfig.fBin98Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin99Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,99," + dataPortConfig.fBin99Rate.ToString() + postFixStr);
            if (dataPortConfig.fBin100Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JBIN,100," + dataPortConfig.fBin100Rate.ToString() + postFixStr);
            if (dataPortConfig.fCMRRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,CMR," + dataPortConfig.fCMRRate.ToString() + postFixStr);
            if (dataPortConfig.fDFXRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,DFX," + dataPortConfig.fDFXRate.ToString() + postFixStr);
            if (dataPortConfig.fHEVRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPHEV," + dataPortConfig.fHEVRate.ToString() + postFixStr);
            if (dataPortConfig.fGGARate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGGA," + dataPortConfig.fGGARate.ToString() + postFixStr);

            if (dataPortConfig.fGBGSVRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GBGSV," + dataPortConfig.fGBGSVRate.ToString() + postFixStr);
            if (dataPortConfig.fGLGSVRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GLGSV," + dataPortConfig.fGLGSVRate.ToString() + postFixStr);
            if (dataPortConfig.fGLLRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGLL," + dataPortConfig.fGLLRate.ToString() + postFixStr);
            if (dataPortConfig.fGNGNSRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GNGNS," + dataPortConfig.fGNGNSRate.ToString() + postFixStr);
            if (dataPortConfig.fGNGSARate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GNGSA," + dataPortConfig.fGNGSARate.ToString() + postFixStr);
            if (dataPortConfig.fGNSRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGNS," + dataPortConfig.fGNSRate.ToString() + postFixStr);
            if (dataPortConfig.fGRSRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGRS," + dataPortConfig.fGRSRate.ToString() + postFixStr);
            if (dataPortConfig.fGSARate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGSA," + dataPortConfig.fGSARate.ToString() + postFixStr);
            if (dataPortConfig.fGSTRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGST," + dataPortConfig.fGSTRate.ToString() + postFixStr);
            if (dataPortConfig.fGSVRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPGSV," + dataPortConfig.fGSVRate.ToString() + postFixStr);
            if (dataPortConfig.fGAGSVRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GAGSV," + dataPortConfig.fGAGSVRate.ToString() + postFixStr);
            if (dataPortConfig.fHDTRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPHDT," + dataPortConfig.fHDTRate.ToString() + postFixStr);
            if (dataPortConfig.fHPRRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPHPR," + dataPortConfig.fHPRRate.ToString() + postFixStr);
            if (dataPortConfig.fPASHRRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,PASHR," + dataPortConfig.fPASHRRate.ToString() + postFixStr);
            if (dataPortConfig.fPTSS1Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,PTSS1," + dataPortConfig.fPTSS1Rate.ToString() + postFixStr);
            // The two PSAT lines keep the sub-message name between "$JASC,PSAT," and the rate.
            if (dataPortConfig.fRTKSTATRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,PSAT,RTKSTAT," + dataPortConfig.fRTKSTATRate.ToString() + postFixStr);
            if (dataPortConfig.fATTSTATRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,PSAT,ATTSTAT," + dataPortConfig.fATTSTATRate.ToString() + postFixStr);
            if (dataPortConfig.fRD1Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,D1," + dataPortConfig.fRD1Rate.ToString() + postFixStr);
            if (dataPortConfig.fRMCRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPRMC," + dataPortConfig.fRMCRate.ToString() + postFixStr);
            if (dataPortConfig.fROTRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPROT," + dataPortConfig.fROTRate.ToString() + postFixStr);
            if (dataPortConfig.fROXRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,ROX," + dataPortConfig.fROXRate.ToString() + postFixStr);
            if (dataPortConfig.fRRERate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPRRE," + dataPortConfig.fRRERate.ToString() + postFixStr);
            if (dataPortConfig.fRTCM3Rate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,RTCM3," + dataPortConfig.fRTCM3Rate.ToString() + postFixStr);
            if (dataPortConfig.fVTGRate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPVTG," + dataPortConfig.fVTGRate.ToString() + postFixStr);
            if (dataPortConfig.fZDARate > 0.0f)
                writeConfigStream.WriteLine(prefixStr + "$JASC,GPZDA," + dataPortConfig.fZDARate.ToString() + postFixStr);
            if (dataPortConfig.iBaudRate > 0)
                writeConfigStream.WriteLine(prefixStr + "$JBAUD," + dataPortConfig.iBaudRate.ToString() + postFixStr);
        }

        /// <summary>
        /// Ports A, C, T and U and port B take no prefix. Their suffix names the port the command
        /// applies to.
        /// </summary>
        private void WriteOutPortASettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortA, "", ",PORTA");
        }

        private void WriteOutPortBSettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortB, "", ",PORTB");
        }

        private void WriteOutPortCSettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortC, "", ",PORTC");
        }

        private void WriteOutPortTSettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortT, "", ",PORTT");
        }

        private void WriteOutPortUSettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortU, "", ",PORTU");
        }

        /// <summary>
        /// Ports M, BT1 and BT2 are prefixed with "$JRELAY,PORTC,", giving lines such as
        /// "$JRELAY,PORTC,$JBIN,1,1,BT1".
        /// </summary>
        private void WriteOutPortMSettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigPortM, "$JRELAY,PORTC,", ",PORTM");
        }

        private void WriteOutPortBT1SettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigBT1, "$JRELAY,PORTC,", ",BT1");
        }

        private void WriteOutPortBT2SettingsToFile(StreamWriter writeConfigStream)
        {
            WriteOutPortSettings(writeConfigStream, DataConfigBT2, "$JRELAY,PORTC,", ",BT2");
        }


        /// <summary>
        /// Every S320 command is relayed through port C. Simple fields are written when non-empty.
        /// Connection groups (direct IP, GSM mode, link numbers, NTRIP and server) are written only
        /// when they differ from the snapshot.
        /// </summary>
        private void WriteOutChangedS320SettingsToFile(StreamWriter writeConfigStream)
        {
            string prefixStr = "$JRELAY,PORTC,";
            string postFixStr = "";

            if (DataS320Config.S320Buzzer != "")
                writeConfigStream.WriteLine(prefixStr + "$JBUZZER," + DataS320Config.S320Buzzer + postFixStr);
            if (DataS320Config.S320PowerstateBluetooth != "")
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,BLUETOOTH," + DataS320Config.S320PowerstateBluetooth + postFixStr);
            if (DataS320Config.S320PowerstateGSM != "")
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,GSM," + DataS320Config.S320PowerstateGSM + postFixStr);
            if (DataS320Config.S320PowerstateUHFRadio != "")
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,UHFRADIO," + DataS320Config.S320PowerstateUHFRadio + postFixStr);
            if (DataS320Config.S320UTCOffset != "")
                writeConfigStream.WriteLine(prefixStr + "$JUTCOFFSET," + DataS320Config.S320UTCOffset + postFixStr);
            // Tilt needs both axes. If either is empty, no tilt line is written.
            if (DataS320Config.S320TiltX != "" && DataS320Config.S320TiltY != "")
                writeConfigStream.WriteLine(prefixStr + "$JTILT,CONFIG," + DataS320Config.S320TiltX + "," + DataS320Config.S320TiltY + postFixStr);
            if (DataS320Config.BluetoothName != "")
                writeConfigStream.WriteLine(prefixStr + "$JBLUETOOTH,NAME," + DataS320Config.BluetoothName + postFixStr);
            if (DataS320Config.BluetoothPIN != "")
                writeConfigStream.WriteLine(prefixStr + "$JBLUETOOTH,PIN," + DataS320Config.BluetoothPIN + postFixStr);
            if (DataS320Config.RadioBaseOutput != "")
            {
                // With GSM power on, the base output goes out as a "$GSM" command instead of a
                // "$JRADIO" command.
                if ( DataS320Config.S320PowerstateGSM == "ON" )
                    writeConfigStream.WriteLine(prefixStr + "$GSM,BASEOUTPUT," + DataS320Config.RadioBaseOutput + postFixStr);
else
writeConfigStream.WriteLine(prefixStr + "$JRADIO,BASEOUTPUT," + DataS320Config.RadioBaseOutput + postFixStr);
}
            if (DataS320Config.RadioChannel != "")
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,CHANNEL," + DataS320Config.RadioChannel + postFixStr);
            if (DataS320Config.RadioChannelSpacing != "")
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,CHANNELSPACING," + DataS320Config.RadioChannelSpacing + postFixStr);
            if (DataS320Config.RadioFrequency != "")
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,FREQUENCY," + DataS320Config.RadioFrequency + postFixStr);
            if (DataS320Config.RadioMode != "")
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,MODE," + DataS320Config.RadioMode + postFixStr);
            if (DataS320Config.RadioPower != "")
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,POWER," + DataS320Config.RadioPower + postFixStr);
            // Username and password are appended only when non-empty, each after a comma.
            if (DataS320Config.AccessPointName != "")
            {
                string sAPNCFG = DataS320Config.AccessPointName;
                if (DataS320Config.AccessPointUsername != "")
                    sAPNCFG += "," + DataS320Config.AccessPointUsername;
                if (DataS320Config.AccessPointPassword != "")
                    sAPNCFG += "," + DataS320Config.AccessPointPassword;

                writeConfigStream.WriteLine(prefixStr + "$APNCFG," + sAPNCFG + postFixStr);
            }

            // These comparisons depend on StoreOriginalReceiverConfig having run. Without it the
            // snapshot holds its Initialize values, and any field that differs from them is
            // written.
            if (OriginalS320Config.DirectIP != DataS320Config.DirectIP || OriginalS320Config.DirectPort != DataS320Config.DirectPort)
            {
                string sGSMCFG = "DIRECT," + DataS320Config.DirectIP + "," + DataS320Config.DirectPort;
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG," + sGSMCFG + postFixStr);
            }
            
            // Only a change to "IDLE" writes a line. Changes to any other mode write nothing.
            if (OriginalS320Config.sGSMMode != DataS320Config.sGSMMode)
            {
                if (DataS320Config.sGSMMode == "IDLE")
                    writeConfigStream.WriteLine(prefixStr + "$GSMCFG,IDLE" + postFixStr);
            }

            if (OriginalS320Config.LINKPhoneNumber != DataS320Config.LINKPhoneNumber)
            {
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,LINK," + DataS320Config.LINKPhoneNumber + postFixStr);
            }
            // Each SMS slot is rewritten whole, with number, name and status flag, when any one of
            // its three fields changed.
            if (OriginalS320Config.LINKNumber1 != DataS320Config.LINKNumber1 || OriginalS320Config.LINKName1 != DataS320Config.LINKName1 || OriginalS320Config.LinkStatusMessages1 != DataS320Config.LinkStatusMessages1)
            {
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,1," + DataS320Config.LINKNumber1 + "," + DataS320Config.LINKName1 + "," + DataS320Config.LinkStatusMessages1 + postFixStr);
            }
            if (OriginalS320Config.LINKNumber2 != DataS320Config.LINKNumber2 || OriginalS320Config.LINKName2 != DataS320Config.LINKName2 || OriginalS320Config.LinkStatusMessages2 != DataS320Config.LinkStatusMessages2)
            {
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,2," + DataS320Config.LINKNumber2 + "," + DataS320Config.LINKName2 + "," + DataS320Config.LinkStatusMessages2 + postFixStr);
            }
            if (OriginalS320Config.LINKNumber3 != DataS320Config.LINKNumber3 || OriginalS320Config.LINKName3 != DataS320Config.LINKName3 || OriginalS320Config.LinkStatusMessages3 != DataS320Config.LinkStatusMessages3)
            {
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,3," + DataS320Config.LINKNumber3 + "," + DataS320Config.LINKName3 + "," + DataS320Config.LinkStatusMessages3 + postFixStr);
            }


            // Any changed NTRIP field rewrites the full line. The field order in the line
            // (address, port, mount point, user, password) differs from the comparison order.
            if (OriginalS320Config.NTRIPAddress != DataS320Config.NTRIPAddress ||
                OriginalS320Config.NTRIPMountPoint != DataS320Config.NTRIPMountPoint ||
                OriginalS320Config.NTRIPPort != DataS320Config.NTRIPPort ||
                OriginalS320Config.NTRIPUsername != DataS320Config.NTRIPUsername ||
                OriginalS320Config.NTRIPPassword != DataS320Config.NTRIPPassword)
            {
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,NTRIP," + DataS320Config.NTRIPAddress + "," + DataS320Config.NTRIPPort + "," + DataS320Config.NTRIPMountPoint + "," + DataS320Config.NTRIPUsername + "," + DataS320Config.NTRIPPassword + postFixStr);
            }

            if (OriginalS320Config.ServerAddress != DataS320Config.ServerAddress ||
                OriginalS320Config.ServerMountPoint != DataS320Config.ServerMountPoint ||
                OriginalS320Config.ServerPort != DataS320Config.ServerPort ||
                OriginalS320Config.ServerUsername != DataS320Config.ServerUsername ||
                OriginalS320Config.ServerPassword != DataS320Config.ServerPassword)
            {
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,SERVER," + DataS320Config.ServerAddress + "," + DataS320Config.ServerPort + "," + DataS320Config.ServerMountPoint + "," + DataS320Config.ServerUsername + "," + DataS320Config.ServerPassword + postFixStr);
            }
        }

        /// <summary>
        /// Writes one "$JATT" line per non-empty DataVectorConfig field, plus the RAIM line when
        /// all three of its parts are set.
        /// </summary>
        private void WriteOutVectorSettingsToFile(StreamWriter writeConfigStream)
        {
            string prefixStr = "";
            string postFixStr = "";
            if (DataVectorConfig.GyroAid != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,GYROAID," + DataVectorConfig.GyroAid + postFixStr);
            if (DataVectorConfig.MoveBase != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,MOVEBASE," + DataVectorConfig.MoveBase + postFixStr);
            if (DataVectorConfig.NegativeTilt != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,NEGTILT," + DataVectorConfig.NegativeTilt + postFixStr);
            if (DataVectorConfig.TiltAid != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,TILTAID," + DataVectorConfig.TiltAid + postFixStr);
            if (DataVectorConfig.FlipBoard != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,FLIPBRD," + DataVectorConfig.FlipBoard + postFixStr);
            if (DataVectorConfig.Level != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,LEVEL," + DataVectorConfig.Level + postFixStr);
            if (DataVectorConfig.RollConfig != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,ROLL," + DataVectorConfig.RollConfig + postFixStr);
            if (DataVectorConfig.HTAU != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,HTAU," + DataVectorConfig.HTAU + postFixStr);
            if (DataVectorConfig.HRTAU != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,HRTAU," + DataVectorConfig.HRTAU + postFixStr);
            if (DataVectorConfig.PTAU != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,PTAU," + DataVectorConfig.PTAU + postFixStr);
            if (DataVectorConfig.COGTAU != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,COGTAU," + DataVectorConfig.COGTAU + postFixStr);
            if (DataVectorConfig.SPDTAU != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,SPDTAU," + DataVectorConfig.SPDTAU + postFixStr);
            if (DataVectorConfig.HBias != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,HBIAS," + DataVectorConfig.HBias + postFixStr);
            if (DataVectorConfig.PBias != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,PBIAS," + DataVectorConfig.PBias + postFixStr);
            if (DataVectorConfig.MSEP != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,MSEP," + DataVectorConfig.MSEP + postFixStr);
            if (DataVectorConfig.NMEAHE != "")
            {
                string sNMEAHE = "";
                // "GP" is written as 0 and any other non-empty value as 1.
                if (DataVectorConfig.NMEAHE == "GP")
                    sNMEAHE = "0";
                else
                    sNMEAHE = "1";
                writeConfigStream.WriteLine(prefixStr + "$JATT,NMEAHE," + sNMEAHE + postFixStr);
            }
            if (DataVectorConfig.HIGHMP != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,HIGHMP," + DataVectorConfig.HIGHMP + postFixStr);
            if (DataVectorConfig.Exact != "")
                writeConfigStream.WriteLine(prefixStr + "$JATT,EXACT," + DataVectorConfig.Exact + postFixStr);
            // The line order is HPR, probability HPR, probability false, which differs from the
            // order of the test.
            if (DataVectorConfig.RAIMHPR != "" && DataVectorConfig.RAIMProbFalse != "" && DataVectorConfig.RAIMProbHPR != "")
                writeConfigStream.WriteLine(prefixStr + "$JRAIM," + DataVectorConfig.RAIMHPR + "," + DataVectorConfig.RAIMProbHPR + "," + DataVectorConfig.RAIMProbFalse + postFixStr);
        }

        /// <summary>
        /// Builds the full command file in a fixed order: general settings, S320 settings, port-off
        /// commands, per-port outputs, then attitude settings. The port-off lines come before the
        /// output lines so that the outputs enabled afterwards are exactly those listed.
        /// </summary>
        public void WriteOutConfigToFile(string filename)
        {
            // The StreamWriter(path) constructor creates the file or overwrites an existing one.
            StreamWriter writeConfigStream = new StreamWriter(filename);
            this.WriteOutGeneralSettingsToFile(writeConfigStream);
            if (S320)
                this.WriteOutChangedS320SettingsToFile(writeConfigStream);
            // Non-CAN receivers get all five physical port outputs switched off first.
            if (!bIsCANreceiver)
            {
                writeConfigStream.WriteLine("$JOFF,PORTA");
                writeConfigStream.WriteLine("$JOFF,PORTB");
                writeConfigStream.WriteLine("$JOFF,PORTC");
                writeConfigStream.WriteLine("$JOFF,PORTT");
                writeConfigStream.WriteLine("$JOFF,PORTU");
            }
            if (S320)
            {
                writeConfigStream.WriteLine("$JOFF,BT1");
                writeConfigStream.WriteLine("$JOFF,BT2");
                writeConfigStream.WriteLine("$JOFF,PORTM");
            }
            // Port output lines for A, B, C, T and U are written for every receiver type,
            // including CAN ones.
            this.WriteOutPortASettingsToFile(writeConfigStream);
            this.WriteOutPortBSettingsToFile(writeConfigStream);
            this.WriteOutPortCSettingsToFile(writeConfigStream);
            this.WriteOutPortTSettingsToFile(writeConfigStream);
            this.WriteOutPortUSettingsToFile(writeConfigStream);
            if (S320)
            {
                this.WriteOutPortBT1SettingsToFile(writeConfigStream);
                this.WriteOutPortBT2SettingsToFile(writeConfigStream);
                this.WriteOutPortMSettingsToFile(writeConfigStream);
            }
            // IsVector is true for any engine string ending in "A".
            if (IsVector)
                this.WriteOutVectorSettingsToFile(writeConfigStream);
            // The file is complete only once Close has flushed the writer.
            writeConfigStream.Close();
        }
        public bool bFoundReceiver { get; set; }
        public bool bReceiverSearchStatusFailed { get; set; }
        public bool OperatingInConfigMinMode { get; set; }

        /// <summary>
        /// Raised only when JshowMessagesUpdateEnabled actually changes value.
        /// </summary>
        public event EventHandler JshowMessagesUpdateEnabledChanged;
        public event EventHandler VerboseTerminalEnabledChanged;

        #region Events and magic

        /// <summary>
        /// Raises JshowMessagesUpdateEnabledChanged only on a real change, so repeated identical
        /// assignments stay silent.
        /// </summary>
        public bool JshowMessagesUpdateEnabled
        {
            get { return _myJshowMessagesUpdateEnabled; }
            set
            {
                if (_myJshowMessagesUpdateEnabled != value)
                {
                    _myJshowMessagesUpdateEnabled = value;
                    if (JshowMessagesUpdateEnabledChanged != null)
                        JshowMessagesUpdateEnabledChanged(this, new EventArgs());
                }
            }
        }

        public bool bUpdateRxConfigPage { get; set; }
        public bool bUpdateBasePage { get; set; }
        public bool bUpdateSatellitePage { get; set; }

        public bool bAthenaFirmware { get; set; }


        /// <summary>
        /// The value lives in the registry handler, not in this class, so AddToTerminalData reads
        /// the same setting. The event fires only when the stored value changes.
        /// </summary>
        public bool VerboseTerminalEnabled
        {
            get { return PM3.PocketMaxRegistryHandler.Instance.verboseTerminal; }
            set
            {
                if (PM3.PocketMaxRegistryHandler.Instance.verboseTerminal != value)
                {
                    PM3.PocketMaxRegistryHandler.Instance.verboseTerminal = value;
                    if (VerboseTerminalEnabledChanged != null)
                        VerboseTerminalEnabledChanged.Invoke(this, new EventArgs());
                }
            }
        }

        #endregion

        #region Stored variables
        /// <summary>
        /// Returned in metres when HeightTypeIndex is 0 and multiplied by 3.2808399 for any other
        /// index. 2.0 becomes about 6.56.
        /// </summary>
        public float fErrorEllipseSigmaA
        {
            get {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfErrorEllipseSigmaA;
                else
                    return _myfErrorEllipseSigmaA * 3.2808399f;
            }
            set {
                if(_myfErrorEllipseSigmaA != value)
                    _myfErrorEllipseSigmaA = value;
            }
        }
        private float _myfErrorEllipseSigmaA = 0;

        public float fErrorEllipseSigmaB
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfErrorEllipseSigmaB;
                else
                    return _myfErrorEllipseSigmaB * 3.2808399f;
            }
            set
            {
                if (_myfErrorEllipseSigmaB != value)
                    _myfErrorEllipseSigmaB = value;
            }
        }
        private float _myfErrorEllipseSigmaB = 0;

        public float fErrorEllipseAzimuth
        {
            get { return _myfErrorEllipseAzimuth; }
            set
            {
                if (_myfErrorEllipseAzimuth != value)
                    _myfErrorEllipseAzimuth = value;
            }
        }
        private float _myfErrorEllipseAzimuth = 0;

        /// <summary>
        /// Scales the latitude sigma by the feet factor (index 1 only) and by the precision
        /// multiplier. A CAN connection formats to two decimals, other connections to three. Sigma
        /// 0.5 in feet at index 2 gives 0.5 × 3.2808399 × 2 ≈ 3.281, shown as "3.28" over CAN.
        /// </summary>
        public string sLatitudeError
        {
            get
            {
                double conversionMultiplier = 1.0;
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    conversionMultiplier *= 3.2808399;

                conversionMultiplier *= dGetPrecisionMultiplier();

                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION )
                {
                    // mimic DB
                    double dsigma_lat = _myfSigmaLat * conversionMultiplier;
                    return dsigma_lat.ToString("0.##");
                }
                else
                {
                    return (_myfSigmaLat * conversionMultiplier).ToString("0.###");
                }
            }
        }
        /// <summary>
        /// Write-only. The value is read back only through sLatitudeError and the CAN branches of
        /// sPrecision2D and sPrecision3D.
        /// </summary>
        public float sigmaLatitude
        {
            set
            {
                if (_myfSigmaLat != value)
                    _myfSigmaLat = value;
            }
        }
        private float _myfSigmaLat = 0;

        public string sLongitudeError
        {
            get
            {
                double conversionMultiplier = 1.0;
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    conversionMultiplier *= 3.2808399;

                conversionMultiplier *= dGetPrecisionMultiplier();

                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION )
                {
                    // mimic DB
                    double dsigma_lon = _myfSigmaLon * conversionMultiplier;
                    return dsigma_lon.ToString("0.##");
                }
                else
                {
                    return (_myfSigmaLon * conversionMultiplier).ToString("0.###");
                }
            }
        }
        public float sigmaLongitude
        {
            set
            {
                if (_myfSigmaLon != value)
                    _myfSigmaLon = value;
            }
        }
        private float _myfSigmaLon = 0;

        public string sAltitudeError
        {
            get
            {
                double conversionMultiplier = 1.0;
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    conversionMultiplier *= 3.2808399;

                conversionMultiplier *= dGetPrecisionMultiplier();

                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION )
                {
                    // mimic DB
                    double dsigma_alt = _myfSigmaAlt * conversionMultiplier;
                    return dsigma_alt.ToString("0.##");
                }
                else
                {
                    return (_myfSigmaAlt * conversionMultiplier).ToString("0.###");
                }
            }
        }
        public float sigmaAltitude
        {
            set
            {
                if (_myfSigmaAlt != value)
                    _myfSigmaAlt = value;
            }
        }
        private float _myfSigmaAlt = 0;

        /// <summary>
        /// 3 when both L5 and L2 data have been seen, 2 with L2 only, and 1 otherwise, including L5
        /// without L2.
        /// </summary>
        public int iGPSBars
        {
            get
            {
                return (this._mybHaveL5Data && this._mybHaveGPSL2Data) ? 3 : (this._mybHaveGPSL2Data ? 2 : 1);
            }
        }

        /// <summary>
        /// The SNR array getters return the live arrays, so callers see later parser writes and can
        /// also change the stored values.
        /// </summary>
        public float[] fGPSL1SNRs
        {
            get
            {
                return this._myChannelGPS_SNRs.fL1SNR;
            }
        }
        public float[] fGPSL2SNRs
        {
            get
            {
                return this._myChannelGPS_SNRs.fL2SNR;
            }
        }
        public float[] fGPSL5SNRs
        {
            get
            {
                return this._myChannelGPS_SNRs.fL5SNR;
            }
        }
        public float[] fGLOL1SNRs
        {
            get
            {
                return this._myChannelGLO_SNRs.fL1SNR;
            }
        }
        public float[] fGLOL2SNRs
        {
            get
            {
                return this._myChannelGLO_SNRs.fL2SNR;
            }
        }
        public float[] fGLOL5SNRs
        {
            get
            {
                return this._myChannelGLO_SNRs.fL5SNR;
            }
        }
        /// <summary>
        /// GLONASS bars depend only on the GLONASS subscription bit: 2 when set, 0 when clear.
        /// </summary>
        public int iGLOBars
        {
            get { return this.AuthorizedGLONASS ? 2 : 0; }
        }

        public float[] fBDSB1SNRs
        {
            get
            {
                return this._myChannelBDS_SNRs.fL1SNR;
            }
        }
        public float[] fBDSB2SNRs
        {
            get
            {
                return this._myChannelBDS_SNRs.fL2SNR;
            }
        }
        public float[] fBDSB3SNRs
        {
            get
            {
                return this._myChannelBDS_SNRs.fL5SNR;
            }
        }
        public int iBDSBars
        {
            // Bit 64 gives 2 bars and bit 256 on top gives 3. Bit 256 alone gives 0, because B1B2
            // authorization is required first.
            get { return this.AuthorizedBeiDou_B1B2 ? (this.AuthorizedBeiDou_B3 ? 3 : 2) : 0; }
        }

        public float[] fGALL1SNRs
        {
            get
            {
                return this._myChannelGAL_SNRs.fL1SNR;
            }
        }
        public float[] fGALL2SNRs
        {
            get
            {
                return this._myChannelGAL_SNRs.fL2SNR;
            }
        }
        public float[] fGALL5SNRs
        {
            get
            {
                return this._myChannelGAL_SNRs.fL5SNR;
            }
        }
        /// <summary>
        /// 3 when Galileo is authorized and Galileo L5 has been flagged, 2 when only authorized, 0
        /// otherwise.
        /// </summary>
        public int iGALBars
        {
            get { return this._mybHaveGalL5Data && this.AuthorizedGalileo ? 3 : (this.AuthorizedGalileo ? 2 : 0); }
        }

        /// <summary>
        /// The GPS position arrays include slots 12–14 (or 10–11), which hold SBAS satellites.
        /// </summary>
        public int[] Elevations
        {
            get
            {
                return this._myChannelGPS_SNRs.iElevation;
            }
        }
        public int[] Azimuths
        {
            get
            {
                return this._myChannelGPS_SNRs.iAzimuth;
            }
        }
        public int[] PRN
        {
            get
            {
                return this._myChannelGPS_SNRs.iSV;
            }
        }
        
        public int[] GLOElevations
        {
            get
            {
                return this._myChannelGLO_SNRs.iElevation;
            }
        }
        public int[] GLOAzimuths
        {
            get
            {
                return this._myChannelGLO_SNRs.iAzimuth;
            }
        }
        public int[] GLOPRN
        {
            get
            {
                return this._myChannelGLO_SNRs.iSV;
            }
        }

        public int[] BDSElevations
        {
            get
            {
                return this._myChannelBDS_SNRs.iElevation;
            }
        }
        public int[] BDSAzimuths
        {
            get
            {
                return this._myChannelBDS_SNRs.iAzimuth;
            }
        }
        public int[] BDSPRN
        {
            get
            {
                return this._myChannelBDS_SNRs.iSV;
            }
        }

        public int[] GALElevations
        {
            get
            {
                return this._myChannelGAL_SNRs.iElevation;
            }
        }
        public int[] GALAzimuths
        {
            get
            {
                return this._myChannelGAL_SNRs.iAzimuth;
            }
        }
        public int[] GALPRN
        {
            get
            {
                return this._myChannelGAL_SNRs.iSV;
            }
        }

        /// <summary>
        /// Besides storing the value, this setter logs an error sample against the reference
        /// latitude while a reference is set, so calls from the binary parsers double as the
        /// sampling clock.
        /// </summary>
        public double Latitude
        {
            get { return this._mydLatitude; }
            set
            {
                if (this._mydLatitude != value)
                    this._mydLatitude = value;
                // The sample is taken only when the time of week is a whole second at two-decimal
                // precision: 345600.004 passes and 345600.2 does not.
                if (ReferenceSet && Math.Round(GPSTimeOfWeek, 2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
                {
                    // The degree difference is multiplied by a fixed factor: a difference of
                    // 0.00001 degrees gives about 1.111. Only the newest 3600 samples are kept.
                    _myReferenceLatError.Add((float)((_myReferenceLatitude - _mydLatitude) * 111131.7421875));
                    while (_myReferenceLatError.Count > 3600)
                        _myReferenceLatError.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Format chosen by DMSTypeIndex. The sign is written separately, so -33.5 becomes "-33 30
        /// 00.00000" (case 0), "-33 30.000000" (case 1) or "-33.50000000" (other indexes).
        /// </summary>
        public string sLatitude
        {
            get
            {
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = (Math.Abs(_mydLatitude) - ((int)Math.Abs(_mydLatitude))) * 60.0;
                        double sm2 = (dm2 - (int)dm2) * 60.0;                        
                        dm2 = (int)dm2;
                        return (_mydLatitude < 0 ? "-" : "") + ((int)Math.Abs(_mydLatitude)).ToString() + " " + dm2.ToString("00") + " " + sm2.ToString("00.00000");
                    case 1:
                        double m = (Math.Abs(_mydLatitude) - ((int)Math.Abs(_mydLatitude))) * 60.0;
                        return (_mydLatitude < 0 ? "-" : "") + ((int)Math.Abs(_mydLatitude)).ToString() + " " + m.ToString("00.000000");
                    default:
                        return _mydLatitude.ToString("00.00000000");

                }
            }
        }
        /// <summary>
        /// Same sampling rule as Latitude, with its own fixed factor on the longitude difference.
        /// </summary>
        public double Longitude
        {
            get { return this._mydLongitude; }
            set
            {
                if (this._mydLongitude != value)
                    this._mydLongitude = value;
                if (ReferenceSet && Math.Round(GPSTimeOfWeek, 2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
                {
                    _myReferenceLonError.Add((float)((_myReferenceLongitude - _mydLongitude) * 78846.8125));
                    while (_myReferenceLonError.Count > 3600)
                        _myReferenceLonError.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Case 1 shows five minute decimals here against six for latitude, and the default pads
        /// degrees to three digits: 5.25 becomes "005.25000000".
        /// </summary>
        public string sLongitude
        {
            get
            {
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = (Math.Abs(this._mydLongitude) - (int)Math.Abs(this._mydLongitude)) * 60.0;
                        double sm2 = (dm2 - (int)dm2) * 60.0;
                        dm2 = (int)dm2;
                        return (this._mydLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._mydLongitude)).ToString() + " " + dm2.ToString("00") + " " + sm2.ToString("00.00000");
                    case 1:
                        double m = (Math.Abs(this._mydLongitude) - (int)Math.Abs(this._mydLongitude)) * 60.0;
                        return (this._mydLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._mydLongitude)).ToString() + " " + m.ToString("00.00000");
                    default:
                        return this._mydLongitude.ToString("000.00000000");
                }
            }
        }

        private double DEG2RAD(double x)
        {
            // Degrees to radians as a fraction of a full turn: 180 gives π.
            return x / 360d * (2d * Math.PI);
        }
        /// <summary>
        /// Converts latitude, longitude and height to Earth-centred XYZ using the WGS84 semi-major
        /// axis and eccentricity squared. At 0° latitude, 0° longitude and height 0 the result is "
        /// 6378137.0000 0.0000 0.0000".
        /// </summary>
        public string XYZCoordinates
        {
            get 
            {

                try
                {
                    double d6 = Math.Sin(DEG2RAD(_mydLatitude));
                    double d7 = Math.Cos(DEG2RAD(_mydLatitude));
                    // The prime vertical radius of curvature at this latitude. It grows from the
                    // equatorial radius toward the poles.
                    double d8 = 6378137.0 / Math.Sqrt(1.0 - 0.00669437999014 * d6 * d6);

                    double d9 = (d8 + _myfHeight) * d7 * Math.Cos(DEG2RAD(_mydLongitude));
                    double d10 = (d8 + _myfHeight) * d7 * Math.Sin(DEG2RAD(_mydLongitude));
                    // 0.99330562000986 is 1 minus the eccentricity squared used above, which
                    // shortens the Z term for the flattened ellipsoid.
                    double d11 = ((d8 * 0.99330562000986) + _myfHeight) * d6;

                    return " " + d9.ToString("0.0000") + " " + d10.ToString("0.0000") + " " + d11.ToString("0.0000");
                }
                catch(Exception)
                {
                    return "        0.0000        0.0000        0.0000";
                }
            }
        }

        /// <summary>
        /// Uses the receiver's course once one has been assigned. Otherwise it turns the angle
        /// Atan2(north, east) into a compass bearing: north-only gives 0, east 90, south 180 and
        /// west 270.
        /// </summary>
        public float fCOG
        {
            get
            {
                if (bValidRxCOG)
                    return fRxCOG;
                double atan = Math.Atan2((double)fVNorth, (double)fVEast);
                atan = atan * 180.0 / System.Math.PI;
                // Angles from 0 to 180 (east through north to west) map to 90 − angle, so 180
                // becomes −90 and is wrapped to 270 below.
                if (atan >= 0.0 && atan <= 180.0)
                {
                    atan = 90.0 - atan;
                }
                else
                {
                    // Negative angles (southern half) map to |angle| + 90: −90 becomes 180.
                    atan = System.Math.Abs(atan);
                    atan = atan + 90.0;
                }
                if (atan < 0.0) { atan = atan + 360.0; }
                return (float)atan;
            }
            set
            {
                fRxCOG = value;
                bValidRxCOG = true;
            }
        }
        public string COG
        {
            get
            {
                return fCOG.ToString("0.00");
            }
        }
        /// <summary>
        /// Falls back to the full 3-D magnitude, so vertical velocity counts as well: north 3, east
        /// 4, up 0 gives 5.
        /// </summary>
        public float fSpeed
        {
            get
            {
                if (bValidRxSpeed)
                    return fRxSpeed;
                return (float)Math.Sqrt((double)(fVNorth * fVNorth + fVEast * fVEast + fVUp * fVUp));
            }
            set
            {
                fRxSpeed = value;
                bValidRxSpeed = true;
            }
        }
        /// <summary>
        /// Unit chosen by SpeedTypeIndex. A stored 5 m/s shows as "18.00" in km/h, "11.18" in mph
        /// and "9.72" in knots.
        /// </summary>
        public string Speed
        {
            get
            {
                switch (PM3.PocketMaxRegistryHandler.Instance.SpeedTypeIndex)
                {
                    case 0:// m/s
                        return fSpeed.ToString("0.00");
                    case 1:// km/hr
                        double kphSpeed = fSpeed * 3.6;
                        return kphSpeed.ToString("0.00");
                    case 2:// mph
                        double mphSpeed = fSpeed * 2.23693629;
                        return mphSpeed.ToString("0.00");
                    case 3://knots
                        return (fSpeed * 1.94384449).ToString("0.00");
                    default:
                        return fSpeed.ToString("0.00");
                }

            }
        }

        /// <summary>
        /// Same whole-second sampling as Latitude, but the height difference is stored unscaled.
        /// </summary>
        public float Height
        {
            get
            {
                return this._myfHeight;
            }
            set
            {
                if (this._myfHeight != value)
                    this._myfHeight = value;
                if (ReferenceSet && Math.Round(GPSTimeOfWeek, 2) - Math.Round(GPSTimeOfWeek, 0) == 0.0)
                {
                    _myReferenceHgtError.Add(_myReferenceHeight - _myfHeight);
                    while (_myReferenceHgtError.Count > 3600)
                        _myReferenceHgtError.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Metres at index 0. Any other index converts to feet, 10 m showing as "32.808".
        /// </summary>
        public string sHeight
        {
            get
            {

                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfHeight.ToString("0.000");
                return (_myfHeight * 3.2808399).ToString("0.000");
            }

        }
        public string sHeightUnitChar
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return PM3.Properties.Resources.AbbreviatedMeters;
                return PM3.Properties.Resources.AbbreviatedFeet;
            }
        }
        public string sAgeOfDiff
        {
            get
            {
                return AgeOfDiff.ToString();
            }
        }
        public int AgeOfDiff
        {
            get
            {
                return this._myAgeOfDiff;
            }
            set
            {
                if (this._myAgeOfDiff != value)
                    this._myAgeOfDiff = value;
            }
        }

        public int ReferenceStationID
        {
            get { return this._myReferenceStationID; }
            set
            {
                if (this._myReferenceStationID != value)
                    this._myReferenceStationID = value;
            }
        }

        /// <summary>
        /// Sums the four tracked counts but never reports fewer than GNSSUsed. With 8 tracked and
        /// 11 used it returns 11.
        /// </summary>
        public int GNSSTracked
        {
            get
            {
                int iNumSats = _myGPSTracked + _myGLONASSTracked + _myBeiDouTracked + _myGalileoTracked;
                if (GNSSUsed > iNumSats)
                    iNumSats = GNSSUsed;

                return iNumSats;
            }
        }

        /// <summary>
        /// Fallback used-satellite count from ParseBinary1, taken only when all enabled per-signal
        /// counts sum to zero.
        /// </summary>
        private int _msimplegnssused = 0;

        public int iSimpleGNSSUsed
        {
            set { _msimplegnssused = value; }
        }

        /// <summary>
        /// Counts each constellation once by taking its largest per-signal count: L1 10, L2 8 and
        /// L5 3 add 10 for GPS. The bSystem_* flags are ignored here.
        /// </summary>
        public int GNSSSatellitesUsed
        {
            get
            {
                int iVal = 0;
                iVal += Math.Max(bSats_L1, Math.Max(bSats_L2, bSats_L5));
                iVal += Math.Max(bSats_G1, bSats_G2);
                iVal += Math.Max(bSats_B1, Math.Max(bSats_B2, bSats_B3));
                iVal += Math.Max(bSats_E5a, Math.Max(bSats_E5ab, Math.Max(bSats_E5b, Math.Max(bSats_E6, bSats_E1bc))));
                return iVal;
            }
        }

        /// <summary>
        /// Adds the counts only for enabled signals, so one satellite used on two signals counts
        /// twice. When the sum is zero, the ParseBinary1 value is returned instead.
        /// </summary>
        public int GNSSUsed
        {
            get
            {
                int iVal = 0;
                if (bSystem_L1)
                    iVal += this.bSats_L1;
                if (bSystem_L2)
                    iVal += this.bSats_L2;
                if (bSystem_L5)
                    iVal += this.bSats_L5;
                if (bSystem_G1)
                    iVal += this.bSats_G1;
                if (bSystem_G2)
                    iVal += this.bSats_G2;
                if (bSystem_B1)
                    iVal += this.bSats_B1;
                if (bSystem_B2)
                    iVal += this.bSats_B2;
                if (bSystem_B3)
                    iVal += this.bSats_B3;
                if (bSystem_E5a)
                    iVal += this.bSats_E5a;
                if (bSystem_E5b)
                    iVal += this.bSats_E5b;
                if (bSystem_E5ab)
                    iVal += this.bSats_E5ab;
                if (bSystem_E6)
                    iVal += this.bSats_E6;
                if (bSystem_E1bc)
                    iVal += this.bSats_E1bc;

                if (iVal == 0)
                    iVal = this._msimplegnssused;

                return iVal;
            }
        }

        /// <summary>
        /// Slave-antenna equivalent of GNSSUsed, with no fallback value.
        /// </summary>
        public int GNSSSlaveTracked
        {
            get
            {
                int iVal = 0;
                if (bSystem_L1)
                    iVal += this.bSlaveSats_L1;
                if (bSystem_L2)
                    iVal += this.bSlaveSats_L2;
                if (bSystem_L5)
                    iVal += this.bSlaveSats_L5;
                if (bSystem_G1)
                    iVal += this.bSlaveSats_G1;
                if (bSystem_G2)
                    iVal += this.bSlaveSats_G2;
                if (bSystem_B1)
                    iVal += this.bSlaveSats_B1;
                if (bSystem_B2)
                    iVal += this.bSlaveSats_B2;
                if (bSystem_B3)
                    iVal += this.bSlaveSats_B3;
                if (bSystem_E5a)
                    iVal += this.bSlaveSats_E5a;
                if (bSystem_E5b)
                    iVal += this.bSlaveSats_E5b;
                if (bSystem_E5ab)
                    iVal += this.bSlaveSats_E5ab;
                if (bSystem_E6)
                    iVal += this.bSlaveSats_E6;
                if (bSystem_E1bc)
                    iVal += this.bSlaveSats_E1bc;
                return iVal;
            }
        }

        /// <summary>
        /// Write-only. It is read back only as the week number that sDateString returns for
        /// ClockTypeIndex 2 and above.
        /// </summary>
        public int GPSWeek
        {
            set
            {
                if (this._myGPSWeek != value)
                    this._myGPSWeek = value;
            }
        }
        /// <summary>
        /// Index 0 builds a UTC time from the stored parts, adds the registry ClockOffset in hours
        /// and shows the resulting date, so 23:30:00 with offset 1.5 shows the next day. Any parse
        /// or date error falls back to the raw UTC date. Index 1 shows that raw date, and other
        /// indexes the GPS week.
        /// </summary>
        public string sDateString
        {
            get
            {
                int clockType = PM3.PocketMaxRegistryHandler.Instance.ClockTypeIndex;
                switch (clockType)
                {
                    case 0:
                        try
                        {
                            int hour = int.Parse(this._myTimeString.Substring(0, 2), cr.defaultNFI);
                            int minute = int.Parse(this._myTimeString.Substring(2, 2), cr.defaultNFI);
                            int second = int.Parse(this._myTimeString.Substring(4, 2), cr.defaultNFI);
                            // DateTime throws for year, month or day 0, which is their state after
                            // Initialize. The outer catch then shows the unadjusted fields.
                            DateTime dateTime = new DateTime(this._myUTCYear, this._myUTCMonth, this._myUTCDay, hour, minute, second);
                            // A missing or unparsable ClockOffset leaves the time at UTC instead
                            // of failing the whole conversion.
                            try
                            {
                                dateTime = dateTime.AddHours(double.Parse(PM3.PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI));
                            }
                            catch (Exception)
                            {
                            }
                            return dateTime.Year.ToString("#") + "/" + dateTime.Month.ToString("0#") + "/" + dateTime.Day.ToString("0#");
                        }
                        catch (Exception)
                        {
                        }
                        return this._myUTCYear.ToString("#") + "/" + this._myUTCMonth.ToString("0#") + "/" + this._myUTCDay.ToString("0#");
                    case 1:
                        return this._myUTCYear.ToString("#") + "/" + this._myUTCMonth.ToString("0#") + "/" + this._myUTCDay.ToString("0#");
                    case 2:
                    default:
                        return this._myGPSWeek.ToString();
                }
            }
        }

        public int iUTCDay
        {
            set
            {
                if (this._myUTCDay != value)
                    this._myUTCDay = value;
            }
        }

        public int iUTCMonth
        {
            set
            {
                if (this._myUTCMonth != value)
                    this._myUTCMonth = value;
            }
        }
        public int iUTCYear
        {
            set
            {
                if (this._myUTCYear != value)
                    this._myUTCYear = value;
            }
        }

        /// <summary>
        /// Index 0 shows local time with the ClockOffset applied, index 1 the raw "hhmmss" as
        /// hh:mm:ss ("123456" becomes "12:34:56"), and other indexes the rounded time of week. A
        /// string shorter than six characters ends in the outer catch, which returns "".
        /// </summary>
        public string sTimeString
        {
            get
            {
                try
                {
                    if (_myTimeString.Length == 0)
                        return "";

                    switch (PM3.PocketMaxRegistryHandler.Instance.ClockTypeIndex)
                    {
                        case 0:
                            try
                            {
                                int hour = int.Parse(this._myTimeString.Substring(0, 2), cr.defaultNFI);
                                int minute = int.Parse(this._myTimeString.Substring(2, 2), cr.defaultNFI);
                                int second = int.Parse(this._myTimeString.Substring(4, 2), cr.defaultNFI);
                                DateTime dateTime = new DateTime(this._myUTCYear, this._myUTCMonth, this._myUTCDay, hour, minute, second);
                                try
                                {
                                    dateTime = dateTime.AddHours(double.Parse(PM3.PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI));
                                }
                                catch (Exception)
                                {
                                }
                                return dateTime.Hour.ToString("0#") + ":" + dateTime.Minute.ToString("0#") + ":" + dateTime.Second.ToString("0#");
                            }
                            catch (Exception)
                            {
                            }
                            return this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2);
                        case 1:
                            return this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2);
                        case 2:
                        default:
                            // The "#" format shows nothing for zero, so a time of week of 0
                            // displays as an empty string.
                            return this._myGPSTimeOfWeek.ToString("#");
                    }
                }
                catch (Exception)
                {
                }

                return "";
            }
            set
            {
                if (this._myTimeString != value)
                    this._myTimeString = value;
            }
        }
        public double GPSTimeOfWeek
        {
            get { return this._myGPSTimeOfWeek; }
            set
            {
                if (this._myGPSTimeOfWeek != value)
                    this._myGPSTimeOfWeek = value;
            }
        }

        public float StdDevResiduals
        {
            get { return this._myfStdDevResiduals; }
            set
            {
                if (this._myfStdDevResiduals != value)
                    this._myfStdDevResiduals = value;
            }
        }

        public float HorizontalRMS
        {
            get { return this._myHorizontalRMS; }
            set
            {
                if (this._myHorizontalRMS != value)
                    this._myHorizontalRMS = value;
            }
        }
        public float VerticalRMS
        {
            get { return this._myVerticalRMS; }
            set
            {
                if (this._myVerticalRMS != value)
                    this._myVerticalRMS = value;
            }
        }

        /// <summary>
        /// Maps PrecisionTypeIndex to a sigma scale. Index 1 and any unknown index use 1.0.
        /// </summary>
        private double dGetPrecisionMultiplier()
        {
            switch (PM3.PocketMaxRegistryHandler.Instance.PrecisionTypeIndex)
            {
                case 0: return 0.8;//68%
                case 2: return 2.0;//2-Sigma
                case 3: return 3.0;//3-Sigma
                default: return 1.0;//1-Sigma
            }
        }
        /// <summary>
        /// CAN connections combine the latitude and longitude sigmas: 0.3 and 0.4 give √(0.09 +
        /// 0.16) = 0.5, shown as "0.50". Other connections scale the horizontal RMS from
        /// ParseBinary3 and show three decimals.
        /// </summary>
        public string sPrecision2D
        {
            get
            {
                double conversionMultiplier = 1.0;
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    conversionMultiplier *= 3.2808399;

                conversionMultiplier *= dGetPrecisionMultiplier();

                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION )
                {
                    // Mimic DB
                    double d2drms = Math.Sqrt(this._myfSigmaLat * this._myfSigmaLat + this._myfSigmaLon * this._myfSigmaLon) * conversionMultiplier;
                    return d2drms.ToString("0.00");
                }
                else
                {
                    return (_myHorizontalRMS * conversionMultiplier).ToString("0.000");
                }

            }
        }
        /// <summary>
        /// CAN adds the altitude sigma to the root-sum-square. Other connections combine horizontal
        /// and vertical RMS: 0.3 and 0.4 give 0.5, shown as "0.500" at multiplier 1.
        /// </summary>
        public string sPrecision3D
        {
            get
            {
                double conversionMultiplier = 1.0;
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    conversionMultiplier *= 3.2808399;

                conversionMultiplier *= dGetPrecisionMultiplier();

                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION )
                {
                    // mimic DB
                    double d3d = Math.Sqrt(this._myfSigmaLat * this._myfSigmaLat + this._myfSigmaLon * this._myfSigmaLon + this._myfSigmaAlt * this._myfSigmaAlt) * conversionMultiplier;
                    return d3d.ToString("0.00");
                }
                else
                {
                    return (Math.Sqrt((_myHorizontalRMS * _myHorizontalRMS) + (_myVerticalRMS * _myVerticalRMS)) * conversionMultiplier).ToString("0.000");
                }
            }

        }

        public Int32 NavMode
        {
            get { return _myNavMode; }
            set
            {
                if (_myNavMode != value)
                    _myNavMode = value;
            }
        }

        public float PDOP
        {
            get { return _myPDOP; }
            set
            {
                if (this._myPDOP != value)
                    this._myPDOP = value;
            }

        }
        public string sHDOP
        {
            get
            {
                return this.HDOP.ToString();
            }
        }
        public float HDOP
        {
            get { return _myHDOP; }
            set
            {
                if (this._myHDOP != value)
                    this._myHDOP = value;
            }
        }
        public float VDOP
        {
            get { return this._myVDOP; }
            set
            {
                if (this._myVDOP != value)
                    this._myVDOP = value;
            }
        }

        /// <summary>
        /// The ARM status bits drive ImageGPSStatus, ImageDiffStatus and ImageDGPSStatus.
        /// </summary>
        public int iDSPStatus
        {
            get {return _myDSPStatus;}
            set
            {
                if (_myDSPStatus != value)
                    _myDSPStatus = value;
            }
        }
        public int iARMStatus
        {
            get { return _myARMStatus; }
            set
            {
                if (_myARMStatus != value)
                    _myARMStatus = value;
            }
        }

        public int iDIFFStatus { get; set; }

        /// <summary>
        /// NavMode 0–9 always maps to text. 10–15 map only when subscription bit 1024 is set. Any
        /// other mode, or 10–15 without that bit, falls back to the text form of
        /// DataRxConfig.DiffMode, and an unknown DiffMode gives "".
        /// </summary>
        public string DiffStatus
        {
            get
            {
                //check for normal diffmode string
                if (_myNavMode >= 0 && _myNavMode < 10)
                {
                    switch (_myNavMode)
                    {
                        case 0:
                            return "No fix";
                        case 1:
                            return "Fix 2d no diff";
                        case 2:
                            return "Fix 3d no diff";
                        case 3:
                            return "Fix 2D with diff";
                        case 4:
                            return "Fix 3D with diff";
                        case 5:
                            return "RTK float";
                        case 6:
                            return "RTK integer fixed";
                        case 7:
                            return "RTK float (SureFix enabled)";
                        case 8:
                            return "RTK integer fixed (SureFix enabled)";
                        case 9:
                            return "RTK SureFixed";
                        default:
                            return "";
                    }
                }

                // Without bit 1024, a NavMode of 12 skips this table and is reported from DiffMode
                // instead.
                if (_myNavMode >= 10 && _myNavMode <= 13 && AuthorizedAtlasOverLBAND)
                {
                    switch (_myNavMode)
                    {
                        case 10:
                            return "aRTK integer fixed";
                        case 11:
                            return "aRTK float";
                        case 12:
                            return "aRTK Atlas converged";
                        case 13:
                            return "aRTK Atlas un-converged";
                        default:
                            return "";
                    }
                }

                if (_myNavMode > 13 && _myNavMode < 16 && AuthorizedAtlasOverLBAND)
                {
                    if (_myNavMode == 14)
                        return "Atlas converged";
                    if (_myNavMode == 15)
                        return "Atlas un-converged";

                    return "";
                }

                //if not then try and show the remote status
                switch (this.DataRxConfig.DiffMode)
                {
                    case "NO":
                        {
                            return "No Fix";
                        }
                    case "AUT":
                        {
                            return "Autonomous";
                        }
                    case "DIF":
                        {
                            return "DGPS";
                        }
                    case "FLT":
                        {
                            return "Float";
                        }
                    case "FIX":
                        {
                            return "Fixed";
                        }
                }

                // Reached for an unknown DiffMode such as an empty string.
                return "";

            }
        }
        /// <summary>
        /// True when either the source or the type names the beacon. Both fields must be non-null,
        /// which Initialize leaves to DataRxConfig.Initialize.
        /// </summary>
        public bool Beacon
        {
            get
            {
                if (DataRxConfig.DiffSource == "BEACON" || DataRxConfig.DiffType == "BEACON")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// "WAAS" and "SBAS" are treated alike in both fields.
        /// </summary>
        public bool SBAS
        {
            get
            {
                if (DataRxConfig.DiffSource == "WAAS" || 
                    DataRxConfig.DiffSource == "SBAS" ||
                    DataRxConfig.DiffType == "WAAS" ||
                    DataRxConfig.DiffType == "SBAS")
                    return true;
                return false;
            }
        }

        /// <summary>
        /// A prefix test, so any value starting with "AUTO" counts.
        /// </summary>
        public bool EDIFF
        {
            get
            {
                if (DataRxConfig.DiffSource.StartsWith("AUTO") || DataRxConfig.DiffType.StartsWith("AUTO"))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Exact names for the source and prefix tests for the type, so a type of "RTCM3" counts
        /// through "RTCM".
        /// </summary>
        public bool RTKRover
        {
            get
            {
                if (DataRxConfig.DiffSource == "RTK" || 
                    DataRxConfig.DiffSource == "PORTA" ||
                    DataRxConfig.DiffSource == "PORTB" ||
                    DataRxConfig.DiffSource == "PORTC" ||
                    DataRxConfig.DiffType.StartsWith("CMR") ||
                    DataRxConfig.DiffType.StartsWith("RTCM") ||
                    DataRxConfig.DiffType.StartsWith("ROX") ||
                    DataRxConfig.DiffType.StartsWith("DFX"))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Decided from the running application's name. "MFA" anywhere in the name counts, the
        /// other names must be prefixes, and the name must not be null.
        /// </summary>
        public bool BaseStation
        {
            get
            {
                if (InUseApplicationName.Contains("MFA") ||
                    InUseApplicationName.StartsWith("RTKBAS") ||
                    InUseApplicationName.StartsWith("WAASRTKB") ||
                    InUseApplicationName.StartsWith("SBASRTKB") ||
                    InUseApplicationName.StartsWith("RTKSBAS"))
                    return true;
                return false;
            }
        }

        public bool IsMFA
        {
            get
            {
                if (InUseApplicationName.Contains("MFA"))
                    return true;
                return false;
            }
        }
        

        /// <summary>
        /// Exact matches on source or type, plus any type starting with "OMNI".
        /// </summary>
        public bool Omnistar
        {
            get
            {
                if (DataRxConfig.DiffType == "LBAND" || DataRxConfig.DiffType == "ATLAS" || DataRxConfig.DiffSource == "LBAND" || DataRxConfig.DiffSource == "ATLAS" || DataRxConfig.DiffType.StartsWith("OMNI"))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// True when any control version string is known. Initialize clears it to "".
        /// </summary>
        public bool ControlSW
        {
            get
            {
                if (this.ControlVersion.Length > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Either bit 2 (value 4) or bit 3 (value 8) grants RTK.
        /// </summary>
        public bool AuthorizedRTK
        {
            get
            {
                if ((this._mySubscriptions & 4) == 4 || (this._mySubscriptions & 8) == 8)
                    return true;
                return false;
            }
        }

        public bool AuthorizedGLONASS
        {
            get
            {
                if ((this._mySubscriptions & 64) == 64)
                    return true;
                return false;
            }
        }
        public bool AuthorizedL2
        {
            get
            {
                if ((this._mySubscriptions & 32) == 32)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// BeiDou B1/B2 shares the multi-GNSS bit (64) with GLONASS, so the two are always
        /// authorized together.
        /// </summary>
        public bool AuthorizedBeiDou_B1B2
        {
            get
            {
                return AuthorizedGLONASS;
            }
        }

        public bool AuthorizedBeiDou_B3
        {
            get
            {
                return (this._mySubscriptions & 256) == 256;
            }
        }
        /// <summary>
        /// Over CAN, Galileo is inferred only from an engine string starting with "DF5A", ignoring
        /// case. On other connections it comes from RxHType.
        /// </summary>
        public bool AuthorizedGalileo
        {
            get
            {
                if (this.connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    if (ReceiverEngine.ToUpper().StartsWith("DF5A"))
                        return true;
                    else
                        return false;
                }
                else
                    return this._myHType;
            }
        }

        public bool AuthorizedAtlasOverLBAND
        {
            get { return (this._mySubscriptions & 1024) == 1024; }
        }
        public bool AuthorizedAtlas_10cm
        {
            get { return (this._mySubscriptions & 2048) == 2048; }
        }
        public bool AuthorizedAtlas_30cm
        {
            get { return (this._mySubscriptions & 4096) == 4096; }
        }
        public bool AuthorizedAtlas_100cm
        {
            get { return (this._mySubscriptions & 8192) == 8192; }
        }

        /// <summary>
        /// Lists the known bits in a fixed order. 44 (32 + 8 + 4) gives "RTK MULTI-FREQ". Zero
        /// gives "No Subscriptions", while a non-zero value with no listed bit, such as 128, gives
        /// "".
        /// </summary>
        public string SubscriptionString
        {
            get
            {
                string subStr = "";

                if (this._mySubscriptions == 0)
                {
                    subStr = "No Subscriptions";
                    return subStr;
                }
                if ((this._mySubscriptions & 1) == 1)
                {
                    subStr += "20Hz";
                }
                if ((this._mySubscriptions & 2) == 2)
                {
                    subStr += " eDif";
                }
                if ((this._mySubscriptions & 4) == 4 || (this._mySubscriptions & 8)==8)
                {
                    subStr += " RTK";
                }
                if ((this._mySubscriptions & 16) == 16)
                {
                    subStr += " RAW";
                }
                if ((this._mySubscriptions & 32) == 32)
                {
                    subStr += " MULTI-FREQ";
                }
                if ((this._mySubscriptions & 64) == 64)
                {
                    subStr += " MULTI-GNSS";
                }
                if ((this._mySubscriptions & 256) == 256)
                {
                    subStr += " B3";
                }
                if ((this._mySubscriptions & 1024) == 1024)
                {
                    subStr += " LBAND";
                }
                if ((this._mySubscriptions & 2048) == 2048)
                {
                    subStr += " 10cm";
                }
                if ((this._mySubscriptions & 4096) == 4096)
                {
                    subStr += " 30cm";
                }
                if ((this._mySubscriptions & 8192) == 8192)
                {
                    subStr += " 100cm";
                }
                return subStr.Trim();
            }
        }

        /// <summary>
        /// Raw bitmask that every Authorized* property and SubscriptionString read.
        /// </summary>
        public int RxSubscriptionValue {
            get { return _mySubscriptions; }
            set { _mySubscriptions = value; }
        }

        public bool RxHType
        {
            get { return this._myHType; }
            set { this._myHType = value; }
        }
        /// <summary>
        /// Metres at index 0, feet for any other index, using the same factor as the height
        /// strings.
        /// </summary>
        public float DistanceToBase
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return this._myfDistanceToBase;
                else
                    return this._myfDistanceToBase * 3.2808399f;
            }
            set
            {
                if (_myfDistanceToBase != value)
                    this._myfDistanceToBase = value;
            }
        }

        /// <summary>
        /// Stores a parsed base position in the slot that matches the message type. "$JRTK,17" also
        /// becomes the base reference shown on the base page and is marked in use. Unknown types
        /// are parsed but dropped, and a parse failure throws before any slot is written.
        /// </summary>
        public void AddPointToBaseList(string sLat, string sLon, string sHeight, string sMsgType)
        {
            stPosition p = new stPosition();
            // cr.defaultNFI fixes the number format, so these strings are parsed the same way
            // whatever the user's locale.
            p.dLatitude = double.Parse(sLat, cr.defaultNFI);
            p.dLongitude = double.Parse(sLon, cr.defaultNFI);
            p.fHeight = float.Parse(sHeight, cr.defaultNFI);
            if (sMsgType == "$JRTK,17")
            {
                this.BaseReferenceLatitude = p.dLatitude;
                this.BaseReferenceLongitude = p.dLongitude;
                this.BaseReferenceHeight = p.fHeight;
                p.bInUse = true;
                this._myKnownCoordinateList[0] = p;
            }
            else if (sMsgType == "$JRTK,1")
            {
                p.bInUse = false;
                this._myKnownCoordinateList[1] = p;
            }
            else if (sMsgType == "$JRTK,1,OTHER")
            {
                p.bInUse = false;
                this._myKnownCoordinateList[2] = p;
            }
        }

        /// <summary>
        /// Returns the live three-slot array. Slots never filled keep default values with bInUse
        /// false.
        /// </summary>
        public stPosition[] BaseKnownCoordinatesList
        {
            get{return this._myKnownCoordinateList;}
        }

        /// <summary>
        /// Eclipse and Eclipse2 engines keep their SBAS channels in GPS slots 12–14, other engines
        /// in slots 10–11. The three PRN property groups pick the slot accordingly.
        /// </summary>
        public int iSBAS_PRN1
        {
            get
            {
                if ( this.Eclipse || this.Eclipse2 )
                    return this._myChannelGPS_SNRs.iSV[12];
                return this._myChannelGPS_SNRs.iSV[10];
            }
        }
        public int iSBAS_PRN1_Az
        {
            get
            {
                if ( this.Eclipse || this.Eclipse2 )
                    return this._myChannelGPS_SNRs.iAzimuth[12];
                return this._myChannelGPS_SNRs.iAzimuth[10];
            }
        }
        public int iSBAS_PRN1_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[12];
                return this._myChannelGPS_SNRs.iElevation[10];
            }
        }
        public int iSBAS_PRN1_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[0];
            }
            set
            {
                if (this._mySBASdata.iLongitude[0] != value)
                    this._mySBASdata.iLongitude[0] = value;
            }
        }
        /// <summary>
        /// Both branches read the same slot. The setter records the value in the history even when
        /// it has not changed, so the list grows by one entry per assignment, up to 7200.
        /// </summary>
        public int iSBAS_PRN1_BER
        {
            get 
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._mySBASdata.iBER[0];
                else
                    return this._mySBASdata.iBER[0];
            }
            set 
            {
                if (this._mySBASdata.iBER[0] != value)
                    this._mySBASdata.iBER[0] = value;
                this._myLHistoricBER1.Add(this.iSBAS_PRN1_BER);
                while (this._myLHistoricBER1.Count > 7200)
                    this._myLHistoricBER1.RemoveAt(0);
            }
        }
        public int iSBAS_PRN2
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iSV[13];
                return this._myChannelGPS_SNRs.iSV[11];
            }
        }
        public int iSBAS_PRN2_Az
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iAzimuth[13];
                return this._myChannelGPS_SNRs.iAzimuth[11];
            }
        }
        public int iSBAS_PRN2_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[13];
                return this._myChannelGPS_SNRs.iElevation[11];
            }
        }
        public int iSBAS_PRN2_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[1];
            }
            set
            {
                if (this._mySBASdata.iLongitude[1] != value)
                    this._mySBASdata.iLongitude[1] = value;
            }
        }
        public int iSBAS_PRN2_BER
        {
            get 
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._mySBASdata.iBER[1];
                else
                    return this._mySBASdata.iBER[1];
            }
            set
            {
                if (this._mySBASdata.iBER[1] != value)
                    this._mySBASdata.iBER[1] = value;
                this._myLHistoricBER2.Add(this.iSBAS_PRN2_BER);
                while (this._myLHistoricBER2.Count > 7200)
                    this._myLHistoricBER2.RemoveAt(0);
            }
        }
        /// <summary>
        /// Only Eclipse-family engines have a third SBAS slot. Other engines report 0 for PRN,
        /// azimuth and elevation.
        /// </summary>
        public int iSBAS_PRN3
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iSV[14];
                return 0;
            }
        }
        public int iSBAS_PRN3_Az
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iAzimuth[14];
                return 0;
            }
        }
        public int iSBAS_PRN3_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[14];
                return 0;
            }
        }
        public int iSBAS_PRN3_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[2];
            }
            set
            {
                if (this._mySBASdata.iLongitude[2] != value)
                    this._mySBASdata.iLongitude[2] = value;
            }
        }
        /// <summary>
        /// Non-Eclipse engines report a constant 500. Because the setter logs the getter's value,
        /// their history for this slot fills with 500.
        /// </summary>
        public int iSBAS_PRN3_BER
        {
            get 
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._mySBASdata.iBER[2];
                else
                    return 500;
            }
            set 
            {
                if (this._mySBASdata.iBER[2] != value)
                    this._mySBASdata.iBER[2] = value;
                this._myLHistoricBER3.Add(this.iSBAS_PRN3_BER);
                while (this._myLHistoricBER3.Count > 7200)
                    this._myLHistoricBER3.RemoveAt(0);
            }
        }

        public bool bSBAS_AutoMode
        {
            get
            {
                return this._mySBASdata.bAutomaticMode;
            }
            set
            {
                if (this._mySBASdata.bAutomaticMode != value)
                    this._mySBASdata.bAutomaticMode = value;
            }
        }

        /// <summary>
        /// Holds the last SBAS PRN that ParseBinary89 found in slot order, as text.
        /// </summary>
        public String SBASUsedSVPRN { get; set; }

        public bool bSBAS_ManualMode
        {
            get
            {
                return !this._mySBASdata.bAutomaticMode;
            }
        }

        /// <summary>
        /// Written by the binary and CAN parsers on each packet.
        /// </summary>
        public int iSBASSatellitesTracked
        {
            get
            {
                return this._mySBASSatellitesTracked;
            }
            set
            {
                if (this._mySBASSatellitesTracked != value)
                    this._mySBASSatellitesTracked = value;
            }
        }

        /// <summary>
        /// Reported as 0 while the age of differential data is 0, whatever the parsers stored.
        /// </summary>
        public int iSBASSatellitesUsed
        {
            get
            {
                if (this._myAgeOfDiff > 0)
                    return this._mySBASSatellitesUsed;
                else
                    return 0;
            }
            set
            {
                if (this._mySBASSatellitesUsed != value)
                    this._mySBASSatellitesUsed = value;
            }
        }

        /// <summary>
        /// The three BER histories are returned as the live lists, so readers see new entries as
        /// they arrive and any change they make alters the stored history.
        /// </summary>
        public List<Int32> lSBASBER1
        {
            get
            {
                return this._myLHistoricBER1;
            }
        }
        public List<Int32> lSBASBER2
        {
            get
            {
                return this._myLHistoricBER2;
            }
        }
        public List<Int32> lSBASBER3
        {
            get
            {
                return this._myLHistoricBER3;
            }
        }
        /// <summary>
        /// The Omnistar_* and LBAND properties below are plain stores whose start values are set in
        /// Initialize. Their compare-before-assign setters act like plain assignments.
        /// </summary>
        public float Omnistar_FreqSent
        {
            get
            {
                return this._myOmnistarFreqSent;
            }
            set
            {
                if (this._myOmnistarFreqSent != value)
                    this._myOmnistarFreqSent = value;
            }
        }
        public float Omnistar_FreqUsed
        {
            get
            {
                return this._myOmnistarFreqUsed;
            }
            set
            {
                if (this._myOmnistarFreqUsed != value)
                    this._myOmnistarFreqUsed = value;
            }
        }
        public int Omnistar_baud
        {
            get
            {
                return this._myOmnistarBaud;
            }
            set
            {
                if (this._myOmnistarBaud != value)
                    this._myOmnistarBaud = value;
            }
        }
        public int Omnistar_Longitude
        {
            get
            {
                return this._myOmnistarLongitude;
            }
            set
            {
                if (this._myOmnistarLongitude != value)
                    this._myOmnistarLongitude = value;
            }
        }
        public float Omnistar_Elevation
        {
            get
            {
                return this._myOmnistarElevation;
            }
            set
            {
                if (this._myOmnistarElevation != value)
                    this._myOmnistarElevation = value;
            }
        }
        public float Omnistar_Azimuth
        {
            get
            {
                return this._myOmnistarAzimuth;
            }
            set
            {
                if (this._myOmnistarAzimuth != value)
                    this._myOmnistarAzimuth = value;
            }
        }
        /// <summary>
        /// Initialize starts this at 500.
        /// </summary>
        public int LBAND_BER
        {
            get
            {
                return this._myLBANDBER;
            }
            set
            {
                if (this._myLBANDBER != value)
                    this._myLBANDBER = value;
            }
        }
        public double RxLBandFreq
        {
            get { return this._myLBandFreq; }
            set { if (this._myLBandFreq != value) this._myLBandFreq = value; }
        }
        public int RxLBandBaud
        {
            get { return this._myLBandBaud; }
            set { if (this._myLBandBaud != value) this._myLBandBaud = value; }
        }
        public string OmnistarSubscriptionStart
        {
            get
            {
                return this._myOmnistarSubscriptionStart;
            }
            set
            {
                if (this._myOmnistarSubscriptionStart != value)
                    this._myOmnistarSubscriptionStart = value;
            }
        }
        public string OmnistarSubscriptionEnd
        {
            get
            {
                return this._myOmnistarSubscriptionEnd;
            }
            set
            {
                if (this._myOmnistarSubscriptionEnd != value)
                    this._myOmnistarSubscriptionEnd = value;
            }
        }
        public string OmnistarLibraryVersion
        {
            get
            {
                return this._myOmnistarLibrary;
            }
            set
            {
                if (this._myOmnistarLibrary != value)
                    this._myOmnistarLibrary = value;
            }
        }
        public string OmnistarType
        {
            get
            {
                return this._myOmnistarType;
            }
            set
            {
                if (this._myOmnistarType != value)
                    this._myOmnistarType = value;
            }
        }

        /// <summary>
        /// Beacon properties are plain stores. The two mode characters also have text forms below.
        /// </summary>
        public int BeaconSerialNumber
        {
            get
            {
                return this._myBeaconSerialNumber;
            }
            set
            {
                if (this._myBeaconSerialNumber != value)
                    this._myBeaconSerialNumber = value;
            }
        }

        public float BeaconFrequency
        {
            get
            {
                return this._myBeaconFreq;
            }
            set
            {
                if (this._myBeaconFreq != value)
                    this._myBeaconFreq = value;
            }
        }

        public char BeaconFrequencyMode
        {
            get
            {
                return this._myBeaconFreqMode;
            }
            set
            {
                if (this._myBeaconFreqMode != value)
                    this._myBeaconFreqMode = value;
            }
        }

        /// <summary>
        /// 'A', 'D' and 'M' map to AUTO, DATABASE and MANUAL. Any other character, including one
        /// never set, shows "Unknown".
        /// </summary>
        public string sBeaconFrequencyMode
        {
            get
            {
                if (this._myBeaconFreqMode == 'A')
                    return "AUTO";
                else if (this._myBeaconFreqMode == 'D')
                    return "DATABASE";
                else if (this._myBeaconFreqMode == 'M')
                    return "MANUAL";

                return "Unknown";
            }

        }
        public int BeaconBaudrate
        {
            get
            {
                return this._myBeaconBaud;
            }
            set
            {
                if (this._myBeaconBaud != value)
                    this._myBeaconBaud = value;
            }
        }
        public char BeaconBaudMode
        {
            get
            {
                return this._myBeaconBaudMode;
            }
            set
            {
                if (this._myBeaconBaudMode != value)
                    this._myBeaconBaudMode = value;
            }
        }
        public string sBeaconBaudMode
        {
            get
            {
                if (this._myBeaconBaudMode == 'A')
                    return "AUTO";
                else if (this._myBeaconBaudMode == 'D')
                    return "DATABASE";
                else if (this._myBeaconBaudMode == 'M')
                    return "MANUAL";

                return "Unknown";
            }
        }
        public int BeaconSS
        {
            get
            {
                return this._myBeaconSS;
            }
            set
            {
                if (this._myBeaconSS != value)
                    this._myBeaconSS = value;
            }
        }
        public int BeaconSNR
        {
            get
            {
                return this._myBeaconSNR;
            }
            set
            {
                if (this._myBeaconSNR != value)
                    this._myBeaconSNR = value;
            }
        }
        public int BeaconMTP
        {
            get
            {
                return this._myBeaconMTP;
            }
            set
            {
                if (this._myBeaconMTP != value)
                    this._myBeaconMTP = value;
            }
        }
        public int BeaconWER
        {
            get
            {
                return this._myBeaconWER;
            }
            set
            {
                if (this._myBeaconWER != value)
                    this._myBeaconWER = value;
            }
        }
        public int BeaconID
        {
            get
            {
                return this._myBeaconID;
            }
            set
            {
                if (this._myBeaconID != value)
                    this._myBeaconID = value;
            }
        }
        public int BeaconGain
        {
            get
            {
                return this._myBeaconGain;
            }
            set
            {
                if (this._myBeaconGain != value)
                    this._myBeaconGain = value;
            }
        }
        public int BeaconHealth
        {
            get
            {
                return this._myBeaconHealth;
            }
            set
            {
                if (this._myBeaconHealth != value)
                    this._myBeaconHealth = value;
            }
        }
        #endregion
        #region Backup Properties

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SaveStatusStringChanged;


        /// <summary>
        /// Raises PropertyChanged only when someone has subscribed.
        /// </summary>
        void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        void OnSaveStatusStringChanged()
        {
            if (SaveStatusStringChanged != null)
                SaveStatusStringChanged(this, new EventArgs());
        }
        /// <summary>
        /// Every assignment raises PropertyChanged for "ControlsLoadingStatus", even when the text
        /// is unchanged.
        /// </summary>
        public string ControlsLoadingStatus
        {
            get { return _myControlsLoadingStatus; }
            set
            {
                _myControlsLoadingStatus = value;
                OnPropertyChanged("ControlsLoadingStatus");
            }
        }
        /// <summary>
        /// Passes null as the event arguments, so handlers must allow for a missing property name
        /// when this method is the caller.
        /// </summary>
        public void UpdateAllProperties()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, null);
        }
        public bool LoggingData { get; set; }
        public string sN2Kmcode { get; set; }
        public string sN2Kpcode { get; set; }
        public string sN2Kload { get; set; }
        public string sN2Kcert { get; set; }
        public string sN2Kaddress { get; set; }
        public string sN2Kversion { get; set; }
        public string sN2Kmodel { get; set; }
        public int iN2KmessageControl { get; set; }
        public int iNewN2KMessageControl { get; set; }

        /// <summary>
        /// Green when ARM status bit 0 is set, grey otherwise. ImageDiffStatus tests bit 1 in the
        /// same way.
        /// </summary>
        public Bitmap ImageGPSStatus
        {
            get
            {
                if((this._myARMStatus & 1) == 1)
                    return PM3.Properties.Resources.green_indicator;
                else
                    return PM3.Properties.Resources.grey_indicator;
            }
        }
        public Bitmap ImageDiffStatus
        {
            get
            {
                if((this._myARMStatus & 2) == 2)
                    return PM3.Properties.Resources.green_indicator;
                else
                    return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Bit 4 (16) shows green and takes precedence over bit 3 (8), which shows yellow. With
        /// neither set the indicator is grey.
        /// </summary>
        public Bitmap ImageDGPSStatus
        {
            get
            {
                if( (this._myARMStatus & 16 ) == 16 )
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else if( (this._myARMStatus & 8) == 8 )
                {
                    return PM3.Properties.Resources.yellow_indicator;
                }
                else return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Yellow for a valid heading not taken from GPS, green for a valid GPS heading, grey when
        /// no heading is valid.
        /// </summary>
        public Bitmap ImageHDGStatus
        {
            get
            {
                if (this.DataVectorConfig.ValidHeading)
                {
                    if (this.DataVectorConfig.HeadingFromGPS)
                    {
                        return PM3.Properties.Resources.green_indicator;
                    }
                    return PM3.Properties.Resources.yellow_indicator;
                }
                return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Reads _myedifOK, which Initialize sets to false. The edifOK auto-property has its own
        /// storage.
        /// </summary>
        public Bitmap ImageeDifStatus
        {
            get
            {
                if (_myedifOK)
                {
                    return PM3.Properties.Resources.green_indicator;
                }
                else
                    return PM3.Properties.Resources.red_indicator;
            }
        }
        public String edifStatus
        {
            get
            {
                return _myedifStatus;
            }
            set
            {
                if (_myedifStatus != value)
                    _myedifStatus = value;
            }
        }

        public bool edifOK { get; set; }

        #region reference stuff
        public bool ReferenceSet { get; set; } 
        /// <summary>
        /// Copies the current position into the reference fields and turns sampling on. Earlier
        /// samples in the error lists are kept; vResetRefErrorLists clears them.
        /// </summary>
        public void SetCurrentPositionAsReference()
        {
            this.dReferenceLatitude = this._mydLatitude;
            this.dReferenceLongitude = this._mydLongitude;
            this.fReferenceHeight = this._myfHeight;
            ReferenceSet = true;
        }
        #endregion

        /// <summary>
        /// Newest latitude error sample, in feet for any HeightTypeIndex other than 0, or 0 before
        /// any sample exists. The longitude and height versions follow the same rule.
        /// </summary>
        public float CurrentLatError
        {
            get
            {
                if (_myReferenceLatError.Count > 0)
                {
                    if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return _myReferenceLatError[_myReferenceLatError.Count - 1];
                    else
                        return _myReferenceLatError[_myReferenceLatError.Count - 1] * 3.2808399f;
                }
                return 0;
            }
        }
        public float CurrentLonError
        {
            get
            {
                if (_myReferenceLonError.Count > 0)
                {
                    if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return _myReferenceLonError[_myReferenceLonError.Count - 1];
                    else
                        return _myReferenceLonError[_myReferenceLonError.Count - 1] * 3.2808399f;
                }
                return 0;
            }
        }
        public float CurrentHgtError
        {
            get
            {
                if (_myReferenceHgtError.Count > 0)
                {
                    if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return _myReferenceHgtError[_myReferenceHgtError.Count - 1];
                    else
                        return _myReferenceHgtError[_myReferenceHgtError.Count - 1] * 3.2808399f;
                }
                return 0;
            }
        }

        /// <summary>
        /// Shows "Not set" until a reference exists. Unlike sLatitude, the formats drop trailing
        /// zeros, so 30.5 seconds shows as "30.5".
        /// </summary>
        public string sReferenceLatitude
        {
            get
            {
                if (ReferenceSet == false)
                    return "Not set";

                switch(PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = System.Math.Abs((double)_myReferenceLatitude) - ((int)System.Math.Abs((double)_myReferenceLatitude));
                        dm2 *= 60.0;
                        double sm2 = (dm2 - ((int)dm2)) * 60.0;
                        dm2 = (int)dm2;
                        return (this._myReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(this._myReferenceLatitude)).ToString() + " " + dm2.ToString("0#") + " " + sm2.ToString("0#.#####");
                    case 1:
                        double m = System.Math.Abs((double)_myReferenceLatitude) - ((int)System.Math.Abs((double)_myReferenceLatitude));
                        m *= 60.0;
                        return (this._myReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(this._myReferenceLatitude)).ToString() + " " + m.ToString("0#.######");
                    default:
                        return this._myReferenceLatitude.ToString("###.########");
                }
            }
            // Parses text in the current DMS style using cr.userNFI. "-33 30 0" in style 0 gives
            // −33 − (30/60 + 0) = −33.5. Any parse error, including too few parts, sets 0.0, and
            // an unknown style leaves the value unchanged.
            set
            {
                try
                {
                    switch(PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:
                            // Degree, minute and second marks, apostrophes, quotes and spaces all
                            // act as separators. Several in a row produce empty parts that fail to
                            // parse.
                            string[] aDMS = value.Split(new char[] { '\'', '"', '°', ' ' });
                            this._myReferenceLatitude = double.Parse(aDMS[0], cr.userNFI);
                            if (this._myReferenceLatitude >= 0)
                            {
                                this._myReferenceLatitude += double.Parse(aDMS[1], cr.userNFI) / 60.0;
                                this._myReferenceLatitude += double.Parse(aDMS[2], cr.userNFI) / 3600.0;
                            }
                            else
                            {
                                this._myReferenceLatitude -= (double.Parse(aDMS[1], cr.userNFI) / 60.0 + double.Parse(aDMS[2], cr.userNFI) / 3600.0);
                            }
                            break;
                        case 1:
                            string[] aDM = value.Split(new char[] { '\'', '°', ' ' });
                            this._myReferenceLatitude = double.Parse(aDM[0], cr.userNFI);
                            if (this._myReferenceLatitude >= 0)
                            {
                                this._myReferenceLatitude += double.Parse(aDM[1], cr.userNFI) / 60.0;
                            }
                            else
                            {
                                this._myReferenceLatitude -= (double.Parse(aDM[1], cr.userNFI) / 60.0);
                            }
                            break;
                        case 2:
                            this._myReferenceLatitude = double.Parse(value, cr.userNFI);
                            break;
                    }
                }
                catch (Exception)
                {
                    this._myReferenceLatitude = 0.0;
                }
            }
        }
        /// <summary>
        /// Numeric access to the same field the string form edits.
        /// </summary>
        public double dReferenceLatitude
        {
            get
            {
                return this._myReferenceLatitude;
            }
            set
            {
                if (this._myReferenceLatitude != value)
                    this._myReferenceLatitude = value;
            }
        }

        /// <summary>
        /// Formats and parses exactly as sReferenceLatitude does, applied to the reference
        /// longitude.
        /// </summary>
        public string sReferenceLongitude
        {
            get
            {
                if (ReferenceSet == false)
                    return "Not set";

                switch(PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = System.Math.Abs((double)_myReferenceLongitude) - ((int)System.Math.Abs((double)_myReferenceLongitude));
                        dm2 *= 60.0;
                        double sm2 = (dm2 - ((int)dm2)) * 60.0;
                        dm2 = (int)dm2;
                        return (this._myReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._myReferenceLongitude)).ToString() + " " + dm2.ToString("0#") + " " + sm2.ToString("0#.#####");
                    case 1:
                        double m = System.Math.Abs((double)_myReferenceLongitude) - ((int)System.Math.Abs((double)_myReferenceLongitude));
                        m *= 60.0;
                        return (this._myReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._myReferenceLongitude)).ToString() + " " + m.ToString("0#.######");
                    default:
                        return this._myReferenceLongitude.ToString("###.########");

                }
            }
            set
            {
                try
                {
                    switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:
                            string[] aDMS = value.Split(new char[] { '\'', '"', '°', ' ' });
                            this._myReferenceLongitude = double.Parse(aDMS[0], cr.userNFI);
                            if (this._myReferenceLongitude >= 0)
                            {
                                this._myReferenceLongitude += double.Parse(aDMS[1], cr.userNFI) / 60.0;
                                this._myReferenceLongitude += double.Parse(aDMS[2], cr.userNFI) / 3600.0;

                            }
                            else
                            {
                                this._myReferenceLongitude -= (double.Parse(aDMS[1], cr.userNFI) / 60.0 + double.Parse(aDMS[2], cr.userNFI) / 3600.0);
                            }
                            break;
                        case 1:
                            string[] aDM = value.Split(new char[] { '\'', '°', ' ' });
                            this._myReferenceLongitude = double.Parse(aDM[0], cr.userNFI);
                            if (this._myReferenceLongitude >= 0)
                            {
                                this._myReferenceLongitude += double.Parse(aDM[1], cr.userNFI) / 60.0;
                            }
                            else
                            {
                                this._myReferenceLongitude -= (double.Parse(aDM[1], cr.userNFI) / 60.0);
                            }
                            break;
                        case 2:
                            this._myReferenceLongitude = double.Parse(value, cr.userNFI);
                            break;
                    }
                }
                catch (Exception)
                {
                    this._myReferenceLongitude = 0.0;
                }
            }
        }
        public double dReferenceLongitude
        {
            get
            {
                return this._myReferenceLongitude;
            }
            set
            {
                if (this._myReferenceLongitude != value)
                    this._myReferenceLongitude = value;
            }
        }

        /// <summary>
        /// The "#.###" format drops the leading zero, so 0.4 shows as ".4".
        /// </summary>
        public string sReferenceHeight
        {
            get
            {
                if (ReferenceSet == false)
                    return "Not set";

                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return this._myReferenceHeight.ToString("#.###");
                return (_myReferenceHeight * 3.2808399).ToString("#.###");

            }
            // Input follows the current height unit, and feet are converted back to metres before
            // storing: 32.808399 becomes 10. Unparsable text stores 0.
            set
            {
                try
                {
                    if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        this._myReferenceHeight = float.Parse(value, cr.userNFI);
                    else
                        this._myReferenceHeight = float.Parse(value, cr.userNFI) / 3.2808399f;
                }
                catch (Exception)
                {
                    this._myReferenceHeight = 0.0f;
                }
            }
        }
        public float fReferenceHeight
        {
            get
            {
                return this._myReferenceHeight;
            }
            set
            {
                if (this._myReferenceHeight != value)
                    this._myReferenceHeight = value;
            }
        }
        #endregion

        /// <summary>
        /// Empties all three error histories without changing the reference point or ReferenceSet.
        /// </summary>
        public void vResetRefErrorLists()
        {
            this._myReferenceLatError.Clear();
            this._myReferenceLonError.Clear();
            this._myReferenceHgtError.Clear();
        }
        /// <summary>
        /// Live lists, so a plot bound to them sees each new sample.
        /// </summary>
        public List<float> lRefErrorLat
        {
            get
            {
                return this._myReferenceLatError;
            }
        }
        public List<float> lRefErrorLon
        {
            get
            {
                return this._myReferenceLonError;
            }
        }
        public List<float> lRefErrorHgt
        {
            get
            {
                return this._myReferenceHgtError;
            }
        }

        #region base station option page
        /// <summary>
        /// Filled from "$JRTK,17" replies by AddPointToBaseList.
        /// </summary>
        public double BaseReferenceLatitude
        {
            get { return this._myBaseReferenceLatitude; }
            set
            {
                if (this._myBaseReferenceLatitude != value)
                    this._myBaseReferenceLatitude = value;
            }
        }

        /// <summary>
        /// Same DMS formatting as the reference point strings, applied to the base position.
        /// </summary>
        public string sBaseReferenceLatitude
        {
            get
            {
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = System.Math.Abs((double)_myBaseReferenceLatitude) - ((int)System.Math.Abs((double)_myBaseReferenceLatitude));
                        dm2 *= 60.0;
                        double sm2 = (dm2 - ((int)dm2)) * 60.0;
                        dm2 = (int)dm2;
                        return (this._myBaseReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(this._myBaseReferenceLatitude)).ToString() + " " + dm2.ToString("0#") + " " + sm2.ToString("0#.#####");
                    case 1:
                        double m = System.Math.Abs((double)_myBaseReferenceLatitude) - ((int)System.Math.Abs((double)_myBaseReferenceLatitude));
                        m *= 60.0;
                        return (this._myBaseReferenceLatitude < 0 ? "-" : "") + ((int)Math.Abs(this._myBaseReferenceLatitude)).ToString() + " " + m.ToString("0#.######");
                    default:
                        return this._myBaseReferenceLatitude.ToString("###.########");
                }
            }
        }

        public double BaseReferenceLongitude
        {
            get { return this._myBaseReferenceLongitude; }
            set
            {
                if (this._myBaseReferenceLongitude != value)
                    this._myBaseReferenceLongitude = value;
            }
        }

        public string sBaseReferenceLongitude
        {
            get
            {
                switch (PM3.PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        double dm2 = System.Math.Abs((double)_myBaseReferenceLongitude) - ((int)System.Math.Abs((double)_myBaseReferenceLongitude));
                        dm2 *= 60.0;
                        double sm2 = (dm2 - ((int)dm2)) * 60.0;
                        dm2 = (int)dm2;
                        return (this._myBaseReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._myBaseReferenceLongitude)).ToString() + " " + dm2.ToString("0#") + " " + sm2.ToString("0#.#####");
                    case 1:
                        double m = System.Math.Abs((double)_myBaseReferenceLongitude) - ((int)System.Math.Abs((double)_myBaseReferenceLongitude));
                        m *= 60.0;
                        return (this._myBaseReferenceLongitude < 0 ? "-" : "") + ((int)Math.Abs(this._myBaseReferenceLongitude)).ToString() + " " + m.ToString("0#.######");
                    default:
                        return this._myBaseReferenceLongitude.ToString("###.########");

                }
            }
        }

        public float BaseReferenceHeight
        {
            get
            {
                return this._myBaseReferenceHeight;
            }
            set
            {
                if (this._myBaseReferenceHeight != value)
                    this._myBaseReferenceHeight = value;
            }
        }
        public string sBaseReferenceHeight
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return this._myBaseReferenceHeight.ToString("#.###");
                return (_myBaseReferenceHeight * 3.2808399).ToString("#.###");

            }           
        }

        /// <summary>
        /// Trailing CR and LF are removed before storing, so reply lines can be assigned straight
        /// from the port.
        /// </summary>
        public string sBaseReferenceStatus
        {
            get
            {
                return this._myBaseReferenceStatus;
            }
            set
            {
                value = value.TrimEnd(new char[]{'\r','\n'});
                if (this._myBaseReferenceStatus != value)
                    this._myBaseReferenceStatus = value;
            }
        }
        /// <summary>
        /// Initialize starts this at 300.
        /// </summary>
        public int BaseReferenceTimeToConverge
        {
            get
            {
                return this._myBaseReferenceTimeToConverge;
            }
            set
            {
                if (this._myBaseReferenceTimeToConverge != value)
                    this._myBaseReferenceTimeToConverge = value;
            }
        }
        #endregion

        #region constellation data
        /// <summary>
        /// Fixed at the 16 slots per table. The per-constellation limits below drop to 0 when the
        /// matching subscription is missing, which makes the parser loops skip that constellation.
        /// </summary>
        public int iMaximumChannels
        {
            get { return 16; }
        }
        /// <summary>
        /// GLONASS is capped at 12 of the 16 slots, and ParseBinary69 loops to this value.
        /// </summary>
        public int iMaximumGLOChannels
        {
            get { return this.AuthorizedGLONASS ? 12 : 0; }
        }
        public int iMaximumBDSChannels
        {
            get { return (AuthorizedBeiDou_B1B2 || AuthorizedBeiDou_B3)? 16 : 0; }
        }
        public int iMaximumGalileoChannels
        {
            get { return this.AuthorizedGalileo ? 16 : 0; }
        }
        #endregion

        #region choose constellation usage            
        /// <summary>
        /// Builds a comma-led list of enabled correction sources: IncludeSBAS and IncludeRTCM3 give
        /// ",SBAS,RTCM3". Nothing enabled gives "".
        /// </summary>
        public string GetDiffIncludeString()
        {
            string postFixStr = "";
            if (DataRxConfig.IncludeSBAS)
                postFixStr += ",SBAS";
            if (DataRxConfig.IncludeLBAND)
                postFixStr += ",LBAND";
            if (DataRxConfig.IncludeATLAS)
                postFixStr += ",ATLAS";
            
            if (DataRxConfig.IncludeBEIDOU)
                postFixStr += ",BEIDOU";
            if (DataRxConfig.IncludeRTCM2)
                postFixStr += ",RTCM2";
            if (DataRxConfig.IncludeEDIF)
                postFixStr += ",EDIF";
            if (DataRxConfig.IncludeDFX)
                postFixStr += ",DFX";
            if (DataRxConfig.IncludeCMR)
                postFixStr += ",CMR";
            if (DataRxConfig.IncludeRTCM3)
                postFixStr += ",RTCM3";
            if (DataRxConfig.IncludeROX)
                postFixStr += ",ROX";
            if (DataRxConfig.IncludeRTCM_23)
                postFixStr += ",RTCM_23";
            return postFixStr;
        }
        /// <summary>
        /// Lists only modes whose value is exactly "YES", each with a leading comma. The spellings
        /// here are the tokens emitted, which do not always match the mode names used in the
        /// "$JMODE" lines.
        /// </summary>
        public string GetModesString()
        {
            string postFixStr = "";
            if (DataRxConfig.BaseMode == "YES")
                postFixStr += ",BASE";
            if (DataRxConfig.FixedLocationMode == "YES")
                postFixStr += ",FIXLOC";
            if (DataRxConfig.ForestMode == "YES")
                postFixStr += ",FORREST";
            if (DataRxConfig.GlofixMode == "YES")
                postFixStr += ",GLOFIX";
            if (DataRxConfig.GPSOnlyMode == "YES")
                postFixStr += ",GPSONLY";
            if (DataRxConfig.L1OnlyMode == "YES")
                postFixStr += ",L1ONLY";
            if (DataRxConfig.MixedMode == "YES")
                postFixStr += ",MIXED";
            if (DataRxConfig.NullNMEAMode == "YES")
                postFixStr += ",NULLNMEA";
            if (DataRxConfig.SBASNoRTKMode == "YES")
                postFixStr += ",SBASNORTK";
            if (DataRxConfig.SBASRMode == "YES")
                postFixStr += ",SBASR";
            if (DataRxConfig.SuretrackMode == "YES")
                postFixStr += ",SURETRACK";
            if (DataRxConfig.TimekeepMode == "YES")
                postFixStr += ",TIMEKEEP";
            if (DataRxConfig.TunnelMode == "YES")
                postFixStr += ",TUNNEL";
            if (DataRxConfig.WidesearchMode == "YES")
                postFixStr += ",WIDESEARCH";
            if (DataRxConfig.GloOFFMode == "YES")
                postFixStr += ",GLOOFF";
            if (DataRxConfig.CMRPlusMode == "YES")
                postFixStr += ",CMRPLUS";
            if (DataRxConfig.GpsOFFMode == "YES")
                postFixStr += ",GPSOFF";
            if (DataRxConfig.B3OFFMode == "YES")
                postFixStr += ",B3OFF";
            if (DataRxConfig.BdsOFFMode == "YES")
                postFixStr += ",BDSOFF";
            if (DataRxConfig.SurveyMode == "YES")
                postFixStr += ",SURVEY";
            if (DataRxConfig.StrictRTKMode == "YES")
                postFixStr += ",STRICTRTK";
            return postFixStr;
        }

        /// <summary>
        /// Signal-enable flags. They gate which per-signal counts GNSSUsed and GNSSSlaveTracked add
        /// up, and bSystem_E5a also drives the Galileo L5 flag.
        /// </summary>
        public bool bSystem_L1 { get; set; }

        public bool bSystem_L2 { get; set; }

        public bool bSystem_L5 { get; set; }

        public bool bSystem_G1 { get; set; }

        public bool bSystem_G2 { get; set; }

        public bool bSystem_B1 { get; set; }

        public bool bSystem_B2 { get; set; }

        public bool bSystem_B3 { get; set; }

        public bool bSystem_E5a { get; set; }

        public bool bSystem_E5b { get; set; }

        public bool bSystem_E5ab { get; set; }

        public bool bSystem_E6 { get; set; }

        public bool bSystem_E1bc { get; set; }

        /// <summary>
        /// Per-signal used-satellite counts for the primary antenna. Stored as bytes, so each count
        /// runs from 0 to 255.
        /// </summary>
        public byte bSats_L1 { get; set; }

        public byte bSats_L2 { get; set; }

        public byte bSats_L5 { get; set; }

        public byte bSats_G1 { get; set; }

        public byte bSats_G2 { get; set; }

        public byte bSats_B1 { get; set; }

        public byte bSats_B2 { get; set; }

        public byte bSats_B3 { get; set; }

        public byte bSats_E5a { get; set; }

        public byte bSats_E5b { get; set; }

        public byte bSats_E5ab { get; set; }

        public byte bSats_E6 { get; set; }

        public byte bSats_E1bc { get; set; }

        /// <summary>
        /// Slave-antenna counterparts, summed by GNSSSlaveTracked.
        /// </summary>
        public byte bSlaveSats_L1 { get; set; }

        public byte bSlaveSats_L2 { get; set; }

        public byte bSlaveSats_L5 { get; set; }

        public byte bSlaveSats_G1 { get; set; }

        public byte bSlaveSats_G2 { get; set; }

        public byte bSlaveSats_B1 { get; set; }

        public byte bSlaveSats_B2 { get; set; }

        public byte bSlaveSats_B3 { get; set; }

        public byte bSlaveSats_E5a { get; set; }

        public byte bSlaveSats_E5b { get; set; }

        public byte bSlaveSats_E5ab { get; set; }

        public byte bSlaveSats_E6 { get; set; }

        public byte bSlaveSats_E1bc { get; set; }

        /// <summary>
        /// 1, 2 and 3 map to A, B and C. Every other value, including 0 and negatives, maps to D.
        /// </summary>
        public string sGetGradeStringFromValue(int bValue)
        {
            if (bValue == 1)
                return "A";
            else if (bValue == 2)
                return "B";
            else if (bValue == 3)
                return "C";
            else
                return "D";
        }

        /// <summary>
        /// Grade letters per signal. ResetSTATvariables sets them all to "".
        /// </summary>
        public string sGrade_L1 { get; set; }

        public string sGrade_L2 { get; set; }

        public string sGrade_L5 { get; set; }

        public string sGrade_G1 { get; set; }

        public string sGrade_G2 { get; set; }

        public string sGrade_B1 { get; set; }

        public string sGrade_B2 { get; set; }

        public string sGrade_B3 { get; set; }

        public string sGrade_E5a { get; set; }

        public string sGrade_E5b { get; set; }

        public string sGrade_E5ab { get; set; }

        public string sGrade_E6 { get; set; }

        public string sGrade_E1bc { get; set; }

        public string sSlaveGrade_L1 { get; set; }

        public string sSlaveGrade_L2 { get; set; }

        public string sSlaveGrade_L5 { get; set; }

        public string sSlaveGrade_G1 { get; set; }

        public string sSlaveGrade_G2 { get; set; }

        public string sSlaveGrade_B1 { get; set; }

        public string sSlaveGrade_B2 { get; set; }

        public string sSlaveGrade_B3 { get; set; }

        public string sSlaveGrade_E5a { get; set; }

        public string sSlaveGrade_E5b { get; set; }

        public string sSlaveGrade_E5ab { get; set; }

        public string sSlaveGrade_E6 { get; set; }

        public string sSlaveGrade_E1bc { get; set; }

        public bool bRoverSlipFlag { get; set; }

        public bool bBaseSlipFlag { get; set; }

        public Int32 iMasterSlaveCommonObs { get; set; }

        public ushort usAccuracyStatus { get; set; }

        public byte bScintillation { get; set; }

        public float fHorizontalAccuracyGuess { get; set; }

        /// <summary>
        /// Public entry point for the status reset, so callers can clear the per-signal data
        /// without a full Initialize.
        /// </summary>
        public void ResetSTATUpdateData()
        {
            ResetSTATvariables();
        }
        /// <summary>
        /// Puts every per-signal flag, count and grade back to off, zero or empty, plus the slip
        /// flags and accuracy fields, so that data from the previous status message does not
        /// linger.
        /// </summary>
        private void ResetSTATvariables()
        {
            bSystem_L1 = false;
            bSystem_L2 = false;
            bSystem_L5 = false;
            bSystem_G1 = false;
            bSystem_G2 = false;
            bSystem_B1 = false;
            bSystem_B2 = false;
            bSystem_B3 = false;
            bSystem_E5a = false;
            bSystem_E5b = false;
            bSystem_E5ab = false;
            bSystem_E6 = false;
            bSystem_E1bc = false;
            bSats_L1 = 0;
            bSats_L2 = 0;
            bSats_L5 = 0;
            bSats_G1 = 0;
            bSats_G2 = 0;
            bSats_B1 = 0;
            bSats_B2 = 0;
            bSats_B3 = 0;
            bSats_E5a = 0;
            bSats_E5b = 0;
            bSats_E5ab = 0;
            bSats_E6 = 0;
            bSats_E1bc = 0;
            bSlaveSats_L1 = 0;
            bSlaveSats_L2 = 0;
            bSlaveSats_L5 = 0;
            bSlaveSats_G1 = 0;
            bSlaveSats_G2 = 0;
            bSlaveSats_B1 = 0;
            bSlaveSats_B2 = 0;
            bSlaveSats_B3 = 0;
            bSlaveSats_E5a = 0;
            bSlaveSats_E5b = 0;
            bSlaveSats_E5ab = 0;
            bSlaveSats_E6 = 0;
            bSlaveSats_E1bc = 0;
            sGrade_L1 = "";
            sGrade_L2 = "";
            sGrade_L5 = "";
            sGrade_G1 = "";
            sGrade_G2 = "";
            sGrade_B1 = "";
            sGrade_B2 = "";
            sGrade_B3 = "";
            sGrade_E5a = "";
            sGrade_E5b = "";
            sGrade_E5ab = "";
            sGrade_E6 = "";
            sGrade_E1bc = "";
            sSlaveGrade_L1 = "";
            sSlaveGrade_L2 = "";
            sSlaveGrade_L5 = "";
            sSlaveGrade_G1 = "";
            sSlaveGrade_G2 = "";
            sSlaveGrade_B1 = "";
            sSlaveGrade_B2 = "";
            sSlaveGrade_B3 = "";
            sSlaveGrade_E5a = "";
            sSlaveGrade_E5b = "";
            sSlaveGrade_E5ab = "";
            sSlaveGrade_E6 = "";
            sSlaveGrade_E1bc = "";
            bRoverSlipFlag = false;
            bBaseSlipFlag = false;
            iMasterSlaveCommonObs = 0;
            usAccuracyStatus = 0;
            bScintillation = 0;
            fHorizontalAccuracyGuess = 0;
        }
        
#endregion

        #region Initialize methods
        /// <summary>
        /// Runs from the constructor and again on demand. Reply flags and status data are cleared
        /// first, then every collection is replaced, the config objects are reset, and all strings
        /// and numbers get their start values.
        /// </summary>
        public void Initialize()//initializes all data between tabs
        {
            ResetSerialVariables();
            ResetSTATvariables();

            // New list objects replace the old ones, so lists handed out before this call stop
            // receiving updates.
            _myLHistoricBER1 = new List<int>();
            _myLHistoricBER2 = new List<int>();
            _myLHistoricBER3 = new List<int>();
            // The known-coordinate array is allocated again further down, with the same three-slot
            // result.
            _myKnownCoordinateList = new stPosition[3];

            _myReferenceLatError = new List<float>();
            _myReferenceLonError = new List<float>();
            _myReferenceHgtError = new List<float>();

            LoggingData = false;
            this.bConnectedViaCAN = false;

            auiIQFuzzBall_IData = new short[200];
            auiIQFuzzBall_QData = new short[200];

            sN2Kmcode = "";
            sN2Kpcode = "";
            sN2Kload = "";
            sN2Kcert = "";
            sN2Kaddress = "";
            sN2Kversion = "";
            sN2Kmodel = "";

            // Both members of each config pair are reset, so nothing differs between snapshot and
            // current values until new data arrives.
            OriginalRxConfig.Initialize();
            DataRxConfig.Initialize();
            OriginalS320Config.Initialize();
            DataS320Config.Initialize();
            OriginalVectorConfig.Initialize();
            DataVectorConfig.Initialize();
            InitializeConfigPorts();

            _myTerminalData = "";//clears the terminal's window
            _myLinkData = "";//clears the Link's repeat window

            connectionTpe = ConnectionDeviceType.SERIAL_CONNECTION;//USB or serial or CAN

            // Strings start as "" rather than null because the engine, version and application
            // tests call string methods on them directly.
            ReceiverEngine = "";
            Sysver = "";
            InUseApplicationName = "";
            OtherApplicationName = "";
            InUseAppFWVersion = "";
            OtherAppFWVersion = "";
            sDebugString = "";
            
            sUHFRadioMode = "";
            sUHFRadioVersion = "";
            sUHFRadioSerialNumber = "";
            DSPVersion = "";
            FleetNumber = "";
            BeaconVersion = "";
            ControlVersion = "";
            _myTimeString = "";
            ProductionDateCode = "";
            HardwareVersion = "";
            VA320diagnostics_GPSOK = "";
            VA320diagnostics_DIFFOK = "";
            VA320diagnostics_DGPSOK = "";
            VA320diagnostics_SGPSOK = "";
            VA320diagnostics_HGDOK = "";
            VA320diagnostics_RxCOMMSOK = "";
            VA320diagnostics_RadioCOMMSOK = "";
            VA320diagnostics_ScintillationOK = "";
            VA320diagnostics_VINOK = "";
            VA320diagnostics_AntCurrentOK = "";
            VA320diagnostics_TemperatureOK = "";
            iUHFRadioRxByteCount = 0;
            dUHFRadioFrequency = 0.0;
            iUHFRadioRSSI = 0;
            iUHFRadioState = 0;
            iUHFRadioSearchComplete = 0;
            sUHFRadioVersion = "";
            sUHFRadioSerialNumber = "";
            sUHFRadioSweepResults = "";
            lUHFRadioFrequencyTable = new List<uint>();
            bUHFRadioFrequencyTableUpdated = false;
            
            iMasterSlaveCommonObs = 0;
            _myDSPStatus = 0;
            _myARMStatus = 0;
            _myUTCDay = 0;
            _myUTCMonth = 0;
            _myUTCYear = 0;
			SBASUsedSVPRN = "";
            _mySBASSatellitesTracked = 0;
            _mySBASSatellitesUsed = 0;
            _myUTCGPSSecondsOffset = 0;
            // The application number starts at 1.
            iInUseApplicationNumber = 1;

            //MFA and Network Survey Variables
            _myfErrorEllipseSigmaA = 0;
            _myfErrorEllipseSigmaB = 0;
            _myfErrorEllipseAzimuth = 0;
            _myfSigmaLat = 0;
            _myfSigmaLon = 0;
            _myfSigmaAlt = 0;
            _myfDistanceToBase = 0;
            _myPDOP = 0;
            _myHDOP = 0;
            _myVDOP = 0;
            _mydLatitude = 0.0;
            _mydLongitude = 0.0;
            _myfHeight = 0.0f;
            _myAgeOfDiff = 0;
            _myReferenceStationID = 0;
            _myGPSWeek = 0;
            fVNorth = 0.0f;
            fVEast = 0.0f;
            fVUp = 0.0f;
            fRxCOG = 0.0f;
            bValidRxCOG = false;
            fRxSpeed = 0.0f;
            bValidRxSpeed = false;
            _myfStdDevResiduals = 0;
            _myNavMode = 0;
            _myGPSTimeOfWeek = 0.0;
            bNTRIPActive = false;
            bNTRIPServerActive = false;

            //RTK_221 Variables
            _mybHaveGPSL2Data = false;
            _mybHaveL5Data = false;
            _mybHaveGalL5Data = false;
            _myHType = false;
            
            // Clears the demo flag, so StoreOriginalReceiverConfig stops its 4-second wait until
            // the flag is set again.
            runningInCompactFramework = false;
            runningInDemoMode = false;
            
            // The channel tables get fresh zeroed arrays here. Array references taken earlier
            // through the getters keep the old data.
            _myChannelGPS_SNRs.Initialize();
            _myChannelGLO_SNRs.Initialize();
            _myChannelBDS_SNRs.Initialize();
            _myChannelGAL_SNRs.Initialize();
            _mySBASdata.Initialize();

            //MFA and Network Survey Variables
            ReferenceSet = false;
            _myReferenceHeight = 0.0f;
            _myReferenceLatitude = 0.0;
            _myReferenceLongitude = 0.0;

            //SBAS Variables
            _myOmnistarAzimuth = 0;
            // Start values: baud 1200 and 600, BER 500 and frequency 1545.53. They stay in place
            // until a reply overwrites them.
            _myOmnistarBaud = 1200;
            _myOmnistarElevation = 0;
            _myOmnistarFreqSent = 0;
            _myOmnistarFreqUsed = 0;
            _myOmnistarLongitude = 0;
            _myLBANDBER = 500;
            _myLBandFreq = 1545.53;
            _myLBandBaud = 600;
            _myOmnistarSubscriptionStart = "";
            _myOmnistarSubscriptionEnd = "";
            _myOmnistarLibrary = "";
            _myOmnistarType = "";

            _myBeaconSerialNumber = 0;
            _myBeaconFreq = 0;
            _myBeaconFreqMode = 'A';
            _myBeaconBaud = 0;
            _myBeaconBaudMode = 'A';
            _myBeaconSS = 0;
            _myBeaconSNR = 0;
            _myBeaconMTP = 0;
            _myBeaconWER = 0;
            _myBeaconID = 0;
            _myBeaconGain = 0;
            _myBeaconHealth = 0;
            // No subscription bits, so every Authorized* property is false and the GLONASS and
            // BeiDou channel limits are 0 until the real mask is stored.
            _mySubscriptions = 0;
            
            //base station parameters
            _myBaseReferenceLatitude = 0.0;
            _myBaseReferenceLongitude = 0.0;
            _myBaseReferenceHeight = 0.0f;
            _myBaseReferenceStatus = "";
            _myBaseReferenceTimeToConverge = 300;
            _myedifStatus = "";
            _myedifOK = false;
            _myKnownCoordinateList = new stPosition[3];

            // The "receiver knows" flags start false until replies show otherwise.
            RxKnowsJDIFFInclude = false;
            RxKnowsJSIGNALInclude = false;
            RxKnowsJVERSION = false;
            bAthenaFirmware = false;
        }

        #endregion
        /// <summary>
        /// Stays at DateTime.MinValue until set, which elapsedTimeInSeconds reads as "no data yet".
        /// </summary>
        public DateTime LastTimeDataReceived { get; set; }
        /// <summary>
        /// Seconds since the last data, rounded by Convert.ToInt32 to the nearest whole number. It
        /// returns 0 before any data and 0 if the conversion overflows.
        /// </summary>
        public int elapsedTimeInSeconds
        {
            get
            {
                try
                {
                    if (this.LastTimeDataReceived != DateTime.MinValue)
                        return Convert.ToInt32((DateTime.Now - LastTimeDataReceived).TotalSeconds);
                    else
                        return 0;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        public bool runningInCompactFramework { get; set; }
        public bool runningInDemoMode { get; set; }

        #region VT theta eagle
        /// <summary>
        /// Entry of BaseKnownCoordinatesList. bInUse is true only for the "$JRTK,17" slot.
        /// </summary>
        public struct stPosition
        {
            public double dLatitude;//decimal degree precision
            public double dLongitude;//decimal degree precision
            public float fHeight;
            public bool bInUse;
            
        }
        #endregion

    }
}
