/*
 * Wraps two CAN adapter libraries, PCAN-Basic and Kvaser canlib, behind one object whose calls
 * branch on the vendor chosen at run time, with PCAN's message and status types used as the common
 * format for both. populateList probes both vendors and fills a list with channel names. One of
 * those names is passed back to SetDeviceType, which stores the vendor and handle; Initialize,
 * Write, Read and Uninitialize then act on that channel. SetSearchBaudRate should be called first,
 * since PCAN probing and both Initialize paths use the stored rate. A nested helper builds WMI
 * connection options and connected scopes.
 */
using System;
using System.Collections.Generic;
using System.Management;

using canlibCLSNET;
using Peak.Can.Basic;

public class GenericCANDevice
{
  /// <summary>
  /// NOT_SETUP is the starting state and the state Uninitialize returns to; every dispatching
  /// method treats it as "do nothing".
  /// </summary>
  public enum GenericCANDeviceType : uint
  {
    NOT_SETUP,
    PCAN,
    KVASER
  }

  /// <summary>
  /// Taken by Initialize, Uninitialize, Write and Read only, so those four calls reach the driver
  /// one thread at a time; the status, error-text and listing calls run without it.
  /// </summary>
  private System.Threading.Mutex accessMutex;
  /// <summary>
  /// Selects which vendor branch every public call takes.
  /// </summary>
  private GenericCANDeviceType m_iDeviceType;
  /// <summary>
  /// PCAN channel byte or Kvaser handle number, parsed from a channel name by SetDeviceType.
  /// </summary>
  private byte m_canHandle;
  /// <summary>
  /// PCAN channel handles probed in this order by populatePCANDevices.
  /// </summary>
  private byte[] m_HandlesArray;
  /// <summary>
  /// Bit rate used when probing PCAN channels and by both Initialize paths; changed only by
  /// SetSearchBaudRate.
  /// </summary>
  private Peak.Can.Basic.TPCANBaudrate seachBaudrate = Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_250K;

  // Instantiation
  //
  public GenericCANDevice()
  {
    m_iDeviceType = GenericCANDeviceType.NOT_SETUP;
    m_canHandle = 0;
    accessMutex = new System.Threading.Mutex();
    m_HandlesArray = new byte[] {
      (byte) PCANBasic.PCAN_ISABUS1,
      (byte) PCANBasic.PCAN_ISABUS2,
      (byte) PCANBasic.PCAN_ISABUS3,
      (byte) PCANBasic.PCAN_ISABUS4,
      (byte) PCANBasic.PCAN_ISABUS5,
      (byte) PCANBasic.PCAN_ISABUS6,
      (byte) PCANBasic.PCAN_ISABUS7,
      (byte) PCANBasic.PCAN_ISABUS8,
      (byte) PCANBasic.PCAN_DNGBUS1,
      (byte) PCANBasic.PCAN_PCIBUS1,
      (byte) PCANBasic.PCAN_PCIBUS2,
      (byte) PCANBasic.PCAN_PCIBUS3,
      (byte) PCANBasic.PCAN_PCIBUS4,
      (byte) PCANBasic.PCAN_PCIBUS5,
      (byte) PCANBasic.PCAN_PCIBUS6,
      (byte) PCANBasic.PCAN_PCIBUS7,
      (byte) PCANBasic.PCAN_PCIBUS8,
      (byte) PCANBasic.PCAN_USBBUS1,
      (byte) PCANBasic.PCAN_USBBUS2,
      (byte) PCANBasic.PCAN_USBBUS3,
      (byte) PCANBasic.PCAN_USBBUS4,
      (byte) PCANBasic.PCAN_USBBUS5,
      (byte) PCANBasic.PCAN_USBBUS6,
      (byte) PCANBasic.PCAN_USBBUS7,
      (byte) PCANBasic.PCAN_USBBUS8,
      (byte) PCANBasic.PCAN_PCCBUS1,
      (byte) PCANBasic.PCAN_PCCBUS2 };
  }

