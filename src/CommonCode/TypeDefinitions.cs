/*
 * Keeps per-port output settings for a positioning receiver in two independent classes that share
 * no state. CANPortDataLoggingConfig stores one true/false flag per measurement, and each flag has
 * a string twin that reads and writes "YES"/"NO" for display or storage. PortDataConfig stores a
 * baud rate and one float per message type, measured in messages per second. Each float has a
 * string twin that goes through a shared pair of lookup methods to turn the number into a label
 * such as "Off", "10 sec" or "5 Hz", and back again. Initialize and Copy reset or duplicate these
 * numeric values; the string properties only convert and keep no state of their own.
 */
using System;

namespace CommonCode
{
    /// <summary>
    /// Set of logging switches for a vehicle-bus port. The public bool fields are the real storage.
    /// Each s-prefixed string property is a view over its matching field, so writing through one
    /// immediately changes the other.
    /// </summary>
    public class CANPortDataLoggingConfig
    {
        //These are all the capabilities that CAN Ports can log. They Can combine into different TXX message outputs
        public bool bPosition;
        public bool bCOG;
        public bool bSpeed;
        public bool bDateTime;
        public bool bSatsUsed;
        public bool bDOPs;
        public bool bReferenceStation;
        public bool bAgeOfDiff;
        public bool bHeading;
        public bool bRateOfTurn;
        public bool bNoiseStats;
        public bool bPitch;
        public bool bRoll;
        public bool bRadioRSSI;
        public bool bRadioTemp;
        public bool bDistanceToBase;
        public bool bHeave;
        public bool bSNRReport;

        /// <summary>
        /// Every string property in this class follows the same pattern. The getter turns the flag
        /// into "NO" or "YES". The setter accepts only an exact, case-sensitive "YES" as true, and
        /// every other input becomes false without raising an error, including "yes", " YES", an
        /// empty string and null.
        /// </summary>
        public string sPosition
        {
            get
            {
                // A false flag reads "NO" and a true flag reads "YES", so the getter never returns
                // any other text.
                if (bPosition == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                // The string comparison is ordinal and case-sensitive, so a lowercase "yes" from a
                // grid or file clears bPosition instead of setting it.
                if (value == "YES") { bPosition = true; }
                else { bPosition = false; }
            }
        }
        public string sCOG
        {
            get
            {
                if (bCOG == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bCOG = true; }
                else { bCOG = false; }
            }
        }
        public string sSpeed
        {
            get
            {
                if (bSpeed == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bSpeed = true; }
                else { bSpeed = false; }
            }
        }
        public string sDateTime
        {
            get
            {
                if (bDateTime == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bDateTime = true; }
                else { bDateTime = false; }
            }
        }
        public string sSatsUsed
        {
            get
            {
                if (bSatsUsed == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bSatsUsed = true; }
                else { bSatsUsed = false; }
            }
        }
        public string sDOPs
        {
            get
            {
                if (bDOPs == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bDOPs = true; }
                else { bDOPs = false; }
            }
        }
        public string sReferenceStation
        {
            get
            {
                if (bReferenceStation == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bReferenceStation = true; }
                else { bReferenceStation = false; }
            }
        }
        public string sAgeOfDiff
        {
            get
            {
                if (bAgeOfDiff == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bAgeOfDiff = true; }
                else { bAgeOfDiff = false; }
            }
        }
        public string sHeading
        {
            get
            {
                if (bHeading == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bHeading = true; }
                else { bHeading = false; }
            }
        }
        public string sRateOfTurn
        {
            get
            {
                if (bRateOfTurn == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bRateOfTurn = true; }
                else { bRateOfTurn = false; }
            }
        }
        public string sNoiseStats
        {
            get
            {
                if (bNoiseStats == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bNoiseStats = true; }
                else { bNoiseStats = false; }
            }
        }
        public string sPitch
        {
            get
            {
                if (bPitch == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bPitch = true; }
                else { bPitch = false; }
            }
        }
        public string sRoll
        {
            get
            {
                if (bRoll == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bRoll = true; }
                else { bRoll = false; }
            }
        }
        public string sRadioRSSI
        {
            get
            {
                if (bRadioRSSI == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bRadioRSSI = true; }
                else { bRadioRSSI = false; }
            }
        }
        public string sRadioTemp
        {
            get
            {
                if (bRadioTemp == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bRadioTemp = true; }
                else { bRadioTemp = false; }
            }
        }
        public string sDistanceToBase
        {
            get
            {
                if (bDistanceToBase == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bDistanceToBase = true; }
                else { bDistanceToBase = false; }
            }
        }
        public string sHeave
        {
            get
            {
                if (bHeave == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bHeave = true; }
                else { bHeave = false; }
            }
        }
        /// <summary>
        /// A null assigned here clears bSNRReport rather than throwing, because == against a string
        /// literal treats null as simply unequal.
        /// </summary>
        public string sSNRReport
        {
            get
            {
                if (bSNRReport == false) { return "NO"; }
                else { return "YES"; }
            }
            set
            {
                if (value == "YES") { bSNRReport = true; }
                else { bSNRReport = false; }
            }
        }

        /// <summary>
        /// A new instance starts with every measurement switched on. A caller that wants only a
        /// subset has to clear the unwanted flags after construction.
        /// </summary>
        public CANPortDataLoggingConfig()
        {
            //Set Defaults Here
            bPosition = true; bCOG = true; bSpeed = true; bDateTime = true; bSatsUsed = true; bDOPs = true; bReferenceStation = true;
            bAgeOfDiff = true; bHeading = true; bRateOfTurn = true; bNoiseStats = true; bPitch = true; bRoll = true; bRadioRSSI = true;
            bRadioTemp = true; bDistanceToBase = true; bHeave = true; bSNRReport = true;
        }
    }

