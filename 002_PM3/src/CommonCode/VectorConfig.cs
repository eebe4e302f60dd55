/*
 * Holds one heading receiver's settings and readings as a mutable object that the UI reads and
 * writes as text. Yes/no settings are kept in private bools behind string properties, so anything
 * other than YES reads back as NO. Numeric readings are stored as numbers and shown as formatted
 * strings. Yaw combines the stored heading with course over ground from the GPSDatabase singleton.
 * The constructor runs Initialize so no string starts out null, and Copy moves values across
 * through the same properties, so flags travel as YES/NO text and arrive unchanged.
 */
using System;

namespace CommonCode
{
    public class VectorConfig
    {
        /// <summary>
        /// Raw text read by BindRollConfig; only YES in any case, with no surrounding spaces,
        /// counts as the roll setting.
        /// </summary>
        public string RollConfig { get; set; }
          
        /// <summary>
        /// Two-way mapping for a Roll/Pitch selector: YES in RollConfig reads as Roll and anything
        /// else as Pitch, so the empty value set by Initialize shows Pitch; writing roll in any
        /// case stores YES and any other text stores NO. A null RollConfig makes the getter throw
        /// on ToUpper.
        /// </summary>
        public string BindRollConfig
        {
            get
            {
                if (this.RollConfig.ToUpper() == "YES")
                    return "Roll";
                else
                    return "Pitch";
            }
            set
            {
                if (value.ToUpper() == "ROLL")
                    this.RollConfig = "YES";
                else
                    this.RollConfig = "NO";
            }
        }

        public bool MasterSNR { get; set; }

        public bool ValidHeading { get; set; }

        public bool HeadingFromGPS { get; set; }

        /// <summary>
        /// These settings are kept as raw text, with no parsing or checking.
        /// </summary>
        public string PTAU { get; set; }
        public string HTAU { get; set; }     
        public string MSEP { get; set; }
        public string CSEP { get; set; }        
        public string HRTAU { get; set; }       
        public string SPDTAU { get; set; }

        public string HBias { get; set; }
        public string PBias { get; set; }         
        public string COGTAU { get; set; }       
        public string RAIMHPR { get; set; }
        public string RAIMProbHPR { get; set; }
        public string RAIMProbFalse { get; set; }

        /// <summary>
        /// Accepts exactly 1, HE or YES as true, case-sensitive and untrimmed, and reads back as HE
        /// or GP; so writing 1 later reads HE, and the empty string from Initialize reads GP.
        /// </summary>
        public string NMEAHE
        {
            get
            {
                if (this.bNMEAHE == true)
                    return "HE";
                else
                    return "GP";
            }
            set
            {
                if (value == "1" || value == "HE" || value == "YES")
                    this.bNMEAHE = true;
                else
                    this.bNMEAHE = false;
            }
        }
        private bool bNMEAHE;

        /// <summary>
        /// Like the other yes/no settings below, stores a bool via ConvertYesNoToBool, so writing
        /// yes reads back YES and writing anything else, including an empty string, reads back NO.
        /// </summary>
        public string MoveBase
        {
            get
            {
                return ConvertBoolToYesNo(this.bMoveBase);
            }
            set
            {
                this.bMoveBase = ConvertYesNoToBool(value);
            }
        }
        private bool bMoveBase;

        public string HIGHMP
        {
            get                 
            {
                return ConvertBoolToYesNo(this.bHIGHMP);
            }
            set
            {
                this.bHIGHMP = ConvertYesNoToBool(value);
            }
        }
        private bool bHIGHMP;

        /// <summary>
        /// Has its own backing field, separate from MoveBase, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public string MOVEBAS
        {
            get                
            {
                return ConvertBoolToYesNo(this.bMovebas);
            }
            set
            {
                this.bMovebas = ConvertYesNoToBool(value);
            }
        }
        private bool bMovebas;

        public string GyroAid
        {
            get                 
            {
                return ConvertBoolToYesNo(this.bGyroAid);
            }
            set
            {
                this.bGyroAid = ConvertYesNoToBool(value);
            }
        }
        private bool bGyroAid;

        public string Exact
        {
            get
            {
                return ConvertBoolToYesNo(this.bExact);
            }
            set
            {
                this.bExact = ConvertYesNoToBool(value);
            }
        }
        private bool bExact;

        public string NegativeTilt
        {
            get
            {
                return ConvertBoolToYesNo(this.bNegativeTilt);
            }
            set
            {
                this.bNegativeTilt = ConvertYesNoToBool(value);
            }
        }
        private bool bNegativeTilt;

        public string TiltAid
        {
            get
            {
                return ConvertBoolToYesNo(this.bTiltAid);
            }
            set
            {
                this.bTiltAid = ConvertYesNoToBool(value);
            }
        }
        private bool bTiltAid;

        public string FlipBoard
        {
            get
            {
                return ConvertBoolToYesNo(this.bFlipBoard);
            }
            set
            {
                this.bFlipBoard = ConvertYesNoToBool(value);
            }
        }
        private bool bFlipBoard;

        public string Level   
        {
            get
            {
                return ConvertBoolToYesNo(this.bLevel);
            }
            set
            {
                this.bLevel = ConvertYesNoToBool(value);
            }
        }
        private bool bLevel;

        /// <summary>
        /// Raw heading in degrees, shared by the Heading text property and the Yaw calculation.
        /// </summary>
        public float fHeading { get; set; }
        /// <summary>
        /// The getter keeps at least one integer digit and two decimals, so 5.5 gives 5.50. The
        /// setter parses with cr.defaultNFI and throws on text that is not a number, which leaves
        /// fHeading unchanged.
        /// </summary>
        public string Heading
        {
            get
            {
                return fHeading.ToString("#0.00");
            }
            set
            {
                this.fHeading = float.Parse(value, cr.defaultNFI);
            }
        }