  // Choose the physical support type
  //
  private void SetDeviceType(GenericCANDeviceType iDevType, byte handle)
  {
    // Only records vendor and handle; nothing is opened until Initialize.
    m_iDeviceType = iDevType;
    m_canHandle = handle;
  }

  /// <summary>
  /// Expects a name produced by populateList, and takes the two characters after the first '('.
  /// With no '(' IndexOf gives -1, so the first two characters are used; a string too short for two
  /// characters there makes Substring throw.
  /// </summary>
  public void SetDeviceType(string sDeviceIdentifier)
  {
    /* Get hex string start immediately following opening parenthesis*/
    string hexString = sDeviceIdentifier.Substring(sDeviceIdentifier.IndexOf('(') + 1, 2);
    // Kvaser is tested first, so a name containing both words is treated as Kvaser; a name with
    // neither leaves the current vendor and handle unchanged.
    if (sDeviceIdentifier.Contains("Kvaser")) {
      // Kvaser names carry the handle in decimal, e.g. "Kvaser USB (01)" gives "01" and handle 1.
      SetDeviceType(GenericCANDeviceType.KVASER, Convert.ToByte(hexString ,10));
    }
    else if (sDeviceIdentifier.Contains("PCAN")) {
      // PCAN names carry the handle in hex, e.g. "... (51h)" gives "51", parsed as 0x51 = 81.
      SetDeviceType(GenericCANDeviceType.PCAN, Convert.ToByte(hexString ,16));
    }
  }
  