    /// <summary>
    /// Output settings for one port: a baud rate plus a rate for each standard and proprietary
    /// message. Rates are floats in messages per second. Zero means the message is off, and values
    /// below 1 stand for a period, so 0.1 means once every 10 seconds. The string properties exist
    /// so that the values can be shown and edited as labels.
    /// </summary>
    public class PortDataConfig
    {
        /// <summary>
        /// Stored as given, with no check against any list of supported speeds. Initialize(true)
        /// and the constructor set it to 0.
        /// </summary>
        public int iBaudRate { get; set; }

        /// <summary>
        /// The label properties can produce only 0, 0.1, 0.2, 0.25, 0.5, 1, 2, 4, 5, 10, 20 or 50.
        /// Any other value written straight into this property is kept, but its label reads as an
        /// empty string.
        /// </summary>
        public float fGGARate { get; set; }
        public float fGLLRate { get; set; }
        public float fGNSRate { get; set; }
        public float fGRSRate { get; set; }
        public float fGSARate { get; set; }
        public float fGSTRate { get; set; }
        public float fGSVRate { get; set; }
        public float fGAGSVRate { get; set; }
        public float fGNGSVRate { get; set; }
        public float fRD1Rate { get; set; }
        public float fRMCRate { get; set; }
        public float fRRERate { get; set; }
        public float fVTGRate { get; set; }
        public float fZDARate { get; set; }
        //Proprietary
        public float fHPRRate { get; set; }
        /// <summary>
        /// The proprietary rates below use the same scale as the standard ones above: 0 means off,
        /// 1 means 1 Hz, and 0.5 means once every 2 seconds.
        /// </summary>
        public float fROTRate { get; set; }
        public float fHDTRate { get; set; }
        public float fHEVRate { get; set; }
        public float fHDGRate { get; set; }
        public float fGNGNSRate { get; set; }
        public float fGNGSARate { get; set; }
        public float fGBGSVRate { get; set; }
        public float fGLGSVRate { get; set; }
        public float fRTCM3Rate { get; set; }
        public float fDFXRate { get; set; }
        public float fROXRate { get; set; }
        public float fCMRRate { get; set; }
        public float fPASHRRate { get; set; }
        public float fPTSS1Rate { get; set; }
        public float fRTKSTATRate { get; set; }
        public float fATTSTATRate { get; set; }
        public float fGBSRate { get; set; }
        public float fALMRate { get; set; }
        public float fDTMRate { get; set; }
        public float fHDMRate { get; set; }
        public float fRAWRate { get; set; }
        public float fBin1Rate { get; set; }
        public float fBin2Rate { get; set; }
        public float fBin3Rate { get; set; }
        public float fBin16Rate { get; set; }
        public float fBin19Rate { get; set; }
        public float fBin25Rate { get; set; }
        public float fBin30Rate { get; set; }
        public float fBin34Rate { get; set; }
        public float fBin35Rate { get; set; }
        public float fBin36Rate { get; set; }
        public float fBin39Rate { get; set; }
        public float fBin44Rate { get; set; }
        public float fBin45Rate { get; set; }
        public float fBin49Rate { get; set; }
        public float fBin62Rate { get; set; }
        public float fBin65Rate { get; set; }
        public float fBin66Rate { get; set; }
        public float fBin69Rate { get; set; }
        public float fBin76Rate { get; set; }
        public float fBin80Rate { get; set; }
        public float fBin89Rate { get; set; }
        public float fBin93Rate { get; set; }
        public float fBin94Rate { get; set; }
        public float fBin95Rate { get; set; }
        public float fBin96Rate { get; set; }
        public float fBin97Rate { get; set; }
        public float fBin98Rate { get; set; }
        public float fBin99Rate { get; set; }
        public float fBin100Rate { get; set; }
        public float fBin122Rate { get; set; }
        public float fBin209Rate { get; set; }

