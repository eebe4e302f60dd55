/*
 * Holds the single shared store of live receiver state for the whole program: position, time,
 * velocity, per-channel satellite levels, correction and subscription status, plus paired Original
 * and Data copies of every settings object. Parser methods read raw binary or vehicle-bus packets
 * at fixed byte offsets and write into private channel tables and fields. Display properties then
 * read those fields and format them by the unit, clock and coordinate choices in the registry
 * handler. StoreOriginalReceiverConfig snapshots Data into Original, and WriteOutConfigToFile
 * turns the Data objects into a text file of dollar-prefixed commands. Initialize must run before
 * any parser or list-backed property is used; the private constructor runs it when Instance is
 * first read.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;
using PM3;
using System.ComponentModel;
using System.Globalization;

namespace CommonCode
{
    /// <summary>
    /// Sealed, with a private constructor, so the object built by Instance is the only one and
    /// every page and parser shares these fields. Most setters assign only when the value differs
    /// and raise no change notification, so a page must poll or use UpdateAllProperties to refresh.
    /// </summary>
    public sealed class GPSDatabase
    {
        /// <summary>
        /// Channel table for one constellation, made of parallel arrays indexed by channel slot:
        /// slot k of iSV, iElevation, iAzimuth, the three level arrays and iStatus all describe one
        /// satellite. Every array is fixed at 16 slots, which is the bound that the parser loops,
        /// the range checks in ParseCAN129540 and iMaximumChannels rely on.
        /// </summary>
        private class channelSNRdata
        {
            /// <summary>
            /// Satellite number per slot, with 0 marking an empty slot. ParseCAN129540 stores SBAS
            /// numbers shifted up by 87 and BeiDou numbers shifted down by 96, so the stored number
            /// is not always the number on the wire.
            /// </summary>
            public int[] iSV;
            /// <summary>
            /// The three level arrays hold dB values for the first, second and third band of the
            /// slot's satellite. Every parser writes 0 for a zero reading instead of taking the log
            /// of zero, so 0 means no signal rather than a very weak one.
            /// </summary>
            public float[] fL1SNR;
            public float[] fL2SNR;
            public float[] fL5SNR;
            public int[] iElevation;
            public int[] iAzimuth;
            /// <summary>
            /// Raw status byte copied from binary messages, or 0x06 written by ParseCAN129540 for
            /// any of its status codes 1, 2, 4 or 5. Other codes from the bus leave the previous
            /// value in place, except on the first record of a message, when the whole table has
            /// just been zeroed.
            /// </summary>
            public int[] iStatus;

            public channelSNRdata()
            {
                Initialize();
            }

            /// <summary>
            /// Allocates new arrays rather than clearing the old ones. Any caller holding an array
            /// obtained earlier from a level or position property keeps the discarded array after
            /// this runs, and sees no further updates.
            /// </summary>
            public void Initialize()
            {
                this.iSV = new int[16];
                this.iElevation = new int[16];
                this.iAzimuth = new int[16];
                this.fL1SNR = new float[16];
                this.fL2SNR = new float[16];
                this.fL5SNR = new float[16];
                this.iStatus = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    this.iSV[i] = this.iElevation[i] = this.iAzimuth[i] = this.iStatus[i] = 0;
                    this.fL1SNR[i] = this.fL2SNR[i] = this.fL5SNR[i] = 0f;
                }
            }
        }

        /// <summary>
        /// Three fixed SBAS slots holding satellite number, longitude and bit error rate, read and
        /// written by index 0, 1 and 2 through the iSBAS_PRN1, iSBAS_PRN2 and iSBAS_PRN3
        /// properties.
        /// </summary>
        private class channelSBASdata
        {
            public int[] iSV;
            public int[] iLongitude;
            public int[] iBER;
            /// <summary>
            /// True means automatic satellite selection; bSBAS_ManualMode reports the inverse, and
            /// Initialize leaves it true.
            /// </summary>
            public bool bAutomaticMode;

            public channelSBASdata()
            {
                Initialize();
            }

            public void Initialize()
            {
                this.iSV = new int[3];
                this.iLongitude = new int[3];
                this.iBER = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    this.iSV[i] = this.iLongitude[i] = this.iBER[i] = 0;
                    this.bAutomaticMode = true;
                }
            }
        }

        /// <summary>
        /// One stored coordinate for the known-coordinate list. bInUse is true only for the slot
        /// filled from a $JRTK,17 point in AddPointToBaseList; the other two slots are always
        /// stored with it false.
        /// </summary>
        public struct stPosition
        {
            public double dLatitude;
            public double dLongitude;
            public float fHeight;
            public bool bInUse;
        }

        private string portName = "";
        private CommonResources cr = new CommonResources();

        #region Config data members

        /// <summary>
        /// Each settings object comes as a pair. Data holds what the pages edit and what the file
        /// writers emit; Original holds the snapshot StoreOriginalReceiverConfig copies from Data.
        /// The S320 writer compares the two to emit only changed network, link and caster settings,
        /// so the pair must be kept in step.
        /// </summary>
        public GeneralReceiverConfig OriginalRxConfig = new GeneralReceiverConfig();
        public GeneralReceiverConfig DataRxConfig = new GeneralReceiverConfig();

        /// <summary>
        /// Per-port message-rate settings, one object per receiver port or relayed port.
        /// WriteOutPortSettings turns each rate above zero in one of these into a command line
        /// tagged with the port's name, and InitializeConfigPorts resets them all together.
        /// </summary>
        public PortDataConfig DataConfigPortA = new PortDataConfig();
        public PortDataConfig DataConfigPortB = new PortDataConfig();
        public PortDataConfig DataConfigPortC = new PortDataConfig();
        public PortDataConfig DataConfigPortU = new PortDataConfig();
        public PortDataConfig DataConfigPortT = new PortDataConfig();
        public PortDataConfig DataConfigBT1 = new PortDataConfig();
        public PortDataConfig DataConfigBT2 = new PortDataConfig();
        public PortDataConfig DataConfigPortM = new PortDataConfig();
        public PortDataConfig LogMessagesConfig = new PortDataConfig();
        public CANPortDataLoggingConfig LogCANMessagesConfig = new CANPortDataLoggingConfig();
        /// <summary>
        /// Snapshots of the Data port objects, refreshed only by StoreOriginalReceiverConfig and
        /// reset by InitializeConfigPorts along with the Data set.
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
        /// Settings that only S320 models use; WriteOutChangedS320SettingsToFile reads the Data
        /// copy for every group and also the Original copy for the change-only groups.
        /// </summary>
        public S320GeneralConfig OriginalS320Config = new S320GeneralConfig();
        public S320GeneralConfig DataS320Config = new S320GeneralConfig();

        /// <summary>
        /// Heading-receiver settings. WriteOutVectorSettingsToFile reads only the Data copy and
        /// runs only when IsVector is true; ImageHDGStatus also reads ValidHeading and
        /// HeadingFromGPS from this same Data object.
        /// </summary>
        public VectorConfig OriginalVectorConfig = new VectorConfig();
        public VectorConfig DataVectorConfig = new VectorConfig();

        #endregion

        #region Private data members

        /// <summary>
        /// One channel table per constellation. GPS slots 12 to 14 double as SBAS slots on Eclipse
        /// and Eclipse2 engines, which is what iSBAS_PRN1 to iSBAS_PRN3 read, and the Galileo table
        /// is filled only by Parse209ForOneAntenna in record order.
        /// </summary>
        private GPSDatabase.channelSNRdata _myChannelGPS_SNRs = new GPSDatabase.channelSNRdata();
        private GPSDatabase.channelSNRdata _myChannelGLO_SNRs = new GPSDatabase.channelSNRdata();
        private GPSDatabase.channelSNRdata _myChannelBDS_SNRs = new GPSDatabase.channelSNRdata();
        private GPSDatabase.channelSNRdata _myChannelGAL_SNRs = new GPSDatabase.channelSNRdata();
        private GPSDatabase.channelSBASdata _mySBASdata = new GPSDatabase.channelSBASdata();

        /// <summary>
        /// _mybHaveGPSL2Data latches true once any second-band GPS level is seen, through
        /// ParseBinary100 or a bus record nibble, and only Initialize clears it; with
        /// _mybHaveL5Data it sets iGPSBars. _mybHaveL5Data follows the third-band lock of the
        /// antenna ParseBinary209 accepts, and _mybHaveGalL5Data follows bSystem_E5a for iGALBars.
        /// </summary>
        private bool _mybHaveGPSL2Data;
        private bool _mybHaveL5Data;
        private bool _mybHaveGalL5Data;

        /// <summary>
        /// Per-constellation tracked counts written by ParseCAN129540; GNSSTracked adds all four
        /// together.
        /// </summary>
        private int _myGPSTracked;
        private int _myGLONASSTracked;
        private int _myBeiDouTracked;
        private int _myGalileoTracked;

        /// <summary>
        /// Rolling bit-error-rate histories, one per SBAS slot, appended on every assignment to the
        /// matching iSBAS_PRNn_BER setter and capped at 7200 entries with the oldest removed first.
        /// They are null until Initialize allocates them, so a setter called earlier would throw.
        /// </summary>
        private List<int> _myLHistoricBER1;
        private List<int> _myLHistoricBER2;
        private List<int> _myLHistoricBER3;
        /// <summary>
        /// Three slots filled by AddPointToBaseList: index 0 from $JRTK,17, index 1 from $JRTK,1
        /// and index 2 from $JRTK,1,OTHER. Exposed live through BaseKnownCoordinatesList.
        /// </summary>
        private GPSDatabase.stPosition[] _myKnownCoordinateList;

        private int _mySBASSatellitesTracked;
        private int _mySBASSatellitesUsed;
        private int _myUTCGPSSecondsOffset;
        /// <summary>
        /// _myARMStatus is read as a bit field by the status images: bit 0 drives ImageGPSStatus,
        /// bit 1 ImageDiffStatus, and bits 3 and 4 ImageDGPSStatus.
        /// </summary>
        private int _myARMStatus;
        private int _myDSPStatus;
        /// <summary>
        /// UTC date parts set through the write-only iUTCDay, iUTCMonth and iUTCYear. sDateString
        /// and sTimeString join them with _myTimeString to build a DateTime, so all three must hold
        /// a valid date before the offset local time can be shown; until then both fall back to the
        /// raw values.
        /// </summary>
        private int _myUTCDay;
        private int _myUTCMonth;
        private int _myUTCYear;
        /// <summary>
        /// Subscription bit mask. Each Authorized property and SubscriptionString tests single
        /// bits, for example bit 6 (1 &lt;&lt; 6 = 64) for GLONASS and bit 10 (1024) for
        /// AuthorizedAtlasOverLBAND.
        /// </summary>
        private int _mySubscriptions;
        private string _mySubExpirationDate;
        /// <summary>
        /// What AuthorizedGalileo returns on any connection that is not CAN; RxHType reads and
        /// writes it.
        /// </summary>
        private bool _myHType;
        /// <summary>
        /// Stored in meters; DistanceToBase converts to feet on read whenever HeightTypeIndex is
        /// not 0.
        /// </summary>
        private float _myfDistanceToBase;
        private float _myPDOP;
        private float _myHDOP;
        private float _myVDOP;
        /// <summary>
        /// Current position in decimal degrees and height, written through the Latitude, Longitude
        /// and Height setters so that the reference-error lists get their samples.
        /// </summary>
        private double _mydLatitude;
        private double _mydLongitude;
        private float _myfHeight;
        private int _myAgeOfDiff;
        private int _myReferenceStationID;
        private int _myGPSWeek;
        private float _myfStdDevResiduals;
        private float _myHorizontalRMS;
        private float _myVerticalRMS;
        /// <summary>
        /// Navigation mode code. ParseBinary1 stores it masked with 239, which clears bit 4 and
        /// every bit above the low byte, and DiffStatus maps the result to text.
        /// </summary>
        private int _myNavMode;
        private double _myGPSTimeOfWeek;
        /// <summary>
        /// UTC time as a digit string read in two-character groups hhmmss. Empty means no time yet,
        /// and sTimeString then returns an empty string without trying to parse.
        /// </summary>
        private string _myTimeString = "";

        /// <summary>
        /// Reference point set by the user or by SetCurrentPositionAsReference. The three error
        /// lists hold the difference between it and each new fix, one sample per whole second of
        /// GPS time, each capped at 3600 samples.
        /// </summary>
        private double _myReferenceLatitude;
        private double _myReferenceLongitude;
        private float _myReferenceHeight;
        private List<float> _myReferenceLatError;
        private List<float> _myReferenceLonError;
        private List<float> _myReferenceHgtError;

        /// <summary>
        /// L-band correction service status fields, exposed through the matching properties.
        /// Initialize gives baud 1200, error rate 500, frequency 1545.530 and L-band baud 600 as
        /// starting values; the rest start at zero or empty.
        /// </summary>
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

        /// <summary>
        /// Beacon receiver status. The two mode chars hold 'A', 'D' or 'M', which
        /// sBeaconFrequencyMode and sBeaconBaudMode turn into words; Initialize sets both to 'A'.
        /// </summary>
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

        /// <summary>
        /// Base station reference coordinate, filled from a $JRTK,17 point by AddPointToBaseList.
        /// _myBaseReferenceTimeToConverge starts at 300 from Initialize.
        /// </summary>
        private double _myBaseReferenceLatitude;
        private double _myBaseReferenceLongitude;
        private float _myBaseReferenceHeight;
        private string _myBaseReferenceStatus;
        private int _myBaseReferenceTimeToConverge;

        /// <summary>
        /// _myedifStatus is free text shown as is; _myedifOK picks green or red in ImageeDifStatus
        /// and starts false.
        /// </summary>
        private string _myedifStatus;
        private bool _myedifOK;

        /// <summary>
        /// Backs ControlsLoadingStatus, whose setter raises PropertyChanged on every assignment.
        /// </summary>
        private string _myControlsLoadingStatus = "";

        #endregion

        #region Public terminal suppression flags

        /// <summary>
        /// One-shot filters used by AddToTerminalData while verbose terminal output is off. When a
        /// flag is set, the next matching reply is dropped from the terminal text and the flag
        /// clears itself, so each set flag hides exactly one line; replies arriving while the flag
        /// is false are shown normally.
        /// </summary>
        public bool bSupressNextRTK1;
        public bool bSupressNextRTK1Other;
        public bool bSupressNextRTK6;
        public bool bSupressNextRTK17;
        public bool bSupressNextRTK18;
        public bool bSupressNextJGEO;
        public bool bSupressNextJOMS;

        public bool bShowCNo;

        public int iLBAND_AGC;
        public bool bLBAND_AutoMode;

        #endregion

        /// <summary>
        /// Lock object and cached instance for the lazily built singleton. instance is volatile, so
        /// the unlocked first test in Instance reads the latest published reference without taking
        /// the lock.
        /// </summary>
        private static object syncRoot = new Object();
        private static volatile GPSDatabase instance = null;
        #region Public Singleton Instance

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the object exists, and the
        /// inner test stops two threads that both saw null from each building one. The constructor
        /// runs Initialize, so the first read of Instance performs all setup.
        /// </summary>
        public static GPSDatabase Instance                  // Return sngleton instance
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
        #endregion

        public bool bUpdateRxConfigPage { get; set; }
        public bool bUpdateBasePage { get; set; }
        public bool bUpdateSatellitePage { get; set; }
        public bool bAthenaFirmware { get; set; }
        public bool bGGAPositionAveraging { get; set; }
        public int iPositionAveCount { get; set; }
        public double dPositionAveLat { get; set; }
        public double dPositionAveLon { get; set; }
        public double dPositionAveHgt { get; set; }
        public int m_iBaseReferenceQueryCount { get; set; }

        /// <summary>
        /// DateTime.MinValue, the default, means nothing has been received yet, and
        /// elapsedTimeInSeconds then reports 0.
        /// </summary>
        public DateTime LastTimeDataReceived { get; set; }

        /// <summary>
        /// Whole seconds since the last receive. Convert.ToInt32 rounds half to even, so 2.5 s
        /// gives 2 and 3.5 s gives 4. It throws OverflowException past the int range, and the catch
        /// turns that, or any other failure, into 0; a clock set back gives a negative value.
        /// </summary>
        public int elapsedTimeInSeconds
        {
            get
            {
                int ret;
                try
                {
                    if (this.LastTimeDataReceived != DateTime.MinValue)
                    {
                        ret = Convert.ToInt32((DateTime.Now - this.LastTimeDataReceived).TotalSeconds);
                    }
                    else ret = 0;
                }
                catch (Exception)
                {
                    ret = 0;
                }
                return ret;
            }
        }

        /// <summary>
        /// Validity flags, one per receiver reply, all cleared together by ResetSerialVariables.
        /// They are volatile, so a read on one thread sees the latest value written on another
        /// without a lock.
        /// </summary>
        public volatile bool bValidThisport;
        #region Public Valid members

        public volatile bool bValidJSHOW;
        public volatile bool bValidJNP;
        public volatile bool bValidJK;
        public volatile bool bValidJI;
        public volatile bool bValidJT;
        public volatile bool bValidJLimit;
        public volatile bool bValidInclude;
        public volatile bool bValidJAPP;
        public volatile bool bValidJVersion;

        public volatile bool bValidGyroaid;

        public volatile bool bValidMoveBase;

        public volatile bool bValidTiltaid;

        public volatile bool bValidNegativeTilt;

        public volatile bool bValidFlipBoard;

        public volatile bool bValidNMEAHE;

        public volatile bool bValidExact;

        public volatile bool bValidLevel;

        public volatile bool bValidHighMP;

        public volatile bool bValidMSEP;
        public volatile bool bValidCSEP;

        public volatile bool bValidAttSummary;

        public volatile bool bValidRAIM;

        public volatile bool bValidGGAALLGNSSNMEA;

        public volatile bool bValidRollConfig;

        public volatile bool bValidBin99Config;

        public volatile bool bValidMenuReply;

        public volatile bool bValidS320JAUTH;

        public volatile bool bValidS320JBuzzer;
        public volatile bool bValidS320Powerstate;
        public volatile bool bValidS320UTCOffset;
        public volatile bool bValidS320JTiltCalibrate;
        public volatile bool bValidS320JTiltConfig;
        public volatile bool bValidS320INTLT;

        public volatile bool bValidS320JBluetoothName;
        public volatile bool bValidS320JBluetoothPIN;
        public volatile bool bValidS320JBluetoothMAC;

        public volatile bool bValidS320APNCFG;
        public volatile bool bValidS320GSMCFG;

        public volatile bool bValidS320RadioVersion;
        public volatile bool bValidS320RadioBaseOutput;
        public volatile bool bValidS320RadioMode;
        public volatile bool bValidS320RadioValidModes;
        public volatile bool bValidS320JSMSCONFIG;
        public volatile bool bValidS320RadioFrequency;
        public volatile bool bValidS320RadioChannel;
        public volatile bool bValidS320RadioChannelSpacing;
        public volatile bool bValidS320RadioPower;

        public volatile bool bValidN2KMCODE;
        public volatile bool bValidN2KPCODE;
        public volatile bool bValidN2KModel;
        public volatile bool bValidN2KVersion;

        public volatile bool bValidJQueryMode;

        #endregion


        #region Private Valid members

        /// <summary>
        /// Set true by the fCOG and fSpeed setters. Once true, the getters return the stored
        /// receiver value instead of deriving one from velocity, and only Initialize clears them
        /// again.
        /// </summary>
        private bool bValidRxCOG;
        private bool bValidRxSpeed;

        #endregion

        #region Valid Reset methods

        /// <summary>
        /// Clears every public validity flag and the base query count in one chained assignment;
        /// the private course and speed flags are left alone. A flag added to the public list must
        /// also be added to this chain, or it survives the reset.
        /// </summary>
        public void ResetSerialVariables()
        {
            this.m_iBaseReferenceQueryCount = 0;
            this.bValidThisport = this.bValidJK = this.bValidJI = this.bValidJSHOW = this.bValidJNP = this.bValidJT
            = this.bValidJLimit = this.bValidInclude = this.bValidJAPP = this.bValidJVersion
            = this.bValidGyroaid = this.bValidMoveBase = this.bValidTiltaid = this.bValidNegativeTilt = this.bValidFlipBoard
            = this.bValidNMEAHE = this.bValidExact = this.bValidLevel = this.bValidHighMP = this.bValidMSEP = this.bValidCSEP
            = this.bValidAttSummary = this.bValidRAIM = this.bValidGGAALLGNSSNMEA = this.bValidRollConfig
            = this.bValidBin99Config = this.bValidMenuReply = this.bValidS320JAUTH = this.bValidS320JBuzzer
            = this.bValidS320Powerstate = this.bValidS320UTCOffset = this.bValidS320JTiltCalibrate = this.bValidS320JTiltConfig = this.bValidS320INTLT
            = this.bValidS320JBluetoothName = this.bValidS320JBluetoothPIN = this.bValidS320JBluetoothMAC
            = this.bValidS320APNCFG = this.bValidS320GSMCFG = this.bValidS320RadioVersion = this.bValidS320RadioBaseOutput
            = this.bValidS320RadioMode = this.bValidS320RadioValidModes = this.bValidS320JSMSCONFIG = this.bValidS320RadioFrequency = this.bValidS320RadioChannel = this.bValidS320RadioChannelSpacing = this.bValidS320RadioPower
            = this.bValidN2KMCODE = this.bValidN2KPCODE = this.bValidN2KModel = this.bValidN2KVersion
            = this.bValidJQueryMode = false;
        }

        #endregion


        #region Public port name members
        public string SerialPortName
        {
            get { return this.portName; }
            set { this.portName = value; }
        }
        #endregion



        public bool runningInFullPocketMax { get; set; }


        /// <summary>
        /// Capability flags learned from the receiver; Initialize sets all three false.
        /// </summary>
        public bool RxKnowsJVERSION { get; set; } 

        /// <summary> does the receiver listen to the JDIFF INCLUDE string enhancements?</summary>
        public bool RxKnowsJDIFFInclude { get; set; } 

        /// <summary> does the receiver listen to the JDIFF SIGNAL string enhancements?</summary>
        public bool RxKnowsJSIGNALInclude { get; set; } 

        /// <summary>
        /// True after an attempt to read JK initial values at connect
        /// </summary>
        public bool OriginalRxConfigChecked { get; set; } 

        #region Public Velocity member

        /// <summary>
        /// Velocity components in meters per second, filled by ParseBinary1 from offsets 40, 44 and
        /// 48. fCOG and fSpeed derive from them whenever no receiver value has been set.
        /// </summary>
        public float fVNorth { get; set; }

        public float fVEast { get; set; }

        public float fVUp { get; set; }

        #endregion


        #region Public COG and Speed members

        /// <summary>
        /// Receiver-supplied course and speed, returned only while the matching bValidRx flag is
        /// true.
        /// </summary>
        private float fRxCOG { get; set; }  
        private float fRxSpeed { get; set; }  

        public bool bNTRIPActive { get; set; }
        public bool bNTRIPServerActive { get; set; }
        #endregion

        #region Public MessageParsing

        /// <summary/>
        public void ParseBinary1(byte[] packet) //ALB
        {
            // Reads a fixed-layout packet by absolute byte offset, with BitConverter in the
            // machine's byte order, little-endian on this platform. The satellite count is the low
            // byte of the 16-bit read at offset 9; the mask with 255 drops the byte above it. The
            // packet must hold at least 60 bytes, or BitConverter throws.
            iSimpleGNSSUsed = System.BitConverter.ToInt16(packet, 9) & 255; //Satellite

            // The & 65535 turns the signed 16-bit read into 0 to 65535, so a week number above
            // 32767 does not come out negative.
            GPSWeek = System.BitConverter.ToInt16(packet, 10) & 65535; //GPS Week

            // Time of week is stored before Latitude, Longitude and Height are assigned. Their
            // setters test this value to decide whether to take an error sample, so moving this
            // line below them would sample against the previous epoch's time.
            GPSTimeOfWeek = System.BitConverter.ToDouble(packet, 12);

            Latitude = System.BitConverter.ToDouble(packet, 20);  //Latitude

            Longitude = System.BitConverter.ToDouble(packet, 28); //Longitude

            Height = System.BitConverter.ToSingle(packet, 36); //Height

            this.fVNorth = System.BitConverter.ToSingle(packet, 40); //North Velocity

            this.fVEast = System.BitConverter.ToSingle(packet, 44); //East Velocity

            this.fVUp = System.BitConverter.ToSingle(packet, 48); //Up Velocity

            StdDevResiduals = System.BitConverter.ToSingle(packet, 52); //Std Dev Res.

            // The 239 mask keeps the low byte except bit 4; for example a raw 0x15 becomes 0x05,
            // which DiffStatus shows as "RTK float".
            NavMode = System.BitConverter.ToInt16(packet, 56) & 239;

            // A nonzero 16-bit age at offset 58 wins; when it is zero the age falls back to the
            // single byte at offset 8. Example: offset 58 holds 0 and offset 8 holds 5, so
            // AgeOfDiff becomes 5. iSBASSatellitesUsed reports 0 whenever this age is 0.
            if (System.BitConverter.ToInt16(packet, 58) == 0)
            {
                AgeOfDiff = System.BitConverter.ToInt16(packet, 8) & 255;
            }
            else
            {
                AgeOfDiff = System.BitConverter.ToInt16(packet, 58);
            }
        }

        /// <summary>
        /// Only the two floats at offsets 80 and 84 are taken; sPrecision2D and sPrecision3D read
        /// them on connections that are not CAN, so the packet must be at least 88 bytes long.
        /// </summary>
        public void ParseBinary3(byte[] packet)
        {
            this.HorizontalRMS = System.BitConverter.ToSingle(packet, 80);
            this.VerticalRMS = System.BitConverter.ToSingle(packet, 84);
        }

        /// <summary>
        /// BeiDou channel data in 20-byte records starting at offset 16, one per slot up to
        /// iMaximumBDSChannels. That count is 0 without the needed subscription bits, and then both
        /// loops do nothing and the table is left as it was.
        /// </summary>
        public void ParseBinary39(byte[] packet)
        {
            // 805306368 masks bits 28 and 29 together. Both clear means first-band records; bit 28
            // set means second-band levels only. A packet with only bit 29 set matches neither
            // branch and changes nothing.
            UInt32 uiChannelTracking = System.BitConverter.ToUInt32(packet, 12);
            int i = 0;
            int j = 16;
            if ((uiChannelTracking & 805306368) == 0U) //L1
            {
                for (; i < iMaximumBDSChannels; i++, j += 20)
                {
                    // Satellite number is the low 6 bits of the record's first word, so 0 to 63.
                    // Each field is compared before it is assigned, the same pattern used by every
                    // binary parser here.
                    if (this._myChannelBDS_SNRs.iSV[i] != (System.BitConverter.ToInt16(packet, j) & 0x3F))
                        this._myChannelBDS_SNRs.iSV[i] = (System.BitConverter.ToInt16(packet, j) & 0x3F);
                    // Elevation is the byte at record+3; azimuth is the byte at record+4 doubled,
                    // so a raw 90 gives 180 degrees and the stored azimuth moves in 2-degree
                    // steps.
                    if (this._myChannelBDS_SNRs.iElevation[i] != (System.BitConverter.ToInt16(packet, (j + 3)) & 0xFF))
                        this._myChannelBDS_SNRs.iElevation[i] = (System.BitConverter.ToInt16(packet, (j + 3)) & 0xFF);
                    if (this._myChannelBDS_SNRs.iAzimuth[i] != (2 * (System.BitConverter.ToInt16(packet, (j + 4)) & 0xFF)))
                        this._myChannelBDS_SNRs.iAzimuth[i] = 2 * (System.BitConverter.ToInt16(packet, (j + 4)) & 0xFF);
                    // Level at record+8 converted to dB as 10·log10(4096·v/80000). Example: v =
                    // 1000 gives 10·log10(51.2), about 17.1; v = 50 gives about 4.1. A zero
                    // reading stores 0 instead of the log of zero, which would be negative
                    // infinity.
                    UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 8);
                    if (uiChannelStatus != 0)
                    {
                        if (this._myChannelBDS_SNRs.fL1SNR[i] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                            this._myChannelBDS_SNRs.fL1SNR[i] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                    }
                    else if (this._myChannelBDS_SNRs.fL1SNR[i] != 0.0f) this._myChannelBDS_SNRs.fL1SNR[i] = 0.0f;
                }
            }
            else if ((uiChannelTracking & 268435456) == 268435456) // L2
            {
                for (; i < iMaximumBDSChannels; i++, j += 20)
                {
                    // Same record walk, but only the second-band level at record+8 is read into
                    // fL2SNR. Satellite numbers stay as the last first-band packet left them, so
                    // the two bands line up only when both packets list satellites in the same
                    // slot order.
                    UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 8);
                    if (uiChannelStatus != 0)
                    {
                        if (this._myChannelBDS_SNRs.fL2SNR[i] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                            this._myChannelBDS_SNRs.fL2SNR[i] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                    }
                    else if (this._myChannelBDS_SNRs.fL2SNR[i] != 0.0f) this._myChannelBDS_SNRs.fL2SNR[i] = 0.0f;
                }
            }
        }

        /// <summary>
        /// GLONASS data in 24-byte records from offset 16, one per slot up to iMaximumGLOChannels,
        /// which is 12 with the GLONASS bit and otherwise 0. Unlike the BeiDou packet, each record
        /// carries both band levels at once.
        /// </summary>
        public void ParseBinary69(byte[] packet)
        {
            int i = 0,
            j = 16;
            for (; i < iMaximumGLOChannels; i++, j += 24)
            {
                if (this._myChannelGLO_SNRs.iSV[i] != (System.BitConverter.ToInt16(packet, j) & 0x3F))
                    this._myChannelGLO_SNRs.iSV[i] = (System.BitConverter.ToInt16(packet, j) & 0x3F);
                // Elevation sits at record+4 and azimuth at record+5, one byte later than in
                // ParseBinary39; azimuth is doubled as there.
                if (this._myChannelGLO_SNRs.iElevation[i] != (System.BitConverter.ToInt16(packet, j + 4) & 0xFF))
                    this._myChannelGLO_SNRs.iElevation[i] = (System.BitConverter.ToInt16(packet, j + 4) & 0xFF);
                if (this._myChannelGLO_SNRs.iAzimuth[i] != (2 * (System.BitConverter.ToInt16(packet, j + 5) & 0xFF)))
                    this._myChannelGLO_SNRs.iAzimuth[i] = 2 * (System.BitConverter.ToInt16(packet, j + 5) & 0xFF);

                // Same dB formula as the other binary parsers, written to the first-band array; a
                // zero reading stores 0.
                UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 8);//beam1.CNo;
                if (uiChannelStatus != 0)
                {
                    if (this._myChannelGLO_SNRs.fL1SNR[i] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                        this._myChannelGLO_SNRs.fL1SNR[i] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                }
                else if (this._myChannelGLO_SNRs.fL1SNR[i] != 0.0f) this._myChannelGLO_SNRs.fL1SNR[i] = 0.0f;

                // Second-band level from record+10 goes to the same slot's fL2SNR, so one GLONASS
                // packet refreshes both bands together.
                uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 10);//beam1.CNo;
                if (uiChannelStatus != 0)
                {
                    if (this._myChannelGLO_SNRs.fL2SNR[i] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                        this._myChannelGLO_SNRs.fL2SNR[i] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                }
                else if (this._myChannelGLO_SNRs.fL2SNR[i] != 0.0f) this._myChannelGLO_SNRs.fL2SNR[i] = 0.0f;
            }
        }

        /// <summary>
        /// Fills GPS slots 12, 13 and 14 only, from 24-byte records starting at offset 16, so it
        /// leaves the twelve slots ParseBinary99 writes untouched. These are the slots iSBAS_PRN1
        /// to iSBAS_PRN3 read on Eclipse and Eclipse2 engines.
        /// </summary>
        public void ParseBinary89(byte[] packet)
        {
            int iChannel = 12,
               j = 16;
            int iSBASCount = 0;

            for (; iChannel < 15; iChannel++)
            {
                // Satellite number is the byte at record+1, read as the low byte of the 16-bit
                // value there.
                if (this._myChannelGPS_SNRs.iSV[iChannel] != (System.BitConverter.ToInt16(packet, j + 1) & 0xFF))
                {
                    this._myChannelGPS_SNRs.iSV[iChannel] = (System.BitConverter.ToInt16(packet, j + 1) & 0xFF);
                }

                // Numbers of 120 and above count as SBAS. SBASUsedSVPRN keeps the last such number
                // as text, so with several SBAS slots it ends on the highest slot that holds one.
                if (_myChannelGPS_SNRs.iSV[iChannel] >= 120) { SBASUsedSVPRN = _myChannelGPS_SNRs.iSV[iChannel].ToString(); iSBASCount++; }


                // Status at record+2, elevation at record+8, azimuth at record+9 doubled and level
                // at record+12: the same record layout ParseBinary99 uses for slots 0 to 11.
                if (this._myChannelGPS_SNRs.iStatus[iChannel] != (System.BitConverter.ToInt16(packet, j + 2) & 0xFF))
                    this._myChannelGPS_SNRs.iStatus[iChannel] = (System.BitConverter.ToInt16(packet, j + 2) & 0xFF);
                if (this._myChannelGPS_SNRs.iElevation[iChannel] != (System.BitConverter.ToInt16(packet, j + 8) & 0xFF))
                {
                    this._myChannelGPS_SNRs.iElevation[iChannel] = (System.BitConverter.ToInt16(packet, j + 8) & 0xFF);
                }
                if (this._myChannelGPS_SNRs.iAzimuth[iChannel] != (2 * (System.BitConverter.ToInt16(packet, j + 9) & 0xFF)))
                {
                    this._myChannelGPS_SNRs.iAzimuth[iChannel] = (2 * (System.BitConverter.ToInt16(packet, j + 9) & 0xFF));
                }

                UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 12);
                if (uiChannelStatus != 0)
                {
                    if (this._myChannelGPS_SNRs.fL1SNR[iChannel] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                    {
                        this._myChannelGPS_SNRs.fL1SNR[iChannel] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                    }
                }
                else if (this._myChannelGPS_SNRs.fL1SNR[iChannel] != 0.0f) this._myChannelGPS_SNRs.fL1SNR[iChannel] = 0.0f;
                j += 24;
            }

            // Tracked is the number of SBAS-numbered slots, 0 to 3; used is only ever 0 or 1 here,
            // and the iSBASSatellitesUsed getter still reports 0 while AgeOfDiff is 0.
            iSBASSatellitesTracked = iSBASCount;

            if (iSBASCount > 0)
                iSBASSatellitesUsed = 1;
            else
                iSBASSatellitesUsed = 0;

        }

        /// <summary>
        /// Whole degrees of a coordinate with its sign, so -0.5 gives "-0" and -45.5 gives "-45".
        /// </summary>
        public static string DegreesText(double value)
        {
            return (value < 0 ? "-" : "") + (Int32)Math.Abs(value);
        }

        /// <summary>
        /// Radians to degrees through the full-turn ratio: π/2 gives 90 and π gives 180.
        /// </summary>
        double RAD2DEG(double dValue)
        {
            return ((dValue / (2.0 * Math.PI)) * 360.0);
        }

        // CAN message 129540 -> GNSS Sats In View
        public void ParseCAN129540(byte[] packet)
        {
            // Decodes a satellites-in-view bus message: byte 2 holds the count and 12-byte records
            // follow from offset 3. GPS and SBAS records go into the GPS table by record index i;
            // GLONASS and BeiDou go to their tables by separate counters. j counts tracked GPS
            // satellites, iGLOTracked and iBDSTracked the GLONASS and BeiDou ones.
            int j = 0, iGLOTracked = 0, iBDSTracked = 0;
            // A null array or one shorter than three bytes cannot hold the count, so the method
            // returns with nothing changed.
            if (packet == null || packet.Length < 3)
                return;
            int iSatsInView = packet[2];
            int iOffset = 3;

            // Rejects a packet too short for its stated count before any write. Example: a count
            // of 5 needs 3 + 5 × 12 = 63 bytes, so a 62-byte packet is dropped whole.
            if (packet.Length < iOffset + (iSatsInView * 12)) // 12 bytes per sat
                return;

            int iSBASSatsTracked = 0;
            int iSBASSatsUsed = 0;

            // A count of 32 or more, the 16 GPS slots plus the 16 GLONASS slots, is rejected
            // outright before any table is touched.
            if (iSatsInView >= (this._myChannelGPS_SNRs.iSV.Length + _myChannelGLO_SNRs.iSV.Length))
                return;

            int i = 0,
                iChannelGLO = 0,
                iChannelBDS = 0;

            bool bFill_GPS = true,
                bFill_GLO = false,
                bFill_BDS = false;

            for (i = 0; i < iSatsInView; i++)
            {
                // The first record byte is the PRN; the ranges below choose the constellation and
                // the table it lands in.
                int iPRN = packet[iOffset];

                // PRN 1 to 32 is GPS and is stored at slot i, the record's position within the
                // message.
                if (iPRN < 33) //GPS PRNs to 32
                {
                    if (i >= this._myChannelGPS_SNRs.iSV.Length)
                        return;
                    // On the first record the whole GPS table is zeroed, reusing i as the loop
                    // variable and resetting it to 0 afterwards, so satellites missing from this
                    // message do not linger from the previous one. If the first record is not GPS,
                    // no clearing happens.
                    if (i == 0) // Need to clear arrays on first iteration
                    {
                        for (i = 0; i < this._myChannelGPS_SNRs.iSV.Length; i++)
                        {
                            this._myChannelGPS_SNRs.iSV[i] = 0;
                            this._myChannelGPS_SNRs.iElevation[i] = 0;
                            this._myChannelGPS_SNRs.iAzimuth[i] = 0;
                            this._myChannelGPS_SNRs.fL1SNR[i] = 0f;
                            this._myChannelGPS_SNRs.fL2SNR[i] = 0f;
                            this._myChannelGPS_SNRs.iStatus[i] = 0;
                        }
                        i = 0;
                    }

                    this._myChannelGPS_SNRs.iSV[i] = (iPRN);
                }
                else if (iPRN >= 33 && iPRN <= 64) //SBAS Use 33 - 56
                {
                    // PRN 33 to 64 goes into the GPS table at slot i, shifted by 87: 33 becomes
                    // 120 and 64 becomes 151, exactly the range the status switch below counts as
                    // SBAS.
                    if (i >= this._myChannelGPS_SNRs.iSV.Length)
                        return;
                    _myChannelGPS_SNRs.iSV[i] = (iPRN + 87);
                }
                else if (iPRN >= 65 && iPRN <= 96) //Glonass use 65 - 96
                {
                    // Switches the shared fill code below to the GLONASS table; the flags stay
                    // that way for the rest of the message unless a BeiDou record switches them
                    // again.
                    bFill_GPS = false;
                    bFill_GLO = true;
                    bFill_BDS = false;

                    // More GLONASS records than table slots stops parsing; values already written
                    // stay, and no tracked count is stored.
                    if (iChannelGLO >= this._myChannelGLO_SNRs.iSV.Length)
                        return;
                    // On the first GLONASS record the GLONASS table is cleared and its counter
                    // reset, the same clearing the GPS branch does.
                    if (iChannelGLO == 0) // Need to clear arrays on first iteration
                    {
                        for (iChannelGLO = 0; iChannelGLO < this._myChannelGLO_SNRs.iSV.Length; iChannelGLO++)
                        {
                            this._myChannelGLO_SNRs.iSV[iChannelGLO] = 0;
                            this._myChannelGLO_SNRs.iElevation[iChannelGLO] = 0;
                            this._myChannelGLO_SNRs.iAzimuth[iChannelGLO] = 0;
                            this._myChannelGLO_SNRs.fL1SNR[iChannelGLO] = 0f;
                            this._myChannelGLO_SNRs.fL2SNR[iChannelGLO] = 0f;
                            this._myChannelGLO_SNRs.iStatus[iChannelGLO] = 0;
                        }
                        iChannelGLO = 0;
                    }
                    // GLONASS numbers are stored as received, 65 to 96, with no shift.
                    this._myChannelGLO_SNRs.iSV[iChannelGLO] = (iPRN);
                }
                else if (iPRN >= 97 && iPRN <= 128) //BeiDou use 97 - 128
                {
                    // Switches the shared fill code to the BeiDou table for this and later
                    // records.
                    bFill_GPS = false;
                    bFill_GLO = false;
                    bFill_BDS = true;

                    if (iChannelBDS >= this._myChannelBDS_SNRs.iSV.Length)
                        return;
                    if (iChannelBDS == 0) // Need to clear arrays on first iteration
                    {
                        for (iChannelBDS = 0; iChannelBDS < this._myChannelBDS_SNRs.iSV.Length; iChannelBDS++)
                        {
                            this._myChannelBDS_SNRs.iSV[iChannelBDS] = 0;
                            this._myChannelBDS_SNRs.iElevation[iChannelBDS] = 0;
                            this._myChannelBDS_SNRs.iAzimuth[iChannelBDS] = 0;
                            this._myChannelBDS_SNRs.fL1SNR[iChannelBDS] = 0f;
                            this._myChannelBDS_SNRs.fL2SNR[iChannelBDS] = 0f;
                            this._myChannelBDS_SNRs.iStatus[iChannelBDS] = 0;
                        }
                        iChannelBDS = 0;
                    }
                    // BeiDou numbers are stored minus 96, so 97 becomes 1 and 128 becomes 32,
                    // matching the low numbering the binary BeiDou parsers store.
                    this._myChannelBDS_SNRs.iSV[iChannelBDS] = (iPRN - 96);
                }
                else
                {
                    // Any other PRN is skipped, but its 12 bytes still advance the offset so the
                    // following records stay aligned.
                    iOffset += 12; // 12 bytes per sat
                    continue;
                }

                // Record layout: elevation and azimuth as signed 16-bit values at +1 and +3 in
                // units of 1/10000 radian, first-band level at +5 in hundredths minus 30, and a
                // byte at +11 holding the second-band level in the high nibble and the status in
                // the low nibble.
                if (bFill_GPS)
                {
                    // Example: a raw elevation of 7854 is 0.7854 rad, which RAD2DEG turns into
                    // about 45.0 and the int cast truncates to 45. A negative raw azimuth gives a
                    // negative stored azimuth; no wrap to 0–360 is done.
                    this._myChannelGPS_SNRs.iElevation[i] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 1)) / 10000.0);
                    this._myChannelGPS_SNRs.iAzimuth[i] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 3)) / 10000.0);
                    // Level example: raw 7500 gives 75.00 − 30 = 45, which the next line caps at
                    // 25, so every stored first-band level from this message is at most 25.
                    this._myChannelGPS_SNRs.fL1SNR[i] = (float)((BitConverter.ToInt16(packet, (iOffset + 5)) / 100.0) - 30);
                    if (this._myChannelGPS_SNRs.fL1SNR[i] > 25) this._myChannelGPS_SNRs.fL1SNR[i] = 25; // Trim to CSV Values


                    // 255 = not available, GPS Only receivers send L2 Only
                    if ((packet[iOffset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data) // L1-L5 Receivers don't have L2 Data   1111 = 255 = not available
                    {
                        // Only calc and set L2 SNR if the sat # is in GPS range
                        if (iPRN < 33)
                        {
                            // High nibble times 2: nibble 8 gives 16. The all-ones nibble is
                            // skipped by the check above unless L2 data has been seen before, in
                            // which case it is stored as 30. Only PRNs below 33 get this value, so
                            // SBAS slots keep the 0 from clearing.
                            this._myChannelGPS_SNRs.fL2SNR[i] = (((packet[iOffset + 11] & 0xF0) >> 4) * 2);
                            // Latches L2 presence, which raises iGPSBars to at least 2 and lets
                            // later all-ones nibbles through for every constellation.
                            _mybHaveGPSL2Data = true;

                            // A second-band level above 5, that is a nibble of 3 or more, adds one
                            // to the tracked count j.
                            if (this._myChannelGPS_SNRs.fL2SNR[i] > 5) //Number of Satellites Tracked
                                j++;
                        }
                    }


                    // Status codes 1, 2, 4 and 5 all set the slot to 0x06. Slots numbered 120 to
                    // 151 add to the SBAS tracked count, with codes 2 and 5 also adding to SBAS
                    // used; any other satellite adds to j. Codes 0, 3 and the rest leave status
                    // and counts unchanged.
                    switch ((packet[iOffset + 11] & 0x0F)) //unhealthy, Acquired,, 0 = used, 1 = unhealthy, 2 = acquired, 3 = available, 4 = erroneous, 5 = unavailable
                    {
                        case 1:
                            if (this._myChannelGPS_SNRs.iSV[i] >= 120 && this._myChannelGPS_SNRs.iSV[i] <= 151)
                                iSBASSatsTracked++;
                            else
                                j++;
                            this._myChannelGPS_SNRs.iStatus[i] = 0x06;
                            break;
                        case 2://Tracked
                            if (this._myChannelGPS_SNRs.iSV[i] >= 120 && this._myChannelGPS_SNRs.iSV[i] <= 151)
                            {
                                iSBASSatsUsed++;
                                iSBASSatsTracked++;
                            }
                            else
                                j++;
                            this._myChannelGPS_SNRs.iStatus[i] = 0x06;
                            break;
                        case 4:// Used
                            if (this._myChannelGPS_SNRs.iSV[i] >= 120 && this._myChannelGPS_SNRs.iSV[i] <= 151)
                                iSBASSatsTracked++;
                            else
                                j++;
                            this._myChannelGPS_SNRs.iStatus[i] = 0x06;
                            break;
                        case 5://Tracked
                            if (this._myChannelGPS_SNRs.iSV[i] >= 120 && this._myChannelGPS_SNRs.iSV[i] <= 151)
                            {
                                iSBASSatsUsed++;
                                iSBASSatsTracked++;
                            }
                            else
                                j++;
                            this._myChannelGPS_SNRs.iStatus[i] = 0x06;
                            break;

                    }
                }

                if (bFill_GLO)
                {
                    // Same decoding as the GPS block, written to GLONASS slot iChannelGLO, which
                    // advances after the record; status codes 1, 2, 4 and 5 each add one to
                    // iGLOTracked with no SBAS split.
                    this._myChannelGLO_SNRs.iElevation[iChannelGLO] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 1)) / 10000.0);
                    this._myChannelGLO_SNRs.iAzimuth[iChannelGLO] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 3)) / 10000.0);
                    this._myChannelGLO_SNRs.fL1SNR[iChannelGLO] = (float)((BitConverter.ToInt16(packet, (iOffset + 5)) / 100.0) - 30);
                    if (this._myChannelGLO_SNRs.fL1SNR[iChannelGLO] > 25) this._myChannelGLO_SNRs.fL1SNR[iChannelGLO] = 25; // Trim to CSV Values

                    // 255 = not available, GPS Only receivers send L2 Only
                    if ((packet[iOffset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data) // L1-L5 Receivers don't have L2 Data
                    {
                        // The check uses the GPS second-band flag, so once any GPS L2 value has
                        // been seen, a GLONASS all-ones nibble is stored as 30 as well.
                        this._myChannelGLO_SNRs.fL2SNR[iChannelGLO] = (((packet[iOffset + 11] & 0xF0) >> 4) * 2);

                        if (this._myChannelGLO_SNRs.fL2SNR[iChannelGLO] > 5) //Number of Satellites Tracked
                            iGLOTracked++;
                    }

                    switch ((packet[iOffset + 11] & 0x0F)) //unhealthy, Acquired,, 0 = used, 1 = unhealthy, 2 = acquired, 3 = available, 4 = erroneous, 5 = unavailable
                    {
                        case 1:
                            iGLOTracked++;
                            this._myChannelGLO_SNRs.iStatus[iChannelGLO] = 0x06;
                            break;
                        case 2://Tracked
                            iGLOTracked++;
                            this._myChannelGLO_SNRs.iStatus[iChannelGLO] = 0x06;
                            break;
                        case 4:// Used
                            iGLOTracked++;
                            this._myChannelGLO_SNRs.iStatus[iChannelGLO] = 0x06;
                            break;
                        case 5://Tracked
                            iGLOTracked++;
                            this._myChannelGLO_SNRs.iStatus[iChannelGLO] = 0x06;
                            break;
                    }
                    // The counter advances only after the record is written; the range check in
                    // the branch above tests it before each write.
                    iChannelGLO++;
                }

                if (bFill_BDS)
                {
                    // Same decoding again for BeiDou slot iChannelBDS, with the same status handling
                    // as GLONASS, counted in iBDSTracked.
                    this._myChannelBDS_SNRs.iElevation[iChannelBDS] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 1)) / 10000.0);
                    this._myChannelBDS_SNRs.iAzimuth[iChannelBDS] = (int)RAD2DEG(BitConverter.ToInt16(packet, (iOffset + 3)) / 10000.0);
                    this._myChannelBDS_SNRs.fL1SNR[iChannelBDS] = (float)((BitConverter.ToInt16(packet, (iOffset + 5)) / 100.0) - 30);
                    if (this._myChannelBDS_SNRs.fL1SNR[iChannelBDS] > 25) this._myChannelBDS_SNRs.fL1SNR[iChannelBDS] = 25; // Trim to CSV Values

                    // 255 = not available, GPS Only receivers send L2 Only
                    if ((packet[iOffset + 11] & 0xF0) != 0xF0 || this._mybHaveGPSL2Data) // L1-L5 Receivers don't have L2 Data
                    {
                        this._myChannelBDS_SNRs.fL2SNR[iChannelBDS] = (((packet[iOffset + 11] & 0xF0) >> 4) * 2);

                        if (this._myChannelBDS_SNRs.fL2SNR[iChannelBDS] > 5) //Number of Satellites Tracked
                            iBDSTracked++;
                    }

                    switch ((packet[iOffset + 11] & 0x0F)) //unhealthy, Acquired,, 0 = used, 1 = unhealthy, 2 = acquired, 3 = available, 4 = erroneous, 5 = unavailable
                    {
                        case 1:
                            iBDSTracked++;
                            this._myChannelBDS_SNRs.iStatus[iChannelBDS] = 0x06;
                            break;
                        case 2://Tracked
                            iBDSTracked++;
                            this._myChannelBDS_SNRs.iStatus[iChannelBDS] = 0x06;
                            break;
                        case 4:// Used
                            iBDSTracked++;
                            this._myChannelBDS_SNRs.iStatus[iChannelBDS] = 0x06;
                            break;
                        case 5://Tracked
                            iBDSTracked++;
                            this._myChannelBDS_SNRs.iStatus[iChannelBDS] = 0x06;
                            break;
                    }
                    iChannelBDS++;
                }

                // Advance to the next 12-byte record; every record that does not end the method
                // passes here or through the skip above.
                iOffset += 12; // 12 bytes per sat
            }

            // Stores each constellation's count, and the SBAS counts with GPS.
            this._myGPSTracked = j;
            iSBASSatellitesTracked = iSBASSatsTracked;
            iSBASSatellitesUsed = iSBASSatsUsed;
            this._myGLONASSTracked = iGLOTracked;
            this._myBeiDouTracked = iBDSTracked;
        }

        /// <summary/>
        public void ParseBinary99(byte[] packet) //$>pos
        {
            // Header fields at the same offsets as ParseBinary1: the low byte at offset 9, GPS
            // week at 10 and time of week at 12.
            _myUTCGPSSecondsOffset = System.BitConverter.ToInt16(packet, 9) & 255;
            GPSWeek = System.BitConverter.ToInt16(packet, 10) & 65535;
            GPSTimeOfWeek = System.BitConverter.ToDouble(packet, 12);

            // Parse Obs info
            int iChannel = 0,
               j = 20; // 8 + 2 + 10
            int iSBASCount = 0;

            // Twelve 24-byte records from offset 20 fill GPS slots 0 to 11; field positions inside
            // each record match ParseBinary89.
            for (; iChannel < 12; iChannel++) // 12 gps channels each 24 bytes long
            {
                if (this._myChannelGPS_SNRs.iSV[iChannel] != (System.BitConverter.ToInt16(packet, j + 1) & 0xFF))
                {
                    this._myChannelGPS_SNRs.iSV[iChannel] = (System.BitConverter.ToInt16(packet, j + 1) & 0xFF);
                }

                // Slots numbered 120 or more count as SBAS, the same test ParseBinary89 applies to
                // its three slots.
                if (_myChannelGPS_SNRs.iSV[iChannel] >= 120) { iSBASCount++; }

                if (this._myChannelGPS_SNRs.iStatus[iChannel] != (System.BitConverter.ToInt16(packet, j + 2) & 0xFF))
                    this._myChannelGPS_SNRs.iStatus[iChannel] = (System.BitConverter.ToInt16(packet, j + 2) & 0xFF);
                if (this._myChannelGPS_SNRs.iElevation[iChannel] != (System.BitConverter.ToInt16(packet, j + 8) & 0xFF))
                {
                    this._myChannelGPS_SNRs.iElevation[iChannel] = (System.BitConverter.ToInt16(packet, j + 8) & 0xFF);
                }
                if (this._myChannelGPS_SNRs.iAzimuth[iChannel] != (2 * (System.BitConverter.ToInt16(packet, j + 9) & 0xFF)))
                {
                    this._myChannelGPS_SNRs.iAzimuth[iChannel] = (2 * (System.BitConverter.ToInt16(packet, j + 9) & 0xFF));
                }

                // Level at record+12 converted by the shared dB formula; a zero reading stores 0.
                UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, j + 12);//beam1.CNo;
                if (uiChannelStatus != 0)
                {
                    if (this._myChannelGPS_SNRs.fL1SNR[iChannel] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                    {
                        this._myChannelGPS_SNRs.fL1SNR[iChannel] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                    }
                }
                else if (this._myChannelGPS_SNRs.fL1SNR[iChannel] != 0.0f) this._myChannelGPS_SNRs.fL1SNR[iChannel] = 0.0f;
                j += 24;
            }
            
            // On Eclipse and Eclipse2 engines the SBAS counts come from ParseBinary89, which reads
            // slots 12 to 14; elsewhere they come from slots 0 to 11 here, so only one parser sets
            // them per engine.
            if (!Eclipse && !Eclipse2)
            {
                iSBASSatellitesTracked = iSBASCount;

                if (iSBASCount > 0)
                    iSBASSatellitesUsed = 1;
                else
                    iSBASSatellitesUsed = 0;
            }
        }

        /// <summary/>
        public void ParseBinary100(byte[] packet)
        {
            // Receiving this packet at all marks second-band data present, so iGPSBars stays at 2
            // or more until Initialize runs.
            _mybHaveGPSL2Data = true;

            int iChannel = 0,
                j = 28; // 8 + 2 + 10 + 8 bytes for sats tracked
            // Twelve 20-byte records from offset 28. Only the level at record+4 is read, into
            // fL2SNR at the same slot index ParseBinary99 used for the satellite number.
            for (; iChannel < 12; iChannel++, j += 20) // 12 gps channels each 20 bytes long
            {
                // Same dB conversion as the first-band parsers: v = 1000 gives about 17.1, and 0
                // stores 0.
                UInt16 uiChannelStatus = System.BitConverter.ToUInt16(packet, (j + 4));//beam1.CNo;
                if (uiChannelStatus != 0)
                {
                    if (this._myChannelGPS_SNRs.fL2SNR[iChannel] != (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0)))
                        this._myChannelGPS_SNRs.fL2SNR[iChannel] = (float)(10.0 * Math.Log10(4096.0 * (double)uiChannelStatus / 80000.0));
                }
                else if (this._myChannelGPS_SNRs.fL2SNR[iChannel] != 0.0f) this._myChannelGPS_SNRs.fL2SNR[iChannel] = 0.0f;
            }
        }

        /// <summary/>
        public void ParseBinary209(byte[] packet)// L2C .. $>BSB
        {
            // Byte 19 says which antenna and channel this packet is for, per the bit table below.
            // With bUsingMasterAntenna set, bits 0–1 and bits 2–4 must both be 0; otherwise both
            // must be 1. Packets for any other combination are ignored, so only one of the four
            // streams updates the tables.
            Byte bAntennaStatus = packet[19];
            bool bGPSL5LockMaster = false;

            //LBand2    11
            //LBand1    10
            //Sec2      01
            //Prim3     00
            //L Band2   Antenna B, Channel 1
            //L Band1   Antenna A, Channel 1
            //Sec1      AntennaB, Channel 0
            //Prim3     Antenna A, Channel 0
            if (this.bUsingMasterAntenna)
            {
                // (status & 0x1C) >> 2 reads bits 2 to 4. Example: status 0x05 gives low bits 01
                // and an upper field of 1, matching the non-master branch instead of this one.
                if (((bAntennaStatus & 0x03) == 0x00) && ((bAntennaStatus & 0x1C) >> 2) == 0x00)
                {
                    Parse209ForOneAntenna(packet, ref bGPSL5LockMaster);

                    // Net effect of the two ifs: _mybHaveL5Data ends equal to the lock flag found
                    // in this packet, whether that flag turned on or off.
                    if (!_mybHaveL5Data)
                        if (bGPSL5LockMaster) //Resync Other antennas if this one has locked
                            _mybHaveL5Data = true;

                    if (_mybHaveL5Data == true && bGPSL5LockMaster == false) //Resync Other antennas if this one dropped lock
                        _mybHaveL5Data = false;
                }
            }
            else
            {
                // Same handling as the master branch, for the combination where both fields equal
                // 1.
                if (((bAntennaStatus & 0x03) >> 0) == 0x01 && ((bAntennaStatus & 0x1C) >> 2) == 0x01)
                {
                    Parse209ForOneAntenna(packet, ref bGPSL5LockMaster);

                    if (!_mybHaveL5Data)
                        if (bGPSL5LockMaster) //Resync Other antennas if this one has locked
                            _mybHaveL5Data = true;
                    if (_mybHaveL5Data == true && bGPSL5LockMaster == false) //Resync Other antennas if this one dropped lock
                        _mybHaveL5Data = false;
                }
            }
        }
        /// <summary/>
        void Parse209ForOneAntenna(byte[] packet, ref bool bGPSL5lock)
        {
            // Walks exactly 40 eight-byte records from offset 20, so the packet must hold at least
            // 340 bytes. The low 16-bit word holds the satellite number in bits 0–5 and the
            // constellation in bits 6–8. GPS and BeiDou levels are matched by number against slots
            // other parsers already filled; Galileo slots are filled in record order, with j
            // counting them.
            int k,
                j = 0,
                iOffset = 20;
            UInt16 usTrackingStatus;

            for (int iChannel = 0; iChannel < 40; iChannel++) // Always 40 records, even if all zeros
            {
                usTrackingStatus = System.BitConverter.ToUInt16(packet, iOffset);

                // 448 is 0x1C0, so the shift yields the 3-bit constellation field. Example: word
                // 0x0085 gives field 2, Galileo, and satellite number 5.
                if ((usTrackingStatus & 448) >> 6 == 0x00)
                {
                    for (k = 0; k < _myChannelGPS_SNRs.iSV.Length; k++)
                    {
                        // Matches by number against every GPS slot, so a number present in two
                        // slots gets the level in both, and a satellite not yet in the table is
                        // dropped.
                        if ((usTrackingStatus & 0x3F) == _myChannelGPS_SNRs.iSV[k]) // GPS L1 PRN Number
                        {
                            // Bit 11 (0x0800) of the word flags third-band lock; any matching GPS
                            // record with it set turns the ref flag true for the whole packet.
                            if ((usTrackingStatus & 0x0800) != 0)
                                bGPSL5lock = true; // GPS L5 lock is only indicated in the BSB, BSA cannot be filtered to GPS only

                            // The third-band level is the top 10 bits of the 32-bit value at
                            // record+4, converted as 10·log10(0.8192·v). Example: v = 100 gives
                            // 10·log10(81.92), about 19.1.
                            uint uiL5SNR = System.BitConverter.ToUInt32(packet, (iOffset + 4));
                            uiL5SNR = (uiL5SNR & 0xFFC00000) >> 22;
                            if (uiL5SNR == 0)
                                _myChannelGPS_SNRs.fL5SNR[k] = 0;
                            else
                                _myChannelGPS_SNRs.fL5SNR[k] = (float)(10 * Math.Log10(0.8192 * uiL5SNR));
                        }
                    }
                }
                else if ((usTrackingStatus & 448) >> 6 == 0x01)
                {
                    //SBAS not used
                }
                else if ((usTrackingStatus & 448) >> 6 == 0x02) //Galileo
                {
                    // The Galileo third-band flag follows bSystem_E5a each time a Galileo record
                    // appears, not anything in the packet.
                    if (bSystem_E5a)
                        this._mybHaveGalL5Data = true;
                    else
                        this._mybHaveGalL5Data = false;

                    // Galileo records past the 16th are ignored so j cannot run past the table;
                    // slots above j keep their old values.
                    if (j < this._myChannelGAL_SNRs.iSV.Length) // j index is pointer into an array of 16, be sure we don't overflow array
                    {
                        this._myChannelGAL_SNRs.iSV[j] = (usTrackingStatus & 0x3F);

                        this._myChannelGAL_SNRs.iElevation[j] = (System.BitConverter.ToInt16(packet, (iOffset + 2)) & 0xFF);
                        this._myChannelGAL_SNRs.iAzimuth[j] = (2 * (System.BitConverter.ToInt16(packet, (iOffset + 3)) & 0xFF));

                        uint uiL1SNR, uiL2SNR, uiL5SNR;

                        // Assembles the same 32 bits byte by byte: bits 0–10 first band, 11–21
                        // second band, 22–31 third band. Example: 0x00200064 gives first 100,
                        // second 1024 and third 0.
                        uint uiValue;
                        uiValue = 0;
                        uiValue = packet[iOffset + 4];
                        uiValue |= (uint)packet[iOffset + 5] << 8;
                        uiValue |= (uint)packet[iOffset + 6] << 16;
                        uiValue |= (uint)packet[iOffset + 7] << 24;
                        uiL1SNR = (UInt16)(uiValue & 0x7FF);
                        uiL2SNR = (uiValue >> 11) & 0x7FF;
                        uiL5SNR = (uiValue >> 22) & 0x3FF;

                        // Every nonzero field uses the same 0.8192 scale; a zero field stores 0.
                        if (uiL1SNR != 0)
                            this._myChannelGAL_SNRs.fL1SNR[j] = (float)(10 * Math.Log10(0.8192 * uiL1SNR));
                        else
                            this._myChannelGAL_SNRs.fL1SNR[j] = 0;

                        if (uiL2SNR != 0)
                            this._myChannelGAL_SNRs.fL2SNR[j] = (float)(10 * Math.Log10(0.8192 * uiL2SNR));
                        else
                            this._myChannelGAL_SNRs.fL2SNR[j] = 0;

                        if (uiL5SNR != 0)
                            this._myChannelGAL_SNRs.fL5SNR[j] = (float)(10 * Math.Log10(0.8192 * uiL5SNR));
                        else
                            this._myChannelGAL_SNRs.fL5SNR[j] = 0;

                        j++;
                    }
                }
                else if ((usTrackingStatus & 448) >> 6 == 0x03) //BeiDou
                {
                    // BeiDou third-band level uses the same top-10-bit field and is matched
                    // against the stored low numbering that ParseBinary39 and ParseCAN129540
                    // write.
                    for (k = 0; k < _myChannelBDS_SNRs.iSV.Length; k++)
                    {
                        if ((usTrackingStatus & 0x3F) == _myChannelBDS_SNRs.iSV[k])
                        {
                            uint uiL5SNR = System.BitConverter.ToUInt32(packet, (iOffset + 4));
                            uiL5SNR = (uiL5SNR & 0xFFC00000) >> 22;
                            if (uiL5SNR == 0)
                                _myChannelBDS_SNRs.fL5SNR[k] = 0;
                            else
                                _myChannelBDS_SNRs.fL5SNR[k] = (float)(10 * Math.Log10(0.8192 * uiL5SNR));
                        }
                    }
                }
                // Fixed 8-byte stride for every constellation, so skipped SBAS records keep the
                // following records aligned.
                iOffset += 8;
            }
        }

        #endregion

        #region Verify Message Checksum

        /// <summary>
        /// True only when the hex digits after the last '*' equal the XOR checksum. Example:
        /// "$AB*03\r\n" gives 0x41 ^ 0x42 = 0x03 and passes. A missing '*', a bad or oversized hex
        /// value, or an index error all land in the catch and give false.
        /// </summary>
        public bool bVerifyMessageChecksum(string s)
        {
            try
            {
                // TrimEnd removes any trailing CR and LF characters so the line ending does not
                // reach Byte.Parse.
                String sChecksum = s.Substring(s.LastIndexOf('*') + 1).TrimEnd("\r\n".ToCharArray());
                if (Byte.Parse(sChecksum, NumberStyles.AllowHexSpecifier) == byGetMessageChecksum(s))
                    return true;
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// XORs every character after an optional leading '$' up to the first '*', keeping the low
        /// 8 bits of each char. A string without '*' runs off its end and throws
        /// IndexOutOfRangeException, and an empty string throws on the first index.
        /// </summary>
        public Byte byGetMessageChecksum(String s)
        {
            Byte byChecksum = 0x00;
            int i = 0;

            if (s[i] == '$')
            {
                i++;
            }
            while (s[i] != '*')
            {
                byChecksum ^= (byte)s[i++];
            }
            return byChecksum;
        }

        #endregion

        #region Public Model and Platform Members

        /// <summary>
        /// Engine code from the receiver. The model properties below call StartsWith and EndsWith
        /// on it, so it must not be null; Initialize sets it to an empty string, for which every
        /// model test is false.
        /// </summary>
        public string ReceiverEngine { get; set; }

        /// <summary>
        /// Case-insensitive prefix test on SX2A or GX2A.
        /// </summary>
        public bool CrescentVector
        {
            get
            {
                if (ReceiverEngine.ToUpper().StartsWith("SX2A") || ReceiverEngine.ToUpper().StartsWith("GX2A")) return true;
                else return false;
            }
        }
        /// <summary>
        /// Case-insensitive prefix test on DF3A or DF4A.
        /// </summary>
        public bool EclipseVector //dual  or multi freq gnss vector
        {
            get
            {
                if (ReceiverEngine.ToUpper().StartsWith("DF3A") || ReceiverEngine.ToUpper().StartsWith("DF4A"))
                    return true;
                else
                    return false;
            }
        }
        public bool isDualFrequency { get; set; }
        /// <summary>
        /// True for either vector family or any engine code whose last character is 'a' or 'A'. It
        /// decides whether WriteOutConfigToFile writes the vector settings.
        /// </summary>
        public bool IsVector
        {
            get
            {
                if (CrescentVector || EclipseVector || ReceiverEngine.ToUpper().EndsWith("A")) return true;
                else return false;
            }
        }
        /// <summary>
        /// The engine tests from here down match prefixes case-sensitively, unlike the vector tests
        /// above.
        /// </summary>
        public bool Crescent
        {
            get
            {
                if (ReceiverEngine.StartsWith("SX2"))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// An MF3 engine makes both Eclipse and miniEclipse true.
        /// </summary>
        public bool Eclipse //dual freq gnss
        {
            get
            {
                if (ReceiverEngine.StartsWith("DF2") || ReceiverEngine.StartsWith("MF3"))
                    return true;
                else
                    return false;
            }
        }

        public bool miniEclipse //single freq
        {
            get
            {
                if (ReceiverEngine.StartsWith("MF3"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Eclipse and Eclipse2 decide which GPS slots the iSBAS_PRN properties read and whether
        /// ParseBinary99 updates the SBAS counts.
        /// </summary>
        public bool Eclipse2 //gnss plus
        {
            get
            {
                if (ReceiverEngine.StartsWith("DF3") || ReceiverEngine.StartsWith("DF4") || ReceiverEngine.StartsWith("DM3") || ReceiverEngine.StartsWith("DM4") || ReceiverEngine.StartsWith("DF5"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Model tests on ControlVersion. The VR, A326 and MV tests upper-case it first; the tests
        /// below them match case exactly. All of them need ControlVersion non-null, which
        /// Initialize ensures.
        /// </summary>
        public bool VR1010
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR1010")) return true;
                else return false;
            }
        }

        public bool VR1000
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR1000")) return true;
                else return false;
            }
        }

        public bool VR500
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("VR500")) return true;
                else return false;
            }
        }

        public bool A326
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("A326")) return true;
                else return false;
            }
        }

        public bool MV104n
        {
            get
            {
                if (ControlVersion.ToUpper().StartsWith("MV104N")) return true;
                else return false;
            }
        }

        public bool S320
        {
            get
            {
                if (ControlVersion.StartsWith("S320")) return true;
                else return false;
            }
        }

        public bool miniV
        {
            get
            {
                if (ControlVersion.StartsWith("MINI_VECTOR")) return true;
                else return false;
            }
        }

        /// <summary>
        /// Needs the VA320 prefix and no lowercase 'x' anywhere in the string.
        /// </summary>
        public bool VA320
        {
            get
            {
                if (ControlVersion.StartsWith("VA320") && !ControlVersion.Contains("x")) return true;
                else return false;
            }
        }

        /// <summary> currently the only known CAN receiver types</summary>
        public bool bIsCANreceiver
        {
            // A CAN receiver is any of the three model matches or a set bConnectedViaCAN flag.
            // WriteOutConfigToFile uses this to skip the port-off lines.
            get
            {
                return (miniV || VA320 || VR1010 || bConnectedViaCAN);
            }
        }

        #endregion

        #region Public Device Type Members

        /// <summary> Usb or COM</summary>
        public ConnectionDeviceType connectionTpe { get; set; }

        #endregion

        #region VA320 specific

        /// <summary>
        /// Picks which antenna and channel combination ParseBinary209 accepts.
        /// </summary>
        public bool bUsingMasterAntenna { get; set; }

        /// <summary>used on the va320 to display the last 99 message received</summary>
        public bool bPPSvalid { get; set; } 

        /// <summary>Rx is connect on the car serial port</summary>
        public bool bConnectedViaCAN { get; set; }

        #endregion


        public string sDebugString { get; set; }  // use this if there is periodic data needed to be displayed on the status line

        #region Public InternalMasterAntennaSelect

        public bool bInternalMasterAntennaSelect { get; set; }

        #endregion


        #region UHF Radio Members
        /// <summary>
        /// Radio state filled by reply handlers; Initialize zeros the numbers, empties the strings
        /// and replaces the frequency table with an empty list.
        /// </summary>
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

        public List<uint> lUHFRadioFrequencyTable { get; set; }

        public bool bUHFRadioFrequencyTableUpdated { get; set; }
        #endregion

        #region VA320 Specific
        /// <summary>
        /// Diagnostic text fields, each set to an empty string by Initialize.
        /// </summary>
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
        #endregion

        #region IQ FuzzBall
        /// <summary>
        /// The two sample arrays hold 200 values each and are allocated by Initialize.
        /// </summary>
        public UInt16 uiIQFuzzBallChannel { get; set; }
        public UInt16 uiIQFuzzBallSigType { get; set; }
        public short[] auiIQFuzzBall_IData;
        public short[] auiIQFuzzBall_QData;
        #endregion

        #region Public Data Members

        /// <summary>
        /// Version and identity strings. BaseStation and IsMFA call Contains and StartsWith on
        /// InUseApplicationName, which Initialize sets to an empty string so those calls never see
        /// null.
        /// </summary>
        public string InUseAppFWVersion { get; set; }
        public string InUseApplicationName { get; set; }
        public string OtherApplicationName { get; set; }
        public string OtherAppFWVersion { get; set; }
        public Int32 iInUseApplicationNumber { get; set; }
        public string DSPVersion { get; set; }
        public string FleetNumber { get; set; }
        public Int32 SerialNumber { get; set; }
        public string Sysver { get; set; }
        public string HardwareVersion { get; set; }
        public string ProductionDateCode { get; set; }
        public string BeaconVersion { get; set; }
        public string ControlVersion { get; set; }

        public bool bCANRx_ToggleAutoLogging { get; set; }

        public string sCANRx_AutoStartLoggingFilename { get; set; }

        #endregion


        public int iTemperature { get; set; }
        public int iRawGyroCount { get; set; }
        public int iRawGyroAccumulation { get; set; }
        public float fRawXTilt { get; set; }
        public float fRawYTilt { get; set; }
        public String CurrentPort { get; set; }

        #region Public string TerminalData

        /// <summary>
        /// While LinkOutput is true, AddToTerminalData copies incoming text into
        /// TemporaryLinkOutputData as well as the terminal buffer.
        /// </summary>
        public bool LinkInput { get; set; }
        public bool LinkOutput { get; set; }

        /// <summary>
        /// Appends received text to the terminal buffer. When verbose output is off, only strings
        /// starting with "$&gt;" are appended, and each set suppression flag swallows one matching
        /// reply by returning early, so that reply reaches neither buffer. Strings not starting
        /// with "$&gt;" are not appended but still reach the link copy. With verbose on, everything
        /// is appended.
        /// </summary>
        public void AddToTerminalData(String str)
        {
            if (PocketMaxRegistryHandler.Instance.verboseTerminal == false) //filter unwanted RTK messages
            {
                if (str.StartsWith("$>"))
                {
                    // $JRTK,1 replies are split by whether they contain OTHER, so the two flags
                    // can each hide one reply of their own kind.
                    if (str.StartsWith("$>JRTK,1,"))
                    {
                        if (str.Contains("OTHER"))
                        {
                            if (this.bSupressNextRTK1Other == true) { this.bSupressNextRTK1Other = false; return; }
                        }
                        else
                        {
                            if (this.bSupressNextRTK1 == true) { this.bSupressNextRTK1 = false; return; }
                        }
                    }
                    else if (str.StartsWith("$>JRTK,6,") && this.bSupressNextRTK6 == true) { this.bSupressNextRTK6 = false; return; }
                    else if (str.StartsWith("$>JRTK,17,") && this.bSupressNextRTK17 == true) { this.bSupressNextRTK17 = false; return; }
                    else if (str.StartsWith("$>JRTK,18,") && this.bSupressNextRTK18 == true) { this.bSupressNextRTK18 = false; return; }
                    else if (str.StartsWith("$>JGEO") && this.bSupressNextJGEO == true) { this.bSupressNextJGEO = false; return; }
                    else if (str.StartsWith("$>JOMS") || str.StartsWith("$>Unknown Command: JOMS")) { if (this.bSupressNextJOMS == true) { this.bSupressNextJOMS = false; return; } }
                    _myTerminalData += str;
                }
            }
            else
                _myTerminalData += str;

            // Keeps only the newest 15000 characters: at 15200 the first 200 are removed, whatever
            // the branch above did.
            if (_myTerminalData.Length > 15000)
                _myTerminalData = _myTerminalData.Remove(0, _myTerminalData.Length - 15000);

            if (LinkOutput == true)
            {
                lock (LinkOutputLock)
                {
                    TemporaryLinkOutputData += str;
                }
            }
        }

        /// <summary>
        /// Empties only the terminal buffer; the link text and the suppression flags are left as
        /// they are.
        /// </summary>
        public void ClearTerminalData()
        {
            _myTerminalData = "";
        }

        private String _myTerminalData = "";
        /// <summary>
        /// Pending copy of input for the link view, filled only while LinkOutput is true. It is
        /// public and is not trimmed here, so it grows until its reader empties it.
        /// </summary>
        public String TemporaryLinkOutputData = "";
        public readonly object LinkOutputLock = new object();
        private String _myLinkData = "";
        public String TerminalData { get { return _myTerminalData; } }

        /// <summary>
        /// The setter strips every character outside 7-bit ASCII. Once the result is longer than
        /// 10000 characters only its last 1500 are kept, so the buffer drops well below the limit
        /// in one step. Example: 10001 characters become the final 1500.
        /// </summary>
        public String LinkData
        {
            get { return _myLinkData; }
            set
            {
                if (_myLinkData != value)
                {
                    // Compares against the raw value before stripping, so reassigning the same raw
                    // string skips the regex entirely.
                    _myLinkData = Regex.Replace(value, @"[^\u0000-\u007F]", string.Empty);

                    if (_myLinkData.Length > 10000)
                        _myLinkData = _myLinkData.Remove(0, _myLinkData.Length - 1500);
                }
            }
        }

        #region Public boolean PauseTerminal

        public bool PauseTerminal { get; set; }

        #endregion

        #region Public boolean PauseLinkTerminal

        public bool PauseLinkTerminal { get; set; }

        #endregion

        #endregion

        #region get String port rate

        /// <summary>
        /// Maps a rate in hertz to its menu text, with 0.2 shown as "5 sec". Exact float comparison
        /// matches only the listed values; anything else gives an empty string. 1.0f / 5.0f is the
        /// same float fSetPortRate returns for "5 sec", so a round trip matches.
        /// </summary>
        private String sGetPortRate(Single fRate)
        {
            if (fRate == 0.0f) return "Off";
            else if (fRate == 1.0f / 5.0f) return "5 sec";
            else if (fRate == 1.0f) return "1 Hz";
            else if (fRate == 2.0f) return "2 Hz";
            else if (fRate == 5.0f) return "5 Hz";
            else if (fRate == 10.0f) return "10 Hz";
            else if (fRate == 20.0f) return "20 Hz";
            else return "";
        }

        #endregion

        #region set Single port rate
        /// <summary>
        /// Inverse of sGetPortRate, ignoring case and surrounding spaces. Unknown text gives 0, the
        /// same as "Off", so a typo silently turns the message off.
        /// </summary>
        private Single fSetPortRate(String fRate)
        {
            fRate = fRate.ToUpper().Trim();
            if (fRate == "OFF") return 0.0f;
            else if (fRate == "5 SEC") return 1.0f / 5.0f;
            else if (fRate == "1 HZ") return 1.0f;
            else if (fRate == "2 HZ") return 2.0f;
            else if (fRate == "5 HZ") return 5.0f;
            else if (fRate == "10 HZ") return 10.0f;
            else if (fRate == "20 HZ") return 20.0f;
            else return 0.0f;
        }
        #endregion



        #region Public SaveStatusString
        /// <summary>
        /// The SaveStatusString setter raises SaveStatusStringChanged on every assignment, even one
        /// that repeats the current value.
        /// </summary>
        private String _mySaveStatusString = "";
        public String SaveStatusString
        {
            get
            {
                return _mySaveStatusString;
            }
            set
            {
                _mySaveStatusString = value;
                OnSaveStatusStringChanged();
            }
        }

        public Int32 iPauseTime = 250; // Milliseconds to sit between serial commands
        #endregion

        /// <summary>
        /// Resets both sets of port settings and the message-log settings together. Initialize
        /// calls it, and it can be called alone to clear ports without touching the receiver, S320
        /// or vector settings.
        /// </summary>
        public void InitializeConfigPorts()
        {
            // Config Arrays
            this.OriginalConfigPortA.Initialize();
            this.OriginalConfigPortB.Initialize();
            this.OriginalConfigPortC.Initialize();
            this.OriginalConfigPortU.Initialize();
            this.OriginalConfigPortT.Initialize();
            this.OriginalConfigBT1.Initialize();
            this.OriginalConfigBT2.Initialize();
            this.OriginalConfigPortM.Initialize();
            this.LogMessagesConfig.Initialize();
            this.DataConfigPortA.Initialize();
            this.DataConfigPortB.Initialize();
            this.DataConfigPortC.Initialize();
            this.DataConfigPortU.Initialize();
            this.DataConfigPortT.Initialize();
            this.DataConfigBT1.Initialize();
            this.DataConfigBT2.Initialize();
            this.DataConfigPortM.Initialize();
        }


        #region Receiver Config Retrieval

        /// <summary>
        /// Snapshots every Data settings object into its Original twin by calling Copy on the
        /// Original with the Data as argument. Call it after the Data objects have been filled from
        /// the receiver; calling it after user edits would make the edits the new baseline, and the
        /// S320 writer would then see no changes.
        /// </summary>
        public void StoreOriginalReceiverConfig()
        {
            // In demo mode it first blocks the calling thread for 16 × 250 ms, about four seconds.
            if (runningInDemoMode)
            {
                for (int i = 0; i < 16; i++)
                {
                    System.Threading.Thread.Sleep(250);
                }
            }


            // Create the Config Arrays
            this.OriginalS320Config.Copy(this.DataS320Config);
            this.OriginalRxConfig.Copy(this.DataRxConfig);
            this.OriginalVectorConfig.Copy(this.DataVectorConfig);

            this.OriginalConfigPortA.Copy(this.DataConfigPortA);
            this.OriginalConfigPortB.Copy(this.DataConfigPortB);

            this.OriginalConfigBT1.Copy(this.DataConfigBT1);
            this.OriginalConfigBT2.Copy(this.DataConfigBT2);
            this.OriginalConfigPortC.Copy(this.DataConfigPortC);
            this.OriginalConfigPortM.Copy(this.DataConfigPortM);
            this.OriginalConfigPortU.Copy(this.DataConfigPortU);
            this.OriginalConfigPortT.Copy(this.DataConfigPortT);
        }

        #endregion


        #region Receiver Config Write

        /// <summary>
        /// Writes one command per nonempty general setting; an empty value writes nothing, leaving
        /// that receiver setting as it is. prefixStr and postFixStr stay empty here, so each line
        /// is the bare command.
        /// </summary>
        private void WriteOutGeneralSettingsToFile(StreamWriter writeConfigStream)
        {
            String prefixStr = "";
            String postFixStr = "";

            /* Write out the Standard JK receiver settings */
            if (DataRxConfig.DiffSource != "")
            {
                // A source stored as SBAS is written with the WAAS keyword; any other source is
                // written as stored.
                if (DataRxConfig.DiffSource == "SBAS")
                    writeConfigStream.WriteLine(prefixStr + "$JDIFF,WAAS" + postFixStr);
                else writeConfigStream.WriteLine(prefixStr + "$JDIFF," + DataRxConfig.DiffSource + postFixStr);
            }
            if (DataRxConfig.DiffType != "") writeConfigStream.WriteLine(prefixStr + "$JDIFF,TYPE," + DataRxConfig.DiffType + postFixStr);
            if (DataRxConfig.MaskAngle != "") writeConfigStream.WriteLine(prefixStr + "$JMASK," + DataRxConfig.MaskAngle + postFixStr);
            if (DataRxConfig.PPSFreq != "") writeConfigStream.WriteLine(prefixStr + "$JPPS,FREQ," + DataRxConfig.PPSFreq + postFixStr);
            if (DataRxConfig.PPSWidth != "") writeConfigStream.WriteLine(prefixStr + "$JPPS,WIDTH," + DataRxConfig.PPSWidth + postFixStr);
            if (DataRxConfig.MaxDiffAge != "") writeConfigStream.WriteLine(prefixStr + "$JAGE," + DataRxConfig.MaxDiffAge + postFixStr);
            if (DataRxConfig.Decimals != "") writeConfigStream.WriteLine(prefixStr + "$JNP," + DataRxConfig.Decimals + postFixStr);
            if (DataRxConfig.SmoothingTime != "") writeConfigStream.WriteLine(prefixStr + "$JSMOOTH," + DataRxConfig.SmoothingTime + postFixStr);

            // these set as JK,254
            if (DataRxConfig.AltitudeAiding != "")
            {
                // Altitude aiding chooses the command by the case-insensitive start of the stored
                // text. SOMETIMES, SATS and ALWAYS append AidingNumericalValue, NEVER does not,
                // and any other text writes nothing at all.
                if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("NEVER")) // Never
                    writeConfigStream.WriteLine(prefixStr + "$JALT,NEVER" + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SOMETIMES")) // Sometimes
                    writeConfigStream.WriteLine(prefixStr + "$JALT,SOMETIMES," + DataRxConfig.AidingNumericalValue + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("SATS")) // Sats
                    writeConfigStream.WriteLine(prefixStr + "$JALT,SATS," + DataRxConfig.AidingNumericalValue + postFixStr);
                else if (DataRxConfig.AltitudeAiding.ToUpper().StartsWith("ALWAYS")) // always
                    writeConfigStream.WriteLine(prefixStr + "$JALT,ALWAYS," + DataRxConfig.AidingNumericalValue + postFixStr);


            }
            if (DataRxConfig.Limit != "") writeConfigStream.WriteLine(prefixStr + "$JLIMIT," + DataRxConfig.Limit + postFixStr);

            if (DataRxConfig.GGAALLGNSSNMEA != "") writeConfigStream.WriteLine(prefixStr + "$JNMEA,GGAALLGNSS," + DataRxConfig.GGAALLGNSSNMEA + postFixStr);


            //Modes 
            if (DataRxConfig.ForestMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,FOREST," + DataRxConfig.ForestMode + postFixStr);
            // Each mode line carries the stored value verbatim after its mode keyword, so the
            // value must already be in the receiver's own spelling.
            if (DataRxConfig.NullNMEAMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,NULLNMEA," + DataRxConfig.NullNMEAMode + postFixStr);
            if (DataRxConfig.TunnelMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,TUNNEL," + DataRxConfig.TunnelMode + postFixStr);
            if (DataRxConfig.GPSOnlyMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,GPSONLY," + DataRxConfig.GPSOnlyMode + postFixStr);
            if (DataRxConfig.SBASRMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,SBASR," + DataRxConfig.SBASRMode + postFixStr);
            if (DataRxConfig.MixedMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,MIXED," + DataRxConfig.MixedMode + postFixStr);
            if (DataRxConfig.TimekeepMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,TIMEKEEP," + DataRxConfig.TimekeepMode + postFixStr);
            if (DataRxConfig.BaseMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,BASE," + DataRxConfig.BaseMode + postFixStr);
            if (DataRxConfig.GlofixMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,GLOFIX," + DataRxConfig.GlofixMode + postFixStr);
            if (DataRxConfig.FixedLocationMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,FIXLOC," + DataRxConfig.FixedLocationMode + postFixStr);
            if (DataRxConfig.L1OnlyMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,L1ONLY," + DataRxConfig.L1OnlyMode + postFixStr);
            if (DataRxConfig.SBASNoRTKMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,SBASNORTK," + DataRxConfig.SBASNoRTKMode + postFixStr);
            if (DataRxConfig.SuretrackMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,SURETRACK," + DataRxConfig.SuretrackMode + postFixStr);
            if (DataRxConfig.WidesearchMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,WIDESEARCH," + DataRxConfig.WidesearchMode + postFixStr);
            if (DataRxConfig.GloOFFMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,GLOOFF," + DataRxConfig.GloOFFMode + postFixStr);

            if (DataRxConfig.CMRPlusMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,CMRPLUS," + DataRxConfig.CMRPlusMode + postFixStr);
            if (DataRxConfig.GpsOFFMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,GPSOFF," + DataRxConfig.GpsOFFMode + postFixStr);
            if (DataRxConfig.B3OFFMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,B3OFF," + DataRxConfig.B3OFFMode + postFixStr);
            if (DataRxConfig.BdsOFFMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,BDSOFF," + DataRxConfig.BdsOFFMode + postFixStr);

            if (DataRxConfig.SurveyMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,SURVEY," + DataRxConfig.SurveyMode + postFixStr);
            if (DataRxConfig.StrictRTKMode != "") writeConfigStream.WriteLine(prefixStr + "$JMODE,STRICTRTK," + DataRxConfig.StrictRTKMode + postFixStr);

            // The PRN list is written exactly as stored, with no checking of its contents.
            if (DataRxConfig.SBASPRNS != "")
            {
                String s = "$JWAASPRN," + DataRxConfig.SBASPRNS;
                writeConfigStream.WriteLine(prefixStr + s + postFixStr);
            }

            // Send Reference Location - The receiver will reset back to 000/00000.0000 after you send a new one
            if (DataRxConfig.ApproximateLatitude != "" || DataRxConfig.ApproximateLongitude != "")
            {
                // Written when either coordinate is set; the other is then an empty field, for
                // example "$JPOS,51.0,".
                String s = "$JPOS," + DataRxConfig.ApproximateLatitude + "," + DataRxConfig.ApproximateLongitude;
                writeConfigStream.WriteLine(prefixStr + s + postFixStr);
            }

        }

        /// <summary>
        /// Shared writer for every port. Each rate above zero becomes one line: binary messages as
        /// $JBIN,id,rate and text messages as $JASC,name,rate, wrapped in prefixStr and postFixStr.
        /// Example: fGGARate 5 with suffix ",PORTA" writes "$JASC,GPGGA,5,PORTA". Rates use
        /// float.ToString with the current culture. Zero rates are not written; the port-off line
        /// WriteOutConfigToFile emits first covers them.
        /// </summary>
        private void WriteOutPortSettings(StreamWriter writeConfigStream, PortDataConfig dataPortConfig, String prefixStr, String postFixStr)
        {
            if (dataPortConfig.fBin1Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,1," + dataPortConfig.fBin1Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin2Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,2," + dataPortConfig.fBin2Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin16Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,16," + dataPortConfig.fBin16Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin19Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,19," + dataPortConfig.fBin19Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin25Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,25," + dataPortConfig.fBin25Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin34Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,34," + dataPortConfig.fBin34Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin35Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,35," + dataPortConfig.fBin35Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin36Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,36," + dataPortConfig.fBin36Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin39Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,39," + dataPortConfig.fBin39Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin44Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,44," + dataPortConfig.fBin44Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin45Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,45," + dataPortConfig.fBin45Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin49Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,49," + dataPortConfig.fBin49Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin62Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,62," + dataPortConfig.fBin62Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin65Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,65," + dataPortConfig.fBin65Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin66Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,66," + dataPortConfig.fBin66Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin69Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,69," + dataPortConfig.fBin69Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin76Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,76," + dataPortConfig.fBin76Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin80Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,80," + dataPortConfig.fBin80Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin89Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,89," + dataPortConfig.fBin89Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin93Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,93," + dataPortConfig.fBin93Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin94Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,94," + dataPortConfig.fBin94Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin95Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,95," + dataPortConfig.fBin95Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin96Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,96," + dataPortConfig.fBin96Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin97Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,97," + dataPortConfig.fBin97Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin98Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,98," + dataPortConfig.fBin98Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin99Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,99," + dataPortConfig.fBin99Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fBin100Rate > 0.0f)
            {
                String sMessageLine = "$JBIN,100," + dataPortConfig.fBin100Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fCMRRate > 0.0f)
            {
                String sMessageLine = "$JASC,CMR," + dataPortConfig.fCMRRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fDFXRate > 0.0f)
            {
                String sMessageLine = "$JASC,DFX," + dataPortConfig.fDFXRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fHEVRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPHEV," + dataPortConfig.fHEVRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGGARate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGGA," + dataPortConfig.fGGARate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGBGSVRate > 0.0f)
            {
                String sMessageLine = "$JASC,GBGSV," + dataPortConfig.fGBGSVRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGLGSVRate > 0.0f)
            {
                String sMessageLine = "$JASC,GLGSV," + dataPortConfig.fGLGSVRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGLLRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGLL," + dataPortConfig.fGLLRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGNGNSRate > 0.0f)
            {
                String sMessageLine = "$JASC,GNGNS," + dataPortConfig.fGNGNSRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGNGSARate > 0.0f)
            {
                String sMessageLine = "$JASC,GNGSA," + dataPortConfig.fGNGSARate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGNSRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGNS," + dataPortConfig.fGNSRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGRSRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGRS," + dataPortConfig.fGRSRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGSARate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGSA," + dataPortConfig.fGSARate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGSTRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGST," + dataPortConfig.fGSTRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGSVRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPGSV," + dataPortConfig.fGSVRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fGAGSVRate > 0.0f)
            {
                String sMessageLine = "$JASC,GAGSV," + dataPortConfig.fGAGSVRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fHDTRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPHDT," + dataPortConfig.fHDTRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fHPRRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPHPR," + dataPortConfig.fHPRRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fPASHRRate > 0.0f)
            {
                String sMessageLine = "$JASC,PASHR," + dataPortConfig.fPASHRRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fPTSS1Rate > 0.0f)
            {
                String sMessageLine = "$JASC,PTSS1," + dataPortConfig.fPTSS1Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fRTKSTATRate > 0.0f)
            {
                String sMessageLine = "$JASC,PSAT,RTKSTAT," + dataPortConfig.fRTKSTATRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fATTSTATRate > 0.0f)
            {
                String sMessageLine = "$JASC,PSAT,ATTSTAT," + dataPortConfig.fATTSTATRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fRD1Rate > 0.0f)
            {
                String sMessageLine = "$JASC,D1," + dataPortConfig.fRD1Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fRMCRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPRMC," + dataPortConfig.fRMCRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fROTRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPROT," + dataPortConfig.fROTRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fROXRate > 0.0f)
            {
                String sMessageLine = "$JASC,ROX," + dataPortConfig.fROXRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fRRERate > 0.0f)
            {
                String sMessageLine = "$JASC,GPRRE," + dataPortConfig.fRRERate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fRTCM3Rate > 0.0f)
            {
                String sMessageLine = "$JASC,RTCM3," + dataPortConfig.fRTCM3Rate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fVTGRate > 0.0f)
            {
                String sMessageLine = "$JASC,GPVTG," + dataPortConfig.fVTGRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            if (dataPortConfig.fZDARate > 0.0f)
            {
                String sMessageLine = "$JASC,GPZDA," + dataPortConfig.fZDARate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
            // Baud is written last, after every message rate for the port.
            if (dataPortConfig.iBaudRate > 0)
            {
                String sMessageLine = "$JBAUD," + dataPortConfig.iBaudRate.ToString();
                writeConfigStream.WriteLine(prefixStr + sMessageLine + postFixStr);
            }
        }

        /// <summary>
        /// Ports A, B, C, T and U get no prefix, only the port name as the trailing field.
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
        /// On the S320, These Bluetooth and Modem messages are to be configured via the Comms Port
        /// Therfore we append the relay string to the beginning of each of the messages
        /// </summary>
        /// <param name="writeConfigStream"></param>
        private void WriteOutPortMSettingsToFile(StreamWriter writeConfigStream)
        {
            // With the relay prefix a GGA rate of 1 becomes "$JRELAY,PORTC,$JASC,GPGGA,1,PORTM",
            // so every line for this port passes through PORTC.
            WriteOutPortSettings(writeConfigStream, DataConfigPortM, "$JRELAY,PORTC,", ",PORTM");
        }

        /// <summary>
        /// On the S320, These Bluetooth and Modem messages are to be configured via the Comms Port
        /// Therfore we append the relay string to the beginning of each of the messages
        /// </summary>
        /// <param name="writeConfigStream"></param>
        private void WriteOutPortBT1SettingsToFile(StreamWriter writeConfigStream)
        {
            // Same relay prefix, with BT1 as the trailing port name.
            WriteOutPortSettings(writeConfigStream, DataConfigBT1, "$JRELAY,PORTC,", ",BT1");
        }

        /// <summary>
        /// On the S320, These Bluetooth and Modem messages are to be configured via the Comms Port
        /// Therfore we append the relay string to the beginning of each of the messages
        /// </summary>
        /// <param name="writeConfigStream"></param>
        private void WriteOutPortBT2SettingsToFile(StreamWriter writeConfigStream)
        {
            // Same relay prefix, with BT2 as the trailing port name.
            WriteOutPortSettings(writeConfigStream, DataConfigBT2, "$JRELAY,PORTC,", ",BT2");
        }


        /// <summary/>
        private void WriteOutChangedS320SettingsToFile(StreamWriter writeConfigStream)
        {
            // Every line here is relayed through PORTC. The first groups write whenever a Data
            // value is nonempty. The network, link-number and caster groups write only when Data
            // differs from Original, so if StoreOriginalReceiverConfig has not run, every value
            // that differs from the initialized defaults counts as changed.
            String prefixStr = "$JRELAY,PORTC,";
            String postFixStr = "";

            if (DataS320Config.S320Buzzer != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JBUZZER," + DataS320Config.S320Buzzer + postFixStr);
            }
            if (DataS320Config.S320PowerstateBluetooth != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,BLUETOOTH," + DataS320Config.S320PowerstateBluetooth + postFixStr);
            }
            if (DataS320Config.S320PowerstateGSM != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,GSM," + DataS320Config.S320PowerstateGSM + postFixStr);
            }
            if (DataS320Config.S320PowerstateUHFRadio != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$POWERSTATE,UHFRADIO," + DataS320Config.S320PowerstateUHFRadio + postFixStr);
            }
            if (DataS320Config.S320UTCOffset != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JUTCOFFSET," + DataS320Config.S320UTCOffset + postFixStr);
            }
            // Tilt is written only when both axes are set, as one line carrying X then Y.
            if (DataS320Config.S320TiltX != "" && DataS320Config.S320TiltY != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JTILT,CONFIG," + DataS320Config.S320TiltX + "," + DataS320Config.S320TiltY + postFixStr);
            }

            // Bluetooth Settings
            if (DataS320Config.BluetoothName != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JBLUETOOTH,NAME," + DataS320Config.BluetoothName + postFixStr);
            }
            if (DataS320Config.BluetoothPIN != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JBLUETOOTH,PIN," + DataS320Config.BluetoothPIN + postFixStr);
            }

            // Radio Settings
            if (DataS320Config.RadioBaseOutput != "")
            {
                // Base output goes to the GSM command when the GSM power state is exactly "ON",
                // otherwise to the radio command; "on" in lower case takes the radio path.
                if (DataS320Config.S320PowerstateGSM == "ON")
                    writeConfigStream.WriteLine(prefixStr + "$GSM,BASEOUTPUT," + DataS320Config.RadioBaseOutput + postFixStr);
                else
                    writeConfigStream.WriteLine(prefixStr + "$JRADIO,BASEOUTPUT," + DataS320Config.RadioBaseOutput + postFixStr);
            }
            if (DataS320Config.RadioChannel != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,CHANNEL," + DataS320Config.RadioChannel + postFixStr);
            }
            if (DataS320Config.RadioChannelSpacing != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,CHANNELSPACING," + DataS320Config.RadioChannelSpacing + postFixStr);
            }
            if (DataS320Config.RadioFrequency != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,FREQUENCY," + DataS320Config.RadioFrequency + postFixStr);
            }
            if (DataS320Config.RadioMode != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,MODE," + DataS320Config.RadioMode + postFixStr);
            }
            if (DataS320Config.RadioPower != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRADIO,POWER," + DataS320Config.RadioPower + postFixStr);
            }

            // GSM stuff
            if (DataS320Config.AccessPointName != "")
            {
                // Username and password are each appended only when nonempty.
                String s = DataS320Config.AccessPointName;
                if (DataS320Config.AccessPointUsername != "")
                {
                    s = s + "," + DataS320Config.AccessPointUsername;
                }
                if (DataS320Config.AccessPointPassword != "")
                {
                    s = s + "," + DataS320Config.AccessPointPassword;
                }
                writeConfigStream.WriteLine(prefixStr + "$APNCFG," + s + postFixStr);
            }

            // Direct IP and port are written together when either one changed.
            if (OriginalS320Config.DirectIP != DataS320Config.DirectIP ||
                OriginalS320Config.DirectPort != DataS320Config.DirectPort)
            {
                String s = "DIRECT," + DataS320Config.DirectIP + "," + DataS320Config.DirectPort;
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG," + s + postFixStr);
            }
            // A mode change writes a line only when the new mode is IDLE; other new modes write
            // nothing here.
            if (OriginalS320Config.sGSMMode != DataS320Config.sGSMMode)
            {
                if (DataS320Config.sGSMMode == "IDLE")
                    writeConfigStream.WriteLine(prefixStr + "$GSMCFG,IDLE" + postFixStr);
            }
            if (OriginalS320Config.LINKPhoneNumber != DataS320Config.LINKPhoneNumber)
            {
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,LINK," + DataS320Config.LINKPhoneNumber + postFixStr);
            }

            // Each of the three SMS link entries is rewritten whole when its number, name or
            // status setting changed.
            if (OriginalS320Config.LINKNumber1 != DataS320Config.LINKNumber1 || OriginalS320Config.LINKName1 != DataS320Config.LINKName1 || OriginalS320Config.LinkStatusMessages1 != DataS320Config.LinkStatusMessages1)
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,1," + DataS320Config.LINKNumber1 + "," + DataS320Config.LINKName1 + "," + DataS320Config.LinkStatusMessages1 + postFixStr);
            if (OriginalS320Config.LINKNumber2 != DataS320Config.LINKNumber2 || OriginalS320Config.LINKName2 != DataS320Config.LINKName2 || OriginalS320Config.LinkStatusMessages2 != DataS320Config.LinkStatusMessages2)
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,2," + DataS320Config.LINKNumber2 + "," + DataS320Config.LINKName2 + "," + DataS320Config.LinkStatusMessages2 + postFixStr);
            if (OriginalS320Config.LINKNumber3 != DataS320Config.LINKNumber3 || OriginalS320Config.LINKName3 != DataS320Config.LINKName3 || OriginalS320Config.LinkStatusMessages3 != DataS320Config.LinkStatusMessages3)
                writeConfigStream.WriteLine(prefixStr + "$JSMS,CONFIG,3," + DataS320Config.LINKNumber3 + "," + DataS320Config.LINKName3 + "," + DataS320Config.LinkStatusMessages3 + postFixStr);


            // NTRIP
            if (OriginalS320Config.NTRIPAddress != DataS320Config.NTRIPAddress ||
                OriginalS320Config.NTRIPMountPoint != DataS320Config.NTRIPMountPoint ||
                OriginalS320Config.NTRIPPort != DataS320Config.NTRIPPort ||
                OriginalS320Config.NTRIPUsername != DataS320Config.NTRIPUsername ||
                OriginalS320Config.NTRIPPassword != DataS320Config.NTRIPPassword)
            {
                // A change in any one caster field rewrites all five, in the order address, port,
                // mount point, user, password.
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,NTRIP," + DataS320Config.NTRIPAddress + "," + DataS320Config.NTRIPPort + "," + DataS320Config.NTRIPMountPoint +
                    "," + DataS320Config.NTRIPUsername + "," + DataS320Config.NTRIPPassword + postFixStr);
            }
            // NTRIP Server
            if (OriginalS320Config.ServerAddress != DataS320Config.ServerAddress ||
                OriginalS320Config.ServerMountPoint != DataS320Config.ServerMountPoint ||
                OriginalS320Config.ServerPort != DataS320Config.ServerPort ||
                OriginalS320Config.ServerUsername != DataS320Config.ServerUsername ||
                OriginalS320Config.ServerPassword != DataS320Config.ServerPassword)
            {
                // The server group follows the same change rule and field order as the caster
                // group above.
                writeConfigStream.WriteLine(prefixStr + "$GSMCFG,SERVER," + DataS320Config.ServerAddress + "," + DataS320Config.ServerPort + "," + DataS320Config.ServerMountPoint +
                    "," + DataS320Config.ServerUsername + "," + DataS320Config.ServerPassword + postFixStr);
            }
        }

        /// <summary>
        /// Writes one $JATT line per nonempty vector setting, passing each value through unchanged
        /// except NMEAHE.
        /// </summary>
        private void WriteOutVectorSettingsToFile(StreamWriter writeConfigStream)
        {
            String prefixStr = "";
            String postFixStr = "";

            if (DataVectorConfig.GyroAid != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,GYROAID," + DataVectorConfig.GyroAid + postFixStr);
            }
            if (DataVectorConfig.MoveBase != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,MOVEBASE," + DataVectorConfig.MoveBase + postFixStr);
            }
            if (DataVectorConfig.NegativeTilt != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,NEGTILT," + DataVectorConfig.NegativeTilt + postFixStr);
            }
            if (DataVectorConfig.TiltAid != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,TILTAID," + DataVectorConfig.TiltAid + postFixStr);
            }
            if (DataVectorConfig.FlipBoard != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,FLIPBRD," + DataVectorConfig.FlipBoard + postFixStr);
            }
            if (DataVectorConfig.Level != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,LEVEL," + DataVectorConfig.Level + postFixStr);
            }
            if (DataVectorConfig.RollConfig != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,ROLL," + DataVectorConfig.RollConfig + postFixStr);
            }
            if (DataVectorConfig.HTAU != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,HTAU," + DataVectorConfig.HTAU + postFixStr);
            }
            if (DataVectorConfig.HRTAU != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,HRTAU," + DataVectorConfig.HRTAU + postFixStr);
            }
            if (DataVectorConfig.PTAU != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,PTAU," + DataVectorConfig.PTAU + postFixStr);
            }
            if (DataVectorConfig.COGTAU != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,COGTAU," + DataVectorConfig.COGTAU + postFixStr);
            }
            if (DataVectorConfig.SPDTAU != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,SPDTAU," + DataVectorConfig.SPDTAU + postFixStr);
            }
            if (DataVectorConfig.HBias != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,HBIAS," + DataVectorConfig.HBias + postFixStr);
            }
            if (DataVectorConfig.PBias != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,PBIAS," + DataVectorConfig.PBias + postFixStr);
            }
            if (DataVectorConfig.MSEP != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,MSEP," + DataVectorConfig.MSEP + postFixStr);
            }
            if (DataVectorConfig.NMEAHE != "")
            {
                String sTemp = "";
                // NMEAHE is written as a number: GP gives 0 and any other nonempty value gives 1.
                if (DataVectorConfig.NMEAHE == "GP") sTemp = "0"; else sTemp = "1"; // GP=0, HE=1
                writeConfigStream.WriteLine(prefixStr + "$JATT,NMEAHE," + sTemp + postFixStr);
            }
            if (DataVectorConfig.HIGHMP != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,HIGHMP," + DataVectorConfig.HIGHMP + postFixStr);
            }
            if (DataVectorConfig.Exact != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JATT,EXACT," + DataVectorConfig.Exact + postFixStr);
            }
            // RAIM needs all three parts set and writes them in the order HPR, ProbHPR, ProbFalse.
            if (DataVectorConfig.RAIMHPR != "" && DataVectorConfig.RAIMProbFalse != "" && DataVectorConfig.RAIMProbHPR != "")
            {
                writeConfigStream.WriteLine(prefixStr + "$JRAIM," + DataVectorConfig.RAIMHPR + "," + DataVectorConfig.RAIMProbHPR + "," + DataVectorConfig.RAIMProbFalse + postFixStr);
            }
        }

        /// <summary>
        /// Builds the command file in a fixed order: general settings, S320 settings, port-off
        /// lines, each port's message lines, then vector settings. Turning a port off before its
        /// message lines means the file leaves only the listed messages running on that port.
        /// </summary>
        public void WriteOutConfigToFile(String filename)
        {
            // StreamWriter creates the file or overwrites an existing one, writing UTF-8.
            StreamWriter writeConfigStream = new StreamWriter(filename);

            WriteOutGeneralSettingsToFile(writeConfigStream);
            if (S320) // Only S320 supports these settings
            {
                WriteOutChangedS320SettingsToFile(writeConfigStream);
            }

            // For CAN receivers the port-off lines are skipped, but the port message lines below
            // are still written.
            if (!bIsCANreceiver) // VA320 does not support any of the weird ports
            {
                writeConfigStream.WriteLine(("$JOFF,PORTA"));
                writeConfigStream.WriteLine(("$JOFF,PORTB"));
                writeConfigStream.WriteLine(("$JOFF,PORTC"));
                writeConfigStream.WriteLine(("$JOFF,PORTT"));
                writeConfigStream.WriteLine(("$JOFF,PORTU"));
            }
            // The relayed ports are turned off only for S320 models, matching the relay writers
            // called below under the same test.
            if (S320)
            {
                writeConfigStream.WriteLine(("$JOFF,BT1"));
                writeConfigStream.WriteLine(("$JOFF,BT2"));
                writeConfigStream.WriteLine(("$JOFF,PORTM"));
            }

            WriteOutPortASettingsToFile(writeConfigStream); // This port is the only one that miniVector and VA320 received messages on
            WriteOutPortBSettingsToFile(writeConfigStream);
            WriteOutPortCSettingsToFile(writeConfigStream);
            WriteOutPortTSettingsToFile(writeConfigStream);
            WriteOutPortUSettingsToFile(writeConfigStream);
            if(S320)
            {
                WriteOutPortBT1SettingsToFile(writeConfigStream);
                WriteOutPortBT2SettingsToFile(writeConfigStream);
                WriteOutPortMSettingsToFile(writeConfigStream);
            }

            // Vector lines come last, after every port's messages.
            if (IsVector)
            {
                WriteOutVectorSettingsToFile(writeConfigStream);
            }

            writeConfigStream.Close();
        }
        #endregion

        #region Public Found and searching booleans

        public bool bFoundReceiver
        {
            get;
            set;
        }

        public bool bReceiverSearchStatusFailed
        {
            get;
            set;
        }

        public bool OperatingInConfigMinMode
        {
            get;
            set;
        }

        #endregion

        #region Public JshowMessagesUpdateEnabled

        public event EventHandler JshowMessagesUpdateEnabledChanged;

        /// <summary>
        /// If the JSHOW message is enabled, this signals to parse it
        /// </summary>
        public bool JshowMessagesUpdateEnabled
        {
            // Returns the field, which starts true.
            get { return _myJshowMessagesUpdateEnabled; }
            set
            {
                // Raises the changed event only on a real change, so setting the same value twice
                // notifies once.
                if (_myJshowMessagesUpdateEnabled != value)
                {
                    _myJshowMessagesUpdateEnabled = value;
                    if (JshowMessagesUpdateEnabledChanged != null) JshowMessagesUpdateEnabledChanged(this, new EventArgs());
                }
            }
        }
        private bool _myJshowMessagesUpdateEnabled = true;

        #endregion


        #region Public VerbosePortsCheckbox

        public event EventHandler VerboseTerminalEnabledChanged;

        /// <summary>
        /// Option to turn on certain messages that might generate a large amount of data and considered verbose. (JDUMP)
        /// </summary>
        public bool VerboseTerminalEnabled
        {
            // Reads and writes the registry handler's verbose flag directly, so AddToTerminalData
            // sees a change at once; the event fires only when the value actually changes.
            get { return PocketMaxRegistryHandler.Instance.verboseTerminal; }
            set
            {
                if (PocketMaxRegistryHandler.Instance.verboseTerminal != value)
                {
                    PocketMaxRegistryHandler.Instance.verboseTerminal = value;
                    if (VerboseTerminalEnabledChanged != null) VerboseTerminalEnabledChanged(this, new EventArgs());
                }
            }
        }

        #endregion


        #region Public fErrorEllipseSigmaA

        /// <summary>
        /// Stored in meters and read in feet whenever HeightTypeIndex is not 0: 2 m reads as
        /// 6.56168.
        /// </summary>
        public float fErrorEllipseSigmaA
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfErrorEllipseSigmaA;
                else
                    return (_myfErrorEllipseSigmaA * 3.28084f);
            }
            set
            {
                if (_myfErrorEllipseSigmaA != value)
                {
                    _myfErrorEllipseSigmaA = value;
                }
            }
        }
        private float _myfErrorEllipseSigmaA = 0.0f;

        #endregion

        #region Public fErrorEllipseSigmaB

        /// <summary>
        /// Same storage and unit rule as fErrorEllipseSigmaA.
        /// </summary>
        public float fErrorEllipseSigmaB
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfErrorEllipseSigmaB;
                else
                    return (_myfErrorEllipseSigmaB * 3.28084f);
            }
            set
            {
                if (_myfErrorEllipseSigmaB != value)
                {
                    _myfErrorEllipseSigmaB = value;
                }
            }
        }
        private float _myfErrorEllipseSigmaB = 0.0f;

        #endregion

        #region Public fErrorEllipseAzimuth

        /// <summary>
        /// Returned as stored, with no unit conversion.
        /// </summary>
        public float fErrorEllipseAzimuth
        {
            get
            {
                return _myfErrorEllipseAzimuth;
            }
            set
            {
                if (_myfErrorEllipseAzimuth != value)
                {
                    _myfErrorEllipseAzimuth = value;
                }
            }
        }
        private float _myfErrorEllipseAzimuth = 0.0f;

        #endregion


        #region Public sLatitudeError

        /// <summary>
        /// Scales the stored sigma by 3.2808399 when HeightTypeIndex is 1 and by the precision
        /// multiplier, then formats. Example: sigma 0.5 m in meters with multiplier 2.0 gives "1".
        /// CAN connections show up to two decimals, others up to three, with trailing zeros
        /// dropped.
        /// </summary>
        public String sLatitudeError
        {
            get
            {
                double tempPrecision = 1.0;

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    tempPrecision *= 3.2808399;

                tempPrecision *= dGetPrecisionMultiplier();

                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    double fLatError = ((double)this._myfSigmaLat * tempPrecision);
                    return fLatError.ToString("0.##");
                }
                else
                {
                    return ((double)((float)this._myfSigmaLat * tempPrecision)).ToString("0.###");
                }
            }
        }


        /// <summary>
        /// Write-only input in meters, read by sLatitudeError and by the CAN branches of
        /// sPrecision2D and sPrecision3D.
        /// </summary>
        public float sigmaLatitude
        {
            set
            {
                if (_myfSigmaLat != value)
            {
                _myfSigmaLat = value;
            }
        }
        }
        private float _myfSigmaLat = 0.0f;

        #endregion


        #region Public sLongitudeError

        /// <summary>
        /// Same scaling and decimals as sLatitudeError.
        /// </summary>
        public String sLongitudeError
        {
            get
            {
                double tempPrecision = 1.0;

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    tempPrecision *= 3.2808399;

                tempPrecision *= dGetPrecisionMultiplier();

                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    double fLatError = ((double)this._myfSigmaLon * tempPrecision);

                    // Round to 2 digits past the decimal point
                    return fLatError.ToString("0.##");
                }
                else
                {
                    return ((double)((float)this._myfSigmaLon * tempPrecision)).ToString("0.###");
                }
            }
        }


        /// <summary>
        /// Write-only input in meters for sLongitudeError and the CAN precision values.
        /// </summary>
        public float sigmaLongitude
        {
            set
            {
                if (_myfSigmaLon != value)
            {
                _myfSigmaLon = value;
            }
        }
        }
        private float _myfSigmaLon = 0.0f;

        #endregion


        #region Public sAltitudeError

        /// <summary>
        /// Same scaling; CAN shows up to two decimals, others up to three.
        /// </summary>
        public String sAltitudeError
        {
            get
            {
                double tempPrecision = 1.0;

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    tempPrecision *= 3.2808399;

                tempPrecision *= dGetPrecisionMultiplier();

                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    double fLatError = ((double)this._myfSigmaAlt * tempPrecision);
                    return fLatError.ToString("0.##");
                }
                else
                {
                    return ((double)((float)this._myfSigmaAlt * tempPrecision)).ToString("0.###");
                }
            }
        }


        /// <summary>
        /// Write-only input in meters for sAltitudeError and the CAN branch of sPrecision3D.
        /// </summary>
        public float sigmaAltitude
        {
            set
            {
                if (_myfSigmaAlt != value)
            {
                _myfSigmaAlt = value;
            }
        }
        }
        private float _myfSigmaAlt = 0.0f;

        #endregion

        #region Public Number of Bars

        /// <summary>
        /// Number of GPS bands shown: 3 when both the L5 and L2 flags are set, 2 with L2 alone,
        /// otherwise 1. L5 without L2 still gives 1.
        /// </summary>
        public Int32 iGPSBars
        {
            get
            {
                if (this._mybHaveL5Data && this._mybHaveGPSL2Data) return 3;
                else
                    if (this._mybHaveGPSL2Data) return 2;
                   else return 1;
            }
        }

        #endregion


        #region Public SignalToNoise Ratios

        /// <summary>
        /// These return the live arrays, not copies: a caller that writes into them changes the
        /// stored levels, and a reference taken before Initialize points at a discarded array.
        /// </summary>
        public float[] fGPSL1SNRs
        {
            get { return this._myChannelGPS_SNRs.fL1SNR; }
        }
        public float[] fGPSL2SNRs
        {
            get { return this._myChannelGPS_SNRs.fL2SNR; }
        }
        public float[] fGPSL5SNRs
        {
            get { return this._myChannelGPS_SNRs.fL5SNR; }
        }

        public float[] fGLOL1SNRs
        {
            get { return this._myChannelGLO_SNRs.fL1SNR; }
        }
        public float[] fGLOL2SNRs
        {
            get { return this._myChannelGLO_SNRs.fL2SNR; }
        }
        public float[] fGLOL5SNRs
        {
            get { return this._myChannelGLO_SNRs.fL5SNR; }
        }
        /// <summary>
        /// 2 with the GLONASS subscription bit, otherwise 0, so no GLONASS bars show without it.
        /// </summary>
        public Int32 iGLOBars
        {
            get
            {
                if (AuthorizedGLONASS) return 2;
                else return 0;
            }
        }

        /// <summary>
        /// BeiDou bands map onto the table's three level arrays: B1 to fL1SNR, B2 to fL2SNR and B3
        /// to fL5SNR.
        /// </summary>
        public float[] fBDSB1SNRs
        {
            get { return this._myChannelBDS_SNRs.fL1SNR; }
        }
        public float[] fBDSB2SNRs
        {
            get { return this._myChannelBDS_SNRs.fL2SNR; }
        }
        public float[] fBDSB3SNRs
        {
            get { return this._myChannelBDS_SNRs.fL5SNR; }
        }
        /// <summary>
        /// AuthorizedBeiDou_B1B2 reads the GLONASS bit, so the B3 bit alone, without the GLONASS
        /// bit, gives 0 bars.
        /// </summary>
        public Int32 iBDSBars
        {
            get
            {
                if (this.AuthorizedBeiDou_B1B2 && this.AuthorizedBeiDou_B3) return 3;
                else if (this.AuthorizedBeiDou_B1B2) return 2;
                else return 0;
            }
        }

        public float[] fGALL1SNRs
        {
            get { return this._myChannelGAL_SNRs.fL1SNR; }
        }
        public float[] fGALL2SNRs
        {
            get { return this._myChannelGAL_SNRs.fL2SNR; }
        }
        public float[] fGALL5SNRs
        {
            get { return this._myChannelGAL_SNRs.fL5SNR; }
        }

        /// <summary>
        /// 3 with Galileo third-band data and the Galileo check, 2 with the check alone, 0 without
        /// it.
        /// </summary>
        public Int32 iGALBars
        {
            get
            {
                if (this._mybHaveGalL5Data && AuthorizedGalileo) return 3;
                else if (AuthorizedGalileo) return 2;
                else return 0;
            }
        }

        #endregion


        #region Public SatelliteIDs

        /// <summary>
        /// Slot-indexed position arrays, returned live like the level arrays; an empty slot has PRN
        /// 0.
        /// </summary>
        public Int32[] Elevations
        {
            get { return this._myChannelGPS_SNRs.iElevation; }
        }
        public Int32[] Azimuths
        {
            get { return this._myChannelGPS_SNRs.iAzimuth; }
        }
        public Int32[] PRN
        {
            get { return this._myChannelGPS_SNRs.iSV; }
        }
        public Int32[] GLOElevations
        {
            get { return this._myChannelGLO_SNRs.iElevation; }
        }
        public Int32[] GLOAzimuths
        {
            get { return this._myChannelGLO_SNRs.iAzimuth; }
        }
        public Int32[] GLOPRN
        {
            get { return this._myChannelGLO_SNRs.iSV; }
        }

        public Int32[] BDSElevations
        {
            get { return this._myChannelBDS_SNRs.iElevation; }
        }
        public Int32[] BDSAzimuths
        {
            get { return this._myChannelBDS_SNRs.iAzimuth; }
        }
        public Int32[] BDSPRN
        {
            get { return this._myChannelBDS_SNRs.iSV; }
        }

        public Int32[] GALElevations
        {
            get { return this._myChannelGAL_SNRs.iElevation; }
        }
        public Int32[] GALAzimuths
        {
            get { return this._myChannelGAL_SNRs.iAzimuth; }
        }
        public Int32[] GALPRN
        {
            get { return this._myChannelGAL_SNRs.iSV; }
        }

        #endregion


        #region Public Lat Members

        /// <summary>
        /// The setter stores the value, then, while a reference is set, appends the north error. A
        /// sample is taken only when time of week rounded to two places equals it rounded to whole
        /// seconds, so 123.00 passes and 123.5 does not; GPSTimeOfWeek must therefore be set first.
        /// The error is reference minus current in degrees times 111131.742, so 0.00001° gives
        /// about 1.11.
        /// </summary>
        public Double Latitude
        {
            get { return this._mydLatitude; }
            set
            {
                if (this._mydLatitude != value)
                {
                    this._mydLatitude = value;
                }

                // Calculate error in LAT
                if (this.ReferenceSet)
                {
                    if (Math.Round(this.GPSTimeOfWeek, 2) - Math.Round(this.GPSTimeOfWeek, 0) == 0)
                    {
                        this._myReferenceLatError.Add((float)((this._myReferenceLatitude - this._mydLatitude) * 111131.742f));
                        // Keeps the newest 3600 samples, dropping from the front.
                        while (this._myReferenceLatError.Count > 3600)
                        {
                            this._myReferenceLatError.RemoveAt(0);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Formats by DMSTypeIndex: 0 is degrees minutes seconds, 1 degrees and decimal minutes,
        /// anything else decimal degrees. Minutes and seconds come from the absolute value and the
        /// sign stays on the whole degrees. Example: 45.5125 gives "45 30 45.00000" in case 0 and
        /// "45 30.750000" in case 1.
        /// </summary>
        public String sLatitude
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._mydLatitude) - (Int32)Math.Abs(this._mydLatitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._mydLatitude) + " " + Min.ToString("00") + " " + Sec.ToString("00.00000");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._mydLatitude) - (Int32)Math.Abs(this._mydLatitude)) * 60.0;
                            return DegreesText(this._mydLatitude) + " " + Min.ToString("00.000000");
                        }
                    default:
                        return this._mydLatitude.ToString("00.00000000");
                }
            }
        }
        #endregion


        #region Public Long Members

        /// <summary>
        /// Same sampling rule as Latitude. The east error uses a fixed 78846.8125 per degree, the
        /// same factor whatever the current latitude.
        /// </summary>
        public Double Longitude
        {
            get { return this._mydLongitude; }
            set
            {
                if (this._mydLongitude != value)
                {
                    this._mydLongitude = value;
                }

                // Calculate error in LON
                if (this.ReferenceSet)
                {
                    if (Math.Round(this.GPSTimeOfWeek, 2) - Math.Round(this.GPSTimeOfWeek, 0) == 0)
                    {
                        this._myReferenceLonError.Add((float)((this._myReferenceLongitude - this._mydLongitude) * 78846.8125));
                        while (this._myReferenceLonError.Count > 3600)
                        {
                            this._myReferenceLonError.RemoveAt(0);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same split as sLatitude, but case 1 shows five decimals of minutes and the decimal form
        /// pads whole degrees to three digits.
        /// </summary>
        public String sLongitude
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._mydLongitude) - (Int32)Math.Abs(this._mydLongitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._mydLongitude) + " " + Min.ToString("00") + " " + Sec.ToString("00.00000");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._mydLongitude) - (Int32)Math.Abs(this._mydLongitude)) * 60.0;
                            return DegreesText(this._mydLongitude) + " " + Min.ToString("00.00000");
                        }
                    default:
                        return this._mydLongitude.ToString("000.00000000");
                }
            }
        }
        #endregion


        #region Public XYZ Coordinates

        /// <summary>
        /// Converts the current position to earth-centered X, Y, Z in meters on the WGS-84
        /// ellipsoid: N is the prime-vertical radius from semi-major axis 6378137 and e²
        /// 0.00669437999014, and height is added along the normal. Example: latitude 0, longitude
        /// 0, height 0 gives X 6378137.0000, Y 0.0000, Z 0.0000. Each value has four decimals after
        /// a single space.
        /// </summary>
        public String XYZCoordinates
        {
            get
            {
                // https://en.wikipedia.org/wiki/Geographic_coordinate_conversion#From_geodetic_to_ECEF_coordinates
                try
                {
                    // N(φ) = a / sqrt(1 − e²·sin²φ)
                    // X = (N+h) * cos(φ) * cos(λ)
                    // Y = (N+h) * cos(φ) * sin(λ)
                    // Z = (N(1-e**2)+h) * sin(φ)

                    double sinphi = Math.Sin(DEG2RAD(_mydLatitude));
                    double cosphi = Math.Cos(DEG2RAD(_mydLatitude));

                    double N = 6378137.0 / Math.Sqrt(1 - (0.00669437999014) * sinphi * sinphi);

                    double X = (N + _myfHeight) * cosphi * Math.Cos(DEG2RAD(_mydLongitude));
                    double Y = (N + _myfHeight) * cosphi * Math.Sin(DEG2RAD(_mydLongitude));
                    double Z = (N * (1 - 0.00669437999014) + _myfHeight) * sinphi;

                    return " " + X.ToString("0.0000") + " " + Y.ToString("0.0000") + " " + Z.ToString("0.0000");
                }
                catch (Exception)
                {
                    // Fallback of three zeros in fixed-width fields, returned if the computation
                    // throws.
                    return "        0.0000        0.0000        0.0000";
                }
            }
        }
        #endregion


        #region Public COG MEMBER

        /// <summary>
        /// Degrees to radians through the full-turn ratio: 180 gives π.
        /// </summary>
        private double DEG2RAD(double x) { return ((x / 360.0) * (2.0 * Math.PI)); }

        /// <summary>
        /// Once a receiver course has been set it is always returned; otherwise course comes from
        /// velocity. Atan2(north, east) measures from east, so 90 minus it gives a bearing from
        /// north. Examples: north 1, east 0 gives 0; north 0, east −1 gives −90, wrapped to 270;
        /// north −1, east 0 gives 90 + 90 = 180. Zero velocity gives Atan2 of 0, so 90.
        /// </summary>
        public Single fCOG
        {
            get
            {
                if (this.bValidRxCOG) return this.fRxCOG;

                Double x = Math.Atan2(fVNorth, fVEast);
                x = x * 180 / Math.PI;
                if ((x >= 0) && (x <= 180))
                    x = 90 - x;
                else
                    x = Math.Abs(x) + 90;
                while (x < 0) x = x + 360;
                return ((Single)x);
            }
            set
            {
                this.fRxCOG = value;
                this.bValidRxCOG = true;
            }
        }
        public String COG
        {
            get { return fCOG.ToString("0.00"); }
        }
        #endregion

        #region Public Speed MEMBER
        /// <summary>
        /// The derived speed is the 3-D magnitude, so vertical velocity counts: north 3, east 4, up
        /// 0 gives 5, but north 3, east 4, up 12 gives 13.
        /// </summary>
        public Single fSpeed
        {
            get
            {
                if (this.bValidRxSpeed) return this.fRxSpeed;
                else return (Single)Math.Sqrt(((fVNorth * fVNorth) + (fVEast * fVEast) + (fVUp * fVUp)));
            }
            set
            {
                this.fRxSpeed = value;
                this.bValidRxSpeed = true;
            }
        }
        /// <summary>
        /// Converts meters per second by SpeedTypeIndex: 10 m/s shows as 36.00 km/h, 22.37 mph or
        /// 19.44 knots; unknown indices fall back to meters per second.
        /// </summary>
        public String Speed
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.SpeedTypeIndex)
                {
                    case 0: //   'MPS
                        return fSpeed.ToString("0.00");
                    case 1: //  'KPH
                        Double kph;
                        kph = fSpeed * 3.6;
                        return kph.ToString("0.00");
                    case 2: // 'MPH
                        Double mph;
                        mph = fSpeed * 2.23693629;
                        return mph.ToString("0.00");
                    case 3: // 'KNOTS
                        Double knots;
                        knots = fSpeed * 1.94384449;
                        return knots.ToString("0.00");
                    default:
                        return fSpeed.ToString("0.00");
                }
            }
        }
        #endregion


        #region Public Height Members

        /// <summary>
        /// Same sampling as Latitude; the height error is the plain difference reference minus
        /// current, in meters.
        /// </summary>
        public float Height
        {
            get
            {
                return _myfHeight;
            }
            set
            {
                if (this._myfHeight != value)
                {
                    this._myfHeight = value;
                }

                // Calculate error in HGT
                if (ReferenceSet)
                {
                    if (Math.Round(this.GPSTimeOfWeek, 2) - Math.Round(this.GPSTimeOfWeek, 0) == 0)
                    {
                        this._myReferenceHgtError.Add((float)(this._myReferenceHeight - this._myfHeight));
                        while (this._myReferenceHgtError.Count > 3600)
                        {
                            this._myReferenceHgtError.RemoveAt(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Three decimals in meters, or in feet whenever HeightTypeIndex is not 0: 10 m shows as
        /// "32.808".
        /// </summary>
        public String sHeight
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfHeight.ToString("0.000");
                else
                    return ((double)(_myfHeight * 3.2808399)).ToString("0.000");
            }
        }

        public String sHeightUnitChar
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return PM3.Properties.Resources.AbbreviatedMeters;
                else
                    return PM3.Properties.Resources.AbbreviatedFeet;
            }
        }
        #endregion

        #region Public StanderdDiffStatus

        public String sAgeOfDiff { get { return this.AgeOfDiff.ToString(); } }

        /// <summary>
        /// Also gates iSBASSatellitesUsed, which reads 0 while this is 0.
        /// </summary>
        public Int32 AgeOfDiff
        {
            get
            {
                return _myAgeOfDiff;
            }
            set
            {
                if (this._myAgeOfDiff != value)
                {
                    this._myAgeOfDiff = value;
                }
            }
        }

        public Int32 ReferenceStationID
        {
            get
            {
                return _myReferenceStationID;
            }
            set
            {
                if (this._myReferenceStationID != value)
                {
                    this._myReferenceStationID = value;
                }
            }
        }

        /// <summary>
        /// Sum of the per-constellation tracked counts, raised to GNSSUsed when that is larger, so
        /// the display never shows fewer tracked than used.
        /// </summary>
        public Int32 GNSSTracked
        {
            get
            {
                int x = this._myGPSTracked + this._myGLONASSTracked + this._myBeiDouTracked + this._myGalileoTracked;

                if (this.GNSSUsed > x)
                    x = this.GNSSUsed;

                return x;
            }
        }

        /// <summary>
        /// Satellite count from ParseBinary1; GNSSUsed falls back to it whenever every band count
        /// it sums is zero.
        /// </summary>
        int _msimplegnssused;

        /// <summary>uses GPS sat count and GLONASS sat count and sbas sat count</summary>
        public int iSimpleGNSSUsed { set { this._msimplegnssused = value; } }

        /// <summary>used on the Arrow/SX2 to count up L1 and L2 sats used (used for line 4).</summary>
        public Int32 GNSSSatellitesUsed
        {
            // Takes the largest band count per constellation instead of adding bands, so a
            // satellite seen on several bands counts once: GPS L1 8, L2 6 and GLONASS G1 5 give 8
            // + 5 = 13. Unlike GNSSUsed it ignores the bSystem flags.
            get
            {
                int iSats = 0;

                iSats += System.Math.Max(this.bSats_L1, System.Math.Max(this.bSats_L2, this.bSats_L5));

                iSats += Math.Max(this.bSats_G1, this.bSats_G2);

                iSats += Math.Max(this.bSats_B1, Math.Max(this.bSats_B2, this.bSats_B3));

                iSats += Math.Max(bSats_E5a, Math.Max(this.bSats_E5ab, Math.Max(this.bSats_E5b, Math.Max(this.bSats_E6, this.bSats_E1bc)))); //Galileo

                return iSats;
            }
        }

        public Int32 GNSSUsed
        {
            // Adds every band count whose system flag is on, so a satellite on two bands counts
            // twice: L1 8 and L2 6 with both flags on gives 14.
            get
            {
                int iSats = 0;
                if (this.bSystem_L1) iSats += this.bSats_L1;

                if (this.bSystem_L2) iSats += this.bSats_L2;

                if (this.bSystem_L5) iSats += this.bSats_L5;

                if (this.bSystem_G1) iSats += this.bSats_G1;

                if (this.bSystem_G2) iSats += this.bSats_G2;

                if (this.bSystem_B1) iSats += this.bSats_B1;

                if (this.bSystem_B2) iSats += this.bSats_B2;

                if (this.bSystem_B3) iSats += this.bSats_B3;

                if (this.bSystem_E5a) iSats += this.bSats_E5a;

                if (this.bSystem_E5b) iSats += this.bSats_E5b;

                if (this.bSystem_E5ab) iSats += this.bSats_E5ab;

                if (this.bSystem_E6) iSats += this.bSats_E6;

                if (this.bSystem_E1bc) iSats += this.bSats_E1bc;

                if (iSats == 0) // fill in value if STAT messages not available
                    iSats = _msimplegnssused;

                return iSats;
            }
        }

        /// <summary>
        /// Same flagged sum over the slave counts, with no fallback when the total is zero.
        /// </summary>
        public Int32 GNSSSlaveTracked
        {
            get
            {
                int iSats = 0;
                if (this.bSystem_L1) iSats += this.bSlaveSats_L1;

                if (this.bSystem_L2) iSats += this.bSlaveSats_L2;

                if (this.bSystem_L5) iSats += this.bSlaveSats_L5;

                if (this.bSystem_G1) iSats += this.bSlaveSats_G1;

                if (this.bSystem_G2) iSats += this.bSlaveSats_G2;

                if (this.bSystem_B1) iSats += this.bSlaveSats_B1;

                if (this.bSystem_B2) iSats += this.bSlaveSats_B2;

                if (this.bSystem_B3) iSats += this.bSlaveSats_B3;

                if (this.bSystem_E5a) iSats += this.bSlaveSats_E5a;

                if (this.bSystem_E5b) iSats += this.bSlaveSats_E5b;

                if (this.bSystem_E5ab) iSats += this.bSlaveSats_E5ab;

                if (this.bSystem_E6) iSats += this.bSlaveSats_E6;

                if (this.bSystem_E1bc) iSats += this.bSlaveSats_E1bc;

                return iSats;
            }
        }
        #endregion


        #region Public HrTimerMember

        /// <summary>
        /// Write-only; sDateString shows it when ClockTypeIndex is 2 or any unknown value.
        /// </summary>
        public Int32 GPSWeek
        {
            set
            {
                if (this._myGPSWeek != value)
                {
                    this._myGPSWeek = value;
                }
            }
        }
        /// <summary>
        /// Clock type 0 builds a UTC DateTime from the stored date and hhmmss and adds ClockOffset
        /// hours, so 23:30 with an offset of +1 moves to the next day's date. If the date or time
        /// cannot be built it falls back to the raw UTC date; an unparsable offset is ignored and
        /// UTC is used.
        /// </summary>
        public String sDateString
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.ClockTypeIndex)
                {
                    case 0: //first defualt UTC to local time, and add to string.
                        try
                        {
                            Int32 iHours = Int32.Parse(_myTimeString.Substring(0, 2), cr.defaultNFI);
                            Int32 iMins = Int32.Parse(_myTimeString.Substring(2, 2), cr.defaultNFI);
                            Int32 iSecs = Int32.Parse(_myTimeString.Substring(4, 2), cr.defaultNFI);

                            DateTime dt = new DateTime(_myUTCYear, _myUTCMonth, _myUTCDay, iHours, iMins, iSecs);
                            try { dt = dt.AddHours(Double.Parse(PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI)); }
                            catch (Exception) { }
                            // Year without padding, month and day padded to two digits, so month 3
                            // prints as 03.
                            return dt.Year.ToString("#") + "/" + dt.Month.ToString("0#") + "/" + dt.Day.ToString("0#");
                        }
                        catch (Exception) { }
                        return this._myUTCYear.ToString("#") + "/" + this._myUTCMonth.ToString("0#") + "/" + this._myUTCDay.ToString("0#");
                    case 1:
                        return this._myUTCYear.ToString("#") + "/" + this._myUTCMonth.ToString("0#") + "/" + this._myUTCDay.ToString("0#");
                    case 2:
                    default:
                        return _myGPSWeek.ToString();
                }
            }
        }

        /// <summary>
        /// Write-only date parts that all start at 0; the DateTime constructor then throws and both
        /// date and time displays fall back to the raw values.
        /// </summary>
        public Int32 iUTCDay
        {
            set
            {
                if (this._myUTCDay != value)
                {
                    this._myUTCDay = value;
                }
            }
        }

        public Int32 iUTCMonth
        {
            set
            {
                if (this._myUTCMonth != value)
                {
                    this._myUTCMonth = value;
                }
            }
        }

        public Int32 iUTCYear
        {
            set
            {
                if (this._myUTCYear != value)
                {
                    this._myUTCYear = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no time is stored. Type 0 applies ClockOffset as
        /// sDateString does and prints hh:mm:ss; type 1 prints the stored UTC digits with colons;
        /// other types print time of week. A stored string shorter than six characters throws in
        /// Substring and the outer catch returns an empty string.
        /// </summary>
        public String sTimeString
        {
            get
            {
                try
                {
                    if (this._myTimeString.Length == 0)
                    {
                        return "";
                    }

                    switch (PocketMaxRegistryHandler.Instance.ClockTypeIndex)
                    {
                        case 0: //first defualt UTC to local time, and add to string.
                            try
                            {
                                Int32 iHours = Int32.Parse(this._myTimeString.Substring(0, 2), cr.defaultNFI);
                                Int32 iMins = Int32.Parse(this._myTimeString.Substring(2, 2), cr.defaultNFI);
                                Int32 iSecs = Int32.Parse(this._myTimeString.Substring(4, 2), cr.defaultNFI);

                                DateTime dt = new DateTime(_myUTCYear, _myUTCMonth, _myUTCDay, iHours, iMins, iSecs);
                                try { dt = dt.AddHours(Double.Parse(PocketMaxRegistryHandler.Instance.ClockOffset, cr.defaultNFI)); }
                                catch (Exception) { }
                                return dt.Hour.ToString("0#") + ":" + dt.Minute.ToString("0#") + ":" + dt.Second.ToString("0#");
                            }
                            catch (Exception) { }
                            return this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2);
                        case 1:
                            return this._myTimeString.Substring(0, 2) + ":" + this._myTimeString.Substring(2, 2) + ":" + this._myTimeString.Substring(4, 2);
                        case 2:
                            // The "#" format rounds to a whole number and prints 0 as an empty
                            // string.
                            return this._myGPSTimeOfWeek.ToString("#");
                        default:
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
                {
                    this._myTimeString = value;
                }
            }
        }

        /// <summary>
        /// Must be assigned before Latitude, Longitude and Height in each update, because their
        /// setters test it to decide whether to take an error sample.
        /// </summary>
        public Double GPSTimeOfWeek
        {
            get
            {
                return this._myGPSTimeOfWeek;
            }
            set
            {
                if (this._myGPSTimeOfWeek != value)
                {
                    this._myGPSTimeOfWeek = value;
                }
            }
        }
        #endregion


        #region Public StdDev members
        public float StdDevResiduals
        {
            get
            {
                return _myfStdDevResiduals;
            }
            set
            {
                if (this._myfStdDevResiduals != value)
                {
                    this._myfStdDevResiduals = value;
                }
            }
        }
        /// <summary>
        /// In meters, filled by ParseBinary3 and used directly by sPrecision2D on connections that
        /// are not CAN.
        /// </summary>
        public float HorizontalRMS
        {
            get
            {
                return _myHorizontalRMS;
            }
            set
            {
                if (this._myHorizontalRMS != value)
                {
                    this._myHorizontalRMS = value;
                }
            }
        }
        public float VerticalRMS
        {
            get
            {
                return _myVerticalRMS;
            }
            set
            {
                if (this._myVerticalRMS != value)
                {
                    this._myVerticalRMS = value;
                }
            }
        }
        #endregion


        #region Public Nav Mode Members

        /// <summary>
        /// Index 0 gives 0.8, 2 gives 2.0, 3 gives 3.0, and any other index, including 1, gives 1.0
        /// through default; the order of cases in a switch does not change which one matches.
        /// </summary>
        private double dGetPrecisionMultiplier()
        {
            switch (PocketMaxRegistryHandler.Instance.PrecisionTypeIndex)
            {
                case 0:
                    return 0.8;

                default:
                    return 1.0;
                case 2:
                    return 2.0;

                case 3:
                    return 3.0;
            }
        }

        /// <summary>
        /// CAN connections combine the latitude and longitude sigmas as a root of the sum of
        /// squares; others use HorizontalRMS. Both are then scaled by units and multiplier. Example
        /// on CAN: sigmas 0.3 and 0.4 in meters with index 1 give "0.50".
        /// </summary>
        public String sPrecision2D
        {
            get
            {
                double tempPrecision = 1.0;

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    tempPrecision *= 3.2808399;

                tempPrecision *= dGetPrecisionMultiplier();

                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    double VAprecision2D = Math.Sqrt((double)(this._myfSigmaLat * this._myfSigmaLat) + (double)(this._myfSigmaLon * this._myfSigmaLon)) * tempPrecision;
                    return VAprecision2D.ToString("0.00");
                }
                else
                {
                    return ((double)(this._myHorizontalRMS * tempPrecision)).ToString("0.000");
                }
            }
        }

        /// <summary>
        /// Horiz_rms = sqrt(sig_lat*sig_lat + sign_lon*sig_lon);
        /// Vert_rms = sig_hgt;
        /// Tot_rms = sqrt(Horiz_rms*Horiz_rms + Vert_rms*Vert_rms);
        /// </summary>
        public String sPrecision3D
        {
            // CAN adds the altitude sigma into the root of the sum of squares; others combine
            // HorizontalRMS and VerticalRMS the same way. Example otherwise: 0.3 and 0.4 in meters
            // with index 0 give 0.5 × 0.8, shown as "0.400".
            get
            {
                double tempPrecision = 1.0;

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                    tempPrecision *= 3.2808399;

                tempPrecision *= dGetPrecisionMultiplier();

                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
                {
                    double VAprecision3D = Math.Sqrt((double)(_myfSigmaLat * _myfSigmaLat) + (double)(_myfSigmaLon * _myfSigmaLon) + (double)(_myfSigmaAlt * _myfSigmaAlt)) * tempPrecision;

                    return VAprecision3D.ToString("0.00");
                }
                else
                {
                    return ((double)(Math.Sqrt((double)(this._myHorizontalRMS * this._myHorizontalRMS) + (double)(this._myVerticalRMS * this._myVerticalRMS)) * tempPrecision)).ToString("0.000");
                }
            }
        }

        public Int32 NavMode
        {
            get
            {
                return _myNavMode;
            }
            set
            {
                if (this._myNavMode != value)
                {
                    this._myNavMode = value;
                }
            }
        }

        public float PDOP
        {
            get
            {
                return _myPDOP;
            }
            set
            {
                if (this._myPDOP != value)
                {
                    this._myPDOP = value;
                }
            }
        }

        public String sHDOP { get { return this.HDOP.ToString(); } }
        public float HDOP
        {
            get
            {
                return _myHDOP;
            }
            set
            {
                if (this._myHDOP != value)
                {
                    this._myHDOP = value;
                }
            }
        }
        public float VDOP
        {
            get
            {
                return _myVDOP;
            }
            set
            {
                if (this._myVDOP != value)
                {
                    this._myVDOP = value;
                }
            }
        }

        public Int32 iDSPStatus
        {
            get
            {
                return _myDSPStatus;
            }
            set
            {
                if (this._myDSPStatus != value)
                {
                    this._myDSPStatus = value;
                }
            }
        }

        /// <summary>
        /// Bit field read by the status images; see the field comment for which bit drives which
        /// image.
        /// </summary>
        public Int32 iARMStatus
        {
            get
            {
                return _myARMStatus;
            }
            set
            {
                if (this._myARMStatus != value)
                {
                    this._myARMStatus = value;
                }
            }
        }

        #endregion


        #region Public Diff Status Members

        public int iDIFFStatus { get; set; }

        /// <summary>
        /// Text comes from the nav mode first: 0 to 9 always map; 10 to 15 map only with the
        /// AuthorizedAtlasOverLBAND bit. Any other mode, or 10 to 15 without that bit, falls
        /// through to the DataRxConfig.DiffMode codes, and unknown codes give an empty string.
        /// </summary>
        public string DiffStatus
        {
            get
            {
                if ((this._myNavMode >= 0) && (this._myNavMode < 10))
                {
                    switch (this._myNavMode)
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
                else if (this._myNavMode >= 10 && this._myNavMode <= 13 && this.AuthorizedAtlasOverLBAND)
                {
                    switch (this._myNavMode)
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
                else if (this._myNavMode > 13 && this._myNavMode < 16 && this.AuthorizedAtlasOverLBAND)
                {
                    if (this._myNavMode == 14)
                        return "Atlas converged";
                    else if (this._myNavMode == 15)
                        return "Atlas un-converged";
                    else
                        return "";
                }

                switch (this.DataRxConfig.DiffMode)
                {
                    case "NO":
                        return "No Fix";
                    case "AUT":
                        return "Autonomous";
                    case "DIF":
                        return "DGPS";
                    case "FLT":
                        return "Float";
                    case "FIX":
                        return "Fixed";
                    default:
                        return "";
                }
            }
        }


        /// <summary>
        /// The correction-source tests compare DataRxConfig.DiffSource and DiffType exactly and
        /// case-sensitively, and both must be non-null.
        /// </summary>
        public Boolean Beacon
        {
            get
            {
                if (this.DataRxConfig.DiffSource == "BEACON" || this.DataRxConfig.DiffType == "BEACON")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public Boolean SBAS
        {
            get
            {
                if (this.DataRxConfig.DiffSource == "WAAS" || this.DataRxConfig.DiffSource == "SBAS" ||
                     this.DataRxConfig.DiffType == "WAAS" || this.DataRxConfig.DiffType == "SBAS")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A setting starting with AUTO on either field counts.
        /// </summary>
        public Boolean EDIFF
        {
            get
            {
                if (this.DataRxConfig.DiffSource.StartsWith("AUTO") || this.DataRxConfig.DiffType.StartsWith("AUTO"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// True for an explicit source of RTK or port A, B or C, or for a type starting with one of
        /// four correction formats.
        /// </summary>
        public Boolean RTKRover
        {
            get
            {
                if (this.DataRxConfig.DiffSource == "RTK" || this.DataRxConfig.DiffSource == "PORTA" || this.DataRxConfig.DiffSource == "PORTB" || this.DataRxConfig.DiffSource == "PORTC" ||
                    this.DataRxConfig.DiffType.StartsWith("CMR") || this.DataRxConfig.DiffType.StartsWith("RTCM") || this.DataRxConfig.DiffType.StartsWith("ROX") || this.DataRxConfig.DiffType.StartsWith("DFX"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Decided from the running application's name, not the settings: MFA anywhere in it, or
        /// one of four prefixes.
        /// </summary>
        public Boolean BaseStation
        {
            get
            {
                if (this.InUseApplicationName.Contains("MFA") || this.InUseApplicationName.StartsWith("RTKBAS") || this.InUseApplicationName.StartsWith("WAASRTKB") || this.InUseApplicationName.StartsWith("SBASRTKB") || this.InUseApplicationName.StartsWith("RTKSBAS"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public Boolean IsMFA
        {
            get
            {
                if (this.InUseApplicationName.Contains("MFA"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public Boolean Omnistar
        {
            get
            {
                if (this.DataRxConfig.DiffType == "LBAND" || this.DataRxConfig.DiffType == "ATLAS" || this.DataRxConfig.DiffSource == "LBAND" || this.DataRxConfig.DiffSource == "ATLAS" || this.DataRxConfig.DiffType.StartsWith("OMNI"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// True when ControlVersion is nonempty.
        /// </summary>
        public Boolean ControlSW
        {
            get
            {
                if (this.ControlVersion.Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Either bit 2 or bit 3 of the subscription mask: a mask of 8 qualifies, and so does 4.
        /// </summary>
        public bool AuthorizedRTK
        {
            get
            {
                return ((this._mySubscriptions & (1 << 2)) == (1 << 2)) || ((this._mySubscriptions & (1 << 3)) == (1 << 3));
            }
        }

        public bool AuthorizedGLONASS
        {
            get
            {
                return ((this._mySubscriptions & (1 << 6)) == (1 << 6));
            }
        }

        public bool AuthorizedL2
        {
            get
            {
                return ((this._mySubscriptions & (1 << 5)) == (1 << 5));
            }
        }

        /// <summary>
        /// Returns the GLONASS bit rather than testing a bit of its own, so GLONASS and BeiDou B1B2
        /// always agree.
        /// </summary>
        public bool AuthorizedBeiDou_B1B2
        {
            get
            {
                return AuthorizedGLONASS;
            }
        }

        /// <summary>check for B3 L5 and L6</summary>
        public bool AuthorizedBeiDou_B3
        {
            // Bit 8 of the mask, 256.
            get
            {
                return ((this._mySubscriptions & (1 << 8)) == (1 << 8));
            }
        }

        /// <summary>
        /// On CAN connections only an engine code starting with DF5A counts, ignoring case; on
        /// other connections RxHType decides.
        /// </summary>
        public bool AuthorizedGalileo
        {
            get
            {
                if (connectionTpe == ConnectionDeviceType.CAN_CONNECTION)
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

        /// <summary>
        /// Bits 10 to 13 of the mask are tested by this property and the three after it;
        /// SubscriptionString reports the same bits as words.
        /// </summary>
        public bool AuthorizedAtlasOverLBAND
        {
            get
            {
                return ((this._mySubscriptions & (1 << 10)) == (1 << 10)); // ATLAS Vbox and ATLAS can be by LBand and eDif
            }
        }

        public bool AuthorizedAtlas_10cm
        {
            get
            {
                return ((this._mySubscriptions & (1 << 11)) == (1 << 11));
            }
        }

        public bool AuthorizedAtlas_30cm
        {
            get
            {
                return ((this._mySubscriptions & (1 << 12)) == (1 << 12));
            }
        }

        public bool AuthorizedAtlas_100cm
        {
            get
            {
                return ((this._mySubscriptions & (1 << 13)) == (1 << 13));
            }
        }



        /// <summary>
        /// Appends a word per set bit in a fixed order, starting with bit 15, then trims the
        /// leading space. Bits 2 and 3 add RTK only once between them, and bits 7, 9 and 14 add
        /// nothing. Example: mask 0x45, bits 0, 2 and 6, gives "20Hz RTK MULTI-GNSS"; mask 0 gives
        /// "No Subscriptions".
        /// </summary>
        public String SubscriptionString
        {
            get
            {
                String retString = "";

                if (this._mySubscriptions == 0)
                {
                    retString = "No Subscriptions";
                }
                else
                {
                    if ((this._mySubscriptions & (1 << 15)) == (1 << 15))
                    {
                        retString += " 50Hz";
                    }
                    if ((this._mySubscriptions & (1 << 0)) == (1 << 0))
                    {
                        retString += " 20Hz";
                    }
                    if ((this._mySubscriptions & (1 << 1)) == (1 << 1))
                    {
                        retString += " eDif";
                    }
                    if ((this._mySubscriptions & (1 << 2)) == (1 << 2))
                    {
                        retString += " RTK";
                    }
                    else if ((this._mySubscriptions & (1 << 3)) == (1 << 3))
                    {
                        retString += " RTK";
                    }
                    if ((this._mySubscriptions & (1 << 4)) == (1 << 4))
                    {
                        retString += " RAW";
                    }
                    if ((this._mySubscriptions & (1 << 5)) == (1 << 5))
                    {
                        retString += " MULTI-FREQ";
                    }
                    if ((this._mySubscriptions & (1 << 6)) == (1 << 6))
                    {
                        retString += " MULTI-GNSS";
                    }
                    if ((this._mySubscriptions & (1 << 8)) == (1 << 8))
                    {
                        retString += " B3";
                    }
                    if ((this._mySubscriptions & (1 << 10)) == (1 << 10)) // Atlas over L-band
                    {
                        retString += " LBAND";
                    }
                    if ((this._mySubscriptions & (1 << 11)) == (1 << 11))
                    {
                        retString += " 10cm";
                    }
                    if ((this._mySubscriptions & (1 << 12)) == (1 << 12))
                    {
                        retString += " 30cm";
                    }
                    if ((this._mySubscriptions & (1 << 13)) == (1 << 13))
                    {
                        retString += " 100cm";
                    }
                }

                return retString.Trim();
            }
        }

        /// <summary>
        /// Raw mask; assigning it changes every Authorized property, the bar counts and the channel
        /// limits at once.
        /// </summary>
        public Int32 RxSubscriptionValue
        {
            get
            {
                return this._mySubscriptions;
            }
            set
            {
                this._mySubscriptions = value;
            }
        }

        public String RxSubExpirationDate
        {
            get
            {
                return this._mySubExpirationDate;
            }
            set
            {
                this._mySubExpirationDate = value;
            }
        }

        public Boolean RxHType
        {
            get
            {
                return this._myHType;
            }
            set
            {
                this._myHType = value;
            }
        }

        /// <summary>
        /// Stored in meters; read in feet whenever HeightTypeIndex is not 0.
        /// </summary>
        public float DistanceToBase
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myfDistanceToBase;
                else
                    return (_myfDistanceToBase * 3.28084f);
            }
            set
            {
                if (this._myfDistanceToBase != value)
                {
                    this._myfDistanceToBase = value;
                }
            }
        }

        /// <summary>
        /// Parses the three strings and files the point by message type: $JRTK,17 fills slot 0,
        /// marks it in use and copies it into the base reference; $JRTK,1 fills slot 1 and
        /// $JRTK,1,OTHER slot 2, neither in use. Any other type is parsed and then dropped. A parse
        /// failure throws to the caller before anything is stored.
        /// </summary>
        public void AddPointToBaseList(String sLat, String sLon, String sHeight, String sMsgType)
        {
            GPSDatabase.stPosition temp = new GPSDatabase.stPosition();
            temp.dLatitude = Double.Parse(sLat, cr.defaultNFI);
            temp.dLongitude = Double.Parse(sLon, cr.defaultNFI);
            temp.fHeight = float.Parse(sHeight, cr.defaultNFI);
            if (sMsgType == "$JRTK,17")
            {
                this.BaseReferenceLatitude = temp.dLatitude;
                this.BaseReferenceLongitude = temp.dLongitude;
                this.BaseReferenceHeight = temp.fHeight;
                temp.bInUse = true;
                this._myKnownCoordinateList[0] = temp;
            }
            else
            {
                temp.bInUse = false;
                if (sMsgType == "$JRTK,1")
                    this._myKnownCoordinateList[1] = temp;
                else if (sMsgType == "$JRTK,1,OTHER")
                    this._myKnownCoordinateList[2] = temp;
            }
        }

        /// <summary>
        /// Returns the live array; Initialize replaces it with three empty slots.
        /// </summary>
        public GPSDatabase.stPosition[] BaseKnownCoordinatesList
        {
            get
            {
                return this._myKnownCoordinateList;
            }
        }

        /// <summary>
        /// Eclipse and Eclipse2 engines keep SBAS in GPS slots 12 to 14; other engines use slots 10
        /// and 11 and have no third, so the PRN3 properties read 0 there.
        /// </summary>
        public Int32 iSBAS_PRN1
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iSV[12];
                else
                    return this._myChannelGPS_SNRs.iSV[10];
            }
        }
        public Int32 iSBAS_PRN1_Az
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iAzimuth[12];
                else
                    return this._myChannelGPS_SNRs.iAzimuth[10];
            }
        }
        public Int32 iSBAS_PRN1_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[12];
                else
                    return this._myChannelGPS_SNRs.iElevation[10];
            }
        }
        /// <summary>
        /// Longitude is stored per SBAS slot regardless of engine type.
        /// </summary>
        public Int32 iSBAS_PRN1_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[0];
            }
            set
            {
                if (this._mySBASdata.iLongitude[0] != value)
                {
                    this._mySBASdata.iLongitude[0] = value;
                }
            }
        }
        public Int32 iSBAS_PRN1_BER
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
                {
                    this._mySBASdata.iBER[0] = value;
                }

                // Appends on every assignment, even one that repeats the stored value, so the
                // history grows once per update and keeps the newest 7200 entries.
                this._myLHistoricBER1.Add(this.iSBAS_PRN1_BER);
                while (this._myLHistoricBER1.Count > 7200)
                {
                    this._myLHistoricBER1.RemoveAt(0);
                }
            }
        }

        public Int32 iSBAS_PRN2
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iSV[13];
                else
                    return this._myChannelGPS_SNRs.iSV[11];
            }
        }
        public Int32 iSBAS_PRN2_Az
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iAzimuth[13];
                else
                    return this._myChannelGPS_SNRs.iAzimuth[11];
            }
        }
        public Int32 iSBAS_PRN2_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[13];
                else
                    return this._myChannelGPS_SNRs.iElevation[11];
            }
        }
        public Int32 iSBAS_PRN2_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[1];
            }
            set
            {
                if (this._mySBASdata.iLongitude[1] != value)
                {
                    this._mySBASdata.iLongitude[1] = value;
                }
            }
        }
        public Int32 iSBAS_PRN2_BER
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
                {
                    this._mySBASdata.iBER[1] = value;
                }

                this._myLHistoricBER2.Add(this.iSBAS_PRN2_BER);
                while (this._myLHistoricBER2.Count > 7200)
                {
                    this._myLHistoricBER2.RemoveAt(0);
                }
            }
        }

        public Int32 iSBAS_PRN3
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iSV[14];
                else return 0;
            }
        }
        public Int32 iSBAS_PRN3_Az
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iAzimuth[14];
                else return 0;
            }
        }
        public Int32 iSBAS_PRN3_Ele
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._myChannelGPS_SNRs.iElevation[14];
                else return 0;
            }
        }
        public Int32 iSBAS_PRN3_Lon
        {
            get
            {
                return this._mySBASdata.iLongitude[2];
            }
            set
            {
                if (this._mySBASdata.iLongitude[2] != value)
                {
                    this._mySBASdata.iLongitude[2] = value;
                }
            }
        }
        /// <summary>
        /// On engines other than Eclipse and Eclipse2 the getter reports 500.
        /// </summary>
        public Int32 iSBAS_PRN3_BER
        {
            get
            {
                if (this.Eclipse || this.Eclipse2)
                    return this._mySBASdata.iBER[2];
                else return 500;
            }
            set
            {
                if (this._mySBASdata.iBER[2] != value)
                {
                    this._mySBASdata.iBER[2] = value;
                }

                // The setter appends the getter's result, so on those other engines the third
                // history fills with 500 rather than the value assigned.
                this._myLHistoricBER3.Add(this.iSBAS_PRN3_BER);
                while (this._myLHistoricBER3.Count > 7200)
                {
                    this._myLHistoricBER3.RemoveAt(0);
                }
            }
        }

        public Boolean bSBAS_AutoMode
        {
            get
            {
                return this._mySBASdata.bAutomaticMode;
            }
            set
            {
                if (this._mySBASdata.bAutomaticMode != value)
                {
                    this._mySBASdata.bAutomaticMode = value;
                }
            }
        }


        /// <summary>
        /// Text of the last SBAS number ParseBinary89 saw; Initialize sets it to an empty string.
        /// </summary>
        public string SBASUsedSVPRN { get; set; }


        /// <summary> used in GSA parsing </summary>
        public Boolean bSBAS_ManualMode
        {
            // Used in GSA parsing as the inverse of the automatic-mode flag.
            get
            {
                return !this._mySBASdata.bAutomaticMode;
            }
        }
        public Int32 iSBASSatellitesTracked
        {
            get
            {
                return this._mySBASSatellitesTracked;
            }
            set
            {
                if (this._mySBASSatellitesTracked != value)
                {
                    this._mySBASSatellitesTracked = value;
                }
            }
        }

        /// <summary>
        /// Reports 0 while AgeOfDiff is 0 or negative, whatever count was stored.
        /// </summary>
        public Int32 iSBASSatellitesUsed
        {
            get
            {
                if (this._myAgeOfDiff > 0)
                    return this._mySBASSatellitesUsed;
                else return 0;
            }
            set
            {
                if (this._mySBASSatellitesUsed != value)
                {
                    this._mySBASSatellitesUsed = value;
                }
            }
        }

        /// <summary>
        /// The histories are returned live, so a reader sees new entries as the setters append
        /// them.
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
        /// The L-band service properties from here store and return plain values with no unit
        /// conversion.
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
                {
                    this._myOmnistarFreqSent = value;
                }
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
                {
                    this._myOmnistarFreqUsed = value;
                }
            }
        }
        public Int32 Omnistar_baud
        {
            get
            {
                return this._myOmnistarBaud;
            }
            set
            {
                if (this._myOmnistarBaud != value)
                {
                    this._myOmnistarBaud = value;
                }
            }
        }
        public Int32 Omnistar_Longitude
        {
            get
            {
                return this._myOmnistarLongitude;
            }
            set
            {
                if (this._myOmnistarLongitude != value)
                {
                    this._myOmnistarLongitude = value;
                }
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
                {
                    this._myOmnistarElevation = value;
                }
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
                {
                    this._myOmnistarAzimuth = value;
                }
            }
        }

        /// <summary>
        /// Starts at 500 from Initialize.
        /// </summary>
        public Int32 LBAND_BER
        {
            get
            {
                return this._myLBANDBER;
            }
            set
            {
                if (this._myLBANDBER != value)
                {
                    this._myLBANDBER = value;
                }
            }
        }
        public Double RxLBandFreq
        {
            get
            {
                return this._myLBandFreq;
            }
            set
            {
                if (this._myLBandFreq != value)
                {
                    this._myLBandFreq = value;
                }
            }
        }
        public Int32 RxLBandBaud
        {
            get
            {
                return this._myLBandBaud;
            }
            set
            {
                if (this._myLBandBaud != value)
                {
                    this._myLBandBaud = value;
                }
            }
        }

        public String OmnistarSubscriptionStart
        {
            get
            {
                return this._myOmnistarSubscriptionStart;
            }
            set
            {
                if (this._myOmnistarSubscriptionStart != value)
                {
                    this._myOmnistarSubscriptionStart = value;
                }
            }
        }
        public String OmnistarSubscriptionEnd
        {
            get
            {
                return this._myOmnistarSubscriptionEnd;
            }
            set
            {
                if (this._myOmnistarSubscriptionEnd != value)
                {
                    this._myOmnistarSubscriptionEnd = value;
                }
            }
        }
        public String OmnistarLibraryVersion
        {
            get
            {
                return this._myOmnistarLibrary;
            }
            set
            {
                if (this._myOmnistarLibrary != value)
                {
                    this._myOmnistarLibrary = value;
                }
            }
        }
        public String OmnistarType
        {
            get
            {
                return this._myOmnistarType;
            }
            set
            {
                if (this._myOmnistarType != value)
                {
                    this._myOmnistarType = value;
                }
            }
        }

        /// <summary>
        /// Beacon properties store and return plain values; only the two mode properties below
        /// translate theirs.
        /// </summary>
        public Int32 BeaconSerialNumber
        {
            get
            {
                return this._myBeaconSerialNumber;
            }
            set
            {
                if (this._myBeaconSerialNumber != value)
                {
                    this._myBeaconSerialNumber = value;
                }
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
                {
                    this._myBeaconFreq = value;
                }
            }
        }
        public Char BeaconFrequencyMode
        {
            get
            {
                return this._myBeaconFreqMode;
            }
            set
            {
                if (this._myBeaconFreqMode != value)
                {
                    this._myBeaconFreqMode = value;
                }
            }
        }
        /// <summary>
        /// Maps 'A', 'D' and 'M' to words; any other char, including the default '\0', gives
        /// "Unknown".
        /// </summary>
        public String sBeaconFrequencyMode
        {
            get
            {
                if (this._myBeaconFreqMode == 'A') return "AUTO";
                else if (this._myBeaconFreqMode == 'D') return "DATABASE";
                else if (this._myBeaconFreqMode == 'M') return "MANUAL";
                else return "Unknown";
            }
        }
        public Int32 BeaconBaudrate
        {
            get
            {
                return this._myBeaconBaud;
            }
            set
            {
                if (this._myBeaconBaud != value)
                {
                    this._myBeaconBaud = value;
                }
            }
        }
        public Char BeaconBaudMode
        {
            get
            {
                return this._myBeaconBaudMode;
            }
            set
            {
                if (this._myBeaconBaudMode != value)
                {
                    this._myBeaconBaudMode = value;
                }
            }
        }
        /// <summary>
        /// Same mapping for the baud mode char.
        /// </summary>
        public String sBeaconBaudMode
        {
            get
            {
                if (this._myBeaconBaudMode == 'A') return "AUTO";
                else if (this._myBeaconBaudMode == 'D') return "DATABASE";
                else if (this._myBeaconBaudMode == 'M') return "MANUAL";
                else return "Unknown";
            }
        }
        public Int32 BeaconSS
        {
            get
            {
                return this._myBeaconSS;
            }
            set
            {
                if (this._myBeaconSS != value)
                {
                    this._myBeaconSS = value;
                }
            }
        }
        public Int32 BeaconSNR
        {
            get
            {
                return this._myBeaconSNR;
            }
            set
            {
                if (this._myBeaconSNR != value)
                {
                    this._myBeaconSNR = value;
                }
            }
        }
        public Int32 BeaconMTP
        {
            get
            {
                return this._myBeaconMTP;
            }
            set
            {
                if (this._myBeaconMTP != value)
                {
                    this._myBeaconMTP = value;
                }
            }
        }
        public Int32 BeaconWER
        {
            get
            {
                return this._myBeaconWER;
            }
            set
            {
                if (this._myBeaconWER != value)
                {
                    this._myBeaconWER = value;
                }
            }
        }
        public Int32 BeaconID
        {
            get
            {
                return this._myBeaconID;
            }
            set
            {
                if (this._myBeaconID != value)
                {
                    this._myBeaconID = value;
                }
            }
        }
        public Int32 BeaconGain
        {
            get
            {
                return this._myBeaconGain;
            }
            set
            {
                if (this._myBeaconGain != value)
                {
                    this._myBeaconGain = value;
                }
            }
        }
        public Int32 BeaconHealth
        {
            get
            {
                return this._myBeaconHealth;
            }
            set
            {
                if (this._myBeaconHealth != value)
                {
                    this._myBeaconHealth = value;
                }
            }
        }

        #endregion


        #region PropertyChanged

        /// <summary>
        /// Raised only by ControlsLoadingStatus and UpdateAllProperties; the other setters change
        /// their fields without notifying.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SaveStatusStringChanged;
        /// <summary>
        /// Checks for subscribers first, so with no handler attached nothing is called.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private void OnSaveStatusStringChanged()
        {
            if (this.SaveStatusStringChanged != null)
                this.SaveStatusStringChanged(this, new EventArgs());
        }
        public String ControlsLoadingStatus
        {
            get
            {
                return _myControlsLoadingStatus;
            }
            set
            {
                _myControlsLoadingStatus = value;
                OnPropertyChanged("ControlsLoadingStatus");
            }
        }

        /// <summary>
        /// Raises PropertyChanged with a null argument object rather than named arguments, so every
        /// subscriber must check for null before reading PropertyName.
        /// </summary>
        public void UpdateAllProperties()
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, null);
        }

        public bool runningInCompactFramework { get; set; }

        /// <summary>
        /// True if currently doing in demo mode
        /// </summary>
        public bool runningInDemoMode { get; set; }

        /// <summary>
        /// True if currently logging data
        /// </summary>
        public bool LoggingData { get; set; }

        /// <summary>
        /// Vehicle-bus identity strings, each set to an empty string by Initialize.
        /// </summary>
        public string sN2Kmcode { get; set; }
        public string sN2Kpcode { get; set; }
        public string sN2Kload { get; set; }
        public string sN2Kcert { get; set; }
        public string sN2Kaddress { get; set; }
        public string sN2Kversion { get; set; }
        public string sN2Kmodel { get; set; }

        /// <summary> 0 = no data, 1 = auto, 2 = on, 3 = off</summary>
        public int iN2KmessageControl { get; set; }
        public int iNewN2KMessageControl { get; set; }

        #endregion



        #region Image properties
        /// <summary>
        /// Bit 0 of the status mask: green when set, grey otherwise.
        /// </summary>
        public Bitmap ImageGPSStatus
        {
            get
            {
                if ((this._myARMStatus & 1) == 1)
                    return PM3.Properties.Resources.green_indicator;
                else return PM3.Properties.Resources.grey_indicator;
            }
        }
        public Bitmap ImageDiffStatus
        {
            get
            {
                if ((this._myARMStatus & 2) == 2)
                    return PM3.Properties.Resources.green_indicator;
                else
                    return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Bit 4 wins over bit 3: 0x18 gives green, 0x08 yellow, and neither gives grey.
        /// </summary>
        public Bitmap ImageDGPSStatus
        {
            get
            {
                if ((this._myARMStatus & 16) == 16)
                    return PM3.Properties.Resources.green_indicator;
                else if ((this._myARMStatus & 8) == 8)
                    return PM3.Properties.Resources.yellow_indicator;
                return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Green for a valid heading from GPS, yellow when valid but HeadingFromGPS is false, grey
        /// when not valid.
        /// </summary>
        public Bitmap ImageHDGStatus
        {
            get
            {
                if (this.DataVectorConfig.ValidHeading == true)
                {
                    if (this.DataVectorConfig.HeadingFromGPS == true)
                        return PM3.Properties.Resources.green_indicator;
                    else
                        return PM3.Properties.Resources.yellow_indicator;
                }
                return PM3.Properties.Resources.grey_indicator;
            }
        }
        /// <summary>
        /// Red, not grey, when not OK.
        /// </summary>
        public Bitmap ImageeDifStatus
        {
            get
            {
                if (this._myedifOK == true)
                    return PM3.Properties.Resources.green_indicator;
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
                if (this._myedifStatus != value)
                {
                    this._myedifStatus = value;
                }
            }
        }
        public bool edifOK
        {
            get { return this._myedifOK; }
            set { this._myedifOK = value; }
        }
        #endregion


        #region Reference Position and Errors

        /// <summary>  True if done within initial reconnect window. </summary>
        public bool ReferenceSet { get; set; }

        /// <summary>
        /// Copies the current position into the reference and turns sampling on, but leaves earlier
        /// error samples in place; call vResetRefErrorLists to start the plots fresh.
        /// </summary>
        public void SetCurrentPositionAsReference()
        {
            this.dReferenceLatitude = this._mydLatitude;
            this.dReferenceLongitude = this._mydLongitude;
            this.fReferenceHeight = this._myfHeight;
            this.ReferenceSet = true;
        }

        /// <summary>
        /// Latest sample, or 0 when there are none, converted to feet whenever HeightTypeIndex is
        /// not 0.
        /// </summary>
        public float CurrentLatError
        {
            get
            {
                if (this._myReferenceLatError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return this._myReferenceLatError[this._myReferenceLatError.Count - 1];
                    else
                        return (this._myReferenceLatError[this._myReferenceLatError.Count - 1] * 3.28084f);
                }

                return 0.0f;
            }
        }

        public float CurrentLonError
        {
            get
            {
                if (this._myReferenceLonError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return this._myReferenceLonError[this._myReferenceLonError.Count - 1];
                    else
                        return (this._myReferenceLonError[this._myReferenceLonError.Count - 1] * 3.28084f);
                }

                return 0.0f;
            }
        }

        public float CurrentHgtError
        {
            get
            {
                if (this._myReferenceHgtError.Count > 0)
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        return this._myReferenceHgtError[this._myReferenceHgtError.Count - 1];
                    else
                        return (this._myReferenceHgtError[this._myReferenceHgtError.Count - 1] * 3.28084f);
                }

                return 0.0f;
            }
        }

        /// <summary>
        /// Shows "Not set" until a reference exists. Formats like sLatitude, but "0#.#####" drops
        /// trailing zeros from the seconds, so 45.5 s prints as "45.5".
        /// </summary>
        public String sReferenceLatitude
        {
            get
            {
                if (this.ReferenceSet == false) return "Not set";
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._myReferenceLatitude) - (Int32)Math.Abs(this._myReferenceLatitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._myReferenceLatitude) + " " + Min.ToString("0#") + " " + Sec.ToString("0#.#####");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._myReferenceLatitude) - (Int32)Math.Abs(this._myReferenceLatitude)) * 60.0;
                            return DegreesText(this._myReferenceLatitude) + " " + Min.ToString("0#.######");
                        }
                    default:
                        return this._myReferenceLatitude.ToString("###.########");
                }
            }
            // Parses user text in the current display format. The sign of the degrees is applied
            // to minutes and seconds, so "-45 30 0" gives −45.5. Any failure sets the reference to
            // 0; an index above 2 leaves it unchanged. It does not set ReferenceSet.
            set
            {
                try
                {
                    string[] objStringArray;

                    switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:
                            // Splits on quote, double quote, degree sign and space, one separator
                            // per gap: "45 30 15" works, but "45° 30'" yields an empty part whose
                            // parse fails and stores 0.
                            objStringArray = value.Split("'\"° ".ToCharArray());
                            this._myReferenceLatitude = Double.Parse(objStringArray[0].ToString(), cr.userNFI);
                            if (this._myReferenceLatitude >= 0.0)
                            {
                                this._myReferenceLatitude = this._myReferenceLatitude + (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0) + (Double.Parse(objStringArray[2].ToString(), cr.userNFI) / 3600.0);
                            }
                            else
                            {
                                this._myReferenceLatitude = this._myReferenceLatitude - ((Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0) + (Double.Parse(objStringArray[2].ToString(), cr.userNFI) / 3600.0));
                            }
                            break;

                        case 1:
                            objStringArray = value.Split("'° ".ToCharArray());
                            this._myReferenceLatitude = Double.Parse(objStringArray[0].ToString(), cr.userNFI);
                            if (this._myReferenceLatitude >= 0.0)
                            {
                                this._myReferenceLatitude = this._myReferenceLatitude + (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0);
                            }
                            else
                            {
                                this._myReferenceLatitude = this._myReferenceLatitude - (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0);
                            }
                            break;

                        case 2:
                            this._myReferenceLatitude = Double.Parse(value, cr.userNFI);
                            break;
                    }
                }
                catch (Exception) { this._myReferenceLatitude = 0; }
            }
        }


        public Double dReferenceLatitude
        {
            get
            {
                return this._myReferenceLatitude;
            }
            set
            {
                if (this._myReferenceLatitude != value)
                {
                    this._myReferenceLatitude = value;
                }
            }
        }

        /// <summary>
        /// Same formatting and parsing rules as sReferenceLatitude, applied to longitude.
        /// </summary>
        public String sReferenceLongitude
        {
            get
            {
                if (this.ReferenceSet == false) return "Not set";
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._myReferenceLongitude) - (Int32)Math.Abs(this._myReferenceLongitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._myReferenceLongitude) + " " + Min.ToString("0#") + " " + Sec.ToString("0#.#####");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._myReferenceLongitude) - (Int32)Math.Abs(this._myReferenceLongitude)) * 60.0;
                            return DegreesText(this._myReferenceLongitude) + " " + Min.ToString("0#.######");
                        }
                    default:
                        return this._myReferenceLongitude.ToString("###.########");
                }
            }
            set
            {
                try
                {
                    string[] objStringArray;

                    switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                    {
                        case 0:
                            objStringArray = value.Split("'\"° ".ToCharArray());
                            this._myReferenceLongitude = Double.Parse(objStringArray[0].ToString(), cr.userNFI);
                            if (this._myReferenceLongitude >= 0.0)
                            {
                                this._myReferenceLongitude = this._myReferenceLongitude + (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0) + (Double.Parse(objStringArray[2].ToString(), cr.userNFI) / 3600.0);
                            }
                            else
                            {
                                this._myReferenceLongitude = this._myReferenceLongitude - ((Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0) + (Double.Parse(objStringArray[2].ToString(), cr.userNFI) / 3600.0));
                            }
                            break;

                        case 1:
                            objStringArray = value.Split("'° ".ToCharArray());
                            this._myReferenceLongitude = Double.Parse(objStringArray[0].ToString(), cr.userNFI);
                            if (this._myReferenceLongitude >= 0.0)
                            {
                                this._myReferenceLongitude = this._myReferenceLongitude + (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0);
                            }
                            else
                            {
                                this._myReferenceLongitude = this._myReferenceLongitude - (Double.Parse(objStringArray[1].ToString(), cr.userNFI) / 60.0);
                            }
                            break;

                        case 2:
                            this._myReferenceLongitude = Double.Parse(value, cr.userNFI);
                            break;
                    }
                }
                catch (Exception) { this._myReferenceLongitude = 0; }
            }
        }

        public Double dReferenceLongitude
        {
            get
            {
                return this._myReferenceLongitude;
            }
            set
            {
                if (this._myReferenceLongitude != value)
                {
                    this._myReferenceLongitude = value;
                }
            }
        }

        /// <summary>
        /// Shows meters or feet; "#.###" prints 0 as an empty string. The setter stores meters,
        /// dividing feet input by 3.28084, and stores 0 on any parse failure.
        /// </summary>
        public String sReferenceHeight
        {
            get
            {
                if (this.ReferenceSet == false) return "Not set";

                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myReferenceHeight.ToString("#.###");
                else
                    return (_myReferenceHeight * 3.2808399).ToString("#.###");
            }
            set
            {
                try
                {
                    if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                        this._myReferenceHeight = float.Parse(value, cr.userNFI); // in now meters
                    else
                        this._myReferenceHeight = float.Parse(value, cr.userNFI) / 3.28084f; // in meters
                }
                catch (Exception) { this._myReferenceHeight = 0; }
            }
        }

        public float fReferenceHeight
        {
            get
            {
                return _myReferenceHeight;
            }
            set
            {
                if (this._myReferenceHeight != value)
                {
                    this._myReferenceHeight = value;
                }
            }
        }

        /// <summary>
        /// Clears the samples but keeps the reference point and ReferenceSet, so sampling continues
        /// at once.
        /// </summary>
        public void vResetRefErrorLists()
        {
            this._myReferenceLatError.Clear();
            this._myReferenceLonError.Clear();
            this._myReferenceHgtError.Clear();
        }

        /// <summary>
        /// The error lists are returned live for plotting; each holds at most 3600 samples.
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
        #endregion


        #region Public Base Reference Position MEMBERS

        public Double BaseReferenceLatitude
        {
            get
            {
                return this._myBaseReferenceLatitude;
            }
            set
            {
                if (this._myBaseReferenceLatitude != value)
                {
                    this._myBaseReferenceLatitude = value;
                }
            }
        }
        /// <summary>
        /// Same DMS formatting as sReferenceLatitude, without the "Not set" check, so the stored
        /// value is always formatted.
        /// </summary>
        public String sBaseReferenceLatitude
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._myBaseReferenceLatitude) - (Int32)Math.Abs(this._myBaseReferenceLatitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._myBaseReferenceLatitude) + " " + Min.ToString("0#") + " " + Sec.ToString("0#.#####");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._myBaseReferenceLatitude) - (Int32)Math.Abs(this._myBaseReferenceLatitude)) * 60.0;
                            return DegreesText(this._myBaseReferenceLatitude) + " " + Min.ToString("0#.######");
                        }
                    default:
                        return this._myBaseReferenceLatitude.ToString("###.########");
                }
            }
        }

        public Double BaseReferenceLongitude
        {
            get
            {
                return this._myBaseReferenceLongitude;
            }
            set
            {
                if (this._myBaseReferenceLongitude != value)
                {
                    this._myBaseReferenceLongitude = value;
                }
            }
        }
        public String sBaseReferenceLongitude
        {
            get
            {
                switch (PocketMaxRegistryHandler.Instance.DMSTypeIndex)
                {
                    case 0:
                        {
                            Double Min;
                            Min = ((Math.Abs(this._myBaseReferenceLongitude) - (Int32)Math.Abs(this._myBaseReferenceLongitude)) * 60.0);
                            Double Sec = (Min - (Int32)Min) * 60.0;
                            Min = (Int32)Min;
                            return DegreesText(this._myBaseReferenceLongitude) + " " + Min.ToString("0#") + " " + Sec.ToString("0#.#####");
                        }
                    case 1:
                        {
                            Double Min = (Math.Abs(this._myBaseReferenceLongitude) - (Int32)Math.Abs(this._myBaseReferenceLongitude)) * 60.0;
                            return DegreesText(this._myBaseReferenceLongitude) + " " + Min.ToString("0#.######");
                        }
                    default:
                        return this._myBaseReferenceLongitude.ToString("###.########");
                }
            }
        }

        public float BaseReferenceHeight
        {
            get
            {
                return _myBaseReferenceHeight;
            }
            set
            {
                if (this._myBaseReferenceHeight != value)
                {
                    this._myBaseReferenceHeight = value;
                }
            }
        }
        /// <summary>
        /// Same "#.###" format as sReferenceHeight, so a height of 0 shows as an empty string.
        /// </summary>
        public String sBaseReferenceHeight
        {
            get
            {
                if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 0)
                    return _myBaseReferenceHeight.ToString("#.###");
                else
                    return (((double)_myBaseReferenceHeight * 3.2808399)).ToString("#.###");
            }
        }

        /// <summary>
        /// The setter strips trailing CR and LF before comparing and storing, so a raw reply line
        /// can be assigned directly; a null value throws.
        /// </summary>
        public String sBaseReferenceStatus
        {
            get
            {
                return this._myBaseReferenceStatus;
            }
            set
            {
                value = value.TrimEnd("\r\n".ToCharArray());
                if (this._myBaseReferenceStatus != value)
                {
                    this._myBaseReferenceStatus = value;
                }
            }
        }

        public Int32 BaseReferenceTimeToConverge
        {
            get
            {
                return this._myBaseReferenceTimeToConverge;
            }
            set
            {
                if (this._myBaseReferenceTimeToConverge != value)
                {
                    this._myBaseReferenceTimeToConverge = value;
                }
            }
        }

        #endregion



        #region Max NUmber of Channels/signals

        /// <summary>
        /// Matches the 16-slot channel tables.
        /// </summary>
        public Int32 iMaximumChannels
        {
            get
            {
                return (16);
            }
        }

        /// <summary>
        /// 12 of the 16 GLONASS slots with the GLONASS bit, otherwise 0; ParseBinary69 loops this
        /// many records.
        /// </summary>
        public Int32 iMaximumGLOChannels
        {
            get
            {
                if (this.AuthorizedGLONASS)
                    return (12);
                else
                    return 0;
            }
        }

        /// <summary>
        /// 16 when either BeiDou check passes, otherwise 0; this bounds both loops in
        /// ParseBinary39.
        /// </summary>
        public Int32 iMaximumBDSChannels
        {
            get
            {
                if (this.AuthorizedBeiDou_B1B2 || this.AuthorizedBeiDou_B3)
                    return (16);
                else
                    return 0;
            }
        }

        public Int32 iMaximumGalileoChannels
        {
            get
            {
                if (this.AuthorizedGalileo)
                    return (16);
                else
                    return 0;
            }
        }

        #endregion

        #region Public stuff from old settingsview, moved for checking settings before retrieve page changed

        /// <summary>
        /// Comma-led list with one entry per enabled include, in fixed order: SBAS and RTCM3 give
        /// ",SBAS,RTCM3", and none gives an empty string. The leading comma means the result can
        /// follow a command name directly.
        /// </summary>
        public String GetDiffIncludeString()
        {
            String passString = "";

            if (this.DataRxConfig.IncludeSBAS) passString += ",SBAS";
            if (this.DataRxConfig.IncludeLBAND) passString += ",LBAND";
            if (this.DataRxConfig.IncludeATLAS) passString += ",ATLAS";
            if (this.DataRxConfig.IncludeBEIDOU) passString += ",BEIDOU";
            if (this.DataRxConfig.IncludeRTCM2) passString += ",RTCM2";
            if (this.DataRxConfig.IncludeEDIF) passString += ",EDIF";
            if (this.DataRxConfig.IncludeDFX) passString += ",DFX";
            if (this.DataRxConfig.IncludeCMR) passString += ",CMR";
            if (this.DataRxConfig.IncludeRTCM3) passString += ",RTCM3";
            if (this.DataRxConfig.IncludeROX) passString += ",ROX";
            if (this.DataRxConfig.IncludeRTCM_23) passString += ",RTCM_23";
            return passString;
        }

        /// <summary>
        /// Same comma-led shape, for each mode whose stored value is exactly "YES".
        /// </summary>
        public String GetModesString()
        {
            String passString = "";

            if (this.DataRxConfig.BaseMode == "YES") passString += ",BASE";
            if (this.DataRxConfig.FixedLocationMode == "YES") passString += ",FIXLOC";
            if (this.DataRxConfig.ForestMode == "YES") passString += ",FORREST";
            if (this.DataRxConfig.GlofixMode == "YES") passString += ",GLOFIX";
            if (this.DataRxConfig.GPSOnlyMode == "YES") passString += ",GPSONLY";
            if (this.DataRxConfig.L1OnlyMode == "YES") passString += ",L1ONLY";
            if (this.DataRxConfig.MixedMode == "YES") passString += ",MIXED";
            if (this.DataRxConfig.NullNMEAMode == "YES") passString += ",NULLNMEA";
            if (this.DataRxConfig.SBASNoRTKMode == "YES") passString += ",SBASNORTK";
            if (this.DataRxConfig.SBASRMode == "YES") passString += ",SBASR";
            if (this.DataRxConfig.SuretrackMode == "YES") passString += ",SURETRACK";
            if (this.DataRxConfig.TimekeepMode == "YES") passString += ",TIMEKEEP";
            if (this.DataRxConfig.TunnelMode == "YES") passString += ",TUNNEL";
            if (this.DataRxConfig.WidesearchMode == "YES") passString += ",WIDESEARCH";
            if (this.DataRxConfig.GloOFFMode == "YES") passString += ",GLOOFF";
            if (this.DataRxConfig.CMRPlusMode == "YES") passString += ",CMRPLUS";
            if (this.DataRxConfig.GpsOFFMode == "YES") passString += ",GPSOFF";
            if (this.DataRxConfig.B3OFFMode == "YES") passString += ",B3OFF";
            if (this.DataRxConfig.BdsOFFMode == "YES") passString += ",BDSOFF";
            if (this.DataRxConfig.GalileoOFFMode == "YES") passString += "";
            if (this.DataRxConfig.SurveyMode == "YES") passString += ",SURVEY";
            if (this.DataRxConfig.StrictRTKMode == "YES") passString += ",STRICTRTK";

            return passString;
        }
        #endregion


        #region STAT update data
        /// <summary>
        /// STAT data per band: bSystem marks the band active, bSats holds the count used and
        /// bSlaveSats the slave count. ResetSTATvariables clears all of them.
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

        public Byte bSats_L1 { get; set; }
        public Byte bSats_L2 { get; set; }
        public Byte bSats_L5 { get; set; }
        public Byte bSats_G1 { get; set; }
        public Byte bSats_G2 { get; set; }
        public Byte bSats_B1 { get; set; }
        public Byte bSats_B2 { get; set; }
        public Byte bSats_B3 { get; set; }
        public Byte bSats_E5a { get; set; }
        public Byte bSats_E5b { get; set; }
        public Byte bSats_E5ab { get; set; }
        public Byte bSats_E6 { get; set; }
        public Byte bSats_E1bc { get; set; }

        public Byte bSlaveSats_L1 { get; set; }
        public Byte bSlaveSats_L2 { get; set; }
        public Byte bSlaveSats_L5 { get; set; }
        public Byte bSlaveSats_G1 { get; set; }
        public Byte bSlaveSats_G2 { get; set; }
        public Byte bSlaveSats_B1 { get; set; }
        public Byte bSlaveSats_B2 { get; set; }
        public Byte bSlaveSats_B3 { get; set; }
        public Byte bSlaveSats_E5a { get; set; }
        public Byte bSlaveSats_E5b { get; set; }
        public Byte bSlaveSats_E5ab { get; set; }
        public Byte bSlaveSats_E6 { get; set; }
        public Byte bSlaveSats_E1bc { get; set; }

        /// <summary>
        /// 1, 2 and 3 give A, B and C; everything else, including 0, gives D.
        /// </summary>
        public String sGetGradeStringFromValue(int bValue)
        {
            switch (bValue)
            {
                case 0x01:
                    return "A";

                case 0x02:
                    return "B";

                case 0x03:
                    return "C";
            }

            return "D";
        }

        public String sGrade_L1 { get; set; }
        public String sGrade_L2 { get; set; }
        public String sGrade_L5 { get; set; }
        public String sGrade_G1 { get; set; }
        public String sGrade_G2 { get; set; }
        public String sGrade_B1 { get; set; }
        public String sGrade_B2 { get; set; }
        public String sGrade_B3 { get; set; }
        public String sGrade_E5a { get; set; }
        public String sGrade_E5b { get; set; }
        public String sGrade_E5ab { get; set; }
        public String sGrade_E6 { get; set; }
        public String sGrade_E1bc { get; set; }

        public String sSlaveGrade_L1 { get; set; }
        public String sSlaveGrade_L2 { get; set; }
        public String sSlaveGrade_L5 { get; set; }
        public String sSlaveGrade_G1 { get; set; }
        public String sSlaveGrade_G2 { get; set; }
        public String sSlaveGrade_B1 { get; set; }
        public String sSlaveGrade_B2 { get; set; }
        public String sSlaveGrade_B3 { get; set; }
        public String sSlaveGrade_E5a { get; set; }
        public String sSlaveGrade_E5b { get; set; }
        public String sSlaveGrade_E5ab { get; set; }
        public String sSlaveGrade_E6 { get; set; }
        public String sSlaveGrade_E1bc { get; set; }

        public bool bRoverSlipFlag { get; set; }

        public bool bBaseSlipFlag { get; set; }

        public int iMasterSlaveCommonObs { get; set; }

        public UInt16 usAccuracyStatus { get; set; }

        public Byte bScintillation { get; set; }

        public float fHorizontalAccuracyGuess { get; set; }

        #endregion

        public void ResetSTATUpdateData()
        {
            ResetSTATvariables();
        }

        /// <summary>
        /// Returns every STAT field to its empty state: flags false, counts 0, grades empty. With
        /// all counts 0, GNSSUsed falls back to the simple count from ParseBinary1.
        /// </summary>
        private void ResetSTATvariables()
        {
            bSystem_L1 = bSystem_L2 = bSystem_L5 = bSystem_G1 = bSystem_G2 = bSystem_B1 = bSystem_B2 = false;
            bSystem_B3 = bSystem_E5a = bSystem_E5b = bSystem_E5ab = bSystem_E6 = bSystem_E1bc = false;


            bSats_L1 = bSats_L2 = bSats_L5 = bSats_G1 = bSats_G2 = bSats_B1 = bSats_B2 = 0;
            bSats_B3 = bSats_E5a = bSats_E5b = bSats_E5ab = bSats_E6 = bSats_E1bc = 0;

            bSlaveSats_L1 = bSlaveSats_L2 = bSlaveSats_L5 = bSlaveSats_G1 = bSlaveSats_G2 = bSlaveSats_B1 = bSlaveSats_B2 = 0;
            bSlaveSats_B3 = bSlaveSats_E5a = bSlaveSats_E5b = bSlaveSats_E5ab = bSlaveSats_E6 = bSlaveSats_E1bc = 0;

            sGrade_L1 = ""; sGrade_L2 = ""; sGrade_L5 = "";
            sGrade_G1 = ""; sGrade_G2 = "";
            sGrade_B1 = ""; sGrade_B2 = ""; sGrade_B3 = "";
            sGrade_E5a = ""; sGrade_E5b = ""; sGrade_E5ab = ""; sGrade_E6 = ""; sGrade_E1bc = "";

            sSlaveGrade_L1 = ""; sSlaveGrade_L2 = ""; sSlaveGrade_L5 = "";
            sSlaveGrade_G1 = ""; sSlaveGrade_G2 = "";
            sSlaveGrade_B1 = ""; sSlaveGrade_B2 = ""; sSlaveGrade_B3 = "";
            sSlaveGrade_E5a = ""; sSlaveGrade_E5b = ""; sSlaveGrade_E5ab = ""; sSlaveGrade_E6 = ""; sSlaveGrade_E1bc = "";

            bRoverSlipFlag = bBaseSlipFlag = false;
            iMasterSlaveCommonObs = 0;
            usAccuracyStatus = 0;
            bScintillation = 0;
            fHorizontalAccuracyGuess = 0;
        }

        #region Constructor initialize state

        /// <summary>
        /// Resets the whole store to its startup state and allocates the history lists, error lists
        /// and coordinate array that properties index into; before it runs they are null. It is
        /// public, so it can run again, and anything holding an old list or array keeps the old
        /// one.
        /// </summary>
        public void Initialize()
        {
            #region Channel SNR data

            this.ResetSerialVariables();

            this.ResetSTATvariables();

            this._myLHistoricBER1 = new List<Int32>();
            this._myLHistoricBER2 = new List<Int32>();
            this._myLHistoricBER3 = new List<Int32>();
            this._myKnownCoordinateList = new GPSDatabase.stPosition[3];
            this._myReferenceLatError = new List<float>();
            this._myReferenceLonError = new List<float>();
            this._myReferenceHgtError = new List<float>();

            this.LoggingData = false;
            this.bConnectedViaCAN = false;

            this.auiIQFuzzBall_IData = new short[200];
            this.auiIQFuzzBall_QData = new short[200];

            this.sN2Kmcode = "";
            this.sN2Kpcode = "";
            this.sN2Kload = "";
            this.sN2Kcert = "";
            this.sN2Kaddress = "";
            this.sN2Kversion = "";
            this.sN2Kmodel = "";

            #endregion


            #region Config Arrays
            this.OriginalRxConfig.Initialize();
            this.DataRxConfig.Initialize();

            this.OriginalS320Config.Initialize();
            this.DataS320Config.Initialize();

            this.OriginalVectorConfig.Initialize();
            this.DataVectorConfig.Initialize();

            this.InitializeConfigPorts();
            #endregion


            #region Strings
            this._myTerminalData = "";
            this._myLinkData = "";

            // Serial is the default connection, so the CAN-only branches in the precision, error
            // and Galileo checks stay off until this changes.
            this.connectionTpe = ConnectionDeviceType.SERIAL_CONNECTION;
            // Engine and version strings start empty rather than null, because the model and
            // station properties call StartsWith and Contains on them.
            this.ReceiverEngine = "";
            this.Sysver = "";
            this.InUseApplicationName = "";
            this.OtherApplicationName = "";
            this.InUseAppFWVersion = "";
            this.OtherAppFWVersion = "";
            this.sDebugString = "";

            this.sUHFRadioMode = "";
            this.sUHFRadioVersion = "";
            this.sUHFRadioSerialNumber = "";
            this.DSPVersion = "";
            this.FleetNumber = "";
            this.BeaconVersion = "";
            this.ControlVersion = "";

            this._myTimeString = "";
            this.ProductionDateCode = "";
            this.HardwareVersion = "";
            this.VA320diagnostics_GPSOK = "";
            this.VA320diagnostics_DIFFOK = "";
            this.VA320diagnostics_DGPSOK = "";
            this.VA320diagnostics_SGPSOK = "";
            this.VA320diagnostics_HGDOK = "";
            this.VA320diagnostics_RxCOMMSOK = "";
            this.VA320diagnostics_RadioCOMMSOK = "";
            this.VA320diagnostics_ScintillationOK = "";
            this.VA320diagnostics_VINOK = "";
            this.VA320diagnostics_AntCurrentOK = "";
            this.VA320diagnostics_TemperatureOK = "";
            #endregion


            #region Numerics
            this.iUHFRadioRxByteCount = 0;
            this.dUHFRadioFrequency = 0.0;
            this.iUHFRadioRSSI = 0;
            this.iUHFRadioState = 0;
            this.iUHFRadioSearchComplete = 0;
            this.sUHFRadioVersion = "";
            this.sUHFRadioSerialNumber = "";
            this.sUHFRadioSweepResults = "";
            this.lUHFRadioFrequencyTable = new List<UInt32>();
            this.bUHFRadioFrequencyTableUpdated = false;
            this.iMasterSlaveCommonObs = 0;
            this._myDSPStatus = 0;
            this._myARMStatus = 0;
            this._myUTCDay = 0;
            this._myUTCMonth = 0;
            this._myUTCYear = 0;
            this.SBASUsedSVPRN = "";
            this._mySBASSatellitesTracked = 0;
            this._mySBASSatellitesUsed = 0;
            this._myUTCGPSSecondsOffset = 0;
            this.iInUseApplicationNumber = 1;
            this._myfErrorEllipseSigmaA = 0.0f;
            this._myfErrorEllipseSigmaB = 0.0f;
            this._myfErrorEllipseAzimuth = 0.0f;
            this._myfSigmaLat = 0.0f;
            this._myfSigmaLon = 0.0f;
            this._myfSigmaAlt = 0.0f;
            this._myfDistanceToBase = 0.0f;
            this._myPDOP = 0.0f;
            this._myHDOP = 0.0f;
            this._myVDOP = 0.0f;
            this._mydLatitude = 0.0;
            this._mydLongitude = 0.0;
            this._myfHeight = 0.0f;
            this._myAgeOfDiff = 0;
            this._myReferenceStationID = 0;
            this._myGPSWeek = 0;
            this.fVNorth = 0.0f;
            this.fVEast = 0.0f;
            this.fVUp = 0.0f;
            // Clearing both valid flags makes fCOG and fSpeed derive from velocity again.
            this.fRxCOG = 0.0f;
            this.bValidRxCOG = false;
            this.fRxSpeed = 0.0f;
            this.bValidRxSpeed = false;
            this._myfStdDevResiduals = 0.0f;
            this._myNavMode = 0;
            this._myGPSTimeOfWeek = 0.0;

            this.bNTRIPActive = false;
            this.bNTRIPServerActive = false;

            // Band-presence flags clear here, so iGPSBars drops back to 1 until new L2 data
            // arrives.
            this._mybHaveGPSL2Data = false;
            this._mybHaveL5Data = false;
            this._mybHaveGalL5Data = false;
            this._myHType = false;
            this.runningInCompactFramework = false;
            this.runningInDemoMode = false;
            // The channel tables get new arrays, so any array reference handed out earlier stops
            // tracking updates.
            this._myChannelGPS_SNRs.Initialize();
            this._myChannelGLO_SNRs.Initialize();
            this._myChannelBDS_SNRs.Initialize();
            this._myChannelGAL_SNRs.Initialize();
            this._mySBASdata.Initialize();

            this.ReferenceSet = false;
            this._myReferenceHeight = 0.0f;
            this._myReferenceLatitude = 0.0;
            this._myReferenceLongitude = 0.0;
            this._myOmnistarAzimuth = 0.0f;
            this._myOmnistarBaud = 1200;
            this._myOmnistarElevation = 0.0f;
            this._myOmnistarFreqSent = 0.0f;
            this._myOmnistarFreqUsed = 0.0f;
            this._myOmnistarLongitude = 0;
            this._myLBANDBER = 500;
            this._myLBandFreq = 1545.530;
            this._myLBandBaud = 600;
            this._myOmnistarSubscriptionStart = "";
            this._myOmnistarSubscriptionEnd = "";
            this._myOmnistarLibrary = "";
            this._myOmnistarType = "";
            this._myBeaconSerialNumber = 0;
            this._myBeaconFreq = 0.0f;
            this._myBeaconFreqMode = 'A';
            this._myBeaconBaud = 0;
            this._myBeaconBaudMode = 'A';
            this._myBeaconSS = 0;
            this._myBeaconSNR = 0;
            this._myBeaconMTP = 0;
            this._myBeaconWER = 0;
            this._myBeaconID = 0;
            this._myBeaconGain = 0;
            this._myBeaconHealth = 0;
            this._mySubscriptions = 0;
            this._mySubExpirationDate = "";
            this._myBaseReferenceLatitude = 0.0;
            this._myBaseReferenceLongitude = 0.0;
            this._myBaseReferenceHeight = 0.0f;
            this._myBaseReferenceStatus = "";
            this._myBaseReferenceTimeToConverge = 300;
            this._myedifStatus = "";
            this._myedifOK = false;
            this._myKnownCoordinateList = new GPSDatabase.stPosition[3];
            this.RxKnowsJDIFFInclude = false;
            this.RxKnowsJSIGNALInclude = false;
            this.RxKnowsJVERSION = false;

            this.bAthenaFirmware = false;
            #endregion
        }

        /// <summary>
        /// Private, so only Instance creates the object; all state setup lives in Initialize.
        /// </summary>
        private GPSDatabase()
        {
            this.Initialize();
        }
        #endregion
    }
}
