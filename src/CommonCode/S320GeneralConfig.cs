/*
 * Holds an S320 device's settings as mostly string properties, several of them stored as booleans
 * and exposed as YES/NO or ON/OFF text through four private converters at the end of the class.
 * Input text is matched loosely, ignoring case and surrounding spaces, with anything unrecognised
 * counting as false; output text is always upper case, so values read back normalised. Tilt and
 * expiry values are kept as numbers and formatted on read. Initialize sets every value to empty,
 * false or zero, and Copy transfers all values from another instance.
 */
using System;

namespace CommonCode
{
    public class S320GeneralConfig
    {
        /// <summary>
        /// Provides defaultNFI, the number format used to parse the tilt strings.
        /// </summary>
        CommonResources cr = new CommonResources();

        /// <summary>
        /// Backing flags for the YES/NO and ON/OFF string properties below; outside code sees them
        /// only as text.
        /// </summary>
        private bool bS320AuthBT, bS320AuthGSM, bS320AuthUHFRadio, bS320AuthSD, bS320AuthBridge, bS320Buzzer, bS320ResetTiltCalibration;
        public string sGSMMode { get; set; }

        /// <summary>
        /// Any value other than YES, ignoring case and spaces, stores false, so setting "yes" reads
        /// back "YES" and setting "" reads back "NO".
        /// </summary>
        public string S320AuthBT { get { return ConvertBoolToYesNo(this.bS320AuthBT); } set { bS320AuthBT = ConvertYesNoToBool(value); } }
        public string S320AuthGSM { get { return ConvertBoolToYesNo(this.bS320AuthGSM); } set { bS320AuthGSM = ConvertYesNoToBool(value); } }
        public string S320AuthUHFRadio { get { return ConvertBoolToYesNo(this.bS320AuthUHFRadio); } set { bS320AuthUHFRadio = ConvertYesNoToBool(value); } }
        public string S320AuthSD { get { return ConvertBoolToYesNo(this.bS320AuthSD); } set { bS320AuthSD = ConvertYesNoToBool(value); } }
        public string S320AuthBridge { get { return ConvertBoolToYesNo(this.bS320AuthBridge); } set { bS320AuthBridge = ConvertYesNoToBool(value); } }
        /// <summary>
        /// The buzzer and the power states use ON/OFF instead: " on " reads back "ON", and anything
        /// else, including "YES", reads back "OFF".
        /// </summary>
        public string S320Buzzer { get { return ConvertBoolToOnOff(this.bS320Buzzer); } set { bS320Buzzer = ConvertOnOffToBool(value); } }
        public string S320UTCOffset { get; set; }

        /// <summary>
        /// Private, so these power states are reachable only through their ON/OFF string
        /// properties.
        /// </summary>
        private bool bS320PowerstateUHFRadio { get; set; }
        private bool bS320PowerstateGSM { get; set; }
        private bool bS320PowerstateBluetooth { get; set; }
        public string S320PowerstateUHFRadio { get { return ConvertBoolToOnOff(this.bS320PowerstateUHFRadio); } set { bS320PowerstateUHFRadio = ConvertOnOffToBool(value); } }
        public string S320PowerstateGSM { get { return ConvertBoolToOnOff(this.bS320PowerstateGSM); } set { bS320PowerstateGSM = ConvertOnOffToBool(value); } }
        public string S320PowerstateBluetooth { get { return ConvertBoolToOnOff(this.bS320PowerstateBluetooth); } set { bS320PowerstateBluetooth = ConvertOnOffToBool(value); } }

        public int iS320AuthExpiry { get; set; }
        /// <summary>
        /// Read-only view of iS320AuthExpiry. The custom format fills the # positions from the
        /// right and keeps the dashes as literals, so 12345678 becomes "1234-56-78", while 0
        /// becomes "--" because # shows no digit for zero.
        /// </summary>
        public string S320AuthExpiry { get { return String.Format("{0:####-##-##}", iS320AuthExpiry); } }

        public float fS320TiltX { get; set; }
        /// <summary>
        /// Formats with one decimal and the current culture's separator but parses with cr's number
        /// format, so "2" reads back as 2 with one decimal; an unparsable or null string throws and
        /// leaves the float unchanged.
        /// </summary>
        public string S320TiltX { get { return fS320TiltX.ToString("0.0"); } set { fS320TiltX = float.Parse(value, cr.defaultNFI); } }
        public float fS320TiltY { get; set; }
        public string S320TiltY { get { return fS320TiltY.ToString("0.0"); } set { fS320TiltY = float.Parse(value, cr.defaultNFI); } }
        public string S320CalibrateX { get; set; }
        public string S320CalibrateY { get; set; }

        public string S320ResetTiltCalibration { get { return ConvertBoolToYesNo(this.bS320ResetTiltCalibration); } set { bS320ResetTiltCalibration = ConvertYesNoToBool(value); } }

        public string BluetoothName { get; set; }
        public string BluetoothMAC { get; set; }
        public string BluetoothPIN { get; set; }
        public string AccessPointName { get; set; }
        public string AccessPointUsername { get; set; }
        public string AccessPointPassword { get; set; }

