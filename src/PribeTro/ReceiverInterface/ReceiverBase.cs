/*
 * Holds the state a receiver connection reports: receiver, controller and radio versions,
 * application slots, radio mode and frequency, and subscription bits. Getters turn that state into
 * display strings. The two receiver upgrade-version getters also rewrite the trailing slot digit
 * when the RightARM programmer switches to another target application. A timeout handler adds up
 * the elapsed intervals and raises Timeout; once more than 12500 ms has passed it takes one
 * recovery step per run, until ResetRxTimeoutCount is called. Two static helpers build upgrade
 * images by framing raw firmware with a 16-byte header or a 48-byte trailer.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using PribeTro.RightARMProgramer;



namespace PribeTro.ReceiverInterface
{
  public class ReceiverBase
  {
    protected RightARM raProgrammer;

    // Handle Rx Timeout and rxTimeoutTimer
    protected System.Timers.Timer rxStateTimer;
    /// <summary>
    /// The timeout handler reads only this timer's Interval, adding it to rxTimeoutCount on every
    /// tick.
    /// </summary>
    protected System.Timers.Timer rxTimeout;
    /// <summary>
    /// Milliseconds without receive traffic, summed from rxTimeout.Interval once per tick and
    /// zeroed by ResetRxTimeoutCount.
    /// </summary>
    protected double rxTimeoutCount;
    /// <summary>
    /// Set after the first recovery step so that each timeout run acts at most once; only
    /// ResetRxTimeoutCount clears it.
    /// </summary>
    private bool bRxRaProgrammerKicked;

    public event TimeoutEventHandler Timeout;

    /// <summary>
    /// Counts and escalates only when Timeout has subscribers; with none, rxTimeoutCount does not
    /// grow. The test is strictly greater than 12500, so with a 500 ms interval the 25th tick
    /// reaches 12500 and does nothing, and the 26th reaches 13000 and acts. An active RightARM
    /// session gets kickRAprogrammer, a legacy controller transfer gets rxStateTimer enabled, and
    /// any other status only raises the event.
    /// </summary>
    public void rxTimeoutTimer_Elapsed(object sender, System.EventArgs e)
    {
      if (this.Timeout != null)
      {
        // Keep track of how long we've been off
        rxTimeoutCount += rxTimeout.Interval;

        // Call the timeout delegate
        Timeout(this, e);

        // Controller stuck in programming
        if ((eReceiverStatus == eReceiverPort_Status._RightARMactive)

        // Hasn't happened recently
        && (rxTimeoutCount > 12500) && (!bRxRaProgrammerKicked)
        )
        {
          raProgrammer.kickRAprogrammer();
          bRxRaProgrammerKicked = true;
        }
        else
          if ((eReceiverStatus == eReceiverPort_Status._LegacyControllerTransfer)
          && (rxTimeoutCount > 12500) && (!bRxRaProgrammerKicked)
          )
          {
            // A state timer that is already running is left alone; the latch is set either way.
            if (!rxStateTimer.Enabled)
            {
              rxStateTimer.Enabled = true;
            }

            bRxRaProgrammerKicked = true;
          }
      }

    }
    public double GetRxTimeoutCount()
    {
      return rxTimeoutCount; 
    }

    /// <summary>
    /// Zeroing the count alone would not let the recovery step run again; clearing the latch does.
    /// </summary>
    public void ResetRxTimeoutCount()
    {
      rxTimeoutCount = 0;
      bRxRaProgrammerKicked = false;
    }

    protected bool bAutoSearchEnabled = true;

    protected string sDebugString;
    protected string sErrorString;
    protected string sStatusString;
    protected string sMyPortDescription;
    protected string sControllerVersion;
    protected string sControllerBootVersion;
    protected string sControllerName;
    protected string sReceiverAppName_InUse;
    protected string sReceiverAppName_Other;
    protected int iReceiverAppSlot_InUse;
    protected string sReceiverUpgradeVersion;
    protected string sReceiverOtherUpgradeVersion;
    protected string sReceiverSysverUpgradeVersion;
    protected string sControllerUpgradeVersion;
    protected string sRadioUpgradeVersion;
    protected string sReceiverVersion;
    protected string sReceiverVersion_Other;
    protected int iReceiverSysver;
    protected int iReceiverSubscriptions;
    protected int iReceiverDowngrades;
    protected string sReceiverType;


    protected string sUHFradioVersion;
    protected string sUHFradioSerialNumber;
    protected double dUHFradioFrequency;
    protected int iUHFradioMode;
    protected int iUHFradioAutoMode; // Radio mode auto-selects based on Base type
    protected int iUHFradioAutoFrequency; // Radio frequency auto-selects based on Base type

    /// <summary>
    /// Decides which recovery step rxTimeoutTimer_Elapsed takes.
    /// </summary>
    protected eReceiverPort_Status eReceiverStatus;
    /// <summary>
    /// Program type last applied by GetReceiverUpgradeVersion, which compares against it and
    /// updates it.
    /// </summary>
    protected RightARM.eRightARM_ProgramType eProgType;
    /// <summary>
    /// Program type last applied by GetReceiverOtherUpgradeVersion, kept apart from eProgType.
    /// </summary>
    private RightARM.eRightARM_ProgramType eProgTypeOther;

    /// <summary>
    /// Only rxTimeout is created here, with the System.Timers.Timer default Interval of 100 ms.
    /// Slot 0 means no slot in use, so GetReceiverSlot_Other returns an empty string until a slot
    /// is set.
    /// </summary>
    public ReceiverBase()
    {
      rxTimeout = new System.Timers.Timer();
      iReceiverAppSlot_InUse = 0;
    }

    public string GetUHFradioVersion()
    {
      return sUHFradioVersion;
    }
    public string GetUHFradioSerialNumber()
    {
      return sUHFradioSerialNumber;
    }

    public double GetUHFradioFrequency()
    {
      return dUHFradioFrequency;
    }

    /// <summary>
    /// Only a stored value of exactly 1 counts as auto, whereas GetUHFradioModeString treats any
    /// nonzero iUHFradioAutoMode as auto.
    /// </summary>
    public bool GetUHFradioAutoFrequency()
    {
      return (iUHFradioAutoFrequency == 1);
    }

    public int GetUHFradioMode()
    {
      return iUHFradioMode;
    }

    /// <summary>
    /// Maps the mode index to its name. Codes outside 0 to 34 return an empty string before the
    /// auto check, so they never get the ",AUTO" suffix. Example: mode 6 with auto mode set gives
    /// "TrimTalk1,AUTO".
    /// </summary>
    public string GetUHFradioModeString()
    {
      string s = "";
      switch (iUHFradioMode)
      {
        case 0:
          s = "PC1";
          break;
        case 1:
          s = "PC2";
          break;
        case 2:
          s = "PC3";
          break;
        case 3:
          s = "PC4";
          break;
        case 4:
          s = "PC5";
          break;
        case 5:
          s = "PC6";
          break;
        case 6:
          s = "TrimTalk1";
          break;
        case 7:
          s = "TrimTalk2";
          break;
        case 8:
          s = "Satel1";
          break;
        case 9:
          s = "Satel2";
          break;
        case 10:
          s = "Satel3";
          break;
        case 11:
          s = "Satel4";
          break;
        case 12:
          s = "Satel5";
          break;
        case 13:
          s = "Satel6";
          break;
        case 14:
          s = "Satel7";
          break;
        case 15:
          s = "Satel8";
          break;
        case 16:
          s = "HGNSS";
          break;
        case 17:
          s = "PC7";
          break;
        case 18:
          s = "PC8";
          break;
        case 19:
          s = "PC9";
          break;
        case 20:
          s = "PC10";
          break;
        case 21:
          s = "PC11";
          break;
        case 22:
          s = "PC12";
          break;
        case 23:
          s = "PC13";
          break;
        case 24:
          s = "PC14";
          break;
        case 25:
          s = "PC15";
          break;
        case 26:
          s = "PC16";
          break;
        case 27:
          s = "PC17";
          break;
        case 28:
          s = "PC18";
          break;
        case 29:
          s = "PC19";
          break;
        case 30:
          s = "PC20";
          break;
        case 31:
          s = "Transparent1";
          break;
        case 32:
          s = "900FAST";
          break;
        case 33:
          s = "TRIMTALK4";
          break;
        case 34:
          s = "TRIMTALK3";
          break;
        default:
          return s;
      }

      if (iUHFradioAutoMode != 0)
        s = s + ",AUTO";

      return s;
    }

    public eReceiverPort_Status GetReceiverStatus()
    {
      return eReceiverStatus;
    }

    public string GetReceiverType()
    {
      return sReceiverType;
    }

    public string GetErrorString()
    {
      return this.sErrorString;
    }

    public string GetControllerBootVersion()
    {
      return sControllerBootVersion;
    }

    public string GetReceiverVersion()
    {
      return sReceiverVersion;
    }

    public string GetControllerVersion()
    {
      return sControllerVersion;
    }
    public string GetControllerName()
    {
      return sControllerName;
    }

    public string GetReceiverAppName_InUse()
    {
      return sReceiverAppName_InUse;
    }
    public string GetReceiverAppName_Other()
    {
      return sReceiverAppName_Other;
    }
    /// <summary>
    /// Zero or a negative value gives an empty string.
    /// </summary>
    public string GetReceiverSysver()
    {
      return (iReceiverSysver > 0) ? iReceiverSysver.ToString() : "";
    }

    /// <summary>
    /// A value of -1 means the subscriptions were not read and gives an empty string. Exactly one
    /// rate token is written: the 20Hz subscription bit wins, then downgrade bit 0x1 gives 1Hz,
    /// then 0x2 gives 2Hz, else 10Hz. Feature names follow, then the raw mask in uppercase hex.
    /// Example: mask 0x26 with no downgrades gives "10Hz eDif RTKRover L2 (26)"; bits above 0x40
    /// show only in the hex.
    /// </summary>
    public string GetReceiverSubscriptions()
    {
      if (iReceiverSubscriptions == -1)
        return ("");

      string s = "";

      if ((iReceiverSubscriptions & 0x0001) == 0x0001)
        s += "20Hz ";
      else
        if ((iReceiverDowngrades & 0x0001) == 0x0001)
          s += "1Hz ";
        else
          if ((iReceiverDowngrades & 0x0002) == 0x0002)
            s += "2Hz ";
          else
            s += "10Hz ";

      if ((iReceiverSubscriptions & 0x0002) == 0x0002)
        s += "eDif ";

      if ((iReceiverSubscriptions & 0x0004) == 0x0004)
        s += "RTKRover ";

      if ((iReceiverSubscriptions & 0x0008) == 0x0008)
        s += "RTKBase ";

      if ((iReceiverSubscriptions & 0x0010) == 0x0010)
        s += "RawData ";

      if ((iReceiverSubscriptions & 0x0020) == 0x0020)
        s += "L2 ";

      if ((iReceiverSubscriptions & 0x0040) == 0x0040)
        s += "GLONASS ";

      return s + "(" + iReceiverSubscriptions.ToString("X") + ")";
    }

    public bool GetAutoSearchStatus()
    {
      return bAutoSearchEnabled;
    }

    public string GetReceiverVersion_Other()
    {
      return sReceiverVersion_Other;
    }

    /// <summary>
    /// Empty rather than null strings make the upgrade getters' Length checks find nothing to
    /// rewrite.
    /// </summary>
    public void ClearUpgradeStrings()
    {
      sReceiverUpgradeVersion = "";
      sReceiverOtherUpgradeVersion = "";
      sReceiverSysverUpgradeVersion = "";
      sControllerUpgradeVersion = "";
      sRadioUpgradeVersion = "";
    }
    /// <summary>
    /// When the programmer is active and targets a different application than eProgType, the last
    /// two characters are replaced by the new slot digit and ")". For example, "X(2)" becomes
    /// "X(1)" for Receiver_1, and any other program type gives "2". eProgType is then updated, so
    /// later calls return the string unchanged.
    /// </summary>
    public string GetReceiverUpgradeVersion()
    {
      if ((raProgrammer.Active)
      && (raProgrammer.GetProgrammingApp() != eProgType)
      && (sReceiverUpgradeVersion.Length != 0)
      )
      {
        sReceiverUpgradeVersion = sReceiverUpgradeVersion.Substring(0, sReceiverUpgradeVersion.Length - 2) + (raProgrammer.GetProgrammingApp() == RightARM.eRightARM_ProgramType.Receiver_1 ? "1" : "2") + ")";
        eProgType = raProgrammer.GetProgrammingApp();
      }

      return sReceiverUpgradeVersion;

    }

    /// <summary>
    /// Same slot-digit rewrite as GetReceiverUpgradeVersion, checking and updating its own
    /// eProgTypeOther.
    /// </summary>
    public string GetReceiverOtherUpgradeVersion()
    {
      if ((raProgrammer.Active)
      && (raProgrammer.GetProgrammingApp() != eProgTypeOther)
      && (sReceiverOtherUpgradeVersion.Length != 0)
      )
      {
        sReceiverOtherUpgradeVersion = sReceiverOtherUpgradeVersion.Substring(0, sReceiverOtherUpgradeVersion.Length - 2) + (raProgrammer.GetProgrammingApp() == RightARM.eRightARM_ProgramType.Receiver_1 ? "1" : "2") + ")";
        eProgTypeOther = raProgrammer.GetProgrammingApp();
      }


      return sReceiverOtherUpgradeVersion;
    }

    public string GetReceiverSysverUpgradeVersion()
    {
      return sReceiverSysverUpgradeVersion;
    }
    public string GetControllerUpgradeVersion()
    {
      return  sControllerUpgradeVersion;
    }

    public void SetControllerUpgradeVersion(string s)
    {
      sControllerUpgradeVersion = s;
    }

    public string GetRadioUpgradeVersion()
    {
      return sRadioUpgradeVersion;
    }

    /// <summary>
    /// Returns "0" until a slot is set.
    /// </summary>
    public string GetReceiverSlot_InUse()
    {
      return iReceiverAppSlot_InUse.ToString();
    }

    /// <summary>
    /// Swaps between the two slots: 1 gives "2", 2 gives "1", anything else gives an empty string.
    /// </summary>
    public string GetReceiverSlot_Other()
    {
      return (iReceiverAppSlot_InUse == 1) ? "2" : iReceiverAppSlot_InUse == 2 ? "1" : "";
    }

    public string GetReceiverDescription()
    {
      return sMyPortDescription;
    }

    /// <summary>
    /// Replaces the ref array with a new one holding a 16-byte header followed by the unchanged
    /// file. The header words are in BitConverter's host byte order: format 0 at offset 0,
    /// uiAppVersionx10_ at 4, the file length at 8 and the RightARM.CalculateFileCRC result at 12.
    /// Example: a 1000-byte file gives a 1016-byte array.
    /// </summary>
    public static void AddReceiverFileMetaData(ref byte[] abReceiverUpgradeFile, byte[] abReceiverFile, uint uiAppVersionx10_)
    {
      // Add "Receiver File Format Metadata" to Rx file

      const uint uiReceiverFileFormat = 0;
      uint uiAppVersion = uiAppVersionx10_;
      uint uiFilesize = (uint)abReceiverFile.Length;
      uint uiFileCRC = RightARM.CalculateFileCRC(abReceiverFile);

      abReceiverUpgradeFile = new byte[abReceiverFile.Length + 16];

      BitConverter.GetBytes(uiReceiverFileFormat).CopyTo(abReceiverUpgradeFile, 0);
      BitConverter.GetBytes(uiAppVersion).CopyTo(abReceiverUpgradeFile, 4);
      BitConverter.GetBytes(uiFilesize).CopyTo(abReceiverUpgradeFile, 8);
      BitConverter.GetBytes(uiFileCRC).CopyTo(abReceiverUpgradeFile, 12);

      abReceiverFile.CopyTo(abReceiverUpgradeFile, 16);
    }

    public static void AddControllerFileMetaData(ref byte[]  abControllerUpgradeFile, byte[] abUpgradeFile, string sProductName, string sAppVersion)
    {
      // Add file format metadata
      // receiver, 16 bytes..

      // 4 file format version          4
      // 4 app version                  4
      // 4 File size in bytes           4
      // 4 CRC32                        4

      // controller, 48 bytes..

      // Checksum
      // Product name
      // Version
      // Build date

      byte[] abDateTime = new Byte[] { 0x6A, 0xAA, 0x6B, 0xE5, 0xDF, 0xBB, 0x66, 0xAA, 0xA7, 0xB0, 0x52, 0xA4 };


      // The 48-byte trailer after the copied image holds, in order: checksum (4 bytes), product
      // name (12), version (12), date slot (4), time slot (4) and the fixed abDateTime bytes (12).
      abControllerUpgradeFile = new byte[abUpgradeFile.Length + 48];
      abUpgradeFile.CopyTo(abControllerUpgradeFile, 0);
      UInt32 uiCheckSum = 0;
      int z;
      // XORs the image as 32-bit words, so its length must be a multiple of 4; otherwise the last
      // ToUInt32 reads past the end and throws. When it is, z ends equal to the length, and the
      // checksum lands at the start of the trailer.
      for (z = 0; z < abUpgradeFile.Length; z += 4)
      {
        uiCheckSum ^= BitConverter.ToUInt32(abUpgradeFile, z);
      }
      BitConverter.GetBytes(uiCheckSum).CopyTo(abControllerUpgradeFile, (int) z);
      z += 4;

      // Pads with NUL characters so the name fills 12 bytes.
      while (sProductName.Length < 12)
      {
        sProductName += (char) '\0';
      }

      byte[] abProductName = Encoding.ASCII.GetBytes(sProductName);
      int i;
      // Adds 0x3F to every byte, wrapping modulo 256: "A" (0x41) becomes 0x80 and each padding NUL
      // becomes 0x3F. Encoding.ASCII has already turned any non-ASCII character into "?".
      for (i = 0; i < 12; i++)
      {
        abProductName[i] += (byte) 0x3F;
      }

      abProductName.CopyTo(abControllerUpgradeFile, (int) z);
      z += 12;

      // The version string gets the same NUL padding and 0x3F offset as the product name.
      while (sAppVersion.Length < 12)
      {
        sAppVersion += (char) '\0';
      }
      byte[] abAppVersion = Encoding.ASCII.GetBytes(sAppVersion);
      int j;
      for (j = 0; j < 12; j++)
      {
        abAppVersion[j] += (byte)0x3F;
      }

      abAppVersion.CopyTo(abControllerUpgradeFile, (int)z);
      z += 12;

      UInt16 uiDate, uiTime;
      // Packs the UTC date with the day in bits 0 to 4, the month in bits 5 to 8 and the low byte
      // of the year shifted left by 9; the cast keeps only 16 bits.
      uiDate = (UInt16)(((((UInt16)DateTime.UtcNow.Year) & 0xFF) << 9) + ((DateTime.UtcNow.Month) << 5) + DateTime.UtcNow.Day);
      // Packs the UTC time with the hour in bits 11 to 15, the minute in bits 5 to 10 and the
      // halved seconds in bits 0 to 4. Example: 13:45:30 gives 26624 + 1440 + 15 = 28079.
      uiTime = (UInt16)(((DateTime.UtcNow.Hour) << 11) + ((DateTime.UtcNow.Minute) << 5) + ((DateTime.UtcNow.Second) / 2));
      // Each value is only 2 bytes, so the upper two bytes of its 4-byte slot keep the zero they
      // got when the array was created.
      BitConverter.GetBytes(uiDate).CopyTo(abControllerUpgradeFile, (int)z);
      z += 4;
      BitConverter.GetBytes(uiTime).CopyTo(abControllerUpgradeFile, (int)z);
      z += 4;

      // The last 12 bytes are the fixed abDateTime table, copied unchanged.
      abDateTime.CopyTo(abControllerUpgradeFile, (int)z);
      z += 12;


    }
  }
}