  // Connect to the device and initialize parameters
  //
  private int InitializePCAN()
  {
    // Uses the same hardware type, port and interrupt arguments as addEntryToChannelList, so a
    // channel that probed successfully opens the same way here.
    return (int)PCANBasic.Initialize(m_canHandle, seachBaudrate, TPCANType.PCAN_TYPE_ISA, (UInt32) 100, (UInt16) 3);
  }
  private int InitializeKvaser()
  {
    // The timing arguments 5, 2, 1, 3, 1 are the ones populateKvaserDevices checks for; BaudRate()
    // converts the stored PCAN enum to bits per second for canlib, and only canBusOn's status is
    // returned.
    Canlib.canSetBusParams(m_canHandle, BaudRate(), 5, 2, 1, 3, 1);
    return(int)Canlib.canBusOn(m_canHandle);
  }
  public int Initialize()
  {
    // Returned unchanged as 0 when no vendor is set.
    int iRes = 0;
    accessMutex.WaitOne();
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        iRes = InitializePCAN();
        break;
      case GenericCANDeviceType.KVASER:
        iRes = InitializeKvaser();
        break;
      default:
        break;
    }
    accessMutex.ReleaseMutex();
    return iRes;
  }

  // Reads last error status if there is one
  // 
  public string GetKvaserErrorString()
  {
    // Only the error-passive flag is reported, as the termination message; any other flag, or a
    // failed status read, gives null.
    long flags;

    // if a canError return the error number else return a null string
    // 
    if((int)Canlib.canReadStatus(m_canHandle, out flags) == (int)Canlib.canStatus.canOK)
    {
      // if the controller is error passive, report it otherwise nothing. 
      if((flags & Canlib.canSTAT_ERROR_PASSIVE) == Canlib.canSTAT_ERROR_PASSIVE)
      {
        return PM3.Properties.Resources.NoCANTermination;
      }
    }
    return null;
  }

  public string GetPCANErrorString()
  {
    // GetStatus returns a bit set, so bus-heavy is tested as a flag; any other status gives null.
    TPCANStatus iRes = PCANBasic.GetStatus(m_canHandle);
    if ((iRes & TPCANStatus.PCAN_ERROR_BUSHEAVY) == TPCANStatus.PCAN_ERROR_BUSHEAVY)
    {
      return PM3.Properties.Resources.NoCANTermination;
    }
    return null;
  }

  public string GetErrorString()
  {
    // Null means either no detected problem or no vendor set; callers cannot tell these apart from
    // the result.
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        return GetPCANErrorString();
      case GenericCANDeviceType.KVASER:
        return GetKvaserErrorString();
      case GenericCANDeviceType.NOT_SETUP:
      default:
        return null;
    }
  }
  
  // retun the baud rate based on the search baud rate variable
  //
  public int BaudRate()
  {
    // E.g. PCAN_BAUD_125K gives 125000; an enum value not listed gives 0, which would then reach
    // canSetBusParams in InitializeKvaser.
    TPCANBaudrate eBaud = seachBaudrate;
    switch(eBaud)
    {
      case TPCANBaudrate.PCAN_BAUD_1M:  return 1000000;
      case TPCANBaudrate.PCAN_BAUD_800K: return 800000;
      case TPCANBaudrate.PCAN_BAUD_500K:  return 500000;
      case TPCANBaudrate.PCAN_BAUD_250K:  return 250000;
      case TPCANBaudrate.PCAN_BAUD_125K:  return 125000;
      case TPCANBaudrate.PCAN_BAUD_100K:  return 100000;
      case TPCANBaudrate.PCAN_BAUD_95K: return 95000;
      case TPCANBaudrate.PCAN_BAUD_83K: return 83000;
      case TPCANBaudrate.PCAN_BAUD_50K: return 50000;
      case TPCANBaudrate.PCAN_BAUD_47K: return 47000;
      case TPCANBaudrate.PCAN_BAUD_33K: return 33000;
      case TPCANBaudrate.PCAN_BAUD_20K: return 20000;
      case TPCANBaudrate.PCAN_BAUD_10K: return 10000;
      case TPCANBaudrate.PCAN_BAUD_5K:  return 5000;
      default:                          return 0;
    }
  }

  // Set the search baud rate
  //
  public void SetSearchBaudRate(string sBaudRate)
  {
    // Each test accepts a case-insensitive prefix or the exact decimal rate, e.g. "500kbit/s"
    // upper-cases to "500KBIT/S" and matches "500K", as does "500000"; a null argument throws on
    // ToUpper.
    if(sBaudRate.ToUpper().StartsWith("1M") || sBaudRate == "1000000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_1M;
    }
    else if(sBaudRate.ToUpper().StartsWith("800K") || sBaudRate == "800000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_800K;
    }
    else if(sBaudRate.ToUpper().StartsWith("500K") || sBaudRate == "500000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_500K;
    }
    else if(sBaudRate.ToUpper().StartsWith("250K") || sBaudRate == "250000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_250K;
    }
    else if(sBaudRate.ToUpper().StartsWith("125K") || sBaudRate == "125000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_125K;
    }
    else if(sBaudRate.ToUpper().StartsWith("100K") || sBaudRate == "100000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_100K;
    }
    else if(sBaudRate.ToUpper().StartsWith("95K") || sBaudRate == "95000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_95K;
    }
    else if(sBaudRate.ToUpper().StartsWith("83K") || sBaudRate == "83000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_83K;
    }
    else if(sBaudRate.ToUpper().StartsWith("50K") || sBaudRate == "50000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_50K;
    }
    else if(sBaudRate.ToUpper().StartsWith("47K") || sBaudRate == "47000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_47K;
    }
    else if(sBaudRate.ToUpper().StartsWith("33K") || sBaudRate == "33000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_33K;
    }
    else if(sBaudRate.ToUpper().StartsWith("20K") || sBaudRate == "20000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_20K;
    }
    else if(sBaudRate.ToUpper().StartsWith("10K") || sBaudRate == "10000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_10K;
    }
    else if(sBaudRate.ToUpper().StartsWith("5K") || sBaudRate == "5000")
    {
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_5K;
    }
    else
    {
      // Unrecognized text falls back to 250 kbit/s, the field's initial value.
      seachBaudrate = TPCANBaudrate.PCAN_BAUD_250K;
    }
  }


  // Disconnect from the device
  //
  private void UninitializePCAN()
  {
     PCANBasic.Uninitialize(m_canHandle);
     // With the type reset, later Initialize and Write return 0 and Read returns -1 without
     // touching hardware until SetDeviceType is called again.
     m_iDeviceType = GenericCANDeviceType.NOT_SETUP;
  }
  private void UninitializeKvaser()
  {
     Canlib.canBusOff(m_canHandle);
     m_iDeviceType = GenericCANDeviceType.NOT_SETUP;
  }
  public void Uninitialize()
  {
    accessMutex.WaitOne();
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        UninitializePCAN();
        break;
      case GenericCANDeviceType.KVASER:
        UninitializeKvaser();
        break;
    }
    accessMutex.ReleaseMutex();
  }

  
  // Write a Message to the CAN bus
  //
  private int WritePCAN(ref TPCANMsg MessageBuffer)
  {
    // PCAN-Basic is given an 8-byte data array; a shorter or longer one is copied into a fresh
    // message so the caller's buffer is left as it was.
    if(MessageBuffer.DATA.Length != 8)
    {
      TPCANMsg msgCanMessage = new TPCANMsg();
      msgCanMessage.ID = MessageBuffer.ID;
      msgCanMessage.LEN = MessageBuffer.LEN;
      msgCanMessage.MSGTYPE = MessageBuffer.MSGTYPE;
      msgCanMessage.DATA = new byte[8];
      // LEN must not exceed the caller's DATA length or 8, or this copy throws
      // IndexOutOfRangeException.
      for(int i = 0; i < MessageBuffer.LEN; i++)
      {
        msgCanMessage.DATA[i] = MessageBuffer.DATA[i];
      }
      return (int)PCANBasic.Write(m_canHandle, ref msgCanMessage);
    }
    return (int)PCANBasic.Write(m_canHandle, ref MessageBuffer);
  }
  private int WriteKvaser(ref TPCANMsg MessageBuffer)
  {
    // The frame is always sent with the extended-ID flag; MSGTYPE is not consulted.
    return (int)Canlib.canWrite(m_canHandle, (int)MessageBuffer.ID, MessageBuffer.DATA, (int)MessageBuffer.LEN, Canlib.canMSG_EXT);
  }
  public int Write(ref TPCANMsg MessageBuffer)
  {
    int iRes = 0;
    accessMutex.WaitOne();
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        iRes = WritePCAN(ref MessageBuffer);
        break;
      case GenericCANDeviceType.KVASER:
        iRes = WriteKvaser(ref MessageBuffer);
        break;
      default:
        break;
    }
    accessMutex.ReleaseMutex();
    return iRes;
  }

  // Read a Message from the Rx Queue
  //
  private int ReadPCAN(out TPCANMsg MessageBuffer)
  {
    return (int)PCANBasic.Read(m_canHandle, out MessageBuffer);
  }
  
  private int ReadKvaser(out TPCANMsg MessageBuffer)
  {
    MessageBuffer = new TPCANMsg();
    // canRead fills this 8-byte array in place, and the bytes past dlc stay zero.
    MessageBuffer.DATA = new byte[8];

    int id;
    int dlc;
    int flag;
    long time;

    // The timestamp is read but not kept; the id and dlc are copied into the PCAN-style message
    // below.
    int res = (int)Canlib.canRead(m_canHandle, out id, MessageBuffer.DATA,out dlc, out flag, out time);
    MessageBuffer.ID = (uint) id;
    MessageBuffer.LEN = (byte) dlc;
    // The flag is matched as a whole value, so only exactly canMSG_EXT or canMSG_RTR change the
    // type and every other value maps to standard.
    switch(flag)
    {
      case Canlib.canMSG_EXT:
        MessageBuffer.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED;
        break;
      case Canlib.canMSG_RTR:
        MessageBuffer.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_RTR;
        break;
      case Canlib.canMSG_STD:
      default:
        MessageBuffer.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
        break;
    }
    return res;
  }

  public int Read(out TPCANMsg MessageBuffer)
  {
    // When no vendor is set, the out message is empty and -1 is returned.
    int iRes = -1;
    accessMutex.WaitOne();
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        iRes = ReadPCAN(out MessageBuffer);
        break;
      case GenericCANDeviceType.KVASER:
        iRes = ReadKvaser(out MessageBuffer);
        break;
      case GenericCANDeviceType.NOT_SETUP:
      default:
        MessageBuffer = new TPCANMsg();
        break;
    }
    accessMutex.ReleaseMutex();
    return iRes;
  }

  // Read an empty message fromt he Rx Queue
  //
  private int ReadQueueEmptyPCAN()
  {
    // Fixed code that callers compare with Read's result; for Kvaser it is canlib's no-message
    // status.
    return 32;
  }
  private int ReadQueueEmptyKvaser()
  {
    return (int)Canlib.canStatus.canERR_NOMSG;
  }
  private int ReadQueueEmptyPegasus()
  {
    return (int)Canlib.canStatus.canERR_NOMSG;
  }
  public int ReadQueueEmpty()
  {
    // No vendor gives -1, the same value Read returns in that state, so a caller comparing the two
    // sees an empty queue rather than looping on data.
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        return ReadQueueEmptyPCAN();
      case GenericCANDeviceType.KVASER:
        return ReadQueueEmptyKvaser();
      case GenericCANDeviceType.NOT_SETUP:
      default:
        return -1;
    }
  }

  //  Returns the device type
  //
  public GenericCANDeviceType GetDeviceType()
  {
    return m_iDeviceType;
  }
  
  private string GetFormattedErrorPCAN(int error)
  {
    System.Text.StringBuilder sError;
    // GetErrorText writes into this 256-character buffer; language 0 is passed as given.
    sError = new System.Text.StringBuilder(256);
    TPCANStatus iRes = PCANBasic.GetErrorText((TPCANStatus) error, 0, sError);
    if (iRes != TPCANStatus.PCAN_ERROR_OK)
    {   
      // {0:X} prints the code in hex, e.g. error 256 appears as "(100)".
      return string.Format("An error occurred. Error-code's text ({0:X}) couldn't be retrieved", error);
    }
    return sError.ToString();
  }
  public string GetFormatedError(int error)
  {
    switch(m_iDeviceType)
    {
      case GenericCANDeviceType.PCAN:
        return GetFormattedErrorPCAN(error);
      case GenericCANDeviceType.NOT_SETUP:
      case GenericCANDeviceType.KVASER:
      default:
        // No text lookup is done for Kvaser, so its codes get the same fallback message as PCAN
        // when its lookup fails.
        return string.Format("An error occurred. Error-code's text ({0:X}) couldn't be retrieved", error);
    }
  }

  //////////////////////////////////////////////////////////
  //  Populates a list with the available PCAN and Kvaser channels.
  //
  /// <summary>
  /// Populates a lits with a all available CAN channels
  /// </summary>
  /// <param name="aStringList">List object to be populated with a string description of available channels</param>
  public void populateList(List< string > aStringList)
  {
    // Each vendor is enumerated inside its own try, so an exception from one still lets the other
    // run, and entries added before the exception remain.
    aStringList.Clear();
    try {
      populatePCANDevices(aStringList);
    }
    catch (System.Exception) {
      
    }
    try {
      populateKvaserDevices(aStringList);
    }
    catch (System.Exception) {
      
    }
  }

  //  formats a PCAN channel byte handle as it should appear in the full name
  //  
  private string FormatPCANChannelName(byte handle)
  {
    // The high nibble is the device type and the low nibble its index, e.g. handle 0x51 gives type
    // 5, index 1 and the suffix "(51h)".
    TPCANDevice nDeviceType = (TPCANDevice) (handle >> 4);
    byte nDeviceIndex = (byte) (handle & 0x0f);

    return string.Format("{0} {1} ({2:X2}h)", nDeviceType, nDeviceIndex, handle);
  }
  
  //  Add a single PCAN channel to the channel list
  //
  void addEntryToChannelList(byte mHandle, List< string > aStringList)
  {
    TPCANStatus iRes;
    // Opens the channel only to learn whether it exists; the status decides whether and how it is
    // listed.
    iRes = PCANBasic.Initialize(mHandle, seachBaudrate, TPCANType.PCAN_TYPE_ISA, (UInt32) 100, (UInt16) 3);
    switch(iRes)
    {
      case TPCANStatus.PCAN_ERROR_HWINUSE:
      case TPCANStatus.PCAN_ERROR_NETINUSE:
        // The " (in use)" suffix follows the handle's parentheses, so SetDeviceType still reads
        // the handle from the first '('.
        aStringList.Add(FormatPCANChannelName(mHandle) + " (in use)");
        break;
      case TPCANStatus.PCAN_ERROR_OK:
        aStringList.Add(FormatPCANChannelName(mHandle));
        break;
      case TPCANStatus.PCAN_ERROR_NODRIVER:
      default:
        break;
    }
    // Uninitialize runs whatever the result, so probing leaves no PCAN channel open.
    PCANBasic.Uninitialize(mHandle);
  }
  
  //  populates the list with PCAN devices when indicated
  //
  private void populatePCANDevices(List<string> aStringList)
  {
    for(int i = 0; i < m_HandlesArray.Length; i++)
    {
      // Handles numerically up to the dongle handle are probed by opening them directly; higher
      // ones are opened only when PCAN_CHANNEL_CONDITION reports them available.
      if(m_HandlesArray[i] <= (byte) PCANBasic.PCAN_DNGBUS1)
      {
        addEntryToChannelList(m_HandlesArray[i], aStringList);
      }
      else
      {
        uint iBuffer;
        // A failed query, or any condition other than available, skips the handle without an
        // entry.
        TPCANStatus err = PCANBasic.GetValue(m_HandlesArray[i], TPCANParameter.PCAN_CHANNEL_CONDITION, out iBuffer, sizeof(uint));
        if(err == TPCANStatus.PCAN_ERROR_OK)
        {
          if (iBuffer == (uint)PCANBasic.PCAN_CHANNEL_AVAILABLE)
          {
            addEntryToChannelList(m_HandlesArray[i], aStringList);
          }
        }
      }
    }
  }

  //  populates a list with kvaser devices
  //
  private void populateKvaserDevices(List<string> aStringList)
  {
    // canInitializeLibrary is called before any canlib open call made here.
    Canlib.canInitializeLibrary();
    for(int canStatus = 0; canStatus < 5; canStatus++)
    {
      // canStatus holds both the channel number and the handle returned by the open call, and the
      // loop's increment applies to whichever value it holds; a negative result ends the whole
      // scan.
      canStatus = Canlib.canOpenChannel(canStatus, Canlib.canOPEN_ACCEPT_VIRTUAL | Canlib.canOPEN_NO_INIT_ACCESS);
      if(canStatus < 0)
      {
        return;
      }
      else
      {
        long freq;
        int tseg1, tseg2, sjw, bless, syncMode;
        bool bBusReset = false;
        Canlib.canGetBusParams(canStatus, out freq, out tseg1, out tseg2, out sjw, out bless, out syncMode);
        // Bus parameters that differ from the expected timing make the channel be reopened with
        // init access so they can be set.
        if(tseg1 != 5 || tseg2 != 2 || sjw != 1 || bless != 3 || syncMode != 1)
        {
          int tempStatus = canStatus;
          Canlib.canClose(canStatus);
          canStatus = Canlib.canOpenChannel(tempStatus, Canlib.canOPEN_ACCEPT_VIRTUAL | Canlib.canOPEN_REQUIRE_INIT_ACCESS);
          if(canStatus < 0)
          {
            // If init access is refused, the channel is reopened without it and bBusReset lets it
            // be listed even when canSetBusParams below fails.
            bBusReset = true;
            canStatus = Canlib.canOpenChannel(tempStatus, Canlib.canOPEN_ACCEPT_VIRTUAL | Canlib.canOPEN_NO_INIT_ACCESS);
            if(canStatus < 0)
              return;
          }
        }

        if((int)Canlib.canSetBusParams(canStatus, Canlib.canBITRATE_250K, 5, 2, 1, 3, 1) == (int) Canlib.canStatus.canOK || bBusReset)
        {
          object nDevType;
          string sDevType = "";

          Canlib.canGetChannelData(canStatus, Canlib.canCHANNELDATA_CARD_TYPE, out nDevType);
          // Card types not listed leave sDevType empty, and such channels get no entry.
          switch((uint)nDevType)
          {
            case Canlib.canHWTYPE_ACQUISITOR:
              sDevType = "ACQ";
              break;
            case Canlib.canHWTYPE_BLACKBIRD:
              sDevType = "BBIRD";
              break;
            case Canlib.canHWTYPE_CANPARI:
              sDevType = "PARI";
              break;
            case Canlib.canHWTYPE_EAGLE:
              sDevType = "EAGLE";
              break;
            case Canlib.canHWTYPE_MEMORATOR_PRO:
            case Canlib.canHWTYPE_MEMORATOR_LIGHT:
              sDevType = "MEM";
              break;
            case Canlib.canHWTYPE_PC104_PLUS:
              sDevType = "PC104";
              break;
            case Canlib.canHWTYPE_LAPCAN:
              sDevType = "LAP";
              break;
            case Canlib.canHWTYPE_USBCAN:
            case Canlib.canHWTYPE_USBCAN_II:
              sDevType = "USB";
              break;
            case Canlib.canHWTYPE_PCCAN:
              sDevType = "PC";
              break;
            case Canlib.canHWTYPE_PCICAN:
            case Canlib.canHWTYPE_PCICAN_II:
            case Canlib.canHWTYPE_PCICANX_II:
              sDevType = "PCI";
              break;
            case Canlib.canHWTYPE_LEAF:
              sDevType = "Leaf";
              break;
            case Canlib.canHWTYPE_USBCAN_PRO:
              sDevType = "Pro";
              break;
          }
          if (sDevType.Length > 0)
          {
            // The handle is written as two decimal digits, e.g. 1 becomes "01", which
            // SetDeviceType parses back in base 10.
            aStringList.Add("Kvaser " + sDevType + " (" + canStatus.ToString("00") + ")");
          }
        }
      }
    }
 
  }

  /// <summary>
  /// Helpers for building a WMI connection; its static methods need no instance.
  /// </summary>
  internal class ProcessConnection
  {

    //   Builds the connection options used to
    //   connect to a WMI scope.
    public static ConnectionOptions ProcessConnectionOptions()
    {
      // Impersonates the caller and enables privileges, with default authentication.
      ConnectionOptions options = new ConnectionOptions();
      options.Impersonation = ImpersonationLevel.Impersonate;
      options.Authentication = AuthenticationLevel.Default;
      options.EnablePrivileges = true;
      return options;
    }

    //   Returns the ConnectionScope for the specified
    //   domain, options, namespace.
    //   It is built from parameters passed in.
    public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
    {
      ManagementScope connectScope = new ManagementScope();
      // The path is "\\" + machine + path, e.g. "." and "\root\cimv2" give "\\.\root\cimv2";
      // Connect is called before returning, so the scope comes back already connected.
      connectScope.Path = new ManagementPath(@"\\" + machineName + path);
      connectScope.Options = options;
      connectScope.Connect();
      return connectScope;
    }
  }
}