        public string RadioVersion { get; set; }
        public string RadioPower { get; set; }
        public string RadioBaseOutput { get; set; }
        public string RadioMode { get; set; }
        public string RadioValidModes { get; set; }
        public string RadioChannel { get; set; }
        public string RadioFrequency { get; set; }
        public string RadioChannelSpacing { get; set; }
        public string GSMIP { get; set; }
        public string GSMStatus { get; set; }
        /// <summary>
        /// Both checks trim RadioVersion and compare its ending case-sensitively against the exact
        /// suffix shown; a null RadioVersion throws, which Initialize avoids by setting it empty.
        /// </summary>
        public bool Is400MHzRadio { get { if (this.RadioVersion.Trim().EndsWith("NanoL400")) return true; else return false; } }
        public bool Is900MHzRadio { get { if (this.RadioVersion.Trim().EndsWith("NANO920A")) return true; else return false; } }

        public string DirectIP { get; set; }
        public string DirectPort { get; set; }
        public string LINKPhoneNumber { get; set; }
        public string LINKNumber1 { get; set; }
        public string LINKNumber2 { get; set; }
        public string LINKNumber3 { get; set; }
        public string LINKName1 { get; set; }
        public string LINKName2 { get; set; }
        public string LINKName3 { get; set; }

        private bool bLinkStatusMessages1 { get; set; }
        private bool bLinkStatusMessages2 { get; set; }
        private bool bLinkStatusMessages3 { get; set; }

        /// <summary>
        /// Same ON/OFF conversion as the power states, so an empty or unknown value reads back
        /// "OFF".
        /// </summary>
        public string LinkStatusMessages1 { get { return this.ConvertBoolToOnOff(this.bLinkStatusMessages1); } set { this.bLinkStatusMessages1 = this.ConvertOnOffToBool(value); } }
        public string LinkStatusMessages2 { get { return this.ConvertBoolToOnOff(this.bLinkStatusMessages2); } set { this.bLinkStatusMessages2 = this.ConvertOnOffToBool(value); } }
        public string LinkStatusMessages3 { get { return this.ConvertBoolToOnOff(this.bLinkStatusMessages3); } set { this.bLinkStatusMessages3 = this.ConvertOnOffToBool(value); } }

        public string NTRIPUsername { get; set; }
        public string NTRIPPassword { get; set; }
        public string NTRIPMountPoint { get; set; }
        public string NTRIPAddress { get; set; }
        public string NTRIPPort { get; set; }
        public string ServerUsername { get; set; }
        public string ServerPassword { get; set; }
        public string ServerMountPoint { get; set; }
        public string ServerAddress { get; set; }
        public string ServerPort { get; set; }

        public S320GeneralConfig()
        {
            // Defaults come from Initialize so they can be reapplied to an existing instance.
            Initialize();
        }

        public void Initialize()
        {
            // Assigning "" through the converted properties stores false, so these read back as
            // "NO" or "OFF", not as empty strings.
            S320AuthBT = "";
            S320AuthGSM = "";
            S320AuthUHFRadio = "";
            S320AuthSD = "";
            S320AuthBridge = "";
            S320Buzzer = "";
            S320UTCOffset = "";
            S320PowerstateUHFRadio = "";
            S320PowerstateGSM = "";
            S320PowerstateBluetooth = "";
            iS320AuthExpiry = 0;
            // Goes through the parsing setter, so fS320TiltX becomes 0.
            S320TiltX = "0";
            S320TiltY = "0";
            BluetoothName = "";
            BluetoothMAC = "";
            BluetoothPIN = "";
            AccessPointName = "";
            AccessPointUsername = "";
            AccessPointPassword = "";
            S320CalibrateX = "";
            S320CalibrateY = "";
            S320ResetTiltCalibration = "";
            RadioVersion = "";
            RadioPower = "";
            RadioBaseOutput = "";
            RadioMode = "";
            RadioValidModes = "";
            RadioChannel = "";
            RadioFrequency = "";
            RadioChannelSpacing = "";
            GSMIP = "";
            GSMStatus = "";
            sGSMMode = "";
            DirectIP = "";
            DirectPort = "";
            LINKPhoneNumber = "";
            LINKNumber1 = "";
            LINKNumber2 = "";
            LINKNumber3 = "";
            LINKName1 = "";
            LINKName2 = "";
            LINKName3 = "";
            LinkStatusMessages1 = "";
            LinkStatusMessages2 = "";
            LinkStatusMessages3 = "";
            NTRIPUsername = "";
            NTRIPPassword = "";
            NTRIPMountPoint = "";
            NTRIPAddress = "";
            NTRIPPort = "";
            ServerUsername = "";
            ServerPassword = "";
            ServerMountPoint = "";
            ServerAddress = "";
            ServerPort = "";
        }

