/*
 * Holds one set of unit settings and attitude readings in a single object. Yes/no options are kept
 * as private bools behind string properties that read "YES"/"NO". Free-form settings are plain
 * strings. Numeric readings are float or double fields with read-only, formatted string views.
 * Initialize resets the state and Copy takes it over from another instance, so both must be
 * updated together when a property is added. Yaw combines this heading with the course held by the
 * GPSDatabase singleton.
 */
using System;

namespace CommonCode
{
    public class VectorConfig
    {
        public string RollConfig
        {
            get;
            set;
        }

        /// <summary>
        /// Maps RollConfig to "Roll"/"Pitch" and back: "YES" in any case reads as "Roll", anything
        /// else as "Pitch". Setting "roll" in any case stores "YES", and any other value stores
        /// "NO". The getter needs RollConfig to be non-null, which Initialize ensures by setting it
        /// to "".
        /// </summary>
        public string BindRollConfig
        {
            get { if (RollConfig.ToUpper() == "YES") return "Roll"; else return "Pitch"; }
            set { if (value.ToUpper() == "ROLL") RollConfig = "YES"; else RollConfig = "NO"; }
        }

        public bool MasterSNR
        {
            get;
            set;
        }

        public bool ValidHeading
        {
            get;
            set;
        }

        public bool HeadingFromGPS
        {
            get;
            set;
        }

        public string PTAU
        {
            get;
            set;
        }

        public string HTAU
        {
            get;
            set;
        }

        public string MSEP
        {
            get;
            set;
        }

        public string CSEP
        {
            get;
            set;
        }

        public string HRTAU
        {
            get;
            set;
        }

        public string SPDTAU
        {
            get;
            set;
        }

        public string HBias
        {
            get;
            set;
        }

        public string PBias
        {
            get;
            set;
        }

        public string COGTAU
        {
            get;
            set;
        }

        public string RAIMHPR
        {
            get;
            set;
        }

        public string RAIMProbHPR
        {
            get;
            set;
        }

        public string RAIMProbFalse
        {
            get;
            set;
        }

        private bool bNMEAHE;
        /// <summary>
        /// The setter accepts exactly "1", "HE" or "YES" (case-sensitive) as true, and anything
        /// else, including "", as false. The getter then gives "HE" or "GP", which Copy feeds back
        /// through the setter without change.
        /// </summary>
        public string NMEAHE
        {
            get { if (bNMEAHE == true) return "HE"; else return "GP"; }
            set { if (value == "1" || value == "HE" || value == "YES") bNMEAHE = true; else bNMEAHE = false; }
        }

        private bool bMoveBase;
        /// <summary>
        /// The yes/no properties below all follow this pattern: the setter trims and upper-cases
        /// its input and stores true only for "YES", so "" or "no" become "NO". A null value throws
        /// NullReferenceException inside ConvertYesNoToBool.
        /// </summary>
        public string MoveBase
        {
            get { return ConvertBoolToYesNo(bMoveBase); }
            set { bMoveBase = ConvertYesNoToBool(value); }
        }


        private bool bHIGHMP;
        public string HIGHMP
        {
            get { return ConvertBoolToYesNo(bHIGHMP); }
            set { bHIGHMP = ConvertYesNoToBool(value); }
        }

        private bool bMovebas;
        public string MOVEBAS
        {
            get { return ConvertBoolToYesNo(bMovebas); }
            set { bMovebas = ConvertYesNoToBool(value); }
        }


        private bool bGyroAid;
        public string GyroAid
        {
            get { return ConvertBoolToYesNo(bGyroAid); }
            set { bGyroAid = ConvertYesNoToBool(value); }
        }


        private bool bExact;
        public string Exact
        {
            get { return ConvertBoolToYesNo(bExact); }
            set { bExact = ConvertYesNoToBool(value); }
        }


        private bool bNegativeTilt;
        public string NegativeTilt
        {
            get { return ConvertBoolToYesNo(bNegativeTilt); }
            set { bNegativeTilt = ConvertYesNoToBool(value); }
        }


        private bool bTiltAid;
        public string TiltAid
        {
            get { return ConvertBoolToYesNo(bTiltAid); }
            set { bTiltAid = ConvertYesNoToBool(value); }
        }


        private bool bFlipBoard;
        public string FlipBoard
        {
            get { return ConvertBoolToYesNo(bFlipBoard); }
            set { bFlipBoard = ConvertYesNoToBool(value); }
        }