        /// <summary>
        /// Text view of the baud rate. Reading it gives the plain integer text, for example 115200
        /// reads as "115200".
        /// </summary>
        public string sBaudRate
        {
            get { return iBaudRate.ToString(); }
            // int.Parse uses the current culture and throws rather than falling back to a default.
            // A null value raises ArgumentNullException, text such as "fast" or "" raises
            // FormatException, and a number beyond the int range raises OverflowException. In each
            // case iBaudRate keeps its old value.
            set { iBaudRate = int.Parse(value); }
        }

        /// <summary>
        /// Every rate label property follows this pattern. The getter formats the float with
        /// sGetPortRate, and the setter parses the text with fSetPortRate. For example, setting " 5
        /// hz " stores 5f, and reading it back gives "5 Hz". An unknown label is stored as 0, so a
        /// typo silently turns the message off instead of raising an error.
        /// </summary>
        public string sGGARate
        {
            get { return sGetPortRate(fGGARate); }
            set { fGGARate = fSetPortRate(value); }
        }

        /// <summary>
        /// The setter accepts any letter case and surrounding spaces, but the space between the
        /// number and the unit must be exactly one.
        /// </summary>
        public string sGLLRate
        {
            get { return sGetPortRate(fGLLRate); }
            set { fGLLRate = fSetPortRate(value); }
        }
        public string sGNSRate
        {
            get { return sGetPortRate(fGNSRate); }
            set { fGNSRate = fSetPortRate(value); }
        }
        public string sGRSRate
        {
            get { return sGetPortRate(fGRSRate); }
            set { fGRSRate = fSetPortRate(value); }
        }
        public string sGSARate
        {
            get { return sGetPortRate(fGSARate); }
            set { fGSARate = fSetPortRate(value); }
        }
        public string sGSTRate
        {
            get { return sGetPortRate(fGSTRate); }
            set { fGSTRate = fSetPortRate(value); }
        }
        public string sGSVRate
        {
            get { return sGetPortRate(fGSVRate); }
            set { fGSVRate = fSetPortRate(value); }
        }
        public string sGAGSVRate
        {
            get { return sGetPortRate(fGAGSVRate); }
            set { fGAGSVRate = fSetPortRate(value); }
        }
        public string sRD1Rate
        {
            get { return sGetPortRate(fRD1Rate); }
            set { fRD1Rate = fSetPortRate(value); }
        }
        public string sRMCRate
        {
            get { return sGetPortRate(fRMCRate); }
            set { fRMCRate = fSetPortRate(value); }
        }
        public string sRRERate
        {
            get { return sGetPortRate(fRRERate); }
            set { fRRERate = fSetPortRate(value); }
        }
        public string sVTGRate
        {
            get { return sGetPortRate(fVTGRate); }
            set { fVTGRate = fSetPortRate(value); }
        }
        public string sZDARate
        {
            get { return sGetPortRate(fZDARate); }
            set { fZDARate = fSetPortRate(value); }
        }
        //Proprietary
        public string sHPRRate
        {
            get { return sGetPortRate(fHPRRate); }
            set { fHPRRate = fSetPortRate(value); }
        }
        public string sROTRate
        {
            get { return sGetPortRate(fROTRate); }
            set { fROTRate = fSetPortRate(value); }
        }
        public string sHDTRate
        {
            get { return sGetPortRate(fHDTRate); }
            set { fHDTRate = fSetPortRate(value); }
        }
        public string sHEVRate
        {
            get { return sGetPortRate(fHEVRate); }
            set { fHEVRate = fSetPortRate(value); }
        }
        public string sHDGRate
        {
            get { return sGetPortRate(fHDGRate); }
            set { fHDGRate = fSetPortRate(value); }
        }
        public string sGNGNSRate
        {
            get { return sGetPortRate(fGNGNSRate); }
            set { fGNGNSRate = fSetPortRate(value); }
        }
        public string sGNGSARate
        {
            get { return sGetPortRate(fGNGSARate); }
            set { fGNGSARate = fSetPortRate(value); }
        }
        public string sGBGSVRate
        {
            get { return sGetPortRate(fGBGSVRate); }
            set { fGBGSVRate = fSetPortRate(value); }
        }
        public string sGLGSVRate
        {
            get { return sGetPortRate(fGLGSVRate); }
            set { fGLGSVRate = fSetPortRate(value); }
        }
        public string sRTCM3Rate
        {
            get { return sGetPortRate(fRTCM3Rate); }
            set { fRTCM3Rate = fSetPortRate(value); }
        }
        public string sDFXRate
        {
            get { return sGetPortRate(fDFXRate); }
            set { fDFXRate = fSetPortRate(value); }
        }
        public string sROXRate
        {
            get { return sGetPortRate(fROXRate); }
            set { fROXRate = fSetPortRate(value); }
        }
        public string sCMRRate
        {
            get { return sGetPortRate(fCMRRate); }
            set { fCMRRate = fSetPortRate(value); }
        }
        public string sPASHRRate
        {
            get { return sGetPortRate(fPASHRRate); }
            set { fPASHRRate = fSetPortRate(value); }
        }
        public string sPTSS1Rate
        {
            get { return sGetPortRate(fPTSS1Rate); }
            set { fPTSS1Rate = fSetPortRate(value); }
        }
        public string sRTKSTATRate
        {
            get { return sGetPortRate(fRTKSTATRate); }
            set { fRTKSTATRate = fSetPortRate(value); }
        }
        public string sATTSTATRate
        {
            get { return sGetPortRate(fATTSTATRate); }
            set { fATTSTATRate = fSetPortRate(value); }
        }
        public string sGBSRate
        {
            get { return sGetPortRate(fGBSRate); }
            set { fGBSRate = fSetPortRate(value); }
        }
        public string sALMRate
        {
            get { return sGetPortRate(fALMRate); }
            set { fALMRate = fSetPortRate(value); }
        }
        public string sDTMRate
        {
            get { return sGetPortRate(fDTMRate); }
            set { fDTMRate = fSetPortRate(value); }
        }
        public string sHDMRate
        {
            get { return sGetPortRate(fHDMRate); }
            set { fHDMRate = fSetPortRate(value); }
        }
        public string sRAWRate
        {
            get { return sGetPortRate(fRAWRate); }
            set { fRAWRate = fSetPortRate(value); }
        }
        public string sBin1Rate
        {
            get { return sGetPortRate(fBin1Rate); }
            set { fBin1Rate = fSetPortRate(value); }
        }
        public string sBin2Rate
        {
            get { return sGetPortRate(fBin2Rate); }
            set { fBin2Rate = fSetPortRate(value); }
        }
        public string sBin3Rate
        {
            get { return sGetPortRate(fBin3Rate); }
            set { fBin3Rate = fSetPortRate(value); }
        }
        public string sBin16Rate
        {
            get { return sGetPortRate(fBin16Rate); }
            set { fBin16Rate = fSetPortRate(value); }
        }
        public string sBin19Rate
        {
            get { return sGetPortRate(fBin19Rate); }
            set { fBin19Rate = fSetPortRate(value); }
        }
        public string sBin25Rate
        {
            get { return sGetPortRate(fBin25Rate); }
            set { fBin25Rate = fSetPortRate(value); }
        }
        public string sBin30Rate
        {
            get { return sGetPortRate(fBin30Rate); }
            set { fBin30Rate = fSetPortRate(value); }
        }
        public string sBin34Rate
        {
            get { return sGetPortRate(fBin34Rate); }
            set { fBin34Rate = fSetPortRate(value); }
        }
        public string sBin35Rate
        {
            get { return sGetPortRate(fBin35Rate); }
            set { fBin35Rate = fSetPortRate(value); }
        }
        public string sBin36Rate
        {
            get { return sGetPortRate(fBin36Rate); }
            set { fBin36Rate = fSetPortRate(value); }
        }
        public string sBin39Rate
        {
            get { return sGetPortRate(fBin39Rate); }
            set { fBin39Rate = fSetPortRate(value); }
        }
        public string sBin44Rate
        {
            get { return sGetPortRate(fBin44Rate); }
            set { fBin44Rate = fSetPortRate(value); }
        }
        public string sBin45Rate
        {
            get { return sGetPortRate(fBin45Rate); }
            set { fBin45Rate = fSetPortRate(value); }
        }
        public string sBin49Rate
        {
            get { return sGetPortRate(fBin49Rate); }
            set { fBin49Rate = fSetPortRate(value); }
        }
        public string sBin62Rate
        {
            get { return sGetPortRate(fBin62Rate); }
            set { fBin62Rate = fSetPortRate(value); }
        }
        public string sBin65Rate
        {
            get { return sGetPortRate(fBin65Rate); }
            set { fBin65Rate = fSetPortRate(value); }
        }
        public string sBin66Rate
        {
            get { return sGetPortRate(fBin66Rate); }
            set { fBin66Rate = fSetPortRate(value); }
        }
        public string sBin69Rate
        {
            get { return sGetPortRate(fBin69Rate); }
            set { fBin69Rate = fSetPortRate(value); }
        }
        public string sBin76Rate
        {
            get { return sGetPortRate(fBin76Rate); }
            set { fBin76Rate = fSetPortRate(value); }
        }
        public string sBin80Rate
        {
            get { return sGetPortRate(fBin80Rate); }
            set { fBin80Rate = fSetPortRate(value); }
        }
        public string sBin89Rate
        {
            get { return sGetPortRate(fBin89Rate); }
            set { fBin89Rate = fSetPortRate(value); }
        }
        public string sBin93Rate
        {
            get { return sGetPortRate(fBin93Rate); }
            set { fBin93Rate = fSetPortRate(value); }
        }
        public string sBin94Rate
        {
            get { return sGetPortRate(fBin94Rate); }
            set { fBin94Rate = fSetPortRate(value); }
        }
        public string sBin95Rate
        {
            get { return sGetPortRate(fBin95Rate); }
            set { fBin95Rate = fSetPortRate(value); }
        }
        public string sBin96Rate
        {
            get { return sGetPortRate(fBin96Rate); }
            set { fBin96Rate = fSetPortRate(value); }
        }
        public string sBin97Rate
        {
            get { return sGetPortRate(fBin97Rate); }
            set { fBin97Rate = fSetPortRate(value); }
        }
        public string sBin98Rate
        {
            get { return sGetPortRate(fBin98Rate); }
            set { fBin98Rate = fSetPortRate(value); }
        }
        public string sBin99Rate
        {
            get { return sGetPortRate(fBin99Rate); }
            set { fBin99Rate = fSetPortRate(value); }
        }
        public string sBin100Rate
        {
            get { return sGetPortRate(fBin100Rate); }
            set { fBin100Rate = fSetPortRate(value); }
        }
        public string sBin122Rate
        {
            get { return sGetPortRate(fBin122Rate); }
            set { fBin122Rate = fSetPortRate(value); }
        }
        public string sBin209Rate
        {
            get { return sGetPortRate(fBin209Rate); }
            // Reading a rate that is not in the lookup table gives "". Writing that "" back stores
            // 0, so a read-then-write round trip turns an unlisted rate off.
            set { fBin209Rate = fSetPortRate(value); }
        }