        /// <summary>
        /// Converted flags pass through their string form, which round-trips because each getter
        /// emits exactly the text its setter accepts. The tilt values and the expiry number are
        /// copied as numbers, so no formatting or parsing takes place.
        /// </summary>
        public void Copy(S320GeneralConfig inConfig)
        {
            this.S320AuthBT = inConfig.S320AuthBT;
            this.S320AuthGSM = inConfig.S320AuthGSM;
            this.S320AuthUHFRadio = inConfig.S320AuthUHFRadio;
            this.S320AuthSD = inConfig.S320AuthSD;
            this.S320AuthBridge = inConfig.S320AuthBridge;
            this.S320Buzzer = inConfig.S320Buzzer;
            this.S320UTCOffset = inConfig.S320UTCOffset;
            this.S320PowerstateUHFRadio = inConfig.S320PowerstateUHFRadio;
            this.S320PowerstateGSM = inConfig.S320PowerstateGSM;
            this.S320PowerstateBluetooth = inConfig.S320PowerstateBluetooth;
            this.iS320AuthExpiry = inConfig.iS320AuthExpiry;
            this.fS320TiltX = inConfig.fS320TiltX;
            this.fS320TiltY = inConfig.fS320TiltY;
            this.BluetoothName = inConfig.BluetoothName;
            this.BluetoothMAC = inConfig.BluetoothMAC;
            this.BluetoothPIN = inConfig.BluetoothPIN;
            this.AccessPointName = inConfig.AccessPointName;
            this.AccessPointUsername = inConfig.AccessPointUsername;
            this.AccessPointPassword = inConfig.AccessPointPassword;
            this.S320CalibrateX = inConfig.S320CalibrateX;
            this.S320CalibrateY = inConfig.S320CalibrateY;
            this.S320ResetTiltCalibration = inConfig.S320ResetTiltCalibration;
            this.RadioPower = inConfig.RadioPower;
            this.RadioVersion = inConfig.RadioVersion;
            this.RadioBaseOutput = inConfig.RadioBaseOutput;
            this.RadioMode = inConfig.RadioMode;
            this.RadioValidModes = inConfig.RadioValidModes;
            this.RadioChannel = inConfig.RadioChannel;
            this.RadioFrequency = inConfig.RadioFrequency;
            this.RadioChannelSpacing = inConfig.RadioChannelSpacing;
            this.GSMIP = inConfig.GSMIP;
            this.GSMStatus = inConfig.GSMStatus;
            this.sGSMMode = inConfig.sGSMMode;
            this.DirectIP = inConfig.DirectIP;
            this.DirectPort = inConfig.DirectPort;
            this.LINKPhoneNumber = inConfig.LINKPhoneNumber;
            this.LINKNumber1 = inConfig.LINKNumber1;
            this.LINKNumber2 = inConfig.LINKNumber2;
            this.LINKNumber3 = inConfig.LINKNumber3;
            this.LINKName1 = inConfig.LINKName1;
            this.LINKName2 = inConfig.LINKName2;
            this.LINKName3 = inConfig.LINKName3;
            this.LinkStatusMessages1 = inConfig.LinkStatusMessages1;
            this.LinkStatusMessages2 = inConfig.LinkStatusMessages2;
            this.LinkStatusMessages3 = inConfig.LinkStatusMessages3;
            this.NTRIPUsername = inConfig.NTRIPUsername;
            this.NTRIPPassword = inConfig.NTRIPPassword;
            this.NTRIPAddress = inConfig.NTRIPAddress;
            this.NTRIPMountPoint = inConfig.NTRIPMountPoint;
            this.NTRIPPort = inConfig.NTRIPPort;
            this.ServerUsername = inConfig.ServerUsername;
            this.ServerPassword = inConfig.ServerPassword;
            this.ServerAddress = inConfig.ServerAddress;
            this.ServerMountPoint = inConfig.ServerMountPoint;
            this.ServerPort = inConfig.ServerPort;
        }

        /// <summary>
        /// Output half of the YES/NO pair; it returns only the two words ConvertYesNoToBool maps
        /// back to the same bool.
        /// </summary>
        private string ConvertBoolToYesNo(Boolean input)
        {
            if (input) return "YES";
            else return "NO";
        }

        /// <summary>
        /// Compares the upper-cased, trimmed input with "YES"; any other text gives false, and a
        /// null input throws because ToUpper is called on it.
        /// </summary>
        private bool ConvertYesNoToBool(string input)
        {
            if (input.ToUpper().Trim() == "YES") return true;
            else return false;
        }

        /// <summary>
        /// Same rule with "ON"; this pair serves the buzzer, the power states and the link status
        /// messages.
        /// </summary>
        private bool ConvertOnOffToBool(string input)
        {
            if (input.ToUpper().Trim() == "ON") return true;
            else return false;
        }

        /// <summary>
        /// Output half of the ON/OFF pair, producing only text that ConvertOnOffToBool maps back to
        /// the same bool.
        /// </summary>
        private string ConvertBoolToOnOff(Boolean input)
        {
            if (input) return "ON";
            else return "OFF";
        }
    }
}