        private bool bLevel;
        public string Level
        {
            get { return ConvertBoolToYesNo(bLevel); }
            set { bLevel = ConvertYesNoToBool(value); }
        }



        public float fHeading
        {
            get;
            set;
        }
        /// <summary>
        /// Two decimals with at least one integer digit, e.g. 5.5 gives "5.50" and 0.123 gives
        /// "0.12".
        /// </summary>
        public string Heading
        {
            get { return fHeading.ToString("#0.00"); }
            // Parses with the number format held by cr, so the accepted decimal separator comes
            // from CommonResources, not the current culture. Text that does not parse throws
            // FormatException.
            set { fHeading = float.Parse(value, cr.defaultNFI); }
        }


        public float fHeadingStdev
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only view with three decimals, e.g. 0.0456 gives "0.046". The other
        /// standard-deviation views format the same way.
        /// </summary>
        public string HeadingStdev
        {
            get { return fHeadingStdev.ToString("#0.000"); }
        }


        public double dPitch
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only views of the double readings with two decimals, e.g. -1.234 gives "-1.23".
        /// </summary>
        public string Pitch
        {
            get { return dPitch.ToString("0.00"); }
        }


        public float fPitchStdev
        {
            get;
            set;
        }
        public string PitchStdev
        {
            get { return fPitchStdev.ToString("#0.000"); }
        }

        public double dRoll
        {
            get;
            set;
        }

        public string Roll
        {
            get { return dRoll.ToString("0.00"); }
        }


        public float fRollStdev
        {
            get;
            set;
        }

        public string RollStdev
        {
            get { return fRollStdev.ToString("#0.000"); }
        }


        public double dHeave
        {
            get;
            set;
        }

        public string Heave
        {
            get { return (dHeave.ToString("0.00")); }
        }


        /// <summary>
        /// The signed difference between the GPS course over ground and this heading, wrapped into
        /// the range -180 to 180 degrees.
        /// </summary>
        public string Yaw
        {
            get
            {
                float diff = GPSDatabase.Instance.fCOG - this.fHeading;
                // Differences already inside -180..180 are returned as they are.
                if ((diff >= 0 && diff <= 180) || (diff <= 0 && diff >= -180))
                {
                    return diff.ToString("0.00");
                }
                else if (diff > 180)
                {
                    // E.g. course 350 and heading 10 give 340, which becomes -20.
                    float diffTemp = diff - 360;
                    return diffTemp.ToString("0.00");
                }
                else
                {
                    // E.g. course 10 and heading 350 give -340, which becomes 20. Only a NaN
                    // difference reaches the empty-string branch, because every comparison with
                    // NaN is false.
                    if (diff < -180)
                    {
                        diff += 360;
                        return diff.ToString("0.00");
                    }
                    else return "";
                }
            }
        }


        public float fROT
        {
            get;
            set;
        }

        /// <summary>
        /// Both branches format fROT with two decimals, e.g. 3.456 gives "3.46". The registry
        /// handler's ROTTypeIndex is read on each access.
        /// </summary>
        public string ROT
        {
            get { if (PM3.PocketMaxRegistryHandler.Instance.ROTTypeIndex == 0) { float temp = this.fROT; return temp.ToString("#0.00"); } else { return this.fROT.ToString("#0.00"); } }
        }

        public string N2KMCODE
        {
            get;
            set;
        }

        public string N2KPCODE
        {
            get;
            set;
        }

        public string N2KModel
        {
            get;
            set;
        }

        public string N2KVersion
        {
            get;
            set;
        }

        public string QueryMode
        {
            get;
            set;
        }

        /// <summary>
        /// Initialized before the constructor body runs, so the Heading setter can use its format
        /// as soon as the object exists.
        /// </summary>
        private CommonResources cr = new CommonResources();