        /// <summary>
        /// Delegates to Initialize, so a new object starts with baud rate 0 and every listed
        /// message turned off.
        /// </summary>
        public PortDataConfig()
        {
            Initialize();
        }

        /// <summary>
        /// Full reset, which clears the baud rate as well as the message rates.
        /// </summary>
        public void Initialize()
        {
            Initialize(true);
        }

        /// <summary>
        /// Passing false keeps the current baud rate and resets only the message rates. This lets a
        /// caller clear the output schedule without changing the port speed.
        /// </summary>
        public void Initialize(bool ClearBaudRate)
        {
            // When the flag is false the branch is skipped, and iBaudRate keeps whatever value it
            // already held.
            if(ClearBaudRate == true)
            {
                iBaudRate = 0;
            }
            // Zero is the value that sGetPortRate shows as "Off" and that fSetPortRate returns for
            // "OFF" or unknown text. After this reset every rate listed here reads as "Off".
            fGGARate = 0;
            fGLLRate = 0;
            fGNSRate = 0;
            fGRSRate = 0;
            fGSARate = 0;
            fGSTRate = 0;
            fGSVRate = 0;
            fGAGSVRate = 0;
            fGNGSVRate = 0;
            fRD1Rate = 0;
            fRMCRate = 0;
            fRRERate = 0;
            fVTGRate = 0;
            fZDARate = 0;
            //Proprietary
            fHPRRate = 0;
            fROTRate = 0;
            fHDTRate = 0;
            fHEVRate = 0;
            fHDGRate = 0;
            fGNGNSRate = 0;
            fGNGSARate = 0;
            fGBGSVRate = 0;
            fGLGSVRate = 0;
            fRTCM3Rate = 0;
            fDFXRate = 0;
            fROXRate = 0;
            fCMRRate = 0;
            fPTSS1Rate = 0;
            fRTKSTATRate = 0;
            fATTSTATRate = 0;
            fPASHRRate = 0;
            fGBSRate = 0;
            fALMRate = 0;
            fDTMRate = 0;
            fHDMRate = 0;
            fRAWRate = 0;
            fBin1Rate = 0;
            fBin2Rate = 0;
            fBin3Rate = 0;
            fBin16Rate = 0;
            fBin19Rate = 0;
            fBin25Rate = 0;
            fBin30Rate = 0;
            fBin34Rate = 0;
            fBin35Rate = 0;
            fBin36Rate = 0;
            fBin39Rate = 0;
            fBin44Rate = 0;
            fBin45Rate = 0;
            fBin49Rate = 0;
            fBin62Rate = 0;
            fBin65Rate = 0;
            fBin66Rate = 0;
            fBin69Rate = 0;
            fBin76Rate = 0;
            fBin80Rate = 0;
            fBin89Rate = 0;
            fBin93Rate = 0;
            fBin94Rate = 0;
            fBin95Rate = 0;
            fBin96Rate = 0;
            fBin97Rate = 0;
            fBin98Rate = 0;
            fBin99Rate = 0;
            fBin100Rate = 0;
            fBin122Rate = 0;
            fBin209Rate = 0;
        }

