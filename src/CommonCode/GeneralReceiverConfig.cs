/*
 * Holds one receiver's configuration as a flat set of string and boolean properties, plus a list
 * of SIGNAL_PACK entries. Several properties translate between a stored form and a display form,
 * such as SBAS PRN groups, altitude-aiding labels and numeric strings parsed with the number
 * format from cr. DiffType can be overridden by state read from GPSDatabase.Instance. PPSFreq and
 * PPSWidth are the only setters with side effects: they write to the device through the connection
 * stored by SetCurrentConnnection, so that call must come first. Initialize resets values to
 * defaults, and Copy transfers another instance's values without touching the connection or
 * sending commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;


namespace CommonCode
{
    public class GeneralReceiverConfig
    {
        /// <summary>
        /// Supplies defaultNFI, the number format used by the string-to-number setters here other
        /// than the two PPS setters.
        /// </summary>
        CommonResources cr = new CommonResources();
        /// <summary>
        /// Set only through SetCurrentConnnection and null until then; neither Initialize nor Copy
        /// changes it.
        /// </summary>
        private SerialConnection _myConnection;
        /// <summary>
        /// Initialize replaces this with a new empty list, and Copy fills it with newly created
        /// entries rather than the source's own.
        /// </summary>
        public List<SIGNAL_PACK> SignalGetList;

        /// <summary>
        /// Both start empty; the DiffType setter relies on the empty value to tell a first
        /// assignment from a change.
        /// </summary>
        private string _myDiffSource = "";
        private string _myDiffType = "";


        public SerialConnection SerialConnection
        {
            get
            {
                return _myConnection;
            }
        }

        /// <summary>
        /// Unlike the GNSSOut and RTCM3 flags further down, IncludeROX through IncludeEDIF are not
        /// reset by Initialize, though Copy does transfer them.
        /// </summary>
        public bool IncludeROX { get; set; }
        public bool IncludeCMR { get; set; }
        public bool IncludeSBAS { get; set; }
        public bool IncludeDFX { get; set; }
        public bool IncludeRTCM2 { get; set; }
        public bool IncludeRTCM_23 { get; set; }
        public bool IncludeRTCM3 { get; set; }
        public bool IncludeLBAND { get; set; }
        public bool IncludeATLAS { get; set; }
        public bool IncludeBEIDOU { get; set; }
        public bool IncludeEDIF { get; set; }
        public bool IncludeGNSSOut_GPS { get; set; }
        public bool IncludeGNSSOut_GLONASS { get; set; }
        public bool IncludeGNSSOut_GALILEO { get; set; }
        public bool IncludeGNSSOut_BeiDou { get; set; }
        public bool IncludeRTCM3_1004 { get; set; }
        public bool IncludeRTCM3_1005 { get; set; }
        public bool IncludeRTCM3_1006 { get; set; }
        public bool IncludeRTCM3_1007 { get; set; }
        public bool IncludeRTCM3_1008 { get; set; }
        public bool IncludeRTCM3_1012 { get; set; }
        public bool IncludeRTCM3_1019 { get; set; }
        public bool IncludeRTCM3_1020 { get; set; }
        public bool IncludeRTCM3_4011 { get; set; }
        public bool IncludeRTCM3_1033 { get; set; }
        public bool IncludeRTCM3_1104 { get; set; }
        public bool IncludeRTCM3_MSM2 { get; set; }
        public bool IncludeRTCM3_MSM3 { get; set; }
        public bool IncludeRTCM3_MSM4 { get; set; }

        /// <summary>
        /// Must be called before PPSFreq or PPSWidth is assigned, because those setters write
        /// through this connection.
        /// </summary>
        public void SetCurrentConnnection(SerialConnection currentConnect)
        {
            _myConnection = currentConnect;
        }

        public int iCurrentBaudRate { get; set; }
        public int iMaskAngle { get; set; }
        /// <summary>
        /// The setter parses with cr's number format and has no catch, so "10" sets iMaskAngle to
        /// 10, while a non-integer or null string throws.
        /// </summary>
        public string MaskAngle { get { return this.iMaskAngle.ToString(); } set { iMaskAngle = int.Parse(value, cr.defaultNFI); } }

        /// <summary>
        /// Assigning these fields directly, as Initialize and Copy do, sends nothing to the device;
        /// only the PPSFreq and PPSWidth setters do.
        /// </summary>
        public float fPPSFreq = 1;
        public float fPPSWidth = 1;
        public string PPSFreq
        {
            get
            {
                return this.fPPSFreq.ToString();
            }
            set
            {
                try
                {
                    // Parsed with the current culture, unlike the other numeric setters here;
                    // because the assignment comes after the parse, a parse failure leaves
                    // fPPSFreq unchanged.
                    float testFloat = float.Parse(value);
                    this.fPPSFreq = testFloat;

                    // Writes the value with one decimal in invariant culture, so 5 goes out as
                    // "$JPPS,FREQ,5.0". After a 75 ms pause it sends the bare command. If
                    // SerialConnection is null or a write throws, the empty catch swallows the
                    // exception after fPPSFreq has already changed.
                    this.SerialConnection.Configurator.WriteLineOutSide("$JPPS,FREQ," + testFloat.ToString("0.0", CultureInfo.InvariantCulture));
                    Thread.Sleep(75);
                    this.SerialConnection.Configurator.WriteLineOutSide("$JPPS,FREQ");
                }
                catch
                {

                }
            }
        }

        public string PPSWidth
        {
            get
            {
                return this.fPPSWidth.ToString();
            }
            set
            {
                try
                {
                    float testFloat = float.Parse(value);
                    this.fPPSWidth = testFloat;
                    
                    // Same sequence as PPSFreq but with three decimals, so 0.5 goes out as
                    // "$JPPS,WIDTH,0.500"; failures are likewise swallowed after fPPSWidth is
                    // updated.
                    this.SerialConnection.Configurator.WriteLineOutSide("$JPPS,WIDTH," + testFloat.ToString("0.000", CultureInfo.InvariantCulture));
                    Thread.Sleep(75);
                    this.SerialConnection.Configurator.WriteLineOutSide("$JPPS,WIDTH");
                }
                catch
                {

                }
            }
        }
        public string FrequencyBitRate { get; set; }
        public string MaxDiffAge { get; set; }
        public string Thisport { get; set; }

        public string DiffSource
        {
            get
            {
                return _myDiffSource;
            }
            set
            {
                // Only the exact string "WAAS" is stored as "SBAS"; every other value is kept as
                // given.
                if (value == "WAAS")
                    _myDiffSource = "SBAS";
                else
                    _myDiffSource = value;
            }
        }
        public string DiffType
        {
            get
            {
                // When NavMode is 10 to 13 inclusive and AuthorizedAtlasOverLBAND is true, the
                // getter reports "aRTK" whatever was stored, so Copy reads _myDiffType to get the
                // stored value.
                if (GPSDatabase.Instance.NavMode >= 10 && GPSDatabase.Instance.NavMode <= 13 && GPSDatabase.Instance.AuthorizedAtlasOverLBAND)
                    return "aRTK";
                else
                    return _myDiffType;
            }
            set
            {
                // Assigning the current value does nothing. A change sets DiffTypeChanged only
                // when the old value was non-empty, so the first assignment after Initialize is
                // not counted as a change. The flag is never cleared here, only by Initialize or
                // Copy.
                if (_myDiffType != value)
                {
                    if (_myDiffType != "")
                        this.DiffTypeChanged = true;
                    _myDiffType = value;
                }
            }
        }

        public bool DiffTypeChanged { get; set; }
        public string DiffMode { get; set; }
        public string SmoothingTime { get; set; }
        public string GGAALLGNSSNMEA { get; set; }
        public string BaseMode { get; set; }
        public string FixedLocationMode { get; set; }
        public string ForestMode { get; set; }
        public string GlofixMode { get; set; }
        public string GPSOnlyMode { get; set; }
        public string L1OnlyMode { get; set; }
        public string MixedMode { get; set; }
        public string NullNMEAMode { get; set; }
        public string SBASNoRTKMode { get; set; }
        public string SBASRMode { get; set; }
        public string SuretrackMode { get; set; }
        public string TimekeepMode { get; set; }
        public string TunnelMode { get; set; }
        public string WidesearchMode { get; set; }
        public string GloOFFMode { get; set; }
        public string CMRPlusMode { get; set; }
        public string GpsOFFMode { get; set; }
        public string B3OFFMode { get; set; }
        public string BdsOFFMode { get; set; }
        public string GalileoOFFMode { get; set; }
        public string SurveyMode { get; set; }
        public string StrictRTKMode { get; set; }
        public string Decimals { get; set; }
        public string Limit { get; set; }
        public string AltitudeAiding { get; set; }
        public string AidingNumericalValue { get; set; }

        public string SBASPRNS { get; set; }
        public string SBASSelectedPRN
        {
            get
            {
                // Builds the display text from SBASPRNS by substring search: a trailing ", AUTO"
                // if AUTO appears, then the first PRN group matched, checked in the order WAAS,
                // EGNOS, GAGAN, MSAS.
                string Add = "";

                if (this.SBASPRNS.Contains("AUTO"))
                    Add = ", AUTO";

                // Any one PRN of a group selects the whole group, so "120,AUTO" yields "EGNOS:
                // 120, 124, 126, 136, AUTO". With no PRN match the result falls back to "AUTO" or
                // "". A null SBASPRNS would throw, which Initialize prevents by setting it empty.
                if (this.SBASPRNS.Contains("133") || this.SBASPRNS.Contains("135") || this.SBASPRNS.Contains("138"))
                    return "WAAS: 133, 135, 138" + Add;
                else if (this.SBASPRNS.Contains("120") || this.SBASPRNS.Contains("124") || this.SBASPRNS.Contains("126") || this.SBASPRNS.Contains("136"))
                    return "EGNOS: 120, 124, 126, 136" + Add;
                else if (this.SBASPRNS.Contains("127") || this.SBASPRNS.Contains("128"))
                    return "GAGAN: 127, 128" + Add;
                else if (this.SBASPRNS.Contains("129") || this.SBASPRNS.Contains("137"))
                    return "MSAS: 129, 137" + Add;
                else if (this.SBASPRNS.Contains("AUTO"))
                    return "AUTO";
                else
                    return "";
            }
            set
            {
                string Add = "";
                // When AUTO appears, SBASPRNS is first set to "AUTO", which stands if no group
                // matches. A matching group then overwrites it with the full list plus ",AUTO", so
                // "WAAS: 133, 135, 138, AUTO" becomes "133,135,138,AUTO".
                if (value.Contains("AUTO"))
                {
                    Add = ",AUTO";
                    this.SBASPRNS = "AUTO";
                }
                // If the value holds neither AUTO nor any listed PRN, SBASPRNS keeps its previous
                // contents.
                if (value.Contains("133") || value.Contains("135") || value.Contains("138"))
                    SBASPRNS = "133,135,138" + Add;
                else if (value.Contains("120") || value.Contains("124") || value.Contains("126") || value.Contains("136"))
                    SBASPRNS = "120,124,126,136" + Add;
                else if (value.Contains("127") || value.Contains("128"))
                    SBASPRNS = "127,128" + Add;
                else if (value.Contains("129") || value.Contains("137"))
                    SBASPRNS = "129,137" + Add;
            }
        }

        public string BindAltitudeAiding
        {
            get
            {
                // Maps stored codes to display labels; SATS with AidingNumericalValue "4" is
                // tested before plain SATS so that it reads as "AUTO 2D/3D", and unknown codes
                // give "".
                if (this.AltitudeAiding == "NEVER")
                    return "NEVER (3D ONLY)";
                else if (this.AltitudeAiding == "SATS" && this.AidingNumericalValue == "4")
                    return "AUTO 2D/3D";
                else if (this.AltitudeAiding == "SATS")
                    return "SATS";
                else if (this.AltitudeAiding == "SOMETIMES")
                    return "SOMETIMES (PDOP)";
                else if (this.AltitudeAiding == "ALWAYS")
                    return "ALWAYS (ELL HGT)";
                else
                    return "";
            }
            set
            {
                // Prefix matching lets each label the getter produces round-trip, so "AUTO 2D/3D"
                // stores SATS with "4". Every branch also sets AidingNumericalValue so no stale
                // value survives, and unrecognised text clears both. A null value throws.
                if (value.StartsWith("NEVER"))
                {
                    this.AltitudeAiding = "NEVER";
                    this.AidingNumericalValue = "";
                }
                else if (value.StartsWith("AUTO"))
                {
                    this.AltitudeAiding = "SATS";
                    this.AidingNumericalValue = "4";
                }
                else if (value.StartsWith("SATS"))
                {
                    this.AltitudeAiding = "SATS";
                    this.AidingNumericalValue = "";
                }
                else if (value.StartsWith("SOMETIMES"))
                {
                    this.AltitudeAiding = "SOMETIMES";
                    this.AidingNumericalValue = "";
                }
                else if (value.StartsWith("ALWAYS"))
                {
                    this.AltitudeAiding = "ALWAYS";
                    this.AidingNumericalValue = "";
                }
                else
                {
                    this.AltitudeAiding = "";
                    this.AidingNumericalValue = "";
                }
            }
        }
        public string AirMode { get; set; }
        public float fApproximateLatitude { get; set; }
        /// <summary>
        /// These setters parse with cr's number format and have no catch, so an unparsable or null
        /// string throws and leaves the float unchanged.
        /// </summary>
        public string ApproximateLatitude { get { return this.fApproximateLatitude.ToString(cr.defaultNFI); } set { fApproximateLatitude = float.Parse(value, cr.defaultNFI); } }
        public float fApproximateLongitude { get; set; }
        public string ApproximateLongitude { get { return this.fApproximateLongitude.ToString(cr.defaultNFI); } set { fApproximateLongitude = float.Parse(value, cr.defaultNFI); } }
        /// <summary>
        /// Private, so outside code reaches it only as the FrequencySetup string; Copy can still
        /// read it on another instance because access is checked per class.
        /// </summary>
        private float fFrequencySetup { get; set; }
        public string FrequencySetup { get { return this.fFrequencySetup.ToString(cr.defaultNFI); } set { fFrequencySetup = float.Parse(value, cr.defaultNFI); } }

        public GeneralReceiverConfig()
        {
            // Defaults are applied through Initialize so the same reset can be repeated later on
            // an existing instance.
            Initialize();
        }
        /// <summary>
        /// Resets mode flags to "NO", most other strings to "", numbers to zero except the PPS
        /// values, which go to 1, and the GNSSOut and RTCM3 flags to false.
        /// </summary>
        public void Initialize()
        {
            Decimals = "";
            ForestMode = "NO";
            NullNMEAMode = "NO";
            Limit = "";
            iCurrentBaudRate = 0;
            MaxDiffAge = "";
            iMaskAngle = 0;
            // Plain field assignments, so resetting the PPS values sends no command to the device.
            fPPSFreq = 1;
            fPPSWidth = 1;
            FrequencyBitRate = "";
            Thisport = "";
            DiffSource = "";
            // Going through the DiffType setter can raise DiffTypeChanged when a value was stored
            // before, which is why DiffTypeChanged is reset further down.
            DiffType = "";
            DiffMode = "";
            SmoothingTime = "";
            TunnelMode = "NO";
            MixedMode = "NO";
            SBASRMode = "NO";
            TimekeepMode = "NO";
            GPSOnlyMode = "NO";
            GGAALLGNSSNMEA = "NO";
            BaseMode = "";
            GlofixMode = "NO";
            FixedLocationMode = "NO";
            L1OnlyMode = "NO";
            SBASNoRTKMode = "NO";
            SuretrackMode = "NO";
            WidesearchMode = "NO";
            GloOFFMode = "NO";
            CMRPlusMode = "NO";
            GpsOFFMode = "NO";
            B3OFFMode = "NO";
            BdsOFFMode = "NO";
            GalileoOFFMode = "NO";
            SurveyMode = "NO";
            StrictRTKMode = "NO";
            AltitudeAiding = "";
            AidingNumericalValue = "";
            AirMode = "";
            fApproximateLatitude = 0;
            fApproximateLongitude = 0;
            fFrequencySetup = 0;
            // Must stay after the DiffType reset above, since that reset can set this flag.
            DiffTypeChanged = false;
            SBASPRNS = "";
            IncludeGNSSOut_GPS = false;
            IncludeGNSSOut_GLONASS = false;
            IncludeGNSSOut_GALILEO = false;
            IncludeGNSSOut_BeiDou = false;
            IncludeRTCM3_1004 = false;
            IncludeRTCM3_1005 = false;
            IncludeRTCM3_1006 = false;
            IncludeRTCM3_1007 = false;
            IncludeRTCM3_1008 = false;
            IncludeRTCM3_1012 = false;
            IncludeRTCM3_1019 = false;
            IncludeRTCM3_1020 = false;
            IncludeRTCM3_4011 = false;
            IncludeRTCM3_1033 = false;
            IncludeRTCM3_1104 = false;
            IncludeRTCM3_MSM2 = false;
            IncludeRTCM3_MSM3 = false;
            IncludeRTCM3_MSM4 = false;

            // A new list rather than Clear, so a list obtained earlier from this field keeps its
            // entries.
            SignalGetList = new List<SIGNAL_PACK>();
        }

        /// <summary>
        /// Copies every setting from inConfig except the serial connection. The PPS values are
        /// copied as fields, so no device commands are sent.
        /// </summary>
        public void Copy(GeneralReceiverConfig inConfig)
        {
            this.Decimals = inConfig.Decimals;
            this.ForestMode = inConfig.ForestMode;
            this.NullNMEAMode = inConfig.NullNMEAMode;
            this.Limit = inConfig.Limit;
            this.iCurrentBaudRate = inConfig.iCurrentBaudRate;
            this.MaxDiffAge = inConfig.MaxDiffAge;
            this.iMaskAngle = inConfig.iMaskAngle;
            this.fPPSFreq = inConfig.fPPSFreq;
            this.fPPSWidth = inConfig.fPPSWidth;
            this.FrequencyBitRate = inConfig.FrequencyBitRate;
            this.Thisport = inConfig.Thisport;
            this.DiffSource = inConfig.DiffSource;
            // Reads the backing field to skip the aRTK override in the DiffType getter; any
            // DiffTypeChanged flag this raises is overwritten when DiffTypeChanged is copied
            // below.
            this.DiffType = inConfig._myDiffType;
            this.DiffMode = inConfig.DiffMode;
            this.SmoothingTime = inConfig.SmoothingTime;
            this.GPSOnlyMode = inConfig.GPSOnlyMode;
            this.TunnelMode = inConfig.TunnelMode;
            this.MixedMode = inConfig.MixedMode;
            this.SBASRMode = inConfig.SBASRMode;
            this.TimekeepMode = inConfig.TimekeepMode;
            this.GGAALLGNSSNMEA = inConfig.GGAALLGNSSNMEA;
            this.BaseMode = inConfig.BaseMode;
            this.GlofixMode = inConfig.GlofixMode;
            this.FixedLocationMode = inConfig.FixedLocationMode;
            this.L1OnlyMode = inConfig.L1OnlyMode;
            this.SBASNoRTKMode = inConfig.SBASNoRTKMode;
            this.SuretrackMode = inConfig.SuretrackMode;
            this.WidesearchMode = inConfig.WidesearchMode;
            this.GloOFFMode = inConfig.GloOFFMode;
            this.CMRPlusMode = inConfig.CMRPlusMode;
            this.GpsOFFMode = inConfig.GpsOFFMode;
            this.B3OFFMode = inConfig.B3OFFMode;
            this.BdsOFFMode = inConfig.BdsOFFMode;
            this.GalileoOFFMode = inConfig.GalileoOFFMode;
            this.SurveyMode = inConfig.SurveyMode;
            this.StrictRTKMode = inConfig.StrictRTKMode;
            this.AltitudeAiding = inConfig.AltitudeAiding;
            this.AidingNumericalValue = inConfig.AidingNumericalValue;
            this.AirMode = inConfig.AirMode;
            this.fApproximateLatitude = inConfig.fApproximateLatitude;
            this.fApproximateLongitude = inConfig.fApproximateLongitude;
            this.fFrequencySetup = inConfig.fFrequencySetup;
            this.DiffTypeChanged = inConfig.DiffTypeChanged;
            this.SBASPRNS = inConfig.SBASPRNS;
            this.IncludeROX = inConfig.IncludeROX;
            this.IncludeCMR = inConfig.IncludeCMR;
            this.IncludeSBAS = inConfig.IncludeSBAS;
            this.IncludeDFX = inConfig.IncludeDFX;
            this.IncludeRTCM2 = inConfig.IncludeRTCM2;
            this.IncludeRTCM_23 = inConfig.IncludeRTCM_23;
            this.IncludeRTCM3 = inConfig.IncludeRTCM3;
            this.IncludeLBAND = inConfig.IncludeLBAND;
            this.IncludeATLAS = inConfig.IncludeATLAS;
            this.IncludeBEIDOU = inConfig.IncludeBEIDOU;
            this.IncludeEDIF = inConfig.IncludeEDIF;
            this.IncludeGNSSOut_GPS = inConfig.IncludeGNSSOut_GPS;
            this.IncludeGNSSOut_GALILEO = inConfig.IncludeGNSSOut_GALILEO;
            this.IncludeGNSSOut_GLONASS = inConfig.IncludeGNSSOut_GLONASS;
            this.IncludeGNSSOut_BeiDou = inConfig.IncludeGNSSOut_BeiDou;
            this.IncludeRTCM3_1004 = inConfig.IncludeRTCM3_1004;
            this.IncludeRTCM3_1005 = inConfig.IncludeRTCM3_1005;
            this.IncludeRTCM3_1006 = inConfig.IncludeRTCM3_1006;
            this.IncludeRTCM3_1007 = inConfig.IncludeRTCM3_1007;
            this.IncludeRTCM3_1008 = inConfig.IncludeRTCM3_1008;
            this.IncludeRTCM3_1012 = inConfig.IncludeRTCM3_1012;
            this.IncludeRTCM3_1019 = inConfig.IncludeRTCM3_1019;
            this.IncludeRTCM3_1020 = inConfig.IncludeRTCM3_1020;
            this.IncludeRTCM3_4011 = inConfig.IncludeRTCM3_4011;
            this.IncludeRTCM3_1033 = inConfig.IncludeRTCM3_1033;
            this.IncludeRTCM3_1104 = inConfig.IncludeRTCM3_1104;
            this.IncludeRTCM3_MSM2 = inConfig.IncludeRTCM3_MSM2;
            this.IncludeRTCM3_MSM3 = inConfig.IncludeRTCM3_MSM3;
            this.IncludeRTCM3_MSM4 = inConfig.IncludeRTCM3_MSM4;

            // Rebuilt entry by entry with new SIGNAL_PACK objects that carry over only bInclude
            // and sName.
            this.SignalGetList.Clear();
            for (int i = 0; i < inConfig.SignalGetList.Count; i++)
            {
                SIGNAL_PACK sp = new SIGNAL_PACK();
                sp.bInclude = inConfig.SignalGetList[i].bInclude;
                sp.sName = inConfig.SignalGetList[i].sName;
                this.SignalGetList.Add(sp);
            }
        }
    }
}