        public float fHeadingStdev { get; set; }
        /// <summary>
        /// Read-only text of fHeadingStdev with three decimals, so 0.1 gives 0.100; the other
        /// deviation properties format the same way.
        /// </summary>
        public string HeadingStdev
        {
            get
            {
                return fHeadingStdev.ToString("#0.000");
            }
        }
   
        public double dPitch { get; set; }
        /// <summary>
        /// Read-only text of dPitch rounded to two decimals, so -1.234 gives -1.23.
        /// </summary>
        public string Pitch
        {
            get
            {
                return dPitch.ToString("0.00");
            }
        }
       
        public float fPitchStdev { get; set; }
        public string PitchStdev
        {
            get
            {
                return fPitchStdev.ToString("#0.000");
            }
        }

        public double dRoll { get; set; }
        public string Roll
        {
            get
            {
                return dRoll.ToString("0.00");
            }
        }
        
        public float fRollStdev { get; set; }
        public string RollStdev
        {
            get
            {
                return fRollStdev.ToString("#0.000");
            }
        }

        public double dHeave { get; set; }
        public string Heave
        {
            get
            {
                return dHeave.ToString("0.00");
            }
        }
  
        /// <summary>
        /// Gives course over ground minus heading, brought into the range -180 to 180 with a single
        /// wrap of 360. For example, COG 10 and heading 350 give -340, which becomes 20.00; COG 350
        /// and heading 10 give 340, which becomes -20.00.
        /// </summary>
        public string Yaw
        {
            get
            {
                float fCog = GPSDatabase.Instance.fCOG - this.fHeading;
                // Both halves include 0, so a difference of exactly 180 or -180 is returned as is.
                if((fCog >= 0 && fCog <= 180) || (fCog <= 0 && fCog >= -180))
                    return fCog.ToString("0.00");

                else if(fCog > 180)
                {
                    // Subtracts one full turn, so a difference of 200 becomes -160.
                    float fCogBelow = fCog - 360;
                    return fCogBelow.ToString("0.00");
                }
                else if(fCog < -180)
                {
                    float fCogAbove = fCog + 360;
                    return fCogAbove.ToString("0.00");
                }
                // Reached only when fCog is NaN, since every comparison with NaN is false.
                return "";
            }
        }

        public float fROT { get; set; }
        public string ROT
        {
            get
            {
                if (PM3.PocketMaxRegistryHandler.Instance.ROTTypeIndex == 0)
                    return string.Format("{0:#0.00}", this.fROT);
                else
                    return string.Format("{0:#0.00}", this.fROT);
            }
        }

        public string N2KMCODE { get; set; }
        public string N2KPCODE { get; set; }
        public string N2KModel { get; set; }
        public string N2KVersion { get; set; }
        public string QueryMode { get; set; }

        /// <summary>
        /// Supplies the number format that Heading's setter parses with. As a field initializer it
        /// is set before the constructor calls Initialize.
        /// </summary>
        private CommonResources cr = new CommonResources();

        public VectorConfig()
        {
            this.Initialize();
        }

        /// <summary>
        /// Zeroes the readings and sets each string setting to empty. Because this goes through the
        /// properties, the flags become false and read NO, NMEAHE reads GP and BindRollConfig reads
        /// Pitch. No string is left null for the ToUpper calls in the getters and converters.
        /// </summary>
        public void Initialize()
        {
            this.HeadingFromGPS = false;
            this.MasterSNR = false;
            this.ValidHeading = false;
            this.fHeading = 0.0f;
            this.fHeadingStdev = 0.0f;
            this.dPitch = 0.0f;
            this.fPitchStdev = 0.0f;
            this.dRoll = 0.0f;
            this.fRollStdev = 0.0f;
            this.fROT = 0.0f;
            this.dHeave = 0.0f;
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
        /// Copies values from inConfig, which must not be null. Flags are read as YES/NO text and
        /// written back through the same converters, so their bool state arrives unchanged. Each
        /// property is independent, so the order of the assignments does not matter.
        /// </summary>
        public void Copy(VectorConfig inConfig)
        {
            this.HeadingFromGPS = inConfig.HeadingFromGPS;
            this.MasterSNR = inConfig.MasterSNR;
            this.ValidHeading = inConfig.ValidHeading;
            this.fHeading = inConfig.fHeading;
            this.fROT = inConfig.fROT;
            this.COGTAU = inConfig.COGTAU;
            this.CSEP = inConfig.CSEP;
            this.MoveBase = inConfig.MoveBase;
            this.MOVEBAS = inConfig.MOVEBAS;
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

        #region Private Methods
        private string ConvertBoolToOnOff(bool input)
        {
            if (input)
                return "ON";
            else
                return "OFF";
        }

        private bool ConvertOnOffToBool(string input)
        {
            if (input.ToUpper().Trim() == "ON")
                return true;
            else
                return false;
        }
        private string ConvertBoolToYesNo(bool input)
        {
            if (input)
                return "YES";
            else
                return "NO";
        }

        /// <summary>
        /// Upper-cases and trims before comparing, so yes with spaces around it is true. Anything
        /// else, such as ON, 1 or empty, is false, and null throws.
        /// </summary>
        private bool ConvertYesNoToBool(string input)
        {
            if (input.ToUpper().Trim() == "YES")
                return true;
            else
                return false;
        }
        #endregion
    }
}