        /// <summary>
        /// Overwrites this object's values with those of inConfig. Every copied member is an int or
        /// float, so the two objects stay independent afterwards. Unlike Initialize(false), the
        /// baud rate is always taken from the source. A null inConfig throws NullReferenceException
        /// on the first assignment, before anything has changed.
        /// </summary>
        public void Copy(PortDataConfig inConfig)
        {
            // The baud rate is copied first, so a null source fails here before any rate is
            // touched, leaving this object unchanged.
            iBaudRate = inConfig.iBaudRate;
            fGGARate = inConfig.fGGARate;
            fGLLRate = inConfig.fGLLRate;
            fGNSRate = inConfig.fGNSRate;
            fGRSRate = inConfig.fGRSRate;
            fGSARate = inConfig.fGSARate;
            fGSTRate = inConfig.fGSTRate;
            fGSVRate = inConfig.fGSVRate;
            fGAGSVRate = inConfig.fGAGSVRate;
            fGNGSVRate = inConfig.fGNGSVRate;
            fRD1Rate = inConfig.fRD1Rate;
            fRMCRate = inConfig.fRMCRate;
            fRRERate = inConfig.fRRERate;
            fVTGRate = inConfig.fVTGRate;
            fZDARate = inConfig.fZDARate;
            // The proprietary rates below are copied in the same order used by Initialize. The
            // order has no effect on the result.
            fHPRRate = inConfig.fHPRRate;
            fROTRate = inConfig.fROTRate;
            fHDTRate = inConfig.fHDTRate;
            fHEVRate = inConfig.fHEVRate;
            fHDGRate = inConfig.fHDGRate;
            fGNGNSRate = inConfig.fGNGNSRate;
            fGNGSARate = inConfig.fGNGSARate;
            fGBGSVRate = inConfig.fGBGSVRate;
            fGLGSVRate = inConfig.fGLGSVRate;
            fRTCM3Rate = inConfig.fRTCM3Rate;
            fDFXRate = inConfig.fDFXRate;
            fROXRate = inConfig.fROXRate;
            fCMRRate = inConfig.fCMRRate;
            fPTSS1Rate = inConfig.fPTSS1Rate;
            fRTKSTATRate = inConfig.fRTKSTATRate;
            fATTSTATRate = inConfig.fATTSTATRate;
            fPASHRRate = inConfig.fPASHRRate;
            fGBSRate = inConfig.fGBSRate;
            fALMRate = inConfig.fALMRate;
            fDTMRate = inConfig.fDTMRate;
            fHDMRate = inConfig.fHDMRate;
            fRAWRate = inConfig.fRAWRate;
            fBin1Rate = inConfig.fBin1Rate;
            fBin2Rate = inConfig.fBin2Rate;
            fBin3Rate = inConfig.fBin3Rate;
            fBin16Rate = inConfig.fBin16Rate;
            fBin19Rate = inConfig.fBin19Rate;
            fBin25Rate = inConfig.fBin25Rate;
            fBin30Rate = inConfig.fBin30Rate;
            fBin34Rate = inConfig.fBin34Rate;
            fBin35Rate = inConfig.fBin35Rate;
            fBin36Rate = inConfig.fBin36Rate;
            fBin39Rate = inConfig.fBin39Rate;
            fBin44Rate = inConfig.fBin44Rate;
            fBin45Rate = inConfig.fBin45Rate;
            fBin49Rate = inConfig.fBin49Rate;
            fBin62Rate = inConfig.fBin62Rate;
            fBin65Rate = inConfig.fBin65Rate;
            fBin66Rate = inConfig.fBin66Rate;
            fBin69Rate = inConfig.fBin69Rate;
            fBin76Rate = inConfig.fBin76Rate;
            fBin80Rate = inConfig.fBin80Rate;
            fBin89Rate = inConfig.fBin89Rate;
            fBin93Rate = inConfig.fBin93Rate;
            fBin94Rate = inConfig.fBin94Rate;
            fBin95Rate = inConfig.fBin95Rate;
            fBin96Rate = inConfig.fBin96Rate;
            fBin97Rate = inConfig.fBin97Rate;
            fBin98Rate = inConfig.fBin98Rate;
            fBin99Rate = inConfig.fBin99Rate;
            fBin100Rate = inConfig.fBin100Rate;
            fBin122Rate = inConfig.fBin122Rate;
            fBin209Rate = inConfig.fBin209Rate;
        }

