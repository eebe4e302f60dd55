/*
 * Identifies an uploaded firmware, loader, HEX or configuration image by its content and fills
 * public fields with the hardware target, software version, name and two base addresses found in
 * it. ValidateFile tries fixed-offset signatures first, then a file-size rule, then HEX decoding,
 * then a text scan for a version record, and finally a line-by-line configuration check. The first
 * test that matches decides the result. Its helpers Locate, checkFileSignature and
 * GetRxApplicationInfo read the byte array and reset or overwrite the shared public fields.
 * Callers should read those fields only after ValidateFile returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;

namespace PribeTro.FileValidation
{
    public class FileValidator
    {
        /// <summary>
        /// Result categories of ValidateFile; _filetype_unknown is returned whenever no rule
        /// matches or any step throws.
        /// </summary>
        public enum filetype
        {
            _filetype_miniVector,
            _filetype_vs331,
            _filetype_VA320,
            _filetype_A326,
            _filetype_PXA1,
            _filetype_DRG2,
            _filetype_MX31,
            _filetype_OMAP,
            _filetype_SITA,
            _filetype_IMX6,
            _filetype_systemServicesOMAP,
            _filetype_systemServicesSitara,
            _filetype_systemServicesIMX6,
            _filetype_systemServicesThumb,
            _filetype_ConfigFile,
            _filetype_P400,
            _filetype_HEX,
            _filetype_unknown
        }

        /// <summary>
        /// Each signature is compared against the first eight bytes of the file by
        /// checkFileSignature; all six share the same four leading bytes and differ only in the
        /// last four.
        /// </summary>
        private byte[] pxaSignature = { 0, 0, 0, 0xEA, 0x50, 0x58, 0x41, 0x31 }; //.EA-PXA1 
        private byte[] dragonballSignature = { 0, 0, 0, 0xEA, 0x44, 0x52, 0x47, 0x32 };//.EA-DRG2 (Dragonball) 
        private byte[] mx31Signature = { 0, 0, 0, 0xEA, 0x4D, 0x58, 0x33, 0x31 };//.EA-MX31 
        private byte[] omapSignature = { 0, 0, 0, 0xEA, 0x4F, 0x4D, 0x41, 0x50 };//.EA-OMAP 
        private byte[] sitaraSignature = { 0, 0, 0, 0xEA, 0x53, 0x49, 0x54, 0x41 };//.EA-SITA 
        private byte[] imx6Signature = { 0, 0, 0, 0xEA, 0x49, 0x4D, 0x58, 0x36 };//.EA-IMX6 

        /// <summary>
        /// sSoftwareName is not set here, so it stays null until an application file has been
        /// parsed.
        /// </summary>
        public FileValidator()
        {
            sHardwareTarget = "";
            sSoftwareVersion = "";
            uiAppBase1 = 0;
            uiAppBase2 = 0;
            Empty = new int[] { };
        }

        /// <summary>
        /// Turns the first three characters of sSoftwareVersion into tenths, e.g. "1.52" gives
        /// "1.5", then 1.5 * 10 = 15. A version shorter than three characters or not numeric throws
        /// inside the try and the method returns 0.
        /// </summary>
        public uint GetSoftwareVersion()
        {
            double dSwVersion = 0.0;

            try
            {
                string val = sSoftwareVersion.Substring(0, 3);

                dSwVersion = double.Parse(val, CultureInfo.InvariantCulture);

                dSwVersion *= 10;
            }
            catch (Exception) { }

            return (uint)dSwVersion;
        }
        //------------------------------------------------
        // Loader for different target types (not apps but loaders and system services)
        //------------------------------------------------
        private byte[] abyLoaderHeaderMX31 = {
											18, 0, 0, 234, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229,
											40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229,
											77, 88, 51, 49
										};

        /// <summary>
        /// Each loader header is 36 bytes and is matched at offset 0. The MX31 header differs from
        /// the others in its first four bytes.
        /// </summary>
        private byte[] abyLoaderHeaderDragonball = {40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229,
													40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229,
													68, 82, 71, 50
												};//.EA-DRG2 (Dragonball) 

        private byte[] abyLoaderHeaderOmap = {40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
											40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
											79, 77, 65, 80
										};//.EA-OMAP 

        private byte[] abyLoaderHeaderSitara = {40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
											40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
											83, 73, 84, 65
										};//.EA-SITA 

        private byte[] abyLoaderHeaderImx6 = {40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
												40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 40, 240, 159, 229, 
												0x49, 0x4D, 0x58, 0x36
											};//.EA-IMX6 

        // look for the app version marker and the hardware marker in the App file itself

        const string versionHeader = "HIMIKE.THISISTHEAPPVERSION->";
        /// <summary>
        /// Behind this marker the code expects three target characters, two bytes it skips, then a
        /// zero-terminated software name.
        /// </summary>
        const string hardwareHeader = "HARDWAREVRSION->";

        /// <summary>
        /// Public results of the last ValidateFile call; paths that do not touch a field leave the
        /// value from an earlier call.
        /// </summary>
        public string sHardwareTarget;
        public string sSoftwareName;
        public string sSoftwareVersion;
        /// <summary>
        /// Set only when one of the six application signatures matches; loader, P400, HEX and text
        /// files keep whatever values were there before.
        /// </summary>
        public UInt32 uiAppBase1;
        public UInt32 uiAppBase2;


        /// <summary>
        /// Shared zero-length result of Locate; indexing it with [0] throws, which
        /// GetRxApplicationInfo relies on to fail when a marker is missing.
        /// </summary>
        private readonly int[] Empty;

        /// <summary>
        /// Returns every offset where candidate occurs, overlapping hits included, by trying a
        /// match at each index; null or empty inputs, or a candidate longer than the data, return
        /// Empty.
        /// </summary>
        private int[] Locate(byte[] abData, byte[] candidate)
        {
            if (IsEmptyLocate(abData, candidate))
                return Empty;

            List<int> list = new List<int>();
            for (int i = 0; i < abData.Length; i++)
            {
                if (IsMatch(abData, i, candidate))
                    list.Add(i);
            }

            return list.Count == 0 ? Empty : list.ToArray();
        }

        private bool IsMatch(byte[] abdata, int position, byte[] candidate)
        {
            // Guards the comparison loop so a match starting near the end never reads past abdata.
            if (candidate.Length > (abdata.Length - position))
                return false;

            for (int i = 0; i < candidate.Length; i++)
                if (abdata[position + i] != candidate[i])
                    return false;

            return true;
        }

        private bool IsEmptyLocate(byte[] abData, byte[] candidate)
        {
            return abData == null
                || candidate == null
                || abData.Length == 0
                || candidate.Length == 0
                || candidate.Length > abData.Length;
        }
        //*****************************************************
        private filetype GetRxApplicationInfo(byte[] abFile, filetype fileSignature)
        {
            // Cleared first so a failed parse never leaves values from a previous file.
            sSoftwareVersion = "";
            sHardwareTarget = "";
            sSoftwareName = "";

            try
            {
                // Takes the first occurrence of the version marker and copies characters up to the
                // next zero byte. A missing marker or a missing terminator throws, and the catch
                // turns that into unknown.
                int x = Locate(abFile, Encoding.ASCII.GetBytes(versionHeader))[0] + versionHeader.Length;
                while (abFile[x] != 0)
                {
                    sSoftwareVersion += ((char)abFile[x++]).ToString();
                }
                // Leading zeros are dropped and a dot goes after the first digit, e.g. "0152"
                // becomes "1.52". An all-zero or empty version throws in Insert, which also ends
                // in unknown.
                sSoftwareVersion = sSoftwareVersion.TrimStart("0".ToCharArray()).Insert(1, ".");

                x = Locate(abFile, Encoding.ASCII.GetBytes(hardwareHeader))[0] + hardwareHeader.Length;

                for (int i = 0; i < 3; i++)
                {
                    sHardwareTarget += ((char)abFile[x++]).ToString();
                }

                // Skips the two bytes between the three-character target and the name.
                x += 2;
                while (abFile[x] != 0)
                {
                    sSoftwareName += ((char)abFile[x++]).ToString();
                }

                // The file type is accepted only when the embedded hardware code is listed
                // together with the signature that was detected; any other pairing returns
                // unknown. SITA accepts three different codes.
                if ((((sHardwareTarget == "SX2") && (fileSignature == filetype._filetype_DRG2)) || ((sHardwareTarget == "DF2") && (fileSignature == filetype._filetype_MX31)) ||
                ((sHardwareTarget == "DF3") && (fileSignature == filetype._filetype_OMAP)) ||
                ((sHardwareTarget == "GX2") && (fileSignature == filetype._filetype_SITA)) ||
                ((sHardwareTarget == "DF4") && (fileSignature == filetype._filetype_SITA)) ||
                ((sHardwareTarget == "DM4") && (fileSignature == filetype._filetype_SITA)) ||
                ((sHardwareTarget == "DF5") && (fileSignature == filetype._filetype_IMX6)))
                )
                {
                    return fileSignature;
                }
            }
            catch (Exception)
            {
                return filetype._filetype_unknown;
            }

            return filetype._filetype_unknown;
        }
        //*****************************************************
        private bool checkFileSignature(byte[] abFile, byte[] abSignature)
        {
            try
            {
                for (int i = 0; i < abSignature.Length; i++)
                {
                    if (abFile[i] != abSignature[i])
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts one ASCII hex digit, 0-9 or upper-case A-F, to its value; anything else, lower
        /// case included, yields 0. For example 'A' (65) gives 65 - 55 = 10.
        /// </summary>
        private int byteToInt(byte lookup)
        {
            int rtn = 0;
            if (lookup >= 48 && lookup <= 57)
            {
                rtn = lookup - 48;
            }
            else if (lookup >= 65 && lookup <= 70)
            {
                rtn = lookup - 55;
            }
            return rtn;
        }
        
        /// <summary>
        /// Tests run in a fixed order and the first hit returns, so a file carrying an application
        /// signature is never checked as a loader, HEX or text file. Any exception during the
        /// checks returns unknown.
        /// </summary>
        public filetype ValidateFile(byte[] abFile, string filename = null)
        {
            string RxString = "";

            try
            {
                // Each application branch stores the two base addresses for its platform before
                // parsing the embedded version and hardware markers.
                if (checkFileSignature(abFile, pxaSignature))
                {
                    uiAppBase1 = 0x100000;
                    uiAppBase2 = 0x300000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_PXA1);
                }
                else if (checkFileSignature(abFile, dragonballSignature))
                {
                    uiAppBase1 = 0x008000;
                    uiAppBase2 = 0x080000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_DRG2);
                }
                else if (checkFileSignature(abFile, mx31Signature))
                {
                    uiAppBase1 = 0x060000;
                    uiAppBase2 = 0x240000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_MX31);
                }
                else if (checkFileSignature(abFile, omapSignature))
                {
                    uiAppBase1 = 0x080000;
                    uiAppBase2 = 0x800000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_OMAP);
                }
                else if (checkFileSignature(abFile, sitaraSignature))
                {
                    uiAppBase1 = 0x080000;
                    uiAppBase2 = 0x800000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_SITA);
                }
                else if (checkFileSignature(abFile, imx6Signature))
                {
                    uiAppBase1 = 0x080000;
                    uiAppBase2 = 0x580000;
                    return GetRxApplicationInfo(abFile, filetype._filetype_IMX6);
                }
                else if (checkFileSignature(abFile, abyLoaderHeaderSitara) && (abFile.Length < 0x10000))  //look for SYSTEM SERVICE loader
                {
                    return filetype._filetype_systemServicesSitara;
                }
                else if (checkFileSignature(abFile, abyLoaderHeaderOmap) && (abFile.Length < 0x10000))  //look for SYSTEM SERVICE loader
                {
                    return filetype._filetype_systemServicesOMAP;
                }
                else if (checkFileSignature(abFile, abyLoaderHeaderImx6) && (abFile.Length < 0x10000))  //look for SYSTEM SERVICE loader
                {
                    return filetype._filetype_systemServicesIMX6;
                }
                else if (checkFileSignature(abFile, abyLoaderHeaderMX31) && (abFile.Length < 0x10000))  //look for SYSTEM SERVICE loader
                {
                    return filetype._filetype_systemServicesThumb;
                }
                else if (checkFileSignature(abFile, abyLoaderHeaderDragonball) && (abFile.Length < 0x10000))  //look for SYSTEM SERVICE loader
                {
                    return filetype._filetype_systemServicesThumb;
                }
                else if (abFile.Length == 0x50000)
                {
                    sHardwareTarget = "P400";
                    if (filename != null)
                    {
                        try
                        {
                            sSoftwareVersion = Path.GetFileNameWithoutExtension(filename);
                        }
                        catch (System.Exception) {
                            sSoftwareVersion = "";
                        }
                    }
                    else
                    {
                        sSoftwareVersion = "";
                    }
                    return filetype._filetype_P400;
                }
                else if (abFile[0] == ':')
                {
                    byte[] bytes = new byte[abFile.Length / 2];
                    int nrOfBytes = 0;
                    for (int i = 0; i < abFile.Length; i++)
                    {
                        if (abFile[i] == ':')
                        {
                            // A record starting ":00" stops decoding; any other ":0" record is
                            // skipped up to its carriage return (13).
                            if (abFile[i + 1] == '0')
                            {
                                if (abFile[i + 2] == '0')
                                {
                                    break;
                                }
                                else
                                {
                                    while (abFile[i++] != 13) ;
                                }
                            }
                            else if (abFile[i + 1] == '1')
                            {
                                // A ":1" record is taken as 16 data bytes. Skipping 9 characters
                                // passes the colon and the length, address and type fields. 32 hex
                                // digits are then paired, e.g. "4A" gives 4 << 4 | 10 = 74. The
                                // final skip passes the data and the checksum.
                                i += 9;
                                byte[] byteData = new byte[0x10];
                                for (int j = 0; j < 32; j += 2)
                                {
                                    byteData[j / 2] = (byte)((byteToInt(abFile[i + j]) << 4) | (byteToInt(abFile[i + j + 1])));
                                }
                                byteData.CopyTo(bytes, nrOfBytes);
                                nrOfBytes += byteData.Length;
                                i += 34;
                            }
                        }
                    }
                    // Keeps a sliding window of at most 50 characters and reports HEX once the
                    // window starts with the marker and holds at least 49 characters.
                    foreach (byte b in bytes)
                    {
                        RxString += (char)b;
                        if (RxString.StartsWith("$>JVERSION,") && RxString.Length >= 49)
                        {
                            return filetype._filetype_HEX;
                        }
                        else if (RxString.Length > 50)
                        {
                            RxString = RxString.Substring(1);
                        }
                    }
                    // Cleared so the following VERSION test cannot match on leftover HEX text, and
                    // the file goes on to the configuration check.
                    RxString = "";
                }
                else
                {
                    // Keeps an 8-character window until it starts with "VERSION,", then lets it
                    // grow until the first zero byte, so RxString ends up holding the whole
                    // record.
                    foreach (byte b in abFile)
                    {
                        RxString += ((char)b).ToString();
                        if (RxString.StartsWith("VERSION,"))
                        {
                            if (b == 0)
                            {
                                break;
                            }
                        }
                        else if (RxString.Length > 8)
                        {
                            RxString = RxString.Substring(1);
                        }
                    }
                }
                
                if (RxString.StartsWith("VERSION,"))
                {
                    string[] items;
                    // Fields are split on commas, with item 1 as the target and item 2 as the
                    // version. A record with fewer than three fields throws and returns unknown.
                    items = RxString.Split(",".ToCharArray());
                    //eg version,DF3,V1.5 & 0
                    sHardwareTarget = (string)items[1];
                    sSoftwareVersion = ((string)items[2]).TrimEnd("\0".ToCharArray());
                    // Targets are compared by prefix. An unlisted target does not return here and
                    // continues to the configuration check.
                    if (sHardwareTarget.StartsWith("MINI_VECTOR"))
                        return filetype._filetype_miniVector;
                    else if (sHardwareTarget.StartsWith("VS331"))
                        return filetype._filetype_vs331;
                    else if (sHardwareTarget.StartsWith("VA320"))
                        return filetype._filetype_VA320;
                    else if (sHardwareTarget.StartsWith("A326"))
                        return filetype._filetype_A326;
                }

                {
                    // A file counts as configuration only if it has at least one line and every
                    // line is empty or begins with "$", ";", "WAIT" or a digit 1-9; the first
                    // other line stops the scan.
                    StreamReader sr = new StreamReader(new MemoryStream(abFile));

                    bool bOnlyCommands = true;
                    int nCount = 0;
                    string line;

                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        if ((!line.StartsWith("$")) && (line.Length != 0) && (!line.StartsWith(";")) && (!line.StartsWith("WAIT"))
                            && (!line.StartsWith("1")) && (!line.StartsWith("2")) && (!line.StartsWith("3")) && (!line.StartsWith("4"))
                            && (!line.StartsWith("5")) && (!line.StartsWith("6")) && (!line.StartsWith("7")) && (!line.StartsWith("8"))
                            && (!line.StartsWith("9")))
                        {
                            bOnlyCommands = false;
                            break;
                        }
                        nCount++;
                    }
                    if (nCount > 0)
                    {
                        if (bOnlyCommands)
                        {
                            return filetype._filetype_ConfigFile;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return filetype._filetype_unknown;
            }
            return filetype._filetype_unknown;
        }

        /// <summary>
        /// Checks whether a file type fits the receiver's system version. 0 accepts anything; below
        /// 50 (negatives included) needs DRG2, 50-69 MX31, 70-89 OMAP, 90-99 SITA, and 100 or more
        /// IMX6. For example 75 accepts only OMAP.
        /// </summary>
        public bool bCheckBootloader(int iReceiverSysver, filetype eFileType)
        {
            bool bOK = false;
            if (iReceiverSysver == 0)	// Reciver is in APPLOADER
            {
                bOK = true;
            }
            else if (iReceiverSysver < 50)
            {
                bOK = (eFileType == filetype._filetype_DRG2);
            }
            else if (iReceiverSysver < 70)
            {
                bOK = (eFileType == filetype._filetype_MX31);
            }
            else if (iReceiverSysver < 90)
            {
                bOK = (eFileType == filetype._filetype_OMAP);
            }
            else if (iReceiverSysver < 100)
            {
                bOK = (eFileType == filetype._filetype_SITA);
            }
            else
            {
                bOK = (eFileType == filetype._filetype_IMX6);
            }
            return bOK;
        }
    }
}