        /// <summary>
        /// Runs Initialize so the string settings start as "" instead of null, which keeps getters
        /// such as BindRollConfig from throwing.
        /// </summary>
        public VectorConfig()
        {
            Initialize();
        }
        /// <summary>
        /// Zeroes the numeric readings, clears the flags and sets the string settings to "". Yes/no
        /// properties assigned "" here read back as "NO", and NMEAHE reads back as "GP".
        /// </summary>
        public void Initialize()
        {
            this.HeadingFromGPS = false;
            this.MasterSNR = false;
            this.ValidHeading = false;
            this.fHeading = 0.0F;
            this.fHeadingStdev = 0.0F;
            this.dPitch = 0.0;
            this.fPitchStdev = 0.0F;
            this.dRoll = 0.0;
            this.fRollStdev = 0.0F;
            this.fROT = 0.0F;
            this.dHeave = 0.0;
            this.COGTAU = "";
            this.CSEP = "";
            this.FlipBoard = "";
            this.GyroAid = "";
            this.MoveBase = "";
            this.HBias = "";
            this.HIGHMP = "";
            this.HRTAU = "";
            this.HTAU = "";
            this.Level = "";
            this.MSEP = "";
            this.NegativeTilt = "";
            this.PBias = "";
            this.PTAU = "";
            this.RollConfig = "";
            this.SPDTAU = "";
            this.TiltAid = "";
            this.N2KMCODE = "";
            this.N2KModel = "";
            this.N2KPCODE = "";
            this.N2KVersion = "";
            this.QueryMode = "";
            this.NMEAHE = "";
            this.Exact = "";
            this.RAIMHPR = "";
            this.RAIMProbHPR = "";
            this.RAIMProbFalse = "";
        }

        /// <summary>
        /// Copies the readings and settings from inConfig. The yes/no properties and NMEAHE pass
        /// through their string forms, which their setters parse back to the same bools. A null
        /// inConfig throws on the first access.
        /// </summary>
        public void Copy(VectorConfig inConfig)
        {
            this.HeadingFromGPS = inConfig.HeadingFromGPS;
            this.MasterSNR = inConfig.MasterSNR;
            this.ValidHeading = inConfig.ValidHeading;
            this.fHeading = inConfig.fHeading;
            this.fHeadingStdev = inConfig.fHeadingStdev;
            this.fPitchStdev = inConfig.fPitchStdev;
            this.fRollStdev = inConfig.fRollStdev;
            this.MOVEBAS = inConfig.MOVEBAS;
            this.fROT = inConfig.fROT;
            this.COGTAU = inConfig.COGTAU;
            this.CSEP = inConfig.CSEP;
            this.MoveBase = inConfig.MoveBase;
            this.FlipBoard = inConfig.FlipBoard;
            this.GyroAid = inConfig.GyroAid;
            this.HBias = inConfig.HBias;
            this.dHeave = inConfig.dHeave;
            this.HIGHMP = inConfig.HIGHMP;
            this.HRTAU = inConfig.HRTAU;
            this.HTAU = inConfig.HTAU;
            this.Level = inConfig.Level;
            this.MSEP = inConfig.MSEP;
            this.NegativeTilt = inConfig.NegativeTilt;
            this.PBias = inConfig.PBias;
            this.dPitch = inConfig.dPitch;
            this.PTAU = inConfig.PTAU;
            this.dRoll = inConfig.dRoll;
            this.RollConfig = inConfig.RollConfig;
            this.SPDTAU = inConfig.SPDTAU;
            this.TiltAid = inConfig.TiltAid;
            this.N2KMCODE = inConfig.N2KMCODE;
            this.N2KModel = inConfig.N2KModel;
            this.N2KPCODE = inConfig.N2KPCODE;
            this.N2KVersion = inConfig.N2KVersion;
            this.QueryMode = inConfig.QueryMode;
            this.NMEAHE = inConfig.NMEAHE;
            this.Exact = inConfig.Exact;
            this.RAIMHPR = inConfig.RAIMHPR;
            this.RAIMProbHPR = inConfig.RAIMProbHPR;
            this.RAIMProbFalse = inConfig.RAIMProbFalse;
        }

        /// <summary>
        /// Same mapping as the YES/NO helpers below, using "ON"/"OFF". The reverse trims the input
        /// and ignores case.
        /// </summary>
        private string ConvertBoolToOnOff(bool input)
        {
            if (input == true) return "ON"; else return "OFF";
        }

        private bool ConvertOnOffToBool(string input)
        {
            if (input.ToUpper().Trim() == "ON") return true;
            return false;
        }

        private string ConvertBoolToYesNo(bool input)
        {
            if (input == true) return "YES"; else return "NO";
        }

        /// <summary>
        /// Trims and ignores case, so " yes " is true. Any other text, including "", is false.
        /// </summary>
        private bool ConvertYesNoToBool(string input)
        {
            if (input.ToUpper().Trim() == "YES") return true;
            return false;
        }
    }
}