        /// <summary>
        /// Turns a rate in messages per second into its display label by exact float equality,
        /// checked top to bottom. Slow rates become a period in seconds, for example 0.25 gives
        /// 1/0.25 = 4, so "4 sec". Rates of 1 and above become a frequency, for example 5 gives "5
        /// Hz". Any value not in the list, such as 3 or 0.3f, falls through and returns "".
        /// </summary>
        private string sGetPortRate(float fRate)
        {
            // Both positive and negative zero compare equal to 0 here, so either one reads as
            // "Off".
            if (fRate == 0) { return "Off"; }
            // The comparison is exact. It matches because fSetPortRate stores this same 0.1f
            // literal, so a value that reached 0.1 by some other float arithmetic could still miss
            // this branch and read as "".
            if (fRate == 0.1f) { return "10 sec"; }
            if (fRate == 0.2f) { return "5 sec"; }
            if (fRate == 0.25f) { return "4 sec"; }
            if (fRate == 0.5f) { return "2 sec"; }
            if (fRate == 1f) { return "1 Hz"; }
            if (fRate == 2f) { return "2 Hz"; }
            if (fRate == 4f) { return "4 Hz"; }
            if (fRate == 5f) { return "5 Hz"; }
            // The integer literal is promoted to float before the comparison, so the test is
            // exactly 10f, the value fSetPortRate returns for "10 HZ".
            if (fRate == 10) { return "10 Hz"; }
            if (fRate == 20) { return "20 Hz"; }
            if (fRate == 50) { return "50 Hz"; }
            // Reached for any rate outside the twelve supported values. The empty label is not
            // itself in fSetPortRate's table, so writing it back maps to 0.
            return "";
        }

