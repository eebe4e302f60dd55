/*
 * Gives the application one shared object that reads machine and owner details from the Windows
 * registry and reads and writes its own settings under a per-user key. The private constructor
 * opens five registry keys once, each in its own try block, and stores null for any key that
 * fails. Most properties then check their key for null and either call GetValue with a fallback or
 * SetValue with an explicit value kind, so a key that failed to open makes getters return
 * fallbacks and setters do nothing. A few properties join other properties into "&name=value"
 * strings, and the s-prefixed properties translate between display labels and the integer indexes
 * kept in the registry.
 */
using System;

namespace PM3
{
    // singleton so we only parse this once per execution

    public class PocketMaxRegistryHandler
    {
        /// <summary>
        /// Holds the single instance once built. Marked volatile so a thread that reads it in the
        /// unlocked first check of Instance sees a fully assigned reference, not a stale null.
        /// </summary>
        private static volatile PocketMaxRegistryHandler instance = null;
        /// <summary>
        /// Private lock object used only by the Instance getter, so no outside code can take the
        /// same lock and stall creation.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Read-only handle to the machine's Windows NT CurrentVersion key; null when the open
        /// threw or the key does not exist. Read by RegisteredOrganization, RegisteredOwner,
        /// ProductName and CSDVersion.
        /// </summary>
        private Microsoft.Win32.RegistryKey _myRegHKLMCurrentVer;
        /// <summary>
        /// Handle to the owner details key under CurrentUser; only opened on Windows CE, so on any
        /// other platform it stays null and the three Mobile properties return empty strings.
        /// </summary>
        private Microsoft.Win32.RegistryKey _myRegHKCUMobile;
        /// <summary>
        /// Read-only handle whose subkey and value names are listed by
        /// InstalledCompactDotNetVersions; null when absent.
        /// </summary>
        private Microsoft.Win32.RegistryKey _myRegHKLMdotnetcompact;
        /// <summary>
        /// Read-only handle whose subkey and value names are listed by InstalledDotNetVersions;
        /// null when absent.
        /// </summary>
        private Microsoft.Win32.RegistryKey _myRegHKLMdotnet;
        /// <summary>
        /// The only handle opened for writing. Every settings property reads and writes through it;
        /// when it is null their getters return fallbacks and their setters silently discard the
        /// value.
        /// </summary>
        private Microsoft.Win32.RegistryKey _myRegPocketMax;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock on every call after the
        /// first, and the inner test stops two threads that both saw null from each building an
        /// instance. The constructor therefore runs at most once per process.
        /// </summary>
        public static PocketMaxRegistryHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    // Only one thread at a time gets past here; a thread that waited finds
                    // instance already set and leaves without building another.
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new PocketMaxRegistryHandler();
                    }
                }

                // Callers always receive the same object, so every property reads the registry
                // handles opened by that one constructor run.
                return instance;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this object already exists when
        /// the keys are opened. Among the shown members it is read only by the ClockOffset getter.
        /// </summary>
        CommonCode.CommonResources cr = new CommonCode.CommonResources();

        /// <summary>
        /// Private, so Instance is the only way to get an object. Each key is opened in a separate
        /// try block so that a failure on one key leaves just that field null while the rest still
        /// open; no exception from these opens escapes the constructor.
        /// </summary>
        private PocketMaxRegistryHandler()
        {
            try
            {
                // OpenSubKey with a single argument opens read-only and returns null when the key
                // does not exist, so the field can be null even without an exception.
                _myRegHKLMCurrentVer = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");
            }
            catch (Exception)
            {
                _myRegHKLMCurrentVer = null;
            }
            try
            {
                // On a desktop Windows platform this branch is skipped and the owner details are
                // never read.
                if (Environment.OSVersion.Platform == PlatformID.WinCE)// if we are on a pocket device
                {
                    _myRegHKCUMobile = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner");
                }
                else
                    _myRegHKCUMobile = null;
            }
            catch (Exception)
            {
                _myRegHKCUMobile = null;
            }
            try
            {
                // Returns null on machines without this key, in which case
                // InstalledCompactDotNetVersions yields an empty string.
                _myRegHKLMdotnetcompact = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NetCompactFramework");
            }
            catch (Exception)
            {
                _myRegHKLMdotnetcompact = null;
            }
            try
            {
                _myRegHKLMdotnet = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NETFramework");
            }
            catch (Exception)
            {
                _myRegHKLMdotnet = null;
            }
            try
            {
                // CreateSubKey opens the key for writing, creating it and any missing parent keys
                // on the first run, so the settings setters can write without a separate existence
                // check.
                _myRegPocketMax = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Hemisphere GPS\\PocketMax4");
            }
            catch (Exception)
            {
                _myRegPocketMax = null;
            }

        }
        /// <summary>
        /// Returns false when RegisteredOwner, ProductName and CSDVersion are all non-empty, and
        /// true when any of them is empty. If the CurrentVersion key failed to open, all four
        /// getters return "", so the result is true. Each call re-reads the registry four times.
        /// </summary>
        public bool MobileEnvironment
        {
            get
            {
                if ((RegisteredOrganization.Length >= 0) &&
                    (RegisteredOwner.Length > 0) &&
                    (ProductName.Length > 0) &&
                    (CSDVersion.Length > 0))
                {
                    return false;
                }
                else
                    return true;
            }
        }
        /// <summary>
        /// Joins seven values into one text block, each prefixed with "&amp;Name=" and followed by
        /// CRLF. With an owner of "A" and every other value empty, the result starts
        /// "&amp;RegisteredOrganization=\r\n&amp;RegisteredOwner=A\r\n&amp;ProductName=\r\n".
        /// Values are inserted exactly as read from the registry.
        /// </summary>
        public string SystemInformation
        {
            get
            {
                string uri = "&RegisteredOrganization=" + RegisteredOrganization +
                    "\r\n&RegisteredOwner=" + RegisteredOwner +
                    "\r\n&ProductName=" + ProductName +
                    "\r\n&CSDVersion=" + CSDVersion +
                    "\r\n&MobileUserEmail=" + MobileEmail +
                    "\r\n&MobileUserName=" + MobileName +
                    "\r\n&MobileUserPhone=" + MobilePhoneNumber + "\r\n";
                return uri;
            }
        }
        /// <summary>
        /// Returns the "E-mail" value of the owner key, or "" when that key is null or the value is
        /// absent. The cast to string expects a string-kind value; a value of another kind makes
        /// the cast throw.
        /// </summary>
        public string MobileEmail
        {
            get
            {
                string retval = "";
                if (_myRegHKCUMobile != null)
                {
                    retval = (string)_myRegHKCUMobile.GetValue("E-mail", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Same pattern as MobileEmail, reading the "Name" value; "" off Windows CE or when absent.
        /// </summary>
        public string MobileName
        {
            get
            {
                string retval = "";
                if (_myRegHKCUMobile != null)
                {
                    retval = (string)_myRegHKCUMobile.GetValue("Name", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Same pattern as MobileEmail, reading the "Telephone" value; "" off Windows CE or when
        /// absent.
        /// </summary>
        public string MobilePhoneNumber
        {
            get
            {
                string retval = "";
                if (_myRegHKCUMobile != null)
                {
                    retval = (string)_myRegHKCUMobile.GetValue("Telephone", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Reads from the CurrentVersion key; "" when the key is null or the value is absent. An
        /// empty result here still lets MobileEnvironment return false.
        /// </summary>
        public string RegisteredOrganization
        {
            get
            {
                string retval = "";
                if (_myRegHKLMCurrentVer != null)
                    retval = (string)_myRegHKLMCurrentVer.GetValue("RegisteredOrganization", "");
                return retval;
            }
        }
        /// <summary>
        /// Reads the "RegisteredOwner" value; an empty result makes MobileEnvironment return true.
        /// </summary>
        public string RegisteredOwner
        {
            get
            {
                string retval = "";
                if (_myRegHKLMCurrentVer != null)
                {
                    retval = (string)_myRegHKLMCurrentVer.GetValue("RegisteredOwner", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Reads the "ProductName" value; "" when the key is null or the value is absent, which
        /// also makes MobileEnvironment return true.
        /// </summary>
        public string ProductName
        {
            get
            {
                string retval = "";
                if (_myRegHKLMCurrentVer != null)
                {
                    retval = (string)_myRegHKLMCurrentVer.GetValue("ProductName", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Reads the "CSDVersion" value; an empty result makes MobileEnvironment return true.
        /// </summary>
        public string CSDVersion
        {
            get
            {
                string retval = "";
                if (_myRegHKLMCurrentVer != null)
                {
                    retval = (string)_myRegHKLMCurrentVer.GetValue("CSDVersion", "");
                }
                return retval;
            }
        }
        /// <summary>
        /// Concatenates the two name lists behind "&amp;InstalledDotNetVersions=" and
        /// "&amp;InstalledCompactDotNetVersions="; with neither key present the result is just the
        /// two labels with nothing after their '=' signs.
        /// </summary>
        public string DotNetVersions
        {
            get
            {
                string result = "&InstalledDotNetVersions=" + InstalledDotNetVersions + "&InstalledCompactDotNetVersions=" + InstalledCompactDotNetVersions;
                return result;
            }
        }

        /// <summary>
        /// Builds "Subkeys," followed by each subkey name and a comma, then "ValueNames," followed
        /// by each value name and a comma. With subkeys A and B and one value C the result is
        /// "Subkeys,A,B,ValueNames,C,". Returns "" when the key did not open, and the list always
        /// ends with a comma otherwise.
        /// </summary>
        public string InstalledDotNetVersions
        {
            get
            {
                string res = "";
                if (_myRegHKLMdotnet != null)
                {
                    res += "Subkeys,";
                    foreach (string s in _myRegHKLMdotnet.GetSubKeyNames())
                        res += s + ",";
                    res += "ValueNames,";
                    foreach (string s in _myRegHKLMdotnet.GetValueNames())
                        res += s + ",";
                }
                return res;
            }
        }
        /// <summary>
        /// Same layout as InstalledDotNetVersions but listing the compact framework key; "" when
        /// that key is null.
        /// </summary>
        public string InstalledCompactDotNetVersions
        {
            get
            {
                string res = "";
                if (_myRegHKLMdotnetcompact != null)
                {
                    res += "Subkeys,";
                    foreach (string s in _myRegHKLMdotnetcompact.GetSubKeyNames())
                        res += s + ",";
                    res += "ValueNames,";
                    foreach (string s in _myRegHKLMdotnetcompact.GetValueNames())
                        res += s + ",";
                }
                return res;
            }
        }
        /// <summary>
        /// Reads nine settings, each a separate registry read, and joins them as "&amp;Name=value"
        /// pairs with no line breaks. The count properties and LastGoodBaudRate give 0 when the
        /// settings key is null. The pair labelled "AutoBaudSearch" carries the ConnectionMode
        /// value.
        /// </summary>
        public string PocketMaxSpecifics
        {
            get
            {
                string result = "&Startups=" + Startups.ToString() +
                    "&GNSSClicks=" + GNSSClicks.ToString() +
                    "&DiffClicks=" + DiffClicks.ToString() +
                    "&LoggingClicks=" + LoggingClicks.ToString() +
                    "&TerminalClicks=" + TerminalClicks.ToString() +
                    "&BaseVectorClicks=" + BaseVectorClicks.ToString() +
                    "&LastGoodSerialPort=" + LastGoodSerialPort +
                    "&LastGoodBaudRate=" + LastGoodBaudRate.ToString() +
                    "&AutoBaudSearch=" + ConnectionMode.ToString();
                return result;
            }
        }
        /// <summary>
        /// Stored under the value name "NTRIPSourceAddress", without a Client suffix, so code
        /// reading the registry directly must use that name. Returns "" when absent.
        /// </summary>
        public string NTRIPSourceAddressClient
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPSourceAddress", "");
                }
                return retval;
            }
            // Writes a string-kind value; when the settings key is null the assignment is silently
            // dropped and a later read still returns "".
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourceAddress", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Stored under "NTRIPSourceAddressServer", separate from the client address; "" when
        /// absent or when the settings key is null.
        /// </summary>
        public string NTRIPSourceAddressServer
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPSourceAddressServer", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourceAddressServer", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern under "NTRIPUsername"; "" when absent.
        /// </summary>
        public string NTRIPUsername
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPUsername", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPUsername", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Stored under "NTRIPPassword" as a plain string-kind value, read back exactly as written.
        /// </summary>
        public string NTRIPPassword
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPPassword", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPPassword", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Stored under "NTRIPServerPassword", a separate value from NTRIPPassword; "" when absent.
        /// </summary>
        public string NTRIPServerPassword
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPServerPassword", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPServerPassword", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern under "NTRIPLastMountPointName"; "" when absent or when the key is
        /// null.
        /// </summary>
        public string NTRIPLastMountPointName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPLastMountPointName", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPLastMountPointName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern under "NTRIPROXMountPointName"; the ROX, RTCM3 and CMR mount point
        /// names are kept as three independent values.
        /// </summary>
        public string NTRIPROXMountPointName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPROXMountPointName", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPROXMountPointName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern under "NTRIPRTCM3MountPointName".
        /// </summary>
        public string NTRIPRTCM3MountPointName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPRTCM3MountPointName", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPRTCM3MountPointName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern under "NTRIPCMRMountPointName".
        /// </summary>
        public string NTRIPCMRMountPointName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("NTRIPCMRMountPointName", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPCMRMountPointName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Stored under "NTRIPSourcePort", without a Client suffix. Two fallbacks differ: 2101 when
        /// the key is open but the value is absent, 0 when the key itself is null. The default is
        /// boxed as object so GetValue returns a boxed int that the cast can unbox.
        /// </summary>
        public int NTRIPSourcePortClient
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    int defsp = 2101;
                    retval = (int)_myRegPocketMax.GetValue("NTRIPSourcePort", (Object)defsp);
                }
                return retval;
            }
            // Written as a DWORD, so the getter's int cast succeeds on read-back; a value stored
            // by other means as a string would make that cast throw.
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourcePort", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same fallbacks as NTRIPSourcePortClient (2101 when absent, 0 with no key) but under its
        /// own value name "NTRIPSourcePortServer".
        /// </summary>
        public int NTRIPSourcePortServer
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    int defsp = 2101;
                    retval = (int)_myRegPocketMax.GetValue("NTRIPSourcePortServer", (Object)defsp);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPSourcePortServer", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Returns 0 both when the value is absent and when the key is null, so those cases cannot
        /// be told apart from a stored 0.
        /// </summary>
        public int NTRIPGGAIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("NTRIPGGAIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("NTRIPGGAIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// A count stored as a DWORD. Incrementing takes a read then a write: Startups = Startups +
        /// 1 with 4 stored reads 4 and writes 5. When the key is null the read gives 0 and the
        /// write is dropped, so the count stays at 0.
        /// </summary>
        public int Startups
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("Startups", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("Startups", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same DWORD counter pattern under "GNSSClicks"; reported in PocketMaxSpecifics.
        /// </summary>
        public int GNSSClicks
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("GNSSClicks", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("GNSSClicks", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same DWORD counter pattern under "DiffClicks"; 0 when absent.
        /// </summary>
        public int DiffClicks
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("DiffClicks", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("DiffClicks", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same DWORD counter pattern under "LoggingClicks"; 0 when absent.
        /// </summary>
        public int LoggingClicks
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("LoggingClicks", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LoggingClicks", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same DWORD counter pattern under "TerminalClicks"; 0 when absent.
        /// </summary>
        public int TerminalClicks
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("TerminalClicks", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("TerminalClicks", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same DWORD counter pattern under "BaseVectorClicks"; 0 when absent.
        /// </summary>
        public int BaseVectorClicks
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("BaseVectorClicks", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("BaseVectorClicks", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Kept in the registry value "Status". Only a stored 1 reads as true; 0, 2 or an absent
        /// value read as false. When the settings key is null the getter reports true.
        /// </summary>
        public bool StatusInfoSentOnce
        {
            get
            {
                bool retval = false;
                if (_myRegPocketMax != null)
                {
                    int rval = (int)_myRegPocketMax.GetValue("Status", (Object)0);
                    retval = (rval == 1);
                }
                else
                    retval = true;
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("Status", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Stored as a string-kind value; "" when nothing has been saved or the key is null.
        /// Included in PocketMaxSpecifics.
        /// </summary>
        public string LastGoodSerialPort
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("LastGoodSerialPort", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LastGoodSerialPort", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Falls back to 19200 when the value is absent but to 0 when the settings key is null, so
        /// callers may receive 0.
        /// </summary>
        public int LastGoodBaudRate
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    int defBaud = 19200;
                    retval = (int)_myRegPocketMax.GetValue("LastGoodBaudRate", (Object)defBaud);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LastGoodBaudRate", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Falls back to 250000 when the value is absent and to 0 when the key is null; stored
        /// separately from LastGoodBaudRate.
        /// </summary>
        public int LastCANBaudRate
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    int defBaud = 250000;
                    retval = (int)_myRegPocketMax.GetValue("LastCANBaudRate", (Object)defBaud);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("LastCANBaudRate", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Stored as a DWORD with 0 as the fallback; PocketMaxSpecifics reports this value under
        /// the label "AutoBaudSearch".
        /// </summary>
        public int ConnectionMode
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("ConnectionMode", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ConnectionMode", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Stored as a DWORD; 0 when absent or when the key is null. The mapping from numbers to
        /// kinds is not kept in this class.
        /// </summary>
        public int ConnectionType// serial or socket
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("ConnectionType", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ConnectionType", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Stored as a string-kind value; "" when unset.
        /// </summary>
        public string SocketAddress
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("SocketAddress", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SocketAddress", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Kept as a string, unlike the NTRIP ports which are DWORDs, so callers must parse it into
        /// a number themselves; "" when unset.
        /// </summary>
        public string SocketPort
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("SocketPort", "");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SocketPort", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// The getter returns cr.systemTimeZoneUTC and does not read the registry; the setter
        /// writes the "ClockOffset" string value when the key is open.
        /// </summary>
        public string ClockOffset
        {
            get
            {
                string retval = "0.0";
                retval = cr.systemTimeZoneUTC;
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ClockOffset", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Maps ClockTypeIndex 0, 1 and 2 to "Local", "UTC" and "GPS"; any other stored number
        /// gives "". Setting "GPS" writes 2, and a later get returns "GPS".
        /// </summary>
        public string sClockTypeIndex
        {
            get
            {
                int st = ClockTypeIndex;
                switch (st)
                {
                    case 0: return "Local";
                    case 1: return "UTC";
                    case 2: return "GPS";
                    default: return "";
                }
            }
            // Matching is exact and case-sensitive, so "utc" or any other label not listed falls
            // to the default case and stores 0, which reads back as "Local".
            set
            {

                switch (value)
                {
                    case "Local":
                        ClockTypeIndex = 0;
                        break;
                    case "UTC":
                        ClockTypeIndex = 1;
                        break;
                    case "GPS":
                        ClockTypeIndex = 2;
                        break;
                    default:
                        ClockTypeIndex = 0;
                        break;
                }

            }
        }
        /// <summary>
        /// The numeric form behind sClockTypeIndex; 0 when absent or when the key is null.
        /// </summary>
        public int ClockTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("ClockTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ClockTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }


            }
        }
        /// <summary>
        /// Maps DMSTypeIndex 0, 1 and 2 to "DMS", "DMM" and "DDD"; other numbers give "".
        /// </summary>
        public string sDMSTypeIndex
        {
            get
            {
                int st = DMSTypeIndex;
                switch (st)
                {
                    case 0: return "DMS";
                    case 1: return "DMM";
                    case 2: return "DDD";
                    default: return "";
                }
            }
            set
            {

                // An unlisted label reaches the default case, which writes nothing, so the stored
                // index keeps its previous value.
                switch (value)
                {
                    case "DMS":
                        DMSTypeIndex = 0;
                        break;
                    case "DMM":
                        DMSTypeIndex = 1;
                        break;
                    case "DDD":
                        DMSTypeIndex = 2;
                        break;
                    default:

                        break;
                }

            }
        }
        /// <summary>
        /// The numeric form behind sDMSTypeIndex; 0 when absent.
        /// </summary>
        public int DMSTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("DMSTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("DMSTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Maps HeightTypeIndex 0 to "m" and 1 to "ft"; any other stored number, such as 2, gives
        /// "".
        /// </summary>
        public string sHeightTypeIndex
        {
            get
            {
                int st = HeightTypeIndex;
                switch (st)
                {
                    case 0: return "m";
                    case 1: return "ft";
                    default: return "";
                }
            }
            set
            {

                // An unlisted label stores 0, so it reads back as "m".
                switch (value)
                {
                    case "m":
                        HeightTypeIndex = 0;
                        break;
                    case "ft":
                        HeightTypeIndex = 1;
                        break;
                    default:
                        HeightTypeIndex = 0;
                        break;
                }

            }
        }
        /// <summary>
        /// The numeric form behind sHeightTypeIndex; 0 when absent.
        /// </summary>
        public int HeightTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("HeightTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("HeightTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Maps SpeedTypeIndex 0 to 3 to "m/s", "km/h", "mph" and "knots". Setting "knots" stores
        /// 3, which reads back as "knots"; an unlisted label stores 0, read back as "m/s".
        /// </summary>
        public string sSpeedTypeIndex
        {
            get
            {
                int st = SpeedTypeIndex;
                switch (st)
                {
                    case 0: return "m/s";
                    case 1: return "km/h";
                    case 2: return "mph";
                    case 3: return "knots";
                    default: return "";
                }
            }
            set
            {
                switch (value)
                {
                    case "m/s":
                        SpeedTypeIndex = 0;
                        break;
                    case "km/h":
                        SpeedTypeIndex = 1;
                        break;
                    case "mph":
                        SpeedTypeIndex = 2;
                        break;
                    case "knots":
                        SpeedTypeIndex = 3;
                        break;
                    default:
                        SpeedTypeIndex = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// The numeric form behind sSpeedTypeIndex; 0 when absent or when the key is null.
        /// </summary>
        public int SpeedTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("SpeedTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("SpeedTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Labels contain the degree sign, and matching is ordinal, so a label spelled another way
        /// (for example "deg/s") falls to the default and stores 0, read back as "°/s".
        /// </summary>
        public string sROTTypeIndex
        {
            get
            {
                int st = ROTTypeIndex;
                switch (st)
                {
                    case 0: return "°/s";
                    case 1: return "°/m";
                    default: return "";
                }
            }
            set
            {
                switch (value)
                {
                    case "°/s":
                        ROTTypeIndex = 0;
                        break;
                    case "°/m":
                        ROTTypeIndex = 1;
                        break;
                    default:
                        ROTTypeIndex = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// The numeric form behind sROTTypeIndex; 0 when absent.
        /// </summary>
        public int ROTTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("ROTTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("ROTTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// The getter always returns the long label, while the setter also accepts short forms:
        /// "95%" stores 2 and then reads back as "2σ (95%)", and "CEP" stores 0, read back as "CEP
        /// (50%)". Any other text stores 0.
        /// </summary>
        public string sPrecisionTypeIndex
        {
            get
            {
                int st = PrecisionTypeIndex;
                switch (st)
                {
                    case 0: return "CEP (50%)";
                    case 1: return "1σ (66%)";
                    case 2: return "2σ (95%)";
                    case 3: return "3σ (99%)";
                    default: return "";
                }
            }
            set
            {
                // Each case returns instead of breaking; the effect is the same because nothing
                // follows the switch.
                switch (value)
                {
                    case "CEP (50%)":
                    case "CEP":
                        PrecisionTypeIndex = 0;
                        return;
                    case "1σ (66%)":
                    case "1σ":
                        PrecisionTypeIndex = 1;
                        return;
                    case "2σ (95%)":
                    case "95%":
                        PrecisionTypeIndex = 2;
                        return;
                    case "3σ (99%)":
                    case "99%":
                        PrecisionTypeIndex = 3;
                        return;
                    default:
                        PrecisionTypeIndex = 0;
                        return;
                }
            }
        }
        /// <summary>
        /// The numeric form behind sPrecisionTypeIndex; 0 when absent.
        /// </summary>
        public int PrecisionTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("PrecisionTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("PrecisionTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Stored as an explicit 1 or 0 DWORD, and only a stored 1 reads as true. When the settings
        /// key is null the getter returns false, unlike the other flags in this class, which report
        /// true in that case.
        /// </summary>
        public bool tempGalileoOffMode
        {
            get
            {
                int tmp = 0;
                if (_myRegPocketMax != null)
                {
                    tmp = (int)_myRegPocketMax.GetValue("tempGalileoOffMode", 0);
                }
                if (tmp == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    if (value)
                        _myRegPocketMax.SetValue("tempGalileoOffMode", 1, Microsoft.Win32.RegistryValueKind.DWord);
                    else
                        _myRegPocketMax.SetValue("tempGalileoOffMode", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// A DWORD index with no label-mapping wrapper in this class; 0 when absent or when the key
        /// is null.
        /// </summary>
        public int AreaTypeIndex
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("AreaTypeIndex", 0);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("AreaTypeIndex", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Only a stored 1 reads as true; when the settings key is null the getter returns true.
        /// </summary>
        public bool verboseTerminal
        {
            get
            {
                bool retval = false;
                if (_myRegPocketMax != null)
                {
                    int tempint = (int)_myRegPocketMax.GetValue("verboseTerminal", 0);
                    retval = (tempint == 1);
                }
                else
                    retval = true;
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("verboseTerminal", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// Same flag pattern as verboseTerminal: true for a stored 1, false when absent, and true
        /// when the key is null.
        /// </summary>
        public bool IQFuzzBallTestPage
        {
            get
            {
                bool retval = false;
                if (_myRegPocketMax != null)
                {
                    int tempint = (int)_myRegPocketMax.GetValue("IQFuzzBallTestPage", 0);
                    retval = (tempint == 1);
                }
                else
                    retval = true;
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("IQFuzzBallTestPage", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Same flag pattern as verboseTerminal, under "miniV_testPage"'s own value name
        /// "miniVTestPage".
        /// </summary>
        public bool miniVTestPage
        {
            get
            {
                bool retval = false;
                if (_myRegPocketMax != null)
                {
                    int tempint = (int)_myRegPocketMax.GetValue("miniVTestPage", 0);
                    retval = (tempint == 1);
                }
                else
                    retval = true;
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniVTestPage", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// The fallback literal is returned only when the key is open and the value is absent; with
        /// no key the getter returns "". A stored empty string is returned as is, unlike the rinex_
        /// properties.
        /// </summary>
        public string miniV_contollerName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("miniV_contollerName", "MINI_VECTOR");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_contollerName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern with its own fallback literal when the value is absent; "" when the
        /// key is null.
        /// </summary>
        public string miniV_contollerVersion
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("miniV_contollerVersion", "1.0.0.4");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_contollerVersion", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern as miniV_contollerName, with its own fallback literal.
        /// </summary>
        public string miniV_appName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("miniV_appName", "ATTITUD2");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_appName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same string pattern with its own fallback literal; the value is stored and returned as
        /// text without being parsed.
        /// </summary>
        public string miniV_appVersion
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("miniV_appVersion", "1.5Qe_C");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_appVersion", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Kept as a string even though its fallback is "0"; callers needing a number must parse
        /// it.
        /// </summary>
        public string miniV_subscode
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("miniV_subscode", "0");
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_subscode", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// A DWORD falling back to 20 when absent and to 0 when the key is null.
        /// </summary>
        public int miniV_minSNR
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("miniV_minSNR", 20);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_minSNR", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// A DWORD falling back to 180 when absent and to 0 when the key is null.
        /// </summary>
        public int miniV_Heading
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("miniV_Heading", 180);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_Heading", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// A DWORD falling back to 10 when absent and to 0 when the key is null.
        /// </summary>
        public int miniV_HeadingTolerance
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("miniV_HeadingTolerance", 10);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_HeadingTolerance", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// A DWORD falling back to 88 when absent and to 0 when the key is null.
        /// </summary>
        public int miniV_mcode
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("miniV_mcode", 88);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_mcode", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// A DWORD falling back to 8750 when absent and to 0 when the key is null.
        /// </summary>
        public int miniV_gyro
        {
            get
            {
                int retval = 0;
                if (_myRegPocketMax != null)
                {
                    retval = (int)_myRegPocketMax.GetValue("miniV_gyro", 8750);
                }
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("miniV_gyro", value, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
        }
        /// <summary>
        /// Applies its fallback twice: GetValue supplies it when the value is absent, and the empty
        /// check supplies it again when a stored value is "" or the key is null. Storing ""
        /// therefore reads back as the fallback, and the getter never returns an empty string.
        /// </summary>
        public string rinex_SiteName
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("rinex_SiteName", "Lupus");
                }
                if (retval == "")
                    retval = "Lupus";
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_SiteName", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same double-fallback pattern as rinex_SiteName, so an empty value never reaches callers.
        /// </summary>
        public string rinex_SiteNumber
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("rinex_SiteNumber", "L057");
                }
                if (retval == "")
                    retval = "L057";
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_SiteNumber", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same double-fallback pattern; setting "" is accepted, but the next read returns the
        /// fallback literal.
        /// </summary>
        public string rinex_ObserverAgency
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("rinex_ObserverAgency", "Jordan/Casey");
                }
                if (retval == "")
                    retval = "Jordan/Casey";
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_ObserverAgency", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Same double-fallback pattern as rinex_SiteName, with its own literal.
        /// </summary>
        public string rinex_AntennaNumberType
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("rinex_AntennaNumberType", "A45/N2D4");
                }
                if (retval == "")
                    retval = "A45/N2D4";
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_AntennaNumberType", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
        /// <summary>
        /// Holds all three parts in one slash-separated string; the getter neither splits nor
        /// checks them, and uses the same double fallback as the other rinex_ properties.
        /// </summary>
        public string rinex_AntennaDeltaHEN
        {
            get
            {
                string retval = "";
                if (_myRegPocketMax != null)
                {
                    retval = (string)_myRegPocketMax.GetValue("rinex_AntennaDeltaHEN", "2.5/5.5/8.5");
                }
                if (retval == "")
                    retval = "2.5/5.5/8.5";
                return retval;
            }
            set
            {
                if (_myRegPocketMax != null)
                {
                    _myRegPocketMax.SetValue("rinex_AntennaDeltaHEN", value, Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
    }

}