        /// <summary>
        /// Inverse of sGetPortRate. It upper-cases and trims the label, then matches it against a
        /// fixed set of texts and returns the rate in messages per second. For example, "2 sec"
        /// becomes "2 SEC", which maps to 1/2 = 0.5f, and "50 hz" maps to 50f. A null label throws
        /// NullReferenceException at the first call on it.
        /// </summary>
        private float fSetPortRate(string fRate)
        {
            // Only the outer whitespace is removed. "5Hz" or "5  Hz" still fail to match and end
            // at the fallback return of 0.
            fRate = fRate.ToUpper().Trim();
            if (fRate == "OFF") { return 0; }
            // A period of 10 seconds is stored as its frequency, 1/10 = 0.1 messages per second.
            // This is the same literal that sGetPortRate checks, so the value round-trips exactly.
            if (fRate == "10 SEC") { return 0.1f; }
            if (fRate == "5 SEC") { return 0.2f; }
            if (fRate == "4 SEC") { return 0.25f; }
            if (fRate == "2 SEC") { return 0.5f; }
            // From here on the labels are frequencies and map directly to their number, for
            // example "1 HZ" gives 1f.
            if (fRate == "1 HZ") { return 1f; }
            if (fRate == "2 HZ") { return 2f; }
            if (fRate == "4 HZ") { return 4f; }
            if (fRate == "5 HZ") { return 5f; }
            if (fRate == "10 HZ") { return 10f; }
            if (fRate == "20 HZ") { return 20f; }
            if (fRate == "50 HZ") { return 50f; }
            // Any label not matched above, including the empty string that sGetPortRate returns
            // for unlisted rates, is treated as "Off" rather than rejected.
            return 0;
        }
    }
}
