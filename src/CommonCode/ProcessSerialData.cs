/*
 * Splits a raw byte stream from a GPS receiver's serial link into framed messages and routes each
 * one to a handler. processor_NewSerialDataReceived appends bytes to a static ByteBuffer shared by
 * every instance, then ProcessData loops: GetStartPosition finds the earliest known start marker,
 * GetMessageType classifies the bytes there, GetEndPosition finds where that message ends, and the
 * slice goes to the matching Process method. Handlers write parsed values into the object returned
 * by GPSDatabase.Instance, add a line to its terminal data, and raise NewASCIIData, NewBinaryData
 * or NewCorrectionsData when db flags allow. Command replies that begin with "$>" go to
 * ProcessRXResponse, which may send follow-up commands through NewSerialDataToWrite or ask for a
 * baud change through BaudRateChangeRequest. After each pass, bytes up to the end of the last
 * handled message are removed, so a partly received message waits in the buffer for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;

namespace CommonCode
{

    /// <summary>
    /// One instance carries the event subscriptions and the few pieces of parsing state
    /// (timestamps, InitPortConfig). The byte buffer itself is static, so it is shared by all
    /// instances, and the constructor of any new instance replaces it.
    /// </summary>
    public class ProcessSerialData : IProcessor
    {
        // Local Declarations

        private CommonResources cr = new CommonResources();
        /// <summary>
        /// Assigned in the constructor and never reassigned. Every handler reads mode flags from
        /// this object (LoggingData, SBAS, BaseStation and others) and writes parsed results back
        /// into it, so most of what this class learns ends up there rather than in its own fields.
        /// </summary>
        private GPSDatabase db = null;
        /// <summary>
        /// A window size in bytes with three uses. GetStartPosition scans for markers in steps of
        /// this size. GetEndPosition reads at most this many bytes when it needs a length header.
        /// ProcessData discards a start marker once more than this many bytes have piled up after
        /// it without a complete message.
        /// </summary>
        private const Int32 searchSize = 2048;
        /// <summary>
        /// Static, so every ProcessSerialData instance appends to and trims the same bytes.
        /// Positions returned by GetStartPosition and GetEndPosition are offsets into this buffer
        /// and stay valid only until the next Remove or Clear.
        /// </summary>
        private static ByteBuffer serialByteBuffer;

        /// <summary>
        /// Used only by ProcessDateTimeMessage, which compares each parsed &lt;DateTime&gt; stamp
        /// with the previous one to decide how long to sleep. previousTimestamp starts as
        /// default(DateTime) until the first stamp is handled.
        /// </summary>
        private DateTime currentTimestamp;
        private DateTime previousTimestamp;

        /// <summary>
        /// Raised only through OnWriteLine. The string is a command such as "$JDIFF,TYPE" that
        /// ProcessRXResponse wants written back to the receiver.
        /// </summary>
        public event NewSerialDataToWriteEventArgs NewSerialDataToWrite;
        /// <summary>
        /// Raised only through OnBaudRateChangeRequest, when a "$&gt;JBAUD," reply names no port or
        /// names the port stored in db.DataRxConfig.Thisport.
        /// </summary>
        public event BaudRateChangeRequestEventArgs BaudRateChangeRequest;
        /// <summary>
        /// Carries the full decoded text of each ASCII sentence or command reply that reaches the
        /// end of its handler, and only while db.LoggingData is true.
        /// </summary>
        public event NMEADataEventArgs NewASCIIData;
        /// <summary>
        /// Carries the raw bytes of $BIN and RAW messages while db.LoggingData is true. When
        /// db.runningInFullPocketMax is false, $BIN messages are forwarded here without being
        /// parsed.
        /// </summary>
        public event BinaryDataEventArgs NewBinaryData;
        /// <summary>
        /// Carries a correction packet together with its MessageType. CMR, ROX and RTCM3 packets
        /// are sent when logging or db.bNTRIPServerActive is on; DFX packets only when logging is
        /// on.
        /// </summary>
        public event CorrectionDataEventArgs NewCorrectionsData;

        /// <summary>
        /// True means the next JSHOW rate line (BIN or ASC) must first reset every port's rate
        /// table with Initialize(false). It starts true and is cleared after that reset. It is set
        /// again whenever a gated "$&gt;JSHOW,THISPORT" line arrives, so each JSHOW listing
        /// replaces the previous rates instead of adding to them.
        /// </summary>
        private bool InitPortConfig = true;
        /// <summary>
        /// Checked once per message in the ProcessData loop. Setting it stops the loop after the
        /// current message, and the bytes handled so far are still trimmed from the buffer.
        /// </summary>
        public bool bStopFlag { get; set; }

        /// <summary>
        /// Lookup table for crc24q_hash with 256 entries, one for each value of the byte index it
        /// computes. Bits above 23 of any entry never feed back into later lookups and are cleared
        /// by the final mask in crc24q_hash.
        /// </summary>
        private readonly uint[] crc24q = new uint[]
        {
            0u, 25578747u, 42652941u, 51157494u, 76801761u, 85305882u, 102314988u, 127893271u,
            144802105u, 153603522u, 170611764u, 195893455u, 204629976u, 229911331u, 246985429u, 255786542u,
            281366153u, 289604210u, 307207044u, 331995007u, 341223528u, 366011539u, 383548773u, 391786910u,
            409259952u, 434275147u, 451812029u, 459822662u, 485960017u, 493970858u, 511573084u, 536588455u,
            537711081u, 562732306u, 579208420u, 587221023u, 614414088u, 622427123u, 638968325u, 663990014u,
            682447056u, 690691115u, 707233245u, 732023078u, 742307377u, 767097546u, 783573820u, 791818183u,
            818519904u, 827315099u, 843270765u, 868550294u, 878344577u, 903624058u, 919645324u, 928440439u,
            946347609u, 971920034u, 987941716u, 996444079u, 1023146168u, 1031648323u, 1047604661u, 1073176910u,
            1075422162u, 1101000489u, 1116960479u, 1125464612u, 1149912371u, 1158416840u, 1174442046u, 1200020677u,
            1220027115u, 1228828176u, 1244854246u, 1270135581u, 1277936650u, 1303218417u, 1319178503u, 1327980028u,
            1356655963u, 1364894112u, 1381382230u, 1406170285u, 1414466490u, 1439254337u, 1455808183u, 1464046156u,
            1484614754u, 1509630105u, 1526184303u, 1534195092u, 1559136899u, 1567147640u, 1583636366u, 1608651637u,
            1612018235u, 1637039808u, 1654630198u, 1662643149u, 1686541530u, 1694554145u, 1712079319u, 1737100588u,
            1756689154u, 1764933625u, 1782457871u, 1807248116u, 1814500835u, 1839290648u, 1856880878u, 1865124885u,
            1892695218u, 1901490249u, 1918560703u, 1943840068u, 1950603859u, 1975883432u, 1992888158u, 2001683365u,
            2020720011u, 2046292336u, 2063296646u, 2071798909u, 2095209322u, 2103711633u, 2120781415u, 2146353820u,
            2150844324u, 2176125791u, 2193199785u, 2202000978u, 2225119557u, 2233920958u, 2250929224u, 2276210867u,
            2291320477u, 2299824742u, 2316833680u, 2342412139u, 2348884092u, 2374462599u, 2391537009u, 2400041354u,
            2432043309u, 2440054230u, 2457656352u, 2482671835u, 2489708492u, 2514723639u, 2532260545u, 2540271162u,
            2555873300u, 2580661487u, 2598198553u, 2606436834u, 2630119157u, 2638357006u, 2655960056u, 2680747779u,
            2688521805u, 2713311926u, 2729788224u, 2738032571u, 2762764460u, 2771008599u, 2787550625u, 2812340570u,
            2828932980u, 2836945807u, 2853487225u, 2878508674u, 2886594965u, 2911616366u, 2928092312u, 2936105059u,
            2969229508u, 2977731647u, 2993688009u, 3019260210u, 3026796069u, 3052368606u, 3068390184u, 3076892627u,
            3092994557u, 3118273798u, 3134295280u, 3143090187u, 3167272732u, 3176068071u, 3192023569u, 3217303274u,
            3224036470u, 3249318029u, 3265278331u, 3274079616u, 3300459159u, 3309260396u, 3325286298u, 3350567777u,
            3364578639u, 3373083060u, 3389108290u, 3414686905u, 3424158638u, 3449737045u, 3465696931u, 3474201176u,
            3505367807u, 3513378308u, 3529867250u, 3554882313u, 3564915742u, 3589931237u, 3606485267u, 3614496232u,
            3629001670u, 3653789501u, 3670343371u, 3678581296u, 3705523495u, 3713761756u, 3730249770u, 3755037905u,
            3760600479u, 3785390436u, 3802980498u, 3811224681u, 3837121406u, 3845365637u, 3862890099u, 3887680136u,
            3901207718u, 3909220445u, 3926745515u, 3951766864u, 3960754759u, 3985776316u, 4003366730u, 4011379633u,
            4041440022u, 4049942509u, 4067012123u, 4092584672u, 4101021175u, 4126593292u, 4143597818u, 4152099841u,
            4165138991u, 4190418644u, 4207423266u, 4216218585u, 4241562830u, 4250357813u, 4267428291u, 4292707640u
        };

        /// <summary>
        /// Gets the shared database object and replaces the static buffer with an empty one. Any
        /// bytes held for an earlier instance are dropped at that point.
        /// </summary>
        public ProcessSerialData()
        {
            // Every later db access goes through this reference, so db must exist before any data
            // arrives.
            db = GPSDatabase.Instance;
            serialByteBuffer = new ByteBuffer();
        }


        /// <summary>
        /// Command sink for ProcessRXResponse. With no subscriber attached, the command is dropped
        /// silently and nothing reports it.
        /// </summary>
        private void OnWriteLine(string str)
        {
            if (NewSerialDataToWrite != null)
            {
                NewSerialDataToWrite(this, str);
            }
        }

        /// <summary>
        /// Forwards a baud rate taken from a "$&gt;JBAUD," reply. It does no range check, so any
        /// integer that parsed is passed on.
        /// </summary>
        private void OnBaudRateChangeRequest(Int32 baudrate)
        {
            if (BaudRateChangeRequest != null)
            {
                BaudRateChangeRequest(this, baudrate);
            }
        }

        /// <summary>
        /// Every handler feeds its display line through here. The regex class [^( -\x7F)] matches
        /// any character outside the range space through 0x7F; the parentheses fall inside that
        /// range anyway. Trailing whitespace, including the CR/LF that ends every sentence, is
        /// trimmed only for the test, so line endings do not cause a match, but a tab or an 0x80+
        /// character inside the text does.
        /// </summary>
        private void OnAddTerminalData(string str)
        {
            if (Regex.IsMatch(str.TrimEnd(), @"[^( -\x7F)]"))
            {
                // A string that fails the test is not dropped. AddToTerminalData still gets
                // called, but with an empty string.
                str = "";
            }

            // The stored text keeps its original line ending, because the TrimEnd above applied
            // only to the regex test.
            db.AddToTerminalData(str);
        }

        /// <summary>
        /// Only the first size bytes of inBytes are appended, so a caller may reuse a larger read
        /// buffer.
        /// </summary>
        private void AddBytes(byte[] inBytes, int size)
        {
            serialByteBuffer.Add(inBytes, size);
        }

        /// <summary>
        /// Does the same thing as ClearSerialBuffer: any partial message in progress is lost.
        /// </summary>
        private void serialPort_SearchStarted(object sender, EventArgs e)
        {
            serialByteBuffer.Clear();
        }

        /// <summary>
        /// Entry point for incoming bytes. Parsing runs synchronously on the caller's thread, so
        /// handler work, including the Thread.Sleep pacing in ProcessDateTimeMessage, finishes
        /// before this method returns.
        /// </summary>
        public void processor_NewSerialDataReceived(object sender, byte[] inBytes, int size)
        {
            AddBytes(inBytes, size);
            ProcessData();
        }

        //
        // Everytime serial port search is started, clear buffer
        //
        public void ClearSerialBuffer(object sender, EventArgs e)
        {
            // An overload shaped like an event handler so it can be attached to an EventHandler
            // event. sender and e are ignored.
            ClearSerialBuffer();
        }

        /// <summary>
        /// Drops every pending byte, including the first part of any message still arriving. The
        /// next ProcessData pass then starts searching from the first byte that arrives afterwards.
        /// </summary>
        public void ClearSerialBuffer()
        {
            serialByteBuffer.Clear();
        }


        /// <summary>
        /// Returns true when the slice holds any byte that is not CR or LF and lies outside 0x20 to
        /// 0x7F. ProcessData drops such text messages without passing them to a handler.
        /// </summary>
        private bool CheckForInvalidCharacters(byte[] inBytes)
        {
            string str = Encoding.ASCII.GetString(inBytes, 0, inBytes.Length);

            for (int i = 0; i < inBytes.Length; i++)
            {
                // CR and LF are allowed because every text message ends with "\r\n", which
                // GetEndPosition includes in the slice.
                if (inBytes[i] != 0x0D && inBytes[i] != 0x0A)
                {
                    // Example: "$GPGGA,...\r\n" passes, but a single 0x09 (tab) or 0xB0 byte
                    // anywhere makes the whole message count as invalid.
                    if (inBytes[i] < 0x20 || inBytes[i] > 0x7F)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //
        //Process Serial Data
        //
        private void ProcessData()
        {
            // Any exception ends the whole pass silently. The final Remove below is then skipped,
            // so the buffer is left exactly as the exception found it.
            try
            {
                Int32 newEndPosition = -1;
                Int32 endPosition = -1;
                // Every pass searches from offset 0, because the previous pass trimmed everything
                // up to the last message it handled.
                Int32 startPosition = GetStartPosition(0, serialByteBuffer);
                MessageType msgType = GetMessageType(startPosition, serialByteBuffer);
                // End positions are exclusive: byteSet below spans startPosition up to endPosition
                // - 1.
                endPosition = GetEndPosition(startPosition, msgType, serialByteBuffer);

                // Handles a marker whose message never completes. Example: a start at 100 with no
                // end while the buffer holds 2200 bytes; 2200 > 100 + 2048, so the first 2148
                // bytes are removed, including the marker, and the search can move past it.
                if (startPosition > -1 && endPosition == -1 && serialByteBuffer.BufferBytesCount > startPosition + searchSize)
                {
                    serialByteBuffer.Remove(0, startPosition + searchSize);
                }

                // The loop runs only while a complete message sits at the current position. An
                // unknown type (NOTFOUND) or an incomplete message ends it, and any later complete
                // messages wait for the next call.
                while (startPosition > -1 && endPosition > -1 && bStopFlag == false)
                {
                    // A copy of the message bytes, so handlers can keep or pass on the array
                    // without it changing when the buffer is trimmed.
                    byte[] byteSet = serialByteBuffer.SubBytes(startPosition, endPosition - startPosition);
                    // Records the end of the last message handled. It is the only value used by
                    // the final trim after the loop.
                    newEndPosition = endPosition;
                    MessageType currentMsgType = msgType;

                    switch (currentMsgType)
                    {
                        // $BIN messages are parsed here only when db.runningInFullPocketMax is
                        // true. Otherwise, the raw bytes go to NewBinaryData while logging, and
                        // nothing goes to the terminal.
                        case MessageType.BIN: 
                        {
                            if (db.runningInFullPocketMax == true)
                            {
                                ProcessBinMessage(byteSet);
                            }
                            else
                            {
                                if (db.LoggingData == true && ((NewBinaryData) != null))
                                {
                                    NewBinaryData(this, byteSet);
                                }
                            } 
                            break;
                        }
                        case MessageType.ASCII:
                            // Text types pass the byte check first. A message that fails it is
                            // consumed but not shown, parsed or logged.
                            if (CheckForInvalidCharacters(byteSet) == false)
                            {
                                ProcessASCIIMessage(byteSet);
                            }
                            break;
                            
                        // PTSS1 messages start with ':'. ProcessASCIIMessage has no prefix branch
                        // for them, so they only reach the terminal data and the ASCII log.
                        case MessageType.PTSS1:
                            if (CheckForInvalidCharacters(byteSet) == false)
                            {
                                ProcessASCIIMessage(byteSet);
                            }
                            break;

                        // Replies to receiver commands, the "$>" lines. They feed the large
                        // configuration parser.
                        case MessageType.RXRESPONSE:
                            if (CheckForInvalidCharacters(byteSet) == false)
                            {
                                ProcessRXResponse(byteSet);
                            }
                            break;
                            
                        // Timestamp markers. Handling them may block the thread for up to ten
                        // seconds to pace replayed data.
                        case MessageType.DATETIME:
                            {
                                if (CheckForInvalidCharacters(byteSet) == false)
                                {
                                    ProcessDateTimeMessage(byteSet);
                                }
                                break;
                            }

                        // CMR, ROX, DFX and RTCM3 carry binary payloads, so they skip the
                        // printable-character check that the text types get.
                        case MessageType.CMR:
                            ProcessCMRMessage(byteSet); 
                            break;
                            
                        case MessageType.ROX: 
                                    ProcessROXMessage(byteSet);   
                            break;
                            
                        case MessageType.DFX: 
                                    ProcessDFXMessage(byteSet); 
                            break;
                            
                        case MessageType.RTCM3: 
                            ProcessRTCMMessage(byteSet); 
                            break;

                        // RAW is not byte-checked here. If it holds non-printable bytes,
                        // OnAddTerminalData blanks its terminal line, and the bytes still go to
                        // the binary log.
                        case MessageType.RAW:
                            PorcessRAWMessage(byteSet);
                            break;
                    }

                    // Searching resumes right after the handled message. Offsets still refer to
                    // the untrimmed buffer, because trimming happens only once the loop ends.
                    startPosition = GetStartPosition(endPosition, serialByteBuffer);
                    msgType = GetMessageType(startPosition, serialByteBuffer);
                    endPosition = GetEndPosition(startPosition, msgType, serialByteBuffer);

                    // The same stall rule as before the loop, applied to the next candidate
                    // marker.
                    if (startPosition > -1 && endPosition == -1 && serialByteBuffer.BufferBytesCount > startPosition + searchSize)
                    {
                        serialByteBuffer.Remove(0, startPosition + searchSize);
                    }
                }

                // Removes everything before the end of the last handled message, including any
                // junk that came before the first marker. Example: messages ending at 64 and 130
                // with a partial one from 130 lead to Remove(0, 130), so the partial message now
                // starts at 0. If no message was handled, newEndPosition stays at -1 and nothing
                // is removed.
                if (newEndPosition > 0 && serialByteBuffer.BufferBytesCount > 0)
                {
                    serialByteBuffer.Remove(0, newEndPosition);
                }

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Returns the offset of the earliest of five start markers at or after startIndex, or -1.
        /// The markers are "&lt;DateTime&gt;", "$", the bytes 0x02 0x00, the byte 0xD3 and ":". It
        /// only locates the marker; GetMessageType decides what it is.
        /// </summary>
        private Int32 GetStartPosition(int startIndex, ByteBuffer inByteBuffer)
        {
            // Passes -1 through, so the loop in ProcessData can feed a failed end position
            // straight back in without a separate check.
            if (startIndex == -1)
                return -1;

            Int32 searchLength = searchSize;

            // The window shrinks to the bytes that remain. Example: 500 bytes buffered and
            // startIndex 300 give a window of 200. When startIndex equals the byte count, the
            // window is 0, the loop is skipped and -1 is returned.
            if (startIndex + searchSize > inByteBuffer.BufferBytesCount)
            {
                searchLength = inByteBuffer.BufferBytesCount - startIndex;
            }

            while (searchLength > 0)
            {
                // Each marker is searched for separately within the same window. The lowest hit is
                // chosen below, so the order of these calls does not matter.
                Int32 dateStartIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("<DateTime>"), startIndex, searchLength);
                Int32 asciiStartIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("$"), startIndex, searchLength);
                // 0x02 0x00 starts a CMR frame and 0xD3 starts an RTCM3 frame, matching the tests
                // in GetMessageType. A single 0xD3 byte can also turn up inside other binary data,
                // in which case it is treated as a start.
                Int32 cmrStartIndex = inByteBuffer.IndexOf(new byte[] { 0x02, 0x00 }, startIndex, searchLength);
                Int32 rtcm3StartIndex = inByteBuffer.IndexOf(new byte[] { 0xD3 }, startIndex, searchLength);
                Int32 ptss1Index = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes(":"), startIndex, searchLength);

                // Only markers that were found are collected, so a missing marker's -1 cannot win
                // the Min below.
                List<Int32> positionArray = new List<int>();
                if (asciiStartIndex > -1)
                    positionArray.Add(asciiStartIndex);
                if (dateStartIndex > -1)
                    positionArray.Add(dateStartIndex);
                if (cmrStartIndex > -1)
                    positionArray.Add(cmrStartIndex);
                if (rtcm3StartIndex > -1)
                    positionArray.Add(rtcm3StartIndex);
                if (ptss1Index > -1)
                    positionArray.Add(ptss1Index);


                if (positionArray.Count > 0)
                {
                    // The earliest marker wins. Example: '$' at 40 and 0xD3 at 12 give 12, even
                    // though the '$' may start a complete message.
                    return positionArray.Min();
                }

                // A window shorter than searchSize was the last part of the buffer, so finding
                // nothing there means there is no marker at all.
                if (searchLength < searchSize)
                {
                    break;
                }

                // Shrinks the window when the next step would run past the end of the buffer. The
                // check uses the current startIndex, before the step below moves it forward.
                if (startIndex + searchSize > inByteBuffer.BufferBytesCount)
                {
                    searchLength = inByteBuffer.BufferBytesCount - startIndex;
                }

                // Moves forward by a full window after a full-size window found nothing.
                startIndex = startIndex + searchSize;
            }
            return -1;
        }

        /// <summary>
        /// Classifies the message at startPosition from at most its first 10 bytes. Specific
        /// prefixes are tested before general ones because they overlap: "$JROX", "$JDFX" and
        /// "$BIN" would also pass the general "$ plus two capitals" test, so they must be tried
        /// first.
        /// </summary>
        private MessageType GetMessageType(Int32 startPosition, ByteBuffer inByteBuffer)
        {
            // Remaining byte count from the marker. Each test below needs a minimum number of
            // bytes, so a marker close to the end of the buffer classifies as NOTFOUND until more
            // bytes arrive.
            Int32 length = inByteBuffer.BufferBytesCount - startPosition;

            if (startPosition == -1)
                return MessageType.NOTFOUND;

            if (length < 1)
                return MessageType.NOTFOUND;

            byte[] tmpByteBuffer;

            // At most 10 bytes are copied, which is exactly the length of "<DateTime>", the
            // longest prefix tested.
            if (length > 10)
            {
                tmpByteBuffer = inByteBuffer.SubBytes(startPosition, 10);
            }
            else
            {
                tmpByteBuffer = inByteBuffer.SubBytes(startPosition, length);
            }

            // RAW is '$' (0x24) at byte 0 with ASCII 'R', 'A', 'W' at bytes 6 to 8, for example
            // '$' followed by any five characters and then "RAW". It needs at least 11 bytes and
            // is checked before the general ASCII test, which would also accept such a line.
            if (length > 10 && tmpByteBuffer[0] == 0x24 && tmpByteBuffer[6] == 0x52 &&
                tmpByteBuffer[7] == 0x41 && tmpByteBuffer[8] == 0x57)
            {
                return MessageType.RAW;
            }

            // The "<DateTime>" tag needs at least 11 bytes, one more than the tag itself.
            if (length > 10 && Encoding.ASCII.GetString(tmpByteBuffer, 0, tmpByteBuffer.Length).StartsWith("<DateTime>"))
            {
                return MessageType.DATETIME;
            }

            // Tested before the general ASCII rule, because "$JROX" starts with '$' followed by
            // two capitals.
            if (length > 5 && Encoding.ASCII.GetString(tmpByteBuffer, 0, tmpByteBuffer.Length).StartsWith("$JROX"))
            {
                return MessageType.ROX;
            }

            if (length > 5 && Encoding.ASCII.GetString(tmpByteBuffer, 0, tmpByteBuffer.Length).StartsWith("$JDFX"))
            {
                return MessageType.DFX;
            }

            // "$BIN" also passes the general ASCII test ('B' and 'I' are capitals), so it must be
            // checked first. Byte 4, just after the prefix, is the message id read by
            // ProcessBinMessage.
            if (length > 4 && Encoding.ASCII.GetString(tmpByteBuffer, 0, tmpByteBuffer.Length).StartsWith("$BIN"))
            {
                return MessageType.BIN;
            }

            // General NMEA-style sentence: '$' followed by two capitals, for example "$GPGGA" or
            // "$PSAT". The byte is cast straight to char, so capitals at 0xC0 and above also pass
            // here; CheckForInvalidCharacters later rejects them.
            if (length > 3 && tmpByteBuffer[0] == 0x24 && char.IsUpper((char)tmpByteBuffer[1]) && char.IsUpper((char)tmpByteBuffer[2]))
            {
                return MessageType.ASCII;
            }

            // "$>" fails the general test because '>' is not a capital letter, so the order of
            // these two checks does not matter.
            if (length > 2 && Encoding.ASCII.GetString(tmpByteBuffer, 0, tmpByteBuffer.Length).StartsWith("$>"))
            {
                return MessageType.RXRESPONSE;
            }

            // Needs at least 3 bytes, one more than the 0x02 0x00 pair, so GetEndPosition still
            // has to wait for the length byte at offset 3.
            if (length > 2 && tmpByteBuffer[0] == 0x02 && tmpByteBuffer[1] == 0x00)
            {
                return MessageType.CMR;
            }

            // A lone 0xD3 at the very end of the buffer (length 1) gives NOTFOUND, and ProcessData
            // then waits as it does for a partial message.
            if (length > 1 && tmpByteBuffer[0] == 0xD3)
            {
                return MessageType.RTCM3;
            }

            // 0x3A is ':', the PTSS1 start marker that GetStartPosition also looks for.
            if (length > 1 && tmpByteBuffer[0] == 0x3A)
            {
                return MessageType.PTSS1;
            }

            // Also returned for a '$' followed by something other than the patterns above.
            // GetEndPosition then gives -1, so ProcessData holds at this marker until more than
            // searchSize bytes follow it.
            return MessageType.NOTFOUND;
        }

        /// <summary>
        /// Returns the exclusive end offset of a complete message, or -1 when the type is unknown
        /// or the message is not fully buffered yet. Length-prefixed types (BIN, CMR, RTCM3) read
        /// their header, and delimited types search for a terminator.
        /// </summary>
        private Int32 GetEndPosition(Int32 startIndex, MessageType msgType, ByteBuffer inByteBuffer)
        {
            if (startIndex == -1)
                return -1;

            if (msgType == MessageType.NOTFOUND)
                return -1;

            //BIN Messages
            if (msgType == MessageType.BIN)
            {
                // Bytes available from the start marker. The copy below is capped at searchSize,
                // so only a message whose total length fits in searchSize can ever be reported
                // complete.
                Int32 length = inByteBuffer.BufferBytesCount - startIndex;
                byte[] tmpByteBuffer;

                if (length < searchSize)
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, length);
                }
                else
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, searchSize);
                }

                // The length field sits at bytes 6 and 7, so 8 bytes are needed before the size
                // can be known.
                if (tmpByteBuffer.Length < 8)
                {
                    return -1;
                }

                // Little-endian 16-bit payload length. Example: byte 6 = 0x34 and byte 7 = 0x00
                // give 52.
                Int32 theDataLength = tmpByteBuffer[6] + tmpByteBuffer[7] * 256;

                // The total frame is the payload plus 12 bytes of framing. With a payload of 52,
                // the message is complete once 64 bytes are available and ends at startIndex + 64.
                if (tmpByteBuffer.Length >= (theDataLength + 12))
                {
                    return startIndex + theDataLength + 12;
                }

                return -1;
            }
            else if(msgType == MessageType.ASCII || msgType == MessageType.RXRESPONSE || msgType == MessageType.RAW)
            {
                // The end is the first CR LF after the start, and +2 places it just past the LF.
                // Example: start 10 and CR at 40 give end 42. The search has no upper bound, so a
                // line with no CR LF keeps the message incomplete.
                Int32 endIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (endIndex > -1)
                {
                    return endIndex + 0x02;
                }
            }
            else if (msgType == MessageType.DATETIME)
            {
                // 0x0C is 12, the length of "</DateTime>,", so the slice includes the closing tag
                // and its trailing comma, which ProcessDateTimeMessage checks for.
                Int32 endIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("</DateTime>,"), startIndex);
                if (endIndex > -1)
                {
                    return endIndex + 0x0C;
                }
            }
            else if (msgType == MessageType.PTSS1)
            {
                // ':'-started PTSS1 lines also end at CR LF.
                Int32 endIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (endIndex > -1)
                {
                    return endIndex + 0x02;
                }
            }
            else if (msgType == MessageType.ROX)
            {
                // ROX frames are delimited by the first CR LF after "$JROX", like text lines, even
                // though their payload is binary.
                Int32 endIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (endIndex > -1)
                {
                    return endIndex + 0x02;
                }
            }
            else if (msgType == MessageType.DFX)
            {
                // DFX frames use the same CR LF rule as ROX.
                Int32 endIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (endIndex > -1)
                {
                    return endIndex + 0x02;
                }
            }
            else if (msgType == MessageType.CMR)
            {
                // A CMR frame carries its length in its header, so only a bounded window is
                // copied, as for BIN.
                Int32 length = inByteBuffer.BufferBytesCount - startIndex;
                byte[] tmpByteBuffer;

                if (length < searchSize)
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, length);
                }
                else
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, searchSize);

                }

                // Byte 3 holds the length, so 4 bytes are needed first.
                if (tmpByteBuffer.Length < 4)
                {
                    return -1;
                }

                // Total size is the length byte plus 6 bytes of framing. Example: byte 3 = 20
                // gives a 26-byte frame, ending at startIndex + 26 once 26 bytes are buffered.
                Int32 theDataLength = tmpByteBuffer[3] + 6;
                if (theDataLength <= tmpByteBuffer.Length)
                {
                    return startIndex + theDataLength;
                }
            }
            else if (msgType == MessageType.RTCM3)
            {
                // An RTCM3 frame is the 0xD3 byte, a header carrying a 10-bit length, the payload
                // and a 3-byte CRC.
                Int32 length = inByteBuffer.BufferBytesCount - startIndex;
                byte[] tmpByteBuffer;

                if (length < searchSize)
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, length);
                }
                else
                {
                    tmpByteBuffer = inByteBuffer.SubBytes(startIndex, searchSize);
                }

                // The 10-bit length spans bytes 1 and 2, so 3 bytes are needed.
                if (tmpByteBuffer.Length < 3)
                {
                    return -1;
                }
                // The low byte is byte 2 and the high part is the bottom two bits of byte 1,
                // giving 0 to 1023. The array is laid out low byte first for BitConverter.
                byte[] messageLength = {tmpByteBuffer[2], (byte)(tmpByteBuffer[1] & 0x03)};
                // BitConverter uses the machine's byte order. On a little-endian machine this
                // gives byte2 + (byte1 & 3) * 256.
                UInt16 theDataLength = BitConverter.ToUInt16(messageLength, 0);
                // Adds 3 header bytes and 3 CRC bytes. Example: byte 1 = 0x00 and byte 2 = 0x13
                // (19) give a 25-byte frame. The sum is at most 1029, so the UInt16 cannot
                // overflow.
                theDataLength += 6;
                if (tmpByteBuffer.Length >= theDataLength)
                {
                    return startIndex + theDataLength; 
                }
            }

            return -1;
        }

        /// <summary>
        /// Handles "&lt;DateTime&gt;...&lt;/DateTime&gt;," markers found in the stream. It stores
        /// the stamp and sleeps for the gap since the previous stamp, so replayed data comes out at
        /// roughly the rate it was recorded.
        /// </summary>
        private void ProcessDateTimeMessage(byte[] packet)
        {
            string strMessage = Encoding.ASCII.GetString(packet, 0, packet.Length);

            // Both tags must be present. GetEndPosition already includes the closing tag, so this
            // guards only against a slice taken from elsewhere.
            if (strMessage.StartsWith("<DateTime>") && strMessage.EndsWith("</DateTime>,"))
            {
                // Strip off the tags
                strMessage = strMessage.Replace("<DateTime>", "");
                strMessage = strMessage.Replace("</DateTime>,", "");

                try
                {
                    // The first format is a date, an hour of one or two digits, minutes, seconds
                    // and two fractional digits. A null provider means the current culture's
                    // DateTimeFormatInfo.
                    currentTimestamp = DateTime.ParseExact(strMessage, "yyyy-MM-dd H:mm:ss.ff", null);
                }
                catch (System.FormatException)
                {
                    try
                    {
                        // The fallback accepts whole seconds followed by a literal 'Z'. If both
                        // formats fail, currentTimestamp keeps its previous value, the gap works
                        // out to 0 and there is no sleep.
                        currentTimestamp = DateTime.ParseExact(strMessage, "yyyy-MM-dd H:mm:ssZ", null);
                    }
                    catch (System.FormatException)
                    {
                    }
                }

                //
                //Pace and delay messages to emulate time
                //
                int delayValue = (int)((currentTimestamp.Subtract(previousTimestamp)).TotalMilliseconds);
                // Only forward gaps of 1 ms to 10 s are honored. Backward jumps, repeated stamps
                // and longer gaps pass without delay. Example: stamps half a second apart give a
                // 500 ms sleep.
                if (delayValue > 0 && delayValue <= 10000)
                {
                    // Blocks the thread that is inside processor_NewSerialDataReceived, so no
                    // further bytes are parsed until the sleep ends.
                    System.Threading.Thread.Sleep(delayValue);
                }
                // Updated whether or not a sleep happened, so after a long gap the next delay is
                // measured from this stamp.
                previousTimestamp = currentTimestamp;
            }
        }

        /// <summary>
        /// Shows a summary line for well-framed CMR packets and forwards every CMR slice as
        /// correction data.
        /// </summary>
        private void ProcessCMRMessage(byte[] packet)
        {
            // A framed CMR packet starts with 0x02 0x00 and ends with 0x03. Only the terminal
            // summary depends on this test.
            if (packet.Length > 3 &&
                packet[0] == 0x02 && packet[1] == 0x00 && 
                packet[packet.Length - 1] == 0x03)
            {
                // The terminal gets a size summary, for example "CMR [26 Bytes Non-ASCII]", not
                // the binary bytes.
                OnAddTerminalData("CMR " + "[" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
            }

            //
            //If LoggingData or bNTRIPServerActive are enabled, fire an event to push this out to the appropriate places
            //
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                // Forwarding does not depend on the framing test above, so a slice that failed it
                // is still sent on.
                if (NewCorrectionsData != null)
                {
                    NewCorrectionsData(this, packet, MessageType.CMR);
                }
            }
        } 

        /// <summary>
        /// Shows a summary for DFX frames and forwards them only while logging.
        /// </summary>
        private void ProcessDFXMessage(byte[] packet)
        {
            // Checks the "$JDFX" prefix and the CR LF ending before the terminal summary.
            if ((packet.Length > 5) &&
                (Encoding.ASCII.GetString(packet, 0, 5).Equals("$JDFX")) &&
                (Encoding.ASCII.GetString(packet, packet.Length - 2, 2).Equals("\r\n"))) 
            {         
                OnAddTerminalData("$JDFX " + "[" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
            }

            //
            //Enabled Dual Frequency Message Logging
            //
            if (db.LoggingData)
            {
                // Unlike CMR, ROX and RTCM3, DFX is not forwarded for db.bNTRIPServerActive, only
                // for db.LoggingData.
                if (NewCorrectionsData != null)
                {
                    NewCorrectionsData(this, packet, MessageType.DFX);
                }
            }
        }

        /// <summary>
        /// Shows a summary for ROX frames and forwards them for logging or the NTRIP server.
        /// </summary>
        private void ProcessROXMessage(byte[] packet)
        {  
            // Requires more than 6 bytes, the "$JROX" prefix and a CR LF ending before the
            // terminal summary.
            if ((packet.Length > 6) &&
                (Encoding.ASCII.GetString(packet, 0, 5).Equals("$JROX")) && 
                (Encoding.ASCII.GetString(packet, packet.Length - 2, 2).Equals("\r\n"))) 
            {             
                OnAddTerminalData("$JROX " + "[" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
            }                

            //
            //If LoggingData or bNTRIPServerActive are enabled, fire an event to push this out to the appropriate places
            //
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                // As with CMR, forwarding does not depend on the prefix and terminator test above.
                if (NewCorrectionsData != null)
                {
                    NewCorrectionsData(this, packet, MessageType.ROX);
                }
            }
        }

        /// <summary>
        /// Shows a summary for RTCM3 frames whose CRC matches, and forwards every RTCM3 slice for
        /// logging or the NTRIP server.
        /// </summary>
        private void ProcessRTCMMessage(byte[] packet)
        {
            // The checks run left to right and stop at the first failure, so crc24q_check only
            // runs on frames longer than 4 bytes and never indexes before byte 0.
            if (packet[0] == 0xD3 &&                        // All RTCM messages start with 0xD3
                packet.Length > 4 &&
                (crc24q_check(packet, packet.Length)))      // Check 24bit crc
            {
                OnAddTerminalData("RTCM3 [" + packet.Length + " Bytes Non-ASCII]\r\n");
            }

            //
            //If LoggingData or bNTRIPServerActive are enabled, fire an event to push this out to the appropriate places
            //
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                // A frame whose CRC fails is still forwarded; only its terminal summary is
                // suppressed.
                if (NewCorrectionsData != null)
                {
                    NewCorrectionsData(this, packet, MessageType.RTCM3);
                }
            }
        }

        /// <summary>
        /// RAW lines are text, framed by CR LF, and are also logged as binary.
        /// </summary>
        private void PorcessRAWMessage(byte[] packet)
        {
            string strMessage = Encoding.ASCII.GetString(packet, 0, packet.Length);

            // Sent whole. OnAddTerminalData blanks the line if it contains anything outside the
            // printable range.
            OnAddTerminalData(strMessage);

            // RAW lines go to NewBinaryData rather than NewASCIIData.
            if (db.LoggingData && (NewBinaryData != null))
            {
                NewBinaryData(this, packet);
            }
        }

        /// <summary>
        /// Parses one "$&gt;" reply from the receiver and copies its values into db, with each
        /// branch chosen by the reply's prefix. Unless a branch returns early, the reply is then
        /// logged and shown. A FormatException or IndexOutOfRangeException anywhere abandons the
        /// whole reply, including its terminal and log output.
        /// </summary>
        private void ProcessRXResponse(byte[] packet)
        {
            try
            {
                // theString keeps its trailing CR LF. Prefix tests use it as is, while sa is built
                // from a trimmed copy.
                string theString = Encoding.ASCII.GetString(packet, 0, packet.Length);
                // Splitting on both ',' and '*' puts a checksum, if present, in the last element.
                // sa[0] is the reply name, for example "$>JSHOW", and fields start at sa[1].
                string[] sa = theString.Trim().Split(",*".ToCharArray());

                //
                //This portion parses responses from Receiver Firmware
                //
                if (theString.StartsWith("$>JSHOW,"))
                {
                    //
                    //JSHOW responses sent right after login
                    //while logging and while RX is on or after powerup. This identifies the "THS PORT"
                    //
                    if (sa[1].StartsWith("THISPORT") && db.bValidThisport == false)
                    {
                        // The first THISPORT reply records which receiver port this link is
                        // connected to. Later JSHOW lines that say OTHER, or that name no port,
                        // are resolved against this value.
                        db.DataRxConfig.Thisport = sa[2].Trim();
                        db.bValidThisport = true;
                        // Returning here skips the terminal and log output at the end of the
                        // method, so this line is neither shown nor logged.
                        return;
                    }

                    //
                    // Blocks all received JSHOW's until THISPORT is valid
                    //
                    if (db.bValidThisport == false)
                    {
                        // Until THISPORT is known, other JSHOW lines return here and are neither
                        // shown nor logged.
                        return;
                    }

                    // JSHOW lines update db only while JSHOW updates are enabled or demo mode is
                    // on. Otherwise, they are only shown and logged.
                    if (db.JshowMessagesUpdateEnabled || db.runningInDemoMode)
                    {
                        //
                        //Baud rate responses
                        //
                        if (sa[1].StartsWith("BAUD"))
                        {
                            // A 3-field BAUD line names no port, so the rate applies to the port
                            // stored in Thisport. Example: "$>JSHOW,BAUD,19200" with Thisport
                            // "PORTB" sets DataConfigPortB to 19200. A Thisport of any other value
                            // updates nothing.
                            if (sa.Length == 3)
                            {
                                if (db.DataRxConfig.Thisport.StartsWith("PORTA"))
                                {
                                    db.DataConfigPortA.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (db.DataRxConfig.Thisport.StartsWith("PORTB"))
                                {
                                    db.DataConfigPortB.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (db.DataRxConfig.Thisport.StartsWith("PORTC"))
                                {
                                    db.DataConfigPortC.iBaudRate = Int32.Parse(sa[2]);
                                }
                            }
                            else if (sa.Length == 4)
                            {
                                // A 4-field BAUD line names its port in sa[3], which can also be
                                // PORTU, BT1 or BT2.
                                if (sa[3].StartsWith("PORTA"))
                                {
                                    db.DataConfigPortA.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("PORTB"))
                                {
                                    db.DataConfigPortB.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("PORTC"))
                                {
                                    db.DataConfigPortC.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("PORTU"))
                                {
                                    db.DataConfigPortU.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("BT1"))
                                {
                                    db.DataConfigBT1.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("BT2"))
                                {
                                    db.DataConfigBT2.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("OTHER") && db.DataRxConfig.Thisport.StartsWith("PORTA"))
                                {
                                    // OTHER means the port that is not this one, between PORTA and
                                    // PORTB. Example: "$>JSHOW,BAUD,38400,OTHER" with Thisport
                                    // "PORTA" sets PORTB's rate. If Thisport is neither A nor B,
                                    // OTHER is ignored.
                                    db.DataConfigPortB.iBaudRate = Int32.Parse(sa[2]);
                                }
                                else if (sa[3].StartsWith("OTHER") && db.DataRxConfig.Thisport.StartsWith("PORTB"))
                                {
                                    db.DataConfigPortA.iBaudRate = Int32.Parse(sa[2]);
                                }
                            }
                        }
                        //
                        //JSHOW, Default Message Rates
                        //
                        else if (sa[1].StartsWith("BIN") || sa[1].StartsWith("ASC"))
                        {
                            if (db.JshowMessagesUpdateEnabled || db.runningInDemoMode)
                            {
                                // The first rate line after a THISPORT reset clears the rate
                                // tables of all eight ports, so a rate missing from the new
                                // listing does not keep its old value.
                                if (InitPortConfig == true)
                                {
                                    db.DataConfigPortA.Initialize(false);
                                    db.DataConfigPortB.Initialize(false);
                                    db.DataConfigPortC.Initialize(false);
                                    db.DataConfigBT1.Initialize(false);
                                    db.DataConfigBT2.Initialize(false);
                                    db.DataConfigPortM.Initialize(false);
                                    db.DataConfigPortT.Initialize(false);
                                    db.DataConfigPortU.Initialize(false);
                                    InitPortConfig = false;
                                }

                                // sa[3] is the output rate, and sa[2], the log name, decides which
                                // field SetPortRateToDatabase sets. The parse uses cr.defaultNFI,
                                // so the decimal separator comes from that format rather than the
                                // machine's culture.
                                float freq = float.Parse(sa[3], cr.defaultNFI);

                                if (sa.Length > 4)
                                {
                                    string thisPortName = "";
                                    // sa[4], when present, names the port that outputs the log.
                                    // The switch compares it in uppercase, but the default branch
                                    // passes the original text, and SetPortRateToDatabase matches
                                    // case-sensitively.
                                    switch (sa[4].ToUpper())
                                    {
                                        case "OTHER":
                                            // Example: "$>JSHOW,ASC,GPGGA,1.0,OTHER" with Thisport
                                            // "PORTA" becomes SetPortRateToDatabase("PORTB",
                                            // "GPGGA", 1.0).
                                            if (db.DataRxConfig.Thisport == "PORTA")
                                            {
                                                thisPortName = "PORTB";
                                            }
                                            else
                                            {
                                                thisPortName = "PORTA";
                                            }
                                            break;
                                        case "FILE":
                                            // A FILE target is stored under the PORTT rate table.
                                            thisPortName = "PORTT";
                                            break;
                                        default:
                                            thisPortName = sa[4];
                                            break;
                                    }

                                    // A rate is stored only once Thisport holds a non-empty value.
                                    if (db.DataRxConfig.Thisport != "")
                                    {
                                        SetPortRateToDatabase(thisPortName, sa[2], freq);
                                    }
                                }
                                else
                                {
                                    if (db.DataRxConfig.Thisport != "")
                                    {
                                        // With no port field, the log belongs to this link's own
                                        // port.
                                        SetPortRateToDatabase(db.DataRxConfig.Thisport, sa[2], freq);
                                    }
                                }
                            }
                        } 
                        //
                        // Config Commands
                        //
                        else if (sa[1].StartsWith("DIFF"))
                        {
                            // Acts only when the source changes, so listing the same source again
                            // sends no follow-up commands. The JDIFF reply handler further down
                            // does the same work every time.
                            if (db.DataRxConfig.DiffSource != sa[2].TrimEnd())
                            {
                                db.DataRxConfig.DiffSource = sa[2].TrimEnd();
                                if (sa.Length > 3)
                                {
                                    db.DataRxConfig.DiffType = sa[3].TrimEnd();
                                }
                                else
                                {
                                    // With no type field in the line, the receiver is asked for
                                    // the type separately.
                                    OnWriteLine("$JDIFF,TYPE");
                                }

                                // Follow-up queries depend on the db.SBAS, db.Omnistar and
                                // db.Beacon flags. Any combination can be true, and each adds its
                                // own commands.
                                if (db.SBAS)
                                {
                                    OnWriteLine("$JGEO,ALL");
                                    OnWriteLine("$JWAASPRN");
                                }

                                if (db.Omnistar)
                                {
                                    OnWriteLine("$JGEO");
                                    // The flag is set before "$JOMS" is sent, so it is already in
                                    // place when the JOMS reply arrives.
                                    db.bSupressNextJOMS = true;
                                    OnWriteLine("$JOMS");
                                    OnWriteLine("$JLBEAM");
                                }

                                if (db.Beacon)
                                {
                                    OnWriteLine("$PCSI,1,1");
                                }
                            }
                        }
                        else if (sa[1].StartsWith("AGE"))
                        {
                            // For Bug S320-499
                            if (sa[2].ToUpper() == "OFF")
                            {
                                // "OFF" is stored as "0". Any other text is stored unchanged.
                                if (db.DataRxConfig.MaxDiffAge != "0") { db.DataRxConfig.MaxDiffAge = "0"; }
                            }
                            else
                            {
                                db.DataRxConfig.MaxDiffAge = sa[2];
                            }
                        }
                        else if (sa[1].StartsWith("MASK"))
                        {
                            // An integer mask angle. A non-numeric value throws FormatException,
                            // which abandons the whole reply.
                            db.DataRxConfig.iMaskAngle = Int32.Parse(sa[2], cr.defaultNFI);
                        }
                        else if (sa[1].StartsWith("SMOOTH"))
                        {
                            db.DataRxConfig.SmoothingTime = sa[2];
                        }
                        else if (sa[1].StartsWith("ALT"))
                        {
                            db.DataRxConfig.AltitudeAiding = sa[2];
                            if (sa.Length > 3)
                            {
                                db.DataRxConfig.AidingNumericalValue = sa[3];
                            }
                        }
                        else if (sa[1].StartsWith("AIR"))
                        {
                            // The AIR value is read from sa[3], one field further along than the
                            // other single-value JSHOW settings.
                            db.DataRxConfig.AirMode = sa[3];
                        }
                        else if (sa[1].StartsWith("LIMIT"))
                        {
                            db.DataRxConfig.Limit = sa[2];
                        }
                        else if (sa[1].StartsWith("POS"))
                        {
                            // Needs both latitude and longitude fields.
                            if (sa.Length > 3)
                            {
                                db.DataRxConfig.ApproximateLatitude = sa[2];
                                db.DataRxConfig.ApproximateLongitude = sa[3];
                                // The approximate position is copied into db.Latitude and
                                // db.Longitude only while both are exactly 0, so it never
                                // overwrites a position already known.
                                if (db.Latitude == 0 && db.Longitude == 0)
                                {
                                    db.Latitude = db.DataRxConfig.fApproximateLatitude;
                                    db.Longitude = db.DataRxConfig.fApproximateLongitude;
                                }
                            }
                        }
                        else if (sa[1].StartsWith("FREQ"))
                        {
                            if (sa.Length > 3)
                            {
                                db.DataRxConfig.FrequencySetup = sa[2];
                                db.DataRxConfig.FrequencyBitRate = sa[3];
                            }
                        }
                        else if (sa[1].StartsWith("THISPORT"))
                        {
                            // A gated THISPORT line also marks JSHOW as valid and sets
                            // InitPortConfig, so the rate lines that follow replace the stored
                            // rates.
                            db.DataRxConfig.Thisport = sa[2].Trim();

                            db.bValidJSHOW = true;
                            InitPortConfig = true;
                        }
                        else if (sa[1].StartsWith("MODES"))
                        {
                            // Every mode starts at "NO" and only the modes listed in the reply
                            // become "YES", so a mode missing from the reply is cleared.
                            db.DataRxConfig.ForestMode = "NO";
                            db.DataRxConfig.NullNMEAMode = "NO";
                            db.DataRxConfig.TunnelMode = "NO";
                            db.DataRxConfig.MixedMode = "NO";
                            db.DataRxConfig.SBASRMode = "NO";
                            db.DataRxConfig.TimekeepMode = "NO";
                            db.DataRxConfig.BaseMode = "NO";
                            db.DataRxConfig.GPSOnlyMode = "NO";
                            db.DataRxConfig.GlofixMode = "NO";
                            db.DataRxConfig.FixedLocationMode = "NO";
                            db.DataRxConfig.L1OnlyMode = "NO";
                            db.DataRxConfig.SBASNoRTKMode = "NO";
                            db.DataRxConfig.SuretrackMode = "NO";
                            db.DataRxConfig.WidesearchMode = "NO";
                            db.DataRxConfig.GloOFFMode = "NO";
                            db.DataRxConfig.CMRPlusMode = "NO";
                            db.DataRxConfig.GpsOFFMode = "NO";
                            db.DataRxConfig.B3OFFMode = "NO";
                            db.DataRxConfig.BdsOFFMode = "NO";
                            db.DataRxConfig.SurveyMode = "NO";
                            db.DataRxConfig.StrictRTKMode = "NO";

                            // Mode tokens start at sa[2] here because sa[1] is "MODES". In the
                            // standalone JMODES reply they start at sa[1].
                            for (int i = 2; i < sa.Length; i++)
                            {
                                // Tokens match by prefix, and the else-if chain lets one token set
                                // at most one mode. None of these prefixes is itself a prefix of
                                // another, so their order does not change the result.
                                if (sa[i].StartsWith("FOREST"))
                                {
                                    db.DataRxConfig.ForestMode = "YES";
                                }
                                else if (sa[i].StartsWith("NULLNMEA"))
                                {
                                    db.DataRxConfig.NullNMEAMode = "YES";
                                }
                                else if (sa[i].StartsWith("TUNNEL"))
                                {
                                    db.DataRxConfig.TunnelMode = "YES";
                                }
                                else if (sa[i].StartsWith("MIXED"))
                                {
                                    db.DataRxConfig.MixedMode = "YES";
                                }
                                else if (sa[i].StartsWith("SBASR"))
                                {
                                    db.DataRxConfig.SBASRMode = "YES";
                                }
                                else if (sa[i].StartsWith("TIMEKEEP"))
                                {
                                    db.DataRxConfig.TimekeepMode = "YES";
                                }
                                else if (sa[i].StartsWith("BASE"))
                                {
                                    db.DataRxConfig.BaseMode = "YES";
                                }
                                else if (sa[i].StartsWith("GPSONLY"))
                                {
                                    db.DataRxConfig.GPSOnlyMode = "YES";
                                }
                                else if (sa[i].StartsWith("GLOFIX"))
                                {
                                    db.DataRxConfig.GlofixMode = "YES";
                                }
                                else if (sa[i].StartsWith("FIXLOC"))
                                {
                                    db.DataRxConfig.FixedLocationMode = "YES";
                                }
                                else if (sa[i].StartsWith("L1ONLY"))
                                {
                                    db.DataRxConfig.L1OnlyMode = "YES";
                                }
                                else if (sa[i].StartsWith("SBASNORTK"))
                                {
                                    db.DataRxConfig.SBASNoRTKMode = "YES";
                                }
                                else if (sa[i].StartsWith("SURETRACK"))
                                {
                                    db.DataRxConfig.SuretrackMode = "YES";
                                }
                                else if (sa[i].StartsWith("WIDESEARCH"))
                                {
                                    db.DataRxConfig.WidesearchMode = "YES";
                                }
                                else if (sa[i].StartsWith("GLOOFF"))
                                {
                                    db.DataRxConfig.GloOFFMode = "YES";
                                }
                                else if (sa[i].StartsWith("CMRPLUS"))
                                {
                                    db.DataRxConfig.CMRPlusMode = "YES";
                                }
                                else if (sa[i].StartsWith("GPSOFF"))
                                {
                                    db.DataRxConfig.GpsOFFMode = "YES";
                                }
                                else if (sa[i].StartsWith("B3OFF"))
                                {
                                    db.DataRxConfig.B3OFFMode = "YES";
                                }
                                else if (sa[i].StartsWith("BDSOFF"))
                                {
                                    db.DataRxConfig.BdsOFFMode = "YES";
                                }
                                else if (sa[i].StartsWith("SURVEY"))
                                {
                                    db.DataRxConfig.SurveyMode = "YES";
                                }
                                else if (sa[i].StartsWith("STRICTRTK"))
                                {
                                    db.DataRxConfig.StrictRTKMode = "YES";
                                }
                            }
                        }
                    }
                } //"$>JSHOW, End
                else if (theString.StartsWith("$>JK,"))
                {
                    if (theString.StartsWith("$>JK,SHOW"))
                    {
                        // IndexOf is always > 0 when the text is present, because the reply starts
                        // with "$>". So this is effectively a contains test for "L2_L5" in any
                        // case.
                        if (theString.ToUpper().IndexOf("L2_L5") > 0)
                        {
                            db.isDualFrequency = true;
                        }
                        else
                        {
                            db.isDualFrequency = false;
                        }
                    }
                    else
                    {
                        // Any other JK reply carries the subscription value in hexadecimal in
                        // sa[2]. Example: "1F" gives 31. A non-hex value throws FormatException,
                        // and bValidJK stays unset.
                        db.RxSubscriptionValue = Int32.Parse(sa[2], System.Globalization.NumberStyles.HexNumber);
                        db.bValidJK = true;
                    }
                }
                else if (theString.StartsWith("$>JHTYPE,"))
                {
                    // RxHType is true only for the four codes in this list, compared in uppercase,
                    // and false for any other code.
                    if (sa[1].ToUpper() == "H328" || sa[1].ToUpper() == "P328" || sa[1].ToUpper() == "P326" || sa[1].ToUpper() == "P306")
                    {
                        db.RxHType = true;
                    }
                    else
                    {
                        db.RxHType = false;
                    }
                }
                else if (theString.StartsWith("$>JSYSVER,"))
                {
                    db.Sysver = sa[1];
                }
                //
                //We need JI to stay on the last part
                //
                else if (theString.StartsWith("$>JI,"))
                {
                    // The serial number must parse as an integer; otherwise, none of the JI
                    // fields, and not bValidJI, are set.
                    db.SerialNumber = Int32.Parse(sa[1], cr.defaultNFI);
                    db.HardwareVersion = sa[3];
                    db.ProductionDateCode = sa[4];

                    //
                    //Parse firmware strings, but only if currently unknown
                    //
                    if (sa.Length > 8)
                    {
                        // The firmware fields are copied whenever they are present in the reply.
                        db.DSPVersion = sa[8].TrimEnd();
                    }
                    if (sa.Length > 7)
                    {
                        db.InUseAppFWVersion = sa[7];
                    }

                    db.bValidJI = true;
                }
                else if (theString.StartsWith("$>JAPP,"))
                {
                    if (sa.Length > 2)
                    {
                        // The application number is read from sa[3] and the application names from
                        // sa[1] and sa[2].
                        db.iInUseApplicationNumber = int.Parse(sa[3]);
                        db.InUseApplicationName = sa[1];
                        db.OtherApplicationName = sa[2];
                        db.bValidJAPP = true;
                    }
                }
                else if (theString.StartsWith("$>JMODES,"))
                {
                    // Same reset-then-mark scheme as the JSHOW MODES branch.
                    db.DataRxConfig.ForestMode = "NO";
                    db.DataRxConfig.NullNMEAMode = "NO";
                    db.DataRxConfig.TunnelMode = "NO";
                    db.DataRxConfig.MixedMode = "NO";
                    db.DataRxConfig.SBASRMode = "NO";
                    db.DataRxConfig.TimekeepMode = "NO";
                    db.DataRxConfig.BaseMode = "NO";
                    db.DataRxConfig.GPSOnlyMode = "NO";
                    db.DataRxConfig.GlofixMode = "NO";
                    db.DataRxConfig.FixedLocationMode = "NO";
                    db.DataRxConfig.L1OnlyMode = "NO";
                    db.DataRxConfig.SBASNoRTKMode = "NO";
                    db.DataRxConfig.SuretrackMode = "NO";
                    db.DataRxConfig.WidesearchMode = "NO";
                    db.DataRxConfig.GloOFFMode = "NO";
                    db.DataRxConfig.CMRPlusMode = "NO";
                    db.DataRxConfig.GpsOFFMode = "NO";
                    db.DataRxConfig.B3OFFMode = "NO";
                    db.DataRxConfig.BdsOFFMode = "NO";
                    db.DataRxConfig.SurveyMode = "NO";
                    db.DataRxConfig.StrictRTKMode = "NO";

                    // Starts at sa[1], because in this reply the tokens follow the name directly.
                    for (int i = 1; i < sa.Length; i++)
                    {
                        if (sa[i].StartsWith("FOREST"))
                        {
                            db.DataRxConfig.ForestMode = "YES";
                        }
                        else if (sa[i].StartsWith("NULLNMEA"))
                        {
                            db.DataRxConfig.NullNMEAMode = "YES";
                        }
                        else if (sa[i].StartsWith("TUNNEL"))
                        {
                            db.DataRxConfig.TunnelMode = "YES";
                        }
                        else if (sa[i].StartsWith("MIXED"))
                        {
                            db.DataRxConfig.MixedMode = "YES";
                        }
                        else if (sa[i].StartsWith("SBASR"))
                        {
                            db.DataRxConfig.SBASRMode = "YES";
                        }
                        else if (sa[i].StartsWith("TIMEKEEP"))
                        {
                            db.DataRxConfig.TimekeepMode = "YES";
                        }
                        else if (sa[i].StartsWith("BASE"))
                        {
                            db.DataRxConfig.BaseMode = "YES";
                        }
                        else if (sa[i].StartsWith("GPSONLY"))
                        {
                            db.DataRxConfig.GPSOnlyMode = "YES";
                        }
                        else if (sa[i].StartsWith("GLOFIX"))
                        {
                            db.DataRxConfig.GlofixMode = "YES";
                        }
                        else if (sa[i].StartsWith("FIXLOC"))
                        {
                            db.DataRxConfig.FixedLocationMode = "YES";
                        }
                        else if (sa[i].StartsWith("L1ONLY"))
                        {
                            db.DataRxConfig.L1OnlyMode = "YES";
                        }
                        else if (sa[i].StartsWith("SBASNORTK"))
                        {
                            db.DataRxConfig.SBASNoRTKMode = "YES";
                        }
                        else if (sa[i].StartsWith("SURETRACK"))
                        {
                            db.DataRxConfig.SuretrackMode = "YES";
                        }
                        else if (sa[i].StartsWith("WIDESEARCH"))
                        {
                            db.DataRxConfig.WidesearchMode = "YES";
                        }
                        else if (sa[i].StartsWith("GLOOFF"))
                        {
                            db.DataRxConfig.GloOFFMode = "YES";
                        }
                        else if (sa[i].StartsWith("CMRPLUS"))
                        {
                            db.DataRxConfig.CMRPlusMode = "YES";
                        }
                        else if (sa[i].StartsWith("GPSOFF"))
                        {
                            db.DataRxConfig.GpsOFFMode = "YES";
                        }
                        else if (sa[i].StartsWith("B3OFF"))
                        {
                            db.DataRxConfig.B3OFFMode = "YES";
                        }
                        else if (sa[i].StartsWith("BDSOFF"))
                        {
                            db.DataRxConfig.BdsOFFMode = "YES";
                        }
                        else if (sa[i].StartsWith("SURVEY"))
                        {
                            db.DataRxConfig.SurveyMode = "YES";
                        }
                        else if (sa[i].StartsWith("STRICTRTK"))
                        {
                            db.DataRxConfig.StrictRTKMode = "YES";
                        }
                    }  
                }
                else if (theString.StartsWith("$>MENUREPLY,"))
                {
                    db.bValidMenuReply = true;
                }
                else if (theString.StartsWith("$>JVERSION,"))
                {
                    // Takes everything after the prefix, commas included, and strips trailing CR,
                    // LF and NUL characters.
                    db.ControlVersion = theString.Substring("$>JVERSION,".Length).TrimEnd("\r\n\0".ToCharArray());
                    db.RxKnowsJVERSION = true;
                    db.bValidJVersion  = true;
                }
                else if (theString.StartsWith("$>JNMEA,GGAALLGNSS,"))
                {
                    // The value is in sa[2], after the "GGAALLGNSS" keyword.
                    if (sa.Length > 2)
                    {
                        db.DataRxConfig.GGAALLGNSSNMEA = sa[2];
                        db.bValidGGAALLGNSSNMEA = true;
                    }
                }
                else if (theString.StartsWith("$>JLIM,PDOP,"))
                {
                    // Both replies to a PDOP limit request mark the limit as validated, whether
                    // the value was accepted or rejected.
                    db.bValidJLimit = true;
                }
                else if (theString.StartsWith("$> Invalid RMS Limit,"))
                {
                    db.bValidJLimit = true;
                }
                else if (theString.StartsWith("$>JNP,"))
                {
                    // sa[1] holds the number of decimal places.
                    db.DataRxConfig.Decimals = sa[1];
                    db.bValidJNP = true;
                }
                else if (theString.StartsWith("$>JGEO,"))
                {
                    /*             SBAS Response example is
                                    $>JGEO,L1=1575.42,Lon=-104.99,Lat=0.00,HGT=1790.00,Az=0.00,El=0.00,OK
             
                                    Omnistar response is
                                    $>JGEO,Sent=19.9,Used=19.9,Boud=1200,Lon=-97.89,Elev= 36.00,Az= 18.84,
                    */
                    float theFrequency = float.Parse(sa[1].Substring(sa[1].IndexOf('=') + 1));
                    // The reply format is told apart by the value after '=' in the first field.
                    // Exactly 1575.42 selects the first format; anything else, such as
                    // "Sent=19.9", is parsed as the second. float.Parse here uses the current
                    // culture, unlike the cr.defaultNFI parses elsewhere.
                    if (theFrequency == 1575.42f)
                    {
                        // This branch expects sa[3] and sa[4] in "name=value" form, with
                        // whole-number values for the PRN and the longitude. A decimal value there
                        // throws FormatException, which ends the reply.
                        string[] prn1 = (sa[3].Split("=".ToCharArray()));
                        int prnIndex = Int32.Parse(prn1[1], cr.defaultNFI);
                        string[] lon = (sa[4].Split("=".ToCharArray()));
                        Int32 longitude = Int32.Parse(lon[1], cr.defaultNFI);

                        // The PRN array slots compared depend on the model flags: slots 12 to 14
                        // fill three longitude fields when Eclipse or Eclipse2 is set, and slots
                        // 10 and 11 fill two otherwise.
                        if (db.Eclipse || db.Eclipse2)
                        {
                            if (db.PRN[12] == prnIndex)
                            {
                                db.iSBAS_PRN1_Lon = longitude;
                            }
                            else if (db.PRN[13] == prnIndex)
                            {
                                db.iSBAS_PRN2_Lon = longitude;
                            }
                            else if (db.PRN[14] == prnIndex)
                            {
                                db.iSBAS_PRN3_Lon = longitude;
                            }
                        }
                        else
                        {
                            if (db.PRN[10] == prnIndex)
                            {
                                db.iSBAS_PRN1_Lon = longitude;
                            }
                            else if (db.PRN[11] == prnIndex)
                            {
                                db.iSBAS_PRN2_Lon = longitude;
                            }
                        }
                    }
                    else
                    {
                        // Six fixed "name=value" fields in order: sent frequency, used frequency,
                        // baud, longitude (an integer), elevation and azimuth.
                        string[] sentFreq = (sa[1].Split("=".ToCharArray()));
                        db.Omnistar_FreqSent = float.Parse(sentFreq[1], cr.defaultNFI);
                        string[] usedFreq = (sa[2].Split("=".ToCharArray()));
                        db.Omnistar_FreqUsed = float.Parse(usedFreq[1], cr.defaultNFI);
                        string[] baud = (sa[3].Split("=".ToCharArray()));
                        db.Omnistar_baud = Int32.Parse(baud[1], cr.defaultNFI);
                        string[] longitude = (sa[4].Split("=".ToCharArray()));
                        db.Omnistar_Longitude = Int32.Parse(longitude[1], cr.defaultNFI);
                        string[] elevation = (sa[5].Split("=".ToCharArray()));
                        db.Omnistar_Elevation = float.Parse(elevation[1], cr.defaultNFI);
                        string[] azimuth = (sa[6].Split("=".ToCharArray()));
                        db.Omnistar_Azimuth = float.Parse(azimuth[1], cr.defaultNFI);

                        //
                        //Added logic to update L-Band status on Terminal Tab
                        //
                        //monitor L-Beam to allow the user to see subscription information in the interfaces First Tab
                        //This only applies to Manual Mode
                        //Auto mode will send other information back
                        //
                        if (db.Omnistar_FreqSent == db.Omnistar_FreqUsed)
                        {
                            // The L-band frequency and baud are updated only when the sent and
                            // used frequencies are equal.
                            db.RxLBandFreq = db.Omnistar_FreqUsed;
                            db.RxLBandBaud = db.Omnistar_baud;
                        }
                    }
                }
                else if (theString.StartsWith("$>JLBEAM,Sent"))
                {
                    //Rules for AUTO fallback to manual mode need to change slightly:
                    //
                    //   If there are only five data elements in the response,
                    //    the RX has been put into MANUAL mode. The UI needs to reflect
                    //    this. It should show MANUAL mode for the L-Beam.
                    //
                    if (sa.Count() == 6)
                    {
                        // Exactly six split fields means auto mode. Any other count, including
                        // five, means manual.
                        db.bLBAND_AutoMode = true;
                    }
                    else
                    {
                        db.bLBAND_AutoMode = false;
                    }
                }
                else if (theString.StartsWith("$>JOMS,"))
                {
                    // Fixed positions: start and end of the subscription in sa[5] and sa[6], type
                    // in sa[3] and library version in sa[10].
                    db.OmnistarSubscriptionStart = sa[5];
                    db.OmnistarSubscriptionEnd = sa[6];
                    db.OmnistarLibraryVersion = sa[10].TrimEnd();
                    db.OmnistarType = sa[3];    //Fix for S320-396
                }
                else if (theString.StartsWith("$>JWAASPRN,"))
                {
                    // Stores the whole PRN list after the prefix, commas and checksum included.
                    db.DataRxConfig.SBASPRNS = theString.Replace("$>JWAASPRN,", "").Trim();

                    //Handle the case in the status window where the mode will fall back
                    //to manual when auto cannot be set. The UI must reflect the MANUAL mode for
                    //that particular channel.

                    if (sa[sa.Length - 1].StartsWith("AUTO"))
                    {
                        // The mode is read from the last field, and a value beginning "AUTO" means
                        // auto mode.
                        db.bSBAS_AutoMode = true;
                    }
                    else
                    {
                        db.bSBAS_AutoMode = false;
                    }
                }
                else if (theString.StartsWith("$>JBAUD,"))
                {
                    // Acts only on a reply with no port, or one whose port matches Thisport. The
                    // reply's port is uppercased, but Thisport is compared as stored. Example:
                    // "$>JBAUD,38400,PORTB" with Thisport "PORTB" requests 38400; with "PORTA" it
                    // is ignored.
                    if (((sa.Length == 3 && sa[2].ToUpper() == db.DataRxConfig.Thisport) ||
                        (sa.Length == 2)))
                    {
                        try
                        {
                            // A parse failure is caught here, so the reply is still shown and
                            // logged.
                            Int32 baudrate = Int32.Parse(sa[1]);
                            OnBaudRateChangeRequest((int)baudrate);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (theString.StartsWith("$>JATT,"))
                {
                    // An "OK" in sa[2] is an acknowledgement and updates nothing.
                    if (sa[2] != "OK")
                    {
                        if (sa[1].StartsWith("GYROAID"))
                        {
                            // This test is a separate if, not part of the chain below. A GYROAID
                            // reply therefore also runs the chain, which matches none of its other
                            // prefixes.
                            db.DataVectorConfig.GyroAid = sa[2];
                            db.bValidGyroaid = true;
                        }
                        if (sa[1].StartsWith("MOVEBAS"))
                        {
                            db.DataVectorConfig.MoveBase = sa[2];
                            db.bValidMoveBase = true;
                        }
                        else if (sa[1].StartsWith("TILTAID"))
                        {
                            db.DataVectorConfig.TiltAid = sa[2];
                            db.bValidTiltaid = true;
                        }
                        else if (sa[1].StartsWith("NEGTILT"))
                        {
                            db.DataVectorConfig.NegativeTilt = sa[2];
                            db.bValidNegativeTilt = true;
                        }
                        else if (sa[1].StartsWith("FLIPBRD"))
                        {
                            db.DataVectorConfig.FlipBoard = sa[2];
                            db.bValidFlipBoard = true;
                        }
                        else if (sa[1].StartsWith("LEVEL"))
                        {
                            db.DataVectorConfig.Level = sa[2];
                            db.bValidLevel = true;
                        }
                        else if (sa[1].StartsWith("HIGHMP"))
                        {
                            db.DataVectorConfig.HIGHMP = sa[2];
                            db.bValidHighMP = true;
                        }
                        else if (sa[1].StartsWith("MSEP"))
                        {
                            db.DataVectorConfig.MSEP = sa[2];
                            db.bValidMSEP = true;
                        }
                        else if (sa[1].StartsWith("CSEP"))
                        {
                            db.DataVectorConfig.CSEP = sa[2];
                            db.bValidCSEP = true;
                        }
                        else if (sa[1].StartsWith("HTAU"))
                        {
                            db.DataVectorConfig.HTAU = sa[2];
                        }
                        else if (sa[1].StartsWith("HRTAU"))
                        {
                            db.DataVectorConfig.HRTAU = sa[2];
                        }
                        else if (sa[1].StartsWith("PTAU"))
                        {
                            db.DataVectorConfig.PTAU = sa[2];
                        }
                        else if (sa[1].StartsWith("COGTAU"))
                        {
                            db.DataVectorConfig.COGTAU = sa[2];
                        }
                        else if (sa[1].StartsWith("SPDTAU"))
                        {
                            db.DataVectorConfig.SPDTAU = sa[2];
                        }
                        else if (sa[1].StartsWith("HBIAS"))
                        {
                            db.DataVectorConfig.HBias = sa[2];
                        }
                        else if (sa[1].StartsWith("PBIAS"))
                        {
                            db.DataVectorConfig.PBias = sa[2];
                        }
                        else if (sa[1].StartsWith("EXACT"))
                        {
                            db.DataVectorConfig.Exact = sa[2];
                            db.bValidExact = true;
                        }
                        else if (sa[1].StartsWith("NMEAHE"))
                        {
                            db.DataVectorConfig.NMEAHE = sa[2];
                            db.bValidNMEAHE = true;
                        }
                        else if (sa[1].StartsWith("ROLL"))
                        {
                            db.DataVectorConfig.RollConfig = sa[2];
                            db.bValidRollConfig = true;
                        }
                        else if (sa[1].StartsWith("SUMMARY"))
                        {
                            //These Response Strings are TX VECTOR Config only
                            string[] text1 = (sa[2].Split("=".ToCharArray()));
                            // SUMMARY lists seven "name=value" fields in fixed order, sa[2] to
                            // sa[8], and only the part after '=' is stored. A field without '='
                            // raises IndexOutOfRangeException and ends the reply before
                            // bValidAttSummary is set.
                            db.DataVectorConfig.HTAU = text1[1];

                            string[] text2 = (sa[3].Split("=".ToCharArray()));
                            db.DataVectorConfig.HRTAU = text2[1];

                            string[] text3 = (sa[4].Split("=".ToCharArray()));
                            db.DataVectorConfig.PTAU = text3[1];

                            string[] text4 = (sa[5].Split("=".ToCharArray()));
                            db.DataVectorConfig.COGTAU = text4[1];

                            string[] text5 = (sa[6].Split("=".ToCharArray()));
                            db.DataVectorConfig.SPDTAU = text5[1];

                            string[] text6 = (sa[7].Split("=".ToCharArray()));
                            db.DataVectorConfig.HBias = text6[1];

                            string[] text7 = (sa[8].Split("=".ToCharArray()));
                            db.DataVectorConfig.PBias = text7[1];

                            db.bValidAttSummary = true;   
                        }
                    }
                }
                else if (theString.StartsWith("$>JRAIM"))
                {
                    //Responses look like this and occur whenever refreshed or reboot on at least 5SVS & not in BASE or Fixed Location mode
                    //$>JRAIM,0.00,15.08,265.31
                    db.DataVectorConfig.RAIMHPR = sa[1];
                    // Three positional values, stored as text.
                    db.DataVectorConfig.RAIMProbHPR = sa[2];
                    db.DataVectorConfig.RAIMProbFalse = sa[3];
                    db.bValidRAIM = true;
                }
                else if (theString.StartsWith("$>JN2KSETUP"))
                {
                    //1 $>JN2KSETUP,VERSION,12.09
                    //2 $>JN2KSETUP,MCODE,
                    //3 $>JN2KSETUP,PCODE,0b
                    //4 $>JN2KSETUP,MODEL,Precision-H2

                    switch (sa[1])
                    {
                        // The exact keyword in sa[1] picks the field. Unknown keywords change
                        // nothing.
                        case "VERSION":
                            db.DataVectorConfig.N2KVersion = sa[2];
                            db.bValidN2KVersion = true;
                            break;
                        case "MCODE":
                            db.DataVectorConfig.N2KMCODE = sa[2];
                            db.bValidN2KMCODE = true;
                            break;
                        case "PCODE":
                            db.DataVectorConfig.N2KPCODE = sa[2];
                            db.bValidN2KPCODE = true;
                            break;
                        case "MODEL":
                            db.DataVectorConfig.N2KModel = sa[2];
                            db.bValidN2KModel = true;
                            break;
                    }
                }
                else if (theString.StartsWith("$>JQUERYMODE"))
                {
                    // Stores sa[1] and marks the query mode as known.
                    db.DataVectorConfig.QueryMode = sa[1];
                    db.bValidJQueryMode = true;
                }
                else if (theString.StartsWith("$>JRTK,"))
                {
                    //Set FBM Screen Baseline Reference value with results from Query
                    if (sa[1].StartsWith("6"))
                    {
                        // Sub-IDs in sa[1] are matched by prefix in the order 6, 18, 17, 30, 1.
                        // Because 18 and 17 are tested before 1, they never reach the catch-all
                        // "1" branch, which also takes IDs such as 10 or 19. A value starting with
                        // "FAILED" in any case leaves the stored time unchanged.
                        if (sa[2].ToUpper().StartsWith("FAILED") == false)
                        {
                            db.BaseReferenceTimeToConverge = Int32.Parse(sa[2], cr.defaultNFI);

                            //Fixes Bug 352
                            // If time is negative, i.e. already converged.
                            // request the time. Will respond else where
                            if (db.BaseReferenceTimeToConverge > 0)
                            {
                                // A positive time is shown as a countdown.
                                db.sBaseReferenceStatus = "Time to converge: " + db.BaseReferenceTimeToConverge.ToString();
                            }
                            else
                            {
                                // Zero or below means converged. The flag is set before the
                                // JRTK,17 query is sent.
                                db.bSupressNextRTK17 = true;
                                OnWriteLine("$JRTK,17");    // Request reference again to make sure we really are converged yet.
                            }
                        }
                    }
                    else if (sa[1].StartsWith("18"))
                    {
                        try
                        {
                            if (sa[2] != "FAILED")
                            {
                                // "FAILED" leaves the previous distance in place. A value that
                                // does not parse resets it to 0 through the catch below.
                                db.DistanceToBase = float.Parse(sa[2], cr.defaultNFI);
                            }
                        }
                        catch (Exception)
                        {
                            db.DistanceToBase = 0.0f;
                        }
                    }
                    else if (sa[1].StartsWith("17"))
                    {
                        // Set FBM Screen Baseline Reference value
                        if (sa[2].StartsWith("FAILED"))
                        {
                            // On failure, sa[3] becomes the status text and the time to converge
                            // is set to 300.
                            db.sBaseReferenceStatus = sa[3];
                            db.BaseReferenceTimeToConverge = 300;
                        }
                        else
                        {
                            // A successful reply adds sa[2] to sa[4] as a base point tagged with
                            // its source command.
                            db.AddPointToBaseList(sa[2], sa[3], sa[4], "$JRTK,17");
                            if (db.sBaseReferenceStatus != "Converged")
                            {
                                db.sBaseReferenceStatus = "Converged";
                            }
                        }
                    }
                    else if (sa[1].StartsWith("30"))
                    {
                        //JRTK,30 are generated by RTK base as it is trying to determine it's ref position
                        //This value can be relayed to rover to have them set internal baseline when they query position
                        if (sa[2].StartsWith("FAILED"))
                        {
                            // On failure, the counter is set to 32, but only on a base station
                            // whose query counter is still 33 or less.
                            if (db.BaseStation)
                            {
                                if (db.m_iBaseReferenceQueryCount <= 33)
                                {
                                    db.m_iBaseReferenceQueryCount = 32; // Request ref pos again.
                                }
                            }
                        }
                        else
                        {
                            if (db.BaseStation)
                            {
                                if (db.m_iBaseReferenceQueryCount <= 33)
                                {
                                    // A position is added only on a base station whose counter is
                                    // 33 or less. Otherwise, the reply is only shown and logged.
                                    db.AddPointToBaseList(sa[2], sa[3], sa[4], "$JRTK,30");
                                }
                            }
                        }
                    }
                    else if (sa[1].StartsWith("1"))
                    {
                        //JRTK,1 are responses when user inputs request
                        //User may also be waiting for converge auto or manual
                        if (sa[2].StartsWith("FAILED"))
                        {
                            db.sBaseReferenceStatus = sa[3];
                            if (db.BaseStation)
                            {
                                if (db.m_iBaseReferenceQueryCount <= 33)
                                {
                                    // Set to 34 only when the counter is 33 or less, so a counter
                                    // already past that is left alone.
                                    db.m_iBaseReferenceQueryCount = 34; // Request JRTK17 next.
                                }
                            }
                        }
                        else
                        {
                            if (sa.Length >= 5)
                            {
                                // A sixth field starting "OTHER" tags the point differently, so
                                // base points from the other port can be told apart.
                                if (sa.Length == 6 && sa[5].ToUpper().StartsWith("OTHER"))
                                {
                                    db.AddPointToBaseList(sa[2], sa[3], sa[4], "$JRTK,1,OTHER");
                                }
                                else
                                {
                                    db.AddPointToBaseList(sa[2], sa[3], sa[4], "$JRTK,1");
                                }
                            }
                        }
                    }
                }
                else if (theString.StartsWith("$>JRAD,"))
                {
                    //Set FBM Screen EDif Diff value
                    if (sa[1] == "1")
                    {
                        // Only sub-ID 1 is parsed. An all-zero reference value means no reference,
                        // "OK" means ready, and any other value means a reference is set.
                        if (sa[2] == "0.00000000")
                        {
                            db.edifOK = false;
                            db.edifStatus = "Reference Position Missing";
                        }
                        else if (sa[2] == "OK")
                        {
                            db.edifOK = true;
                            db.edifStatus = "Ready";
                        }
                        else
                        {
                            db.edifOK = true;
                            db.edifStatus = "Reference set.";
                        }
                    }
                }
                else if (theString.StartsWith("$>JDIFF,"))
                {
                    // Unlike the JSHOW DIFF branch, this runs the follow-up queries on every
                    // reply, even when the source has not changed.
                    db.DataRxConfig.DiffSource = sa[1].TrimEnd();
                    if (sa.Length > 2)
                    {
                        db.DataRxConfig.DiffType = sa[2].TrimEnd();
                    }
                    else
                    {
                        OnWriteLine("$JDIFF,TYPE");
                    }

                    if (db.SBAS)
                    {
                        OnWriteLine("$JGEO,ALL");
                        OnWriteLine("$JWAASPRN");
                    }

                    if (db.Omnistar)
                    {
                        OnWriteLine("$JGEO");
                        db.bSupressNextJOMS = true;
                        OnWriteLine("$JOMS");
                        OnWriteLine("$JLBEAM");
                    }

                    if (db.Beacon)
                    {
                        //
                        // Relook up beacon frequencies because a source has changed to beacon
                        // don't need to do this on disabling beacon because database will get
                        // corrected once the beacon source is disabled
                        //
                        OnWriteLine("$PCSI,1,1");
                    }
                }
                else if (theString.StartsWith("$>JDIFFX,"))
                {
                    // Five separate keyword tests on sa[1]. At most one matches, and the SBAS,
                    // Omnistar and Beacon follow-ups after them run for every JDIFFX reply.
                    if (sa[1] == "TYPE")
                    {
                        db.DataRxConfig.DiffType = sa[2];
                    }

                    if (sa[1] == "SOURCE")
                    {
                        db.DataRxConfig.DiffSource = sa[2];
                    }

                    if (sa[1] == "GNSSOUT")
                    {
                        //Parse Satellite System

                        db.DataRxConfig.IncludeGNSSOut_GPS = false;
                        db.DataRxConfig.IncludeGNSSOut_GLONASS = false;
                        db.DataRxConfig.IncludeGNSSOut_GALILEO = false;
                        db.DataRxConfig.IncludeGNSSOut_BeiDou = false;

                        // A constellation is accepted under its full name or its short form, for
                        // example "GLONASS" or "GLO".
                        for (int i = 2; i < sa.Length; i++)
                        {
                            if (sa[i] == "GPS")
                            {
                                db.DataRxConfig.IncludeGNSSOut_GPS = true;
                            }
                            else if (sa[i] == "GLONASS" || sa[i] == "GLO")
                            {
                                db.DataRxConfig.IncludeGNSSOut_GLONASS = true;
                            }
                            else if (sa[i] == "GALILEO" || sa[i] == "GAL")
                            {
                                db.DataRxConfig.IncludeGNSSOut_GALILEO = true;
                            }
                            else if (sa[i] == "BEIDOU" || sa[i] == "BDS")
                            {
                                db.DataRxConfig.IncludeGNSSOut_BeiDou = true;
                            }
                        }
                    }

                    if (sa[1] == "INCLUDE")
                    {
                        // INCLUDE gives a whitelist: every correction type is cleared, and then
                        // only the listed types are set.
                        db.RxKnowsJDIFFInclude = true;

                        db.DataRxConfig.IncludeROX = false;
                        db.DataRxConfig.IncludeCMR = false;
                        db.DataRxConfig.IncludeSBAS = false;
                        db.DataRxConfig.IncludeDFX = false;
                        db.DataRxConfig.IncludeRTCM2 = false;
                        db.DataRxConfig.IncludeRTCM_23 = false;
                        db.DataRxConfig.IncludeRTCM3 = false;
                        db.DataRxConfig.IncludeLBAND = false;
                        db.DataRxConfig.IncludeATLAS = false;
                        db.DataRxConfig.IncludeBEIDOU = false;
                        db.DataRxConfig.IncludeEDIF = false;

                        for (int i = 2; i < sa.Length; i++)
                        {
                            if (sa[i] == "CMR")
                            {
                                db.DataRxConfig.IncludeCMR = true;
                            }
                            else if (sa[i] == "DFX")
                            {
                                db.DataRxConfig.IncludeDFX = true;
                            }
                            else if (sa[i] == "EDIF")
                            {
                                db.DataRxConfig.IncludeEDIF = true;
                            }
                            else if (sa[i] == "BEIDOU")
                            {
                                db.DataRxConfig.IncludeBEIDOU = true;
                            }
                            else if (sa[i] == "OMNIVBS" || sa[i] == "OMNIHP")
                            {
                                db.DataRxConfig.IncludeLBAND = true;
                            }
                            else if (sa[i] == "ATLAS")
                            {
                                // ATLAS enables the L-band flag as well as its own, and so does
                                // OMNIVBS or OMNIHP.
                                db.DataRxConfig.IncludeLBAND = true;
                                db.DataRxConfig.IncludeATLAS = true;
                            }
                            else if (sa[i] == "ROX")
                            {
                                db.DataRxConfig.IncludeROX = true;
                            }
                            else if (sa[i] == "RTCM2")
                            {
                                db.DataRxConfig.IncludeRTCM2 = true;
                            }
                            else if (sa[i] == "RTCM_23")
                            {
                                db.DataRxConfig.IncludeRTCM_23 = true;
                            }
                            else if (sa[i] == "RTCM3")
                            {
                                db.DataRxConfig.IncludeRTCM3 = true;
                            }
                            else if (sa[i] == "SBAS")
                            {
                                db.DataRxConfig.IncludeSBAS = true;
                            }
                        }

                        // Only the INCLUDE form sets bValidInclude; the EXCLUDE form does not.
                        db.bValidInclude = true;
                    }

                    if (sa[1] == "EXCLUDE")
                    {
                        db.RxKnowsJDIFFInclude = true;

                        // EXCLUDE gives a blacklist: every type is set, and then the listed ones
                        // are cleared. The same names map to the same flags as in INCLUDE.
                        db.DataRxConfig.IncludeROX = true;
                        db.DataRxConfig.IncludeCMR = true;
                        db.DataRxConfig.IncludeSBAS = true;
                        db.DataRxConfig.IncludeDFX = true;
                        db.DataRxConfig.IncludeRTCM2 = true;
                        db.DataRxConfig.IncludeRTCM_23 = true;
                        db.DataRxConfig.IncludeRTCM3 = true;
                        db.DataRxConfig.IncludeLBAND = true;
                        db.DataRxConfig.IncludeATLAS = true;
                        db.DataRxConfig.IncludeBEIDOU = true;
                        db.DataRxConfig.IncludeEDIF = true;

                        for (int i = 2; i < sa.Length; i++)
                        {
                            if (sa[i] == "CMR")
                            {
                                db.DataRxConfig.IncludeCMR = false;
                            }
                            else if (sa[i] == "DFX")
                            {
                                db.DataRxConfig.IncludeDFX = false;
                            }
                            else if (sa[i] == "EDIF")
                            {
                                db.DataRxConfig.IncludeEDIF = false;
                            }
                            else if (sa[i] == "BEIDOU")
                            {
                                db.DataRxConfig.IncludeBEIDOU = false;
                            }
                            else if (sa[i] == "OMNIVBS" || sa[i] == "OMNIHP")
                            {
                                db.DataRxConfig.IncludeLBAND = false;
                            }
                            else if (sa[i] == "ATLAS")
                            {
                                db.DataRxConfig.IncludeLBAND = false;
                                db.DataRxConfig.IncludeATLAS = false;
                            }
                            else if (sa[i] == "ROX")
                            {
                                db.DataRxConfig.IncludeROX = false;
                            }
                            else if (sa[i] == "RTCM2")
                            {
                                db.DataRxConfig.IncludeRTCM2 = false;
                            }
                            else if (sa[i] == "RTCM_23")
                            {
                                db.DataRxConfig.IncludeRTCM_23 = false;
                            }
                            else if (sa[i] == "RTCM3")
                            {
                                db.DataRxConfig.IncludeRTCM3 = false;
                            }
                            else if (sa[i] == "SBAS")
                            {
                                db.DataRxConfig.IncludeSBAS = false;
                            }
                        }
                    }

                    //Special retrieval of Satellite PRN numbers from Receiver when SBAS Diff Source
                    if (db.SBAS)
                    {
                        // These queries run after every JDIFFX reply, TYPE and SOURCE included,
                        // whenever the matching db flag is set.
                        OnWriteLine("$JGEO,ALL");
                        OnWriteLine("$JWAASPRN");
                    }

                    if (db.Omnistar)
                    {
                        OnWriteLine("$JGEO");
                        db.bSupressNextJOMS = true;
                        OnWriteLine("$JOMS");
                        OnWriteLine("$JLBEAM");
                    }

                    if (db.Beacon)
                    {
                        //
                        // Relook up beacon frequencies because a source has changed to beacon
                        // don't need to do this on disabling beacon because database will get
                        // corrected once the beacon source is disabled
                        //
                        OnWriteLine("$PCSI,1,1");
                    }

                }
                else if (theString.StartsWith("$>JRTCM3,"))
                {
                    // Same whitelist scheme for individual RTCM3 message numbers and MSM levels.
                    // Names are compared exactly, so "1004" matches but "1004 " does not.
                    if (sa[1] == "INCLUDE")
                    {
                        db.DataRxConfig.IncludeRTCM3_1004 = false;
                        db.DataRxConfig.IncludeRTCM3_1005 = false;
                        db.DataRxConfig.IncludeRTCM3_1006 = false;
                        db.DataRxConfig.IncludeRTCM3_1007 = false;
                        db.DataRxConfig.IncludeRTCM3_1008 = false;
						db.DataRxConfig.IncludeRTCM3_1012 = false;
                        db.DataRxConfig.IncludeRTCM3_1019 = false;
                        db.DataRxConfig.IncludeRTCM3_1020 = false;
                        db.DataRxConfig.IncludeRTCM3_4011 = false;
                        db.DataRxConfig.IncludeRTCM3_1033 = false;
                        db.DataRxConfig.IncludeRTCM3_1104 = false;
                        db.DataRxConfig.IncludeRTCM3_MSM2 = false;
                        db.DataRxConfig.IncludeRTCM3_MSM3 = false;
                        db.DataRxConfig.IncludeRTCM3_MSM4 = false;

                        for (int i = 2; i < sa.Length; i++)
                        {
                            if (sa[i] == "1004")
                            {
                                db.DataRxConfig.IncludeRTCM3_1004 = true;
                            }
                            else if (sa[i] == "1005")
                            {
                                db.DataRxConfig.IncludeRTCM3_1005 = true;
                            }
                            else if (sa[i] == "1006")
                            {
                                db.DataRxConfig.IncludeRTCM3_1006 = true;
                            }
                            else if (sa[i] == "1007")
                            {
                                db.DataRxConfig.IncludeRTCM3_1007 = true;
                            }
                            else if (sa[i] == "1008")
                            {
                                db.DataRxConfig.IncludeRTCM3_1008 = true;
                            }
                            else if (sa[i] == "1012")
                            {
                                db.DataRxConfig.IncludeRTCM3_1012 = true;
                            }
                            else if (sa[i] == "1019")
                            {
                                db.DataRxConfig.IncludeRTCM3_1019 = true;
                            }
                            else if (sa[i] == "1020")
                            {
                                db.DataRxConfig.IncludeRTCM3_1020 = true;
                            }
                            else if (sa[i] == "4011")
                            {
                                db.DataRxConfig.IncludeRTCM3_4011 = true;
                            }
                            else if (sa[i] == "1033")
                            {
                                db.DataRxConfig.IncludeRTCM3_1033 = true;
                            }
                            else if (sa[i] == "1104")
                            {
                                db.DataRxConfig.IncludeRTCM3_1104 = true;
                            }
                            else if (sa[i] == "MSM2")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM2 = true;
                            }
                            else if (sa[i] == "MSM3")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM3 = true;
                            }
                            else if (sa[i] == "MSM4")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM4 = true;
                            }
                        }
                    }
                    else if (sa[1] == "EXCLUDE") 
                    {                     
                        // Same blacklist scheme: all fourteen flags are set, then the listed ones
                        // are cleared.
                        db.DataRxConfig.IncludeRTCM3_1004 = true;
                        db.DataRxConfig.IncludeRTCM3_1005 = true;
                        db.DataRxConfig.IncludeRTCM3_1006 = true;
                        db.DataRxConfig.IncludeRTCM3_1007 = true;
                        db.DataRxConfig.IncludeRTCM3_1008 = true;
						db.DataRxConfig.IncludeRTCM3_1012 = true;
                        db.DataRxConfig.IncludeRTCM3_1019 = true;
                        db.DataRxConfig.IncludeRTCM3_1020 = true;
                        db.DataRxConfig.IncludeRTCM3_4011 = true;
						db.DataRxConfig.IncludeRTCM3_1033 = true;
                        db.DataRxConfig.IncludeRTCM3_1104 = true;
                        db.DataRxConfig.IncludeRTCM3_MSM2 = true;
                        db.DataRxConfig.IncludeRTCM3_MSM3 = true;
                        db.DataRxConfig.IncludeRTCM3_MSM4 = true;

                        for (int i = 2; i < sa.Length; i++)
                        {
                            if (sa[i] == "1004")
                            {
                                db.DataRxConfig.IncludeRTCM3_1004 = false;
                            }
                            else if (sa[i] == "1005")
                            {
                                db.DataRxConfig.IncludeRTCM3_1005 = false;
                            }
                            else if (sa[i] == "1006")
                            {
                                db.DataRxConfig.IncludeRTCM3_1006 = false;
                            }
                            else if (sa[i] == "1007")
                            {
                                db.DataRxConfig.IncludeRTCM3_1007 = false;
                            }
                            else if (sa[i] == "1008")
                            {
                                db.DataRxConfig.IncludeRTCM3_1008 = false;
                            }
                            else if (sa[i] == "1012") 
                            {
                                db.DataRxConfig.IncludeRTCM3_1012 = false;
                            }
                            else if (sa[i] == "1019")
                            {
                                db.DataRxConfig.IncludeRTCM3_1019 = false;
                            }
                            else if (sa[i] == "1020")
                            {
                                db.DataRxConfig.IncludeRTCM3_1020 = false;
                            }
                            else if (sa[i] == "4011")
                            {
                                db.DataRxConfig.IncludeRTCM3_4011 = false;
                            }
                            else if (sa[i] == "1033")
                            {
                                db.DataRxConfig.IncludeRTCM3_1033 = false;
                            }
                            else if (sa[i] == "1104")
                            {
                                db.DataRxConfig.IncludeRTCM3_1104 = false;
                            }
                            else if (sa[i] == "MSM2")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM2 = false;
                            }
                            else if (sa[i] == "MSM3")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM3 = false;
                            }
                            else if (sa[i] == "MSM4")
                            {
                                db.DataRxConfig.IncludeRTCM3_MSM4 = false;
                            }
                        }
                    }
                } 
                else if (theString.StartsWith("$>JSMOOTH"))
                {
                    // Stored as text, with no numeric check.
                    db.DataRxConfig.SmoothingTime = sa[1];
                }
                else if (theString.StartsWith("$>JAGE"))
                {
                    // For Bug S320-499
                    if (sa[1].ToUpper() == "OFF")
                    {
                        // Same OFF-to-"0" rule as the JSHOW AGE branch.
                        if (db.DataRxConfig.MaxDiffAge != "0")
                        {
                            db.DataRxConfig.MaxDiffAge = "0";
                        }
                    }
                    else
                    {
                        db.DataRxConfig.MaxDiffAge = sa[1];
                    }
                }
                else if (theString.StartsWith("$>JMASK"))
                {
                    // Same integer parse as the JSHOW MASK branch. "OFF" or a decimal value throws
                    // and abandons the reply.
                    db.DataRxConfig.iMaskAngle = Int32.Parse(sa[1], cr.defaultNFI);
                }
                else if (theString.StartsWith("$>JAIR"))
                {
                    // The value is read from sa[2], as for JAIR-type replies elsewhere.
                    db.DataRxConfig.AirMode = sa[2];
                }
                else if (theString.StartsWith("$>JLIMIT"))
                {
                    db.DataRxConfig.Limit = sa[1];
                }
                else if (theString.StartsWith("$>JPOS"))
                {
                    // Both coordinates must be present before either is stored.
                    if (sa.Length > 2)
                    {
                        db.DataRxConfig.ApproximateLatitude = sa[1];
                        db.DataRxConfig.ApproximateLongitude = sa[2];
                    }
                }
                else if (theString.StartsWith("$>JFREQ"))
                {
                    // Needs the setup and bit-rate fields together.
                    if (sa.Length > 2)
                    {
                        db.DataRxConfig.FrequencySetup = sa[1];
                        db.DataRxConfig.FrequencyBitRate = sa[2];
                    }
                }
                else if (theString.StartsWith("$>JT,"))
                {
                    // The comma in the prefix keeps "$>JTILT," replies out of this branch.
                    db.ReceiverEngine = theString.Substring("$>JT,".Length).TrimEnd();
                    db.bValidJT = true;
                }
                else if (theString.StartsWith("$>JBUZZER,"))
                {
                    // Stored as text in the S320 config block.
                    db.DataS320Config.S320Buzzer = sa[1];
                    db.bValidS320JBuzzer = true;
                }

                else if (theString.StartsWith("$>JAUTH,"))
                {
                    // Every authorization starts empty, and each listed feature becomes "Yes".
                    // Names are compared in uppercase.
                    db.DataS320Config.S320AuthBT = "";
                    db.DataS320Config.S320AuthGSM = "";
                    db.DataS320Config.S320AuthUHFRadio = "";
                    db.DataS320Config.S320AuthSD = "";
                    db.DataS320Config.S320AuthBridge = "";

                    for (int i = 1; i < sa.Length; i++)
                    {
                        if (sa[i].ToUpper() == "BLUETOOTH")
                        {
                            db.DataS320Config.S320AuthBT = "Yes";
                        }
                        else if (sa[i].ToUpper() == "SD")
                        {
                            db.DataS320Config.S320AuthSD = "Yes";
                        }
                        else if (sa[i].ToUpper() == "UHFRADIO")
                        {
                            db.DataS320Config.S320AuthUHFRadio = "Yes";
                        }
                        else if (sa[i].ToUpper() == "GSM")
                        {
                            db.DataS320Config.S320AuthGSM = "Yes";
                        }
                        else if (sa[i].ToUpper() == "BRIDGE")
                        {
                            db.DataS320Config.S320AuthBridge = "Yes";
                        }
                        else if (sa[i].Trim().Length == 8 && i == sa.Length - 1)
                        {
                            try
                            {
                                // Any other token that is exactly eight characters long and is the
                                // last field is read as an integer expiry, for example 12345678. A
                                // parse failure is ignored here.
                                db.DataS320Config.iS320AuthExpiry = Int32.Parse(sa[i].Trim());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    db.bValidS320JAUTH = true;
                }
                else if (theString.StartsWith("$>JTILT,"))
                {
                    //
                    // Get tilt compensation values
                    //
                    if (theString.StartsWith("$>JTILT,CONFIG,"))
                    {
                        // float.Parse with no provider uses the current culture, unlike the
                        // cr.defaultNFI parses elsewhere.
                        db.DataS320Config.fS320TiltX = float.Parse(sa[2]);
                        db.DataS320Config.fS320TiltY = float.Parse(sa[3]);
                        db.bValidS320JTiltConfig = true;
                    }
                    //
                    // Get calibration result values
                    // 
                    if (theString.StartsWith("$>JTILT,CALIBRATE"))
                    {
                        // Calibration results are stored as text without being parsed.
                        db.DataS320Config.S320CalibrateX = sa[2];
                        db.DataS320Config.S320CalibrateY = sa[3];
                        db.bValidS320JTiltCalibrate = true;
                    }
                }

                else if (theString.StartsWith("$>POWERSTATE"))
                {
                    //
                    //$>POWERSTATE,BLUETOOTH=OFF UHFRADIO=ON
                    //
                    for (int i = 1; i < sa.Length; i++)
                    {
                        string stateString = "";
                        // A token ending in "=ON" means ON; anything else, including a missing
                        // value, means OFF.
                        if (sa[i].TrimEnd().EndsWith("=ON"))
                        {
                            stateString = "ON"; 
                        }
                        else
                        {
                            stateString = "OFF"; 
                        }

                        // The feature is matched by the uppercased prefix of the token. Tokens
                        // with unknown names are ignored.
                        if (sa[i].ToUpper().StartsWith("BLUETOOTH"))
                        {
                            db.DataS320Config.S320PowerstateBluetooth = stateString;
                        }
                        else if (sa[i].ToUpper().StartsWith("UHFRADIO"))
                        {
                            db.DataS320Config.S320PowerstateUHFRadio = stateString;
                        }
                        else if (sa[i].ToUpper().StartsWith("GSM"))
                        {
                            db.DataS320Config.S320PowerstateGSM = stateString;
                        } 
                    }
                    // Set even when no token matched a known feature.
                    db.bValidS320Powerstate = true;
                }
                else if (theString.StartsWith("$>JBLUETOOTH,"))
                {
                    // Three independent keyword tests; the value in sa[2] is trimmed before it is
                    // stored.
                    if (sa[1] == "NAME")
                    {
                        db.DataS320Config.BluetoothName = sa[2].Trim();
                        db.bValidS320JBluetoothName = true;
                    }
                    if (sa[1] == "PIN")
                    {
                        db.DataS320Config.BluetoothPIN = sa[2].Trim();
                        db.bValidS320JBluetoothPIN = true;
                    }
                    if (sa[1] == "MAC")
                    {
                        db.DataS320Config.BluetoothMAC = sa[2].Trim();
                        db.bValidS320JBluetoothMAC = true;
                    }
                }
                else if (theString.StartsWith("$>JRADIO,VERSION,"))
                {
                    // Everything after the prefix is kept, commas included.
                    db.DataS320Config.RadioVersion = theString.Trim().Replace("$>JRADIO,VERSION,", "");
                    db.bValidS320RadioVersion = true;
                }
                else if (theString.StartsWith("$>JRADIO,POWER,"))
                {
                    // Only sa[2] is stored.
                    db.DataS320Config.RadioPower = sa[2];
                    db.bValidS320RadioPower = true;
                }
                else if (theString.StartsWith("$>JRADIO,BASEOUTPUT,") || theString.StartsWith("$>GSM,BASEOUTPUT,"))
                {
                    // The same field is filled from either the radio reply or the GSM reply.
                    db.DataS320Config.RadioBaseOutput = sa[2];
                    db.bValidS320RadioBaseOutput = true;
                }
                else if (theString.StartsWith("$>JRADIO,MODES,"))
                {
                    // The whole list of modes is kept as a single string.
                    db.DataS320Config.RadioValidModes = theString.Trim().Replace("$>JRADIO,MODES,", "");
                    db.bValidS320RadioValidModes = true;
                }
                else if (theString.StartsWith("$>JRADIO,MODE,"))
                {
                    // Only the current mode in sa[2] is stored.
                    db.DataS320Config.RadioMode = sa[2];
                    db.bValidS320RadioMode = true;
                }
                else if (theString.StartsWith("$>JRADIO,FREQUENCY,"))
                {
                    // The frequency reply also carries the channel spacing, in sa[3].
                    db.DataS320Config.RadioFrequency = sa[2];
                    db.DataS320Config.RadioChannelSpacing = sa[3];
                    db.bValidS320RadioFrequency = true;
                }
                else if (theString.StartsWith("$>JRADIO,CHANNELSPACING,"))
                {
                    // Channel spacing can also come alone, through this reply.
                    db.DataS320Config.RadioChannelSpacing = sa[2];
                    db.bValidS320RadioChannelSpacing = true;
                }
                else if (theString.StartsWith("$>JRADIO,CHANNEL,"))
                {
                    // Stores the channel number from sa[2].
                    db.DataS320Config.RadioChannel = sa[2];
                    db.bValidS320RadioChannel = true;
                }
                else if (theString.StartsWith("$>GSM,IP,"))
                {
                    // Stored without any validity flag.
                    db.DataS320Config.GSMIP = sa[2];
                }
                else if (theString.StartsWith("$>GSM,STATUS,"))
                {
                    // Keeps the status text after the prefix, including any trailing CR LF.
                    db.DataS320Config.GSMStatus = (theString.Replace("$>GSM,STATUS,", ""));
                }
                else if (theString.StartsWith("$>APNCFG,"))
                {
                    // The name is required. A missing username or password is stored as an empty
                    // string, so old values do not linger.
                    db.DataS320Config.AccessPointName = sa[1];
                    if(sa.Length > 2)
                    {
                        db.DataS320Config.AccessPointUsername = sa[2];
                    }
                    else
                    {
                        db.DataS320Config.AccessPointUsername = "";
                    }

                    if(sa.Length > 3)
                    {
                        db.DataS320Config.AccessPointPassword = sa[3];
                    }
                    else
                    {
                        db.DataS320Config.AccessPointPassword = "";
                    }
                    db.bValidS320APNCFG = true;
                }
                else if (theString.StartsWith("$>GSMCFG,"))
                {
                    // sa[1] selects the mode, and each mode reads its own trailing fields.
                    if(sa[1] == "IDLE")
                    {
                        db.DataS320Config.sGSMMode = sa[1];
                    }
                    else if(sa[1] == "DIRECT")
                    {
                        // DIRECT needs the address in sa[2]; without it the reply ends at the
                        // outer catch before bValidS320GSMCFG is set. The port is optional.
                        db.DataS320Config.sGSMMode = sa[1];
                        db.DataS320Config.DirectIP = sa[2];
                        if (sa.Length > 3)
                        {
                            db.DataS320Config.DirectPort = sa[3];
                        }
                    }
                    else if(sa[1] == "LINK")
                    {
                        db.DataS320Config.sGSMMode = sa[1];
                        db.DataS320Config.LINKPhoneNumber = sa[2];
                    }
                    else if(sa[1] == "NTRIP")
                    {
                        // The NTRIP fields are positional and optional. A missing field keeps its
                        // earlier value rather than being cleared.
                        db.DataS320Config.sGSMMode = sa[1];
                        if (sa.Length > 2)
                        {
                            db.DataS320Config.NTRIPAddress = sa[2];
                        }

                        if (sa.Length > 3)
                        {
                            db.DataS320Config.NTRIPPort = sa[3];
                        }

                        if (sa.Length > 4)
                        {
                            db.DataS320Config.NTRIPMountPoint = sa[4];
                        }

                        if (sa.Length > 5)
                        {
                            db.DataS320Config.NTRIPUsername = sa[5];
                        }

                        if (sa.Length > 6)
                        {
                            db.DataS320Config.NTRIPPassword = sa[6];
                        }
                    }
                    else if (sa[1] == "SERVER")
                    {
                        // SERVER uses the same five optional positional fields as NTRIP.
                        db.DataS320Config.sGSMMode = sa[1];
                        if (sa.Length > 2)
                        {
                            db.DataS320Config.ServerAddress = sa[2];
                        }

                        if (sa.Length > 3)
                        {
                            db.DataS320Config.ServerPort = sa[3];
                        }

                        if (sa.Length > 4)
                        {
                            db.DataS320Config.ServerMountPoint = sa[4];
                        }

                        if (sa.Length > 5)
                        {
                            db.DataS320Config.ServerUsername = sa[5];
                        }

                        if (sa.Length > 6)
                        {
                            db.DataS320Config.ServerPassword = sa[6];
                        }
                    }
                    // Set for any GSMCFG reply that parsed, including an unrecognized mode.
                    db.bValidS320GSMCFG = true;
                }
                else if (theString.StartsWith("$>JSMS,CONFIG,"))
                {
                    if (sa.Length > 3)
                    {
                        // sa[3] selects one of three link slots, and each slot reads its number,
                        // name and status-message setting from sa[4] to sa[6].
                        if (sa[3] == "1")
                        {
                            db.DataS320Config.LINKNumber1 = sa[4];
                            db.DataS320Config.LINKName1 = sa[5];
                            db.DataS320Config.LinkStatusMessages1 = sa[6];
                        } 
                        else if (sa[3] == "2")
                        {
                            db.DataS320Config.LINKNumber2 = sa[4];
                            db.DataS320Config.LINKName2 = sa[5];
                            db.DataS320Config.LinkStatusMessages2 = sa[6];
                        }
                        else if (sa[3] == "3")
                        {
                            db.DataS320Config.LINKNumber3 = sa[4];
                            db.DataS320Config.LINKName3 = sa[5];
                            db.DataS320Config.LinkStatusMessages3 = sa[6];
                        }
                    }
                    // Set even when the slot number is not 1, 2 or 3.
                    db.bValidS320JSMSCONFIG = true;
                }
                else if (theString.StartsWith("$>JMSG99,"))
                {
                    // A value beginning "MASTER" sets the flag; anything else clears it.
                    if (sa[1].StartsWith("MASTER"))
                    {
                        db.DataVectorConfig.MasterSNR = true;
                    }
                    else
                    {
                        db.DataVectorConfig.MasterSNR = false;
                    }
                }
                else if (theString.StartsWith("$> Rebooting to"))
                {
                }
                else if (theString.StartsWith("$> Subscription Accepted"))
                {
                    //
                    //When user inputs a subscription code, request various settings upon acceptance
                    //of the new subscription code
                    //
                    OnWriteLine("$JK");

                }
                else if (theString.StartsWith("$>JSIGNAL"))
                {
                    if (sa[1] == "INCLUDE")
                    {
                        // Names already in OriginalRxConfig are skipped, whatever their include
                        // state. New names are appended to both lists as included. Existing
                        // entries are not updated by this reply.
                        db.RxKnowsJSIGNALInclude = true;

                        //
                        // If an entry in the JSIGNAL p-code list
                        // is not present in the original, add it
                        // to the original PrefsRx and the DataRxConfig 
                        // lists.
                        //
                        for (int i = 2; i < sa.Length; i++)
                        {
                            bool bValidEntry = false;
                            if (sa[i] != null && sa[i] != "")
                            {
                                //
                                // Make sure item is not in original list
                                //
                                foreach (SIGNAL_PACK signal in db.OriginalRxConfig.SignalGetList)
                                {
                                    // The comparison ignores case, so "l1ca" and "L1CA" count as
                                    // the same signal.
                                    if (signal.sName.ToUpper() == sa[i].ToUpper())
                                    {
                                        bValidEntry = true;
                                        break;
                                    }
                                }

                                if (bValidEntry == false)
                                {
                                    // Two separate SIGNAL_PACK objects are created, so changing
                                    // one list's entry does not change the other's.
                                    SIGNAL_PACK signalPack = new SIGNAL_PACK();
                                    signalPack.sName = sa[i];
                                    signalPack.bInclude = true;
                                    db.DataRxConfig.SignalGetList.Add(signalPack);

                                    SIGNAL_PACK signalPack2 = new SIGNAL_PACK();
                                    signalPack2.sName = sa[i];
                                    signalPack2.bInclude = true;
                                    db.OriginalRxConfig.SignalGetList.Add(signalPack2);
                                }
                            }
                        }
                    }
                    else if (sa[1] == "EXCLUDE")
                    {
                        // Same rule as INCLUDE, except that new names are added as excluded.
                        db.RxKnowsJSIGNALInclude = true;

                        //
                        // If an entry in the JSIGNAL p-code list
                        // is not present in the original, add it
                        // to the original PrefsRx and the DataRxConfig 
                        // lists.
                        //
                        for (int i = 2; i < sa.Length; i++)
                        {
                            bool bValidEntry = false;
                            if (sa[i] != null && sa[i] != "")
                            {
                                //
                                // Make sure item is not in original list
                                //
                                foreach (SIGNAL_PACK signal in db.OriginalRxConfig.SignalGetList)
                                {
                                    if (signal.sName.ToUpper() == sa[i].ToUpper())
                                    {
                                        bValidEntry = true;
                                        break;
                                    }
                                }

                                if (bValidEntry == false)
                                {
                                    SIGNAL_PACK signalPack = new SIGNAL_PACK();
                                    signalPack.sName = sa[i];
                                    signalPack.bInclude = false;
                                    db.DataRxConfig.SignalGetList.Add(signalPack);

                                    SIGNAL_PACK signalPack2 = new SIGNAL_PACK();
                                    signalPack2.sName = sa[i];
                                    signalPack2.bInclude = false;
                                    db.OriginalRxConfig.SignalGetList.Add(signalPack2);
                                }
                            }
                        }
                    }
                }
                else if(theString.StartsWith("$>JPPS"))
                {
                    // Only a positive value marks PPS as valid, and it is written to both the
                    // working and the original config. Zero, negative or unparseable values change
                    // nothing.
                    if(sa[1].ToUpper() == "FREQ")
                    {
                        try
                        {
                            float freq = float.Parse(sa[2]);
                            if (freq > 0)
                            {
                                db.bPPSvalid = true;
                                db.DataRxConfig.fPPSFreq = freq;
                                db.OriginalRxConfig.fPPSFreq = freq;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (sa[1].ToUpper() == "WIDTH")
                    {
                        try
                        {
                            float width = float.Parse(sa[2]);
                            // Width follows the same positive-only rule as frequency.
                            if (width > 0)
                            {
                                db.bPPSvalid = true;
                                db.DataRxConfig.fPPSWidth = width;
                                db.OriginalRxConfig.fPPSWidth = width ;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (theString.StartsWith("$> Invalid") || theString.StartsWith("$>Invalid") || theString.StartsWith("$>Unknown") ||
                         theString.StartsWith("$> Unrecognized") || theString.StartsWith("$> Insufficient"))
                {
                }

                // Every reply that gets this far is logged, error replies and unmatched prefixes
                // included, and then shown on the terminal.
                if (db.LoggingData && (NewASCIIData != null))
                {
                    NewASCIIData(this, theString);
                }

                OnAddTerminalData(theString);
            }
            catch (FormatException)
            { }
            catch (IndexOutOfRangeException)
            {}

        }

        /// <summary>
        /// Runs only when db.runningInFullPocketMax is true. It dispatches a $BIN message to the
        /// database parser for its id, then shows and logs it.
        /// </summary>
        private void ProcessBinMessage(byte[] packet)
        {
       
            try 
            {
                // Byte 4 is the message id that follows the 4-byte "$BIN" prefix. Ids without a
                // case (anything except 1, 3, 39, 69, 89, 99, 100 and 209) are only summarized and
                // logged.
                switch (packet[4])
                {
                    case 1:
                        // Each parser receives the whole frame, header included.
                        db.ParseBinary1(packet);
                        break;

                    case 3:
                        db.ParseBinary3(packet);
                        break;

                    case 39:
                        db.ParseBinary39(packet);
                        break;
                            
                    case 69:
                        db.ParseBinary69(packet);
                        break;
                            
                    case 89:
                        db.ParseBinary89(packet);
                        break;

                    case 99:
                        db.ParseBinary99(packet);
                        break;
                            
                    case 100:
                        db.ParseBinary100(packet);
                        break;

                    case 209:
                        db.ParseBinary209(packet);
                        break;
                }

                //
                // Keep track of messages routed to terminal tab
                // and other relevant places in the application
                //
                OnAddTerminalData("$BIN " + Convert.ToInt32(packet[4]) + " [" + packet.Length + " Bytes Non-ASCII]\r\n");
                // The summary uses the decimal id, for example "$BIN 99 [n Bytes Non-ASCII]". If a
                // parser throws FormatException or IndexOutOfRangeException, neither the summary
                // nor the log happens.
                if (db.LoggingData && ((NewBinaryData) != null))
                {
                    NewBinaryData(this, packet);
                }
            }
            catch(FormatException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Returns true when there is no '*' or when the XOR of every character between the leading
        /// '$' and the '*' equals the hex value after '*'. Example: "$A*41" XORs just 'A', which is
        /// 0x41, and matches "41". A hex part that does not parse returns false.
        /// </summary>
        private bool bValidateChecksum(string sMessage)
        {
            try
            {
                if (sMessage.Contains('*'))
                {
                    int chkSum = 0x00;
                    // Starts at index 1, so the '$' or other lead character is not part of the
                    // XOR.
                    for (int i = 1; i < sMessage.IndexOf('*'); i++)
                    {
                        chkSum ^= (byte)sMessage[i];
                    }

                    // Trailing CR and LF are trimmed before the hex parse, since handlers pass the
                    // untrimmed message.
                    int msgChkSum = Int32.Parse(sMessage.Substring(sMessage.IndexOf('*') + 1).TrimEnd("\r\n".ToCharArray()), System.Globalization.NumberStyles.HexNumber);


                    if(msgChkSum != chkSum)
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
        /// Parses text sentences that start with '$' or ':'. Checksums and prefixes decide which db
        /// fields are updated, but every sentence that does not throw is then shown and logged,
        /// whether its checksum passed or not.
        /// </summary>
        private void ProcessASCIIMessage(byte[] packet)
        {
            try
            {
                string theString = Encoding.ASCII.GetString(packet, 0, packet.Length);
                // Same split as in ProcessRXResponse: sa[0] is the sentence name, and the
                // checksum, if any, is the last element.
                string[] sa = theString.Trim().Split(",*".ToCharArray());

                // Talker prefixes GP, HE, GL and GN. Inside this block, $GBGSV is tested but can
                // never match, because "$GB" is not one of these prefixes.
                if (theString.StartsWith("$GP") || theString.StartsWith("$HE") || theString.StartsWith("$GL") || theString.StartsWith("$GN"))
                {
                    // Several branches are empty. Those sentences pass the checksum test but only
                    // reach the terminal and the log.
                    if (theString.StartsWith("$GPGGA") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GPGLL") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GPGNS") && bValidateChecksum(theString))
                    {
                        try
                        {
                            // sa[8] is HDOP and sa[12] is the reference station id. Empty fields
                            // leave the stored values unchanged.
                            if (sa[8].Length > 0)
                            {
                                db.HDOP = float.Parse(sa[8], cr.defaultNFI);
                            }

                            if (sa[12].Length > 0)
                            {
                                db.ReferenceStationID = Int32.Parse(sa[12], cr.defaultNFI);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else if (theString.StartsWith("$GPGRS") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GPGSA") && bValidateChecksum(theString))
                    {
                        try
                        {
                            // Needs at least 18 fields, so that PDOP, HDOP and VDOP sit at sa[15]
                            // to sa[17] after the twelve satellite slots.
                            if (sa.Length > 17)
                            {
                                if (sa[15].Length > 0)
                                {
                                    db.PDOP = float.Parse(sa[15], cr.defaultNFI);
                                }
                                if (sa[16].Length > 0)
                                {
                                    db.HDOP = float.Parse(sa[16], cr.defaultNFI);
                                }
                                if (sa[17].Length > 0)
                                {
                                    db.VDOP = float.Parse(sa[17], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else if (theString.StartsWith("$GPGST") && bValidateChecksum(theString))
                    {
                        try
                        {
                            // Reads time, error-ellipse axes, orientation and the three position
                            // sigmas from fixed positions. The RMS value in sa[2] is skipped.
                            if (sa.Length > 8)
                            {
                                if (sa[1].Length > 0)
                                {
                                    db.sTimeString = sa[1];
                                }
                                if (sa[3].Length > 0)
                                {
                                    db.fErrorEllipseSigmaA = float.Parse(sa[3], cr.defaultNFI);
                                }
                                if (sa[4].Length > 0)
                                {
                                    db.fErrorEllipseSigmaB = float.Parse(sa[4], cr.defaultNFI);
                                }
                                if (sa[5].Length > 0)
                                {
                                    db.fErrorEllipseAzimuth = float.Parse(sa[5], cr.defaultNFI);
                                }
                                if (sa[6].Length > 0)
                                {
                                    db.sigmaLatitude = float.Parse(sa[6], cr.defaultNFI);
                                }
                                if (sa[7].Length > 0)
                                {
                                    db.sigmaLongitude = float.Parse(sa[7], cr.defaultNFI);
                                }
                                if (sa[8].Length > 0)
                                {
                                    db.sigmaAltitude = float.Parse(sa[8], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else if (theString.StartsWith("$GPGSV") && bValidateChecksum(theString))
                    {

                    }
                    else if (theString.StartsWith("$GPRMC") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GPRRE") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GPVTG") && bValidateChecksum(theString))
                    {

                    }
                    else if (theString.StartsWith("$GPZDA") && bValidateChecksum(theString))
                    {
                        try
                        {
                            // Day, month and year come from sa[2] to sa[4]; the time of day in
                            // sa[1] is not used.
                            if (sa.Length > 4)
                            {
                                if (sa[2].Length > 0)
                                {
                                    db.iUTCDay = Int32.Parse(sa[2], cr.defaultNFI);
                                }
                                if (sa[3].Length > 0)
                                {
                                    db.iUTCMonth = Int32.Parse(sa[3], cr.defaultNFI);
                                }
                                if (sa[4].Length > 0)
                                {
                                    db.iUTCYear = Int32.Parse(sa[4], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }

                    else if ((theString.StartsWith("$GPHDT") ||
                              theString.StartsWith("$HEHDT")) &&
                              bValidateChecksum(theString))
                    {
                    }
                    else if ((theString.StartsWith("$GPROT") ||
                              theString.StartsWith("$HEROT")) &&
                              bValidateChecksum(theString))
                    {
                        // float.Parse with the current culture. A FormatException here ends at the
                        // outer catch, so the sentence is not shown either.
                        if (sa[1].Length > 0)
                        {
                            db.DataVectorConfig.fROT = float.Parse(sa[1]);
                        }
                    }
                        //
                        // GNSS Talker ID
                        //
                    else if (theString.StartsWith("$GNGNS") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GNGSA") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GBGSV") && bValidateChecksum(theString))
                    {
                    }
                    else if (theString.StartsWith("$GLGSV") && bValidateChecksum(theString))
                    {
                    }

                        //
                        // Vector Sentences
                        //

                    else if (theString.StartsWith("$GPHEV") && bValidateChecksum(theString))
                    {
                        if (sa[1].Length > 0)
                        {
                            db.DataVectorConfig.dHeave = Convert.ToDouble(sa[1]);
                        }
                    }
                }
                else if (theString.StartsWith("$RD1"))
                {
                    // Needs more than 12 fields. The three status words at sa[9] to sa[11] are
                    // hex, and sa[6] is a decimal AGC value.
                    if (sa.Length > 12)
                    {
                        db.iDSPStatus = Int32.Parse(sa[9], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.iARMStatus = Int32.Parse(sa[10], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.iDIFFStatus = Int32.Parse(sa[11], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.iLBAND_AGC = Int32.Parse(sa[6]);

                        // sa[5] holds one or two values joined by '-'. Example: "12-34" gives 12
                        // for the first PRN and 34 for the second.
                        string[] prns = sa[5].Split("-".ToCharArray());

                        if (db.SBAS)
                        {
                            if (prns.Length > 1 && prns[1] != "")
                            {
                                db.iSBAS_PRN2_BER = Int32.Parse(prns[1], cr.defaultNFI);
                            }
                            if (prns.Length > 0 && prns[0] != "")
                            {
                                db.iSBAS_PRN1_BER = Int32.Parse(prns[0], cr.defaultNFI);
                            }
                        }

                        if (db.Omnistar)
                        {
                            // Under db.Omnistar, the first value becomes the L-band BER, and a
                            // value of exactly 150 is stored as 500.
                            Int32 ber = Int32.Parse(prns[0], cr.defaultNFI);
                            if (ber == (Int32)150)
                            {
                                ber = (Int32)500;
                            }
                            db.LBAND_BER = ber;
                        }
                    }
                }
                else if (theString.StartsWith("$PSAT,RTKSTAT,"))
                {
                    if (bValidateChecksum(theString))
                    {
                        // Mode and type come from fixed fields. The rest of the sentence holds
                        // three parenthesized lists: signals, satellite counts and grades.
                        db.DataRxConfig.DiffMode = sa[2];
                        db.DataRxConfig.DiffType = sa[3];

                        //Satellites Can Be Split Depending on the number of constellations, ie Dual L1 & L2
                        string theStringCurrent = theString;
                        // Each list is found by the next '(' and ')' in what remains of the
                        // string, which is cut after every ')'.
                        int theStartCounter = theStringCurrent.IndexOf('(');
                        int theEndCounter = theStringCurrent.IndexOf(')');
                        string signals = "";
                        string satellites = "";
                        string grades = "";

                        if (theStartCounter > -1 && theStartCounter < theEndCounter)
                        {
                            // Skips the '(' plus one character after it and one character before
                            // the ')'. Example: "( L1,L2 )" yields "L1,L2".
                            signals = theStringCurrent.Substring(theStartCounter + 2, (theEndCounter - theStartCounter) - 3);
                        }

                        theStringCurrent = theStringCurrent.Substring(theEndCounter + 1);

                        theStartCounter = theStringCurrent.IndexOf('(');
                        theEndCounter = theStringCurrent.IndexOf(')');

                        if (theStartCounter > -1 && theStartCounter < theEndCounter)
                        {
                            satellites = theStringCurrent.Substring(theStartCounter + 2, (theEndCounter - theStartCounter) - 3);
                        }

                        theStringCurrent = theStringCurrent.Substring(theEndCounter + 1);

                        theStartCounter = theStringCurrent.IndexOf('(');
                        theEndCounter = theStringCurrent.IndexOf(')');

                        if (theStartCounter > -1 && theStartCounter < theEndCounter)
                        {
                            grades = theStringCurrent.Substring(theStartCounter + 2, (theEndCounter - theStartCounter) - 3); ;
                        }

                        // The three lists are matched by index. The i-th signal uses the i-th
                        // satellite count and the i-th grade.
                        string[] signalNames = signals.Split(",".ToCharArray());
                        string[] satsNames = satellites.Split(",".ToCharArray());
                        string[] gradeNames = grades.Split(",".ToCharArray());

                        // Example: signals "L1,L2", counts "10,8" and grades "A,B" set bSystem_L1
                        // with 10 satellites and grade A, and bSystem_L2 with 8 and B. The
                        // bSystem_ flags are only ever set to true here, never cleared.
                        for (int i = 0; i < signalNames.Length; i++)
                        {
                            if (signalNames[i] == "L1")
                            {
                                db.bSystem_L1 = true;
                                db.sGrade_L1 = gradeNames[i];
                                // Byte.Parse, so a count above 255 or a non-number throws and
                                // abandons the rest of the sentence, including its terminal line.
                                db.bSats_L1 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "L2")
                            {
                                db.bSystem_L2 = true;
                                db.sGrade_L2 = gradeNames[i];
                                db.bSats_L2 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "L5")
                            {
                                db.bSystem_L5 = true;
                                db.sGrade_L5 = gradeNames[i];
                                db.bSats_L5 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "G1")
                            {
                                db.bSystem_G1 = true;
                                db.sGrade_G1 = gradeNames[i];
                                db.bSats_G1 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "G2")
                            {
                                db.bSystem_G2 = true;
                                db.sGrade_G2 = gradeNames[i];
                                db.bSats_G2 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "B1")
                            {
                                db.bSystem_B1 = true;
                                db.sGrade_B1 = gradeNames[i];
                                db.bSats_B1 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "B2")
                            {
                                db.bSystem_B2 = true;
                                db.sGrade_B2 = gradeNames[i];
                                db.bSats_B2 = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "B3")
                            {
                                db.bSystem_B3 = true;
                                db.sGrade_B3 = gradeNames[i];
                                db.bSats_B3 = Byte.Parse(satsNames[i]);
                            }
                            else if ((signalNames[i] == "E5a+b") || (signalNames[i] == "E5A+B"))
                            {
                                // Tested before plain E5a, so the combined signal name is never
                                // taken for E5a. The exact-match tests would keep them apart
                                // anyway.
                                db.bSystem_E5ab = true;
                                db.sGrade_E5ab = gradeNames[i];
                                db.bSats_E5ab = Byte.Parse(satsNames[i]);
                            }
                            else if ((signalNames[i] == "E5a") || (signalNames[i] == "E5A"))
                            {
                                db.bSystem_E5a = true;
                                db.sGrade_E5a = gradeNames[i];
                                db.bSats_E5a = Byte.Parse(satsNames[i]);
                            }
                            else if ((signalNames[i] == "E5b") || (signalNames[i] == "E5B"))
                            {
                                db.bSystem_E5b = true;
                                db.sGrade_E5b = gradeNames[i];
                                db.bSats_E5b = Byte.Parse(satsNames[i]);
                            }
                            else if (signalNames[i] == "E6")
                            {
                                db.bSystem_E6 = true;
                                db.sGrade_E6 = gradeNames[i];
                                db.bSats_E6 = Byte.Parse(satsNames[i]);
                            }
                            else if ((signalNames[i] == "E1bc") || 
                                (signalNames[i] == "E1BC") ||
                                (signalNames[i] == "E1B") ||
                                (signalNames[i] == "E1b"))
                            {
                                // Accepts four spellings of the E1 signal name.
                                db.bSystem_E1bc = true;
                                db.sGrade_E1bc = gradeNames[i];
                                db.bSats_E1bc = Byte.Parse(satsNames[i]);
                            }
                        }                       
                    }
                }
                else if (theString.StartsWith("$PASHR"))
                {
                    if (bValidateChecksum(theString))
                    {
                        try
                        {
                            // Each field has its own try, so one bad value does not block the
                            // rest. Fields: heading (sa[2]), roll (sa[4]), pitch (sa[5]), heave
                            // (sa[6]), then standard deviations for roll, pitch and heading (sa[7]
                            // to sa[9]). An empty heading clears ValidHeading.
                            if (sa[2].Length > 0)
                            {
                                db.DataVectorConfig.Heading = sa[2];
                                db.DataVectorConfig.ValidHeading = true;
                            }
                            else
                            {
                                db.DataVectorConfig.ValidHeading = false;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (sa[4].Length > 0)
                            {
                                // A bare catch, so any parse or index error leaves dRoll
                                // unchanged.
                                db.DataVectorConfig.dRoll = Convert.ToDouble(sa[4]);
                            }
                        }
                        catch 
                        {  
                        }

                        try
                        {
                            if (sa[5].Length > 0)
                            {
                                db.DataVectorConfig.dPitch = Convert.ToDouble(sa[5]);
                            }
                        }
                        catch (Exception)
                        {
                        }
                                                
                        try
                        {
                         
                            if (sa[6].Length > 0)
                            {
                                db.DataVectorConfig.dHeave = Convert.ToDouble(sa[6]);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (sa[7].Length > 0)
                            {
                                // The standard deviations are parsed as double and narrowed to
                                // float.
                                db.DataVectorConfig.fRollStdev = (float)Convert.ToDouble(sa[7]);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (sa[8].Length > 0)
                            {
                                db.DataVectorConfig.fPitchStdev = (float)Convert.ToDouble(sa[8]);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            if (sa[9].Length > 0)
                            {
                                db.DataVectorConfig.fHeadingStdev = (float)Convert.ToDouble(sa[9]);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (theString.StartsWith("$PSAT,HPR"))
                {
                    if (bValidateChecksum(theString))
                    {
                        try
                        {
                            // Field order differs from PASHR: heading (sa[3]), then pitch (sa[4]),
                            // then roll (sa[5]).
                            if (sa[3].Length > 0)
                            {
                                db.DataVectorConfig.Heading = sa[3];
                                db.DataVectorConfig.ValidHeading = true;
                            }
                            else 
                            {
                                db.DataVectorConfig.ValidHeading = false;
                            }
                        }
                        catch (Exception)
                        {}
                        try
                        {
                            if (sa[4].Length > 0)
                            {
                                db.DataVectorConfig.dPitch = Convert.ToDouble(sa[4]);
                            }
                        }
                        catch (Exception)
                        {}

                        try
                        {
                            if (sa[5].Length > 0)
                            {
                                db.DataVectorConfig.dRoll = Convert.ToDouble(sa[5]);
                            }
                        }
                        catch
                        {  }
                        // This read is outside the per-field try blocks, so a sentence shorter
                        // than 7 fields ends at the outer catch and is not shown.
                        if (sa[6].StartsWith("N"))
                        {
                            db.DataVectorConfig.HeadingFromGPS = true;
                        }
                        else
                        {
                            db.DataVectorConfig.HeadingFromGPS = false;
                        }
                    }
                }
                else if (theString.StartsWith("$PCSI,CS0,"))
                {
                    // Fixed-position beacon status: version, serial number, frequency and its
                    // mode, baud and its mode, signal strength, SNR, MTP, WER, id and health. Any
                    // missing field through sa[13] abandons the whole sentence.
                    db.BeaconVersion = sa[2];
                    db.BeaconSerialNumber = Int32.Parse(sa[3], cr.defaultNFI);
                    db.BeaconFrequency = float.Parse(sa[4], cr.defaultNFI);
                    // Only the first character of the mode field is kept, so an empty field throws
                    // IndexOutOfRangeException.
                    db.BeaconFrequencyMode = sa[5][0];
                    db.BeaconBaudrate = Int32.Parse(sa[6], cr.defaultNFI);
                    db.BeaconBaudMode = sa[7][0];
                    db.BeaconSS = Int32.Parse(sa[8], cr.defaultNFI);
                    db.BeaconSNR = Int32.Parse(sa[9], cr.defaultNFI);
                    db.BeaconMTP = Int32.Parse(sa[10], cr.defaultNFI);
                    db.BeaconWER = Int32.Parse(sa[11], cr.defaultNFI);
                    db.BeaconID = Int32.Parse(sa[12], cr.defaultNFI);
                    db.BeaconHealth = Int32.Parse(sa[13], cr.defaultNFI);
                    if (sa.Length > 15)
                    {
                        // Gain is read only when more than 15 fields are present.
                        db.BeaconGain = Int32.Parse(sa[15], cr.defaultNFI);
                    }
                }
                    
                // Shown first and then logged, the reverse of the order in ProcessRXResponse.
                OnAddTerminalData(theString);

                if (db.LoggingData && (NewASCIIData != null))
                {
                    NewASCIIData(this, theString);
                }
            }
            catch (FormatException)
            { }
            catch (IndexOutOfRangeException)
            {}
        }


        /// <summary>
        /// Table-driven CRC over the first len bytes, most significant bits first. The top byte of
        /// the running value (bits 16 to 23) is XORed with the data byte to index the table.
        /// </summary>
        private UInt32 crc24q_hash(byte[] data, Int32 len)
        {
            Int32 i;
            uint crc = 0;
            for (i = 0; i < len; ++i)
            {
                // Bits above 23 build up in crc but never reach the index, because (byte)(crc >>
                // 16) keeps only bits 16 to 23.
                crc = (crc << 8) ^ crc24q[data[i] ^ (byte)(crc >> 16)];
            }
            // The final mask leaves a 24-bit result.
            crc &= 0x00FFFFFF;
            return crc;
        }

        /// <summary>
        /// The low byte of a 24-bit value. For 0x123456, LO gives 0x56, MID gives 0x34 and HI gives
        /// 0x12.
        /// </summary>
        private byte LO(UInt32 x)
        {
            return (byte)((x) & 0xFF);
        }

        private byte MID(UInt32 x)
        {
            return (byte)(((x) >> 8) & 0xFF);
        }

        private byte HI(UInt32 x)
        {
            return (byte)(((x) >> 16) & 0xFF);
        }

        /// <summary>
        /// The last three bytes of the frame hold the CRC, high byte first. Example: for a 25-byte
        /// frame, bytes 0 to 21 are hashed and compared with bytes 22, 23 and 24.
        /// </summary>
        private bool crc24q_check(byte[] data, Int32 len)
        {
            // Callers must pass len > 3; ProcessRTCMMessage checks Length > 4 before it calls
            // this.
            UInt32 check = crc24q_hash(data, len - 3);
            return ((data[len - 3] == HI(check)) && (data[len - 2] == MID(check)) && (data[len - 1] == LO(check)));
        }
        
        #region Baudrate Updates   
        /// <summary>
        /// Stores fRate in the rate field that matches a log name, for the port named by sPortName.
        /// Both tests are case-sensitive StartsWith calls, and the first match wins. An unknown
        /// port or log name changes nothing.
        /// </summary>
        private void SetPortRateToDatabase(string sPortName , string sLogName, float fRate)
        {
            // Ports are matched by prefix, so "PORTA" followed by anything also selects port A.
            if (sPortName.StartsWith("PORTA"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // Log names are matched by prefix. "GPGGA" would also match any longer name
                    // that starts with it.
                    db.DataConfigPortA.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortA.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortA.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortA.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortA.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortA.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortA.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GAGSV"))
                {
                    db.DataConfigPortA.fGAGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortA.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortA.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortA.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortA.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortA.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortA.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortA.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR")) 
                {
                    // Three spellings of the heading, pitch and roll log share one rate field.
                    db.DataConfigPortA.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    // Any name starting with "RTCM" sets the RTCM3 rate field.
                    db.DataConfigPortA.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortA.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortA.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortA.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortA.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortA.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortA.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortA.fGLGSVRate = fRate;
                }
                //
                //Binary Messages
                //
                else if (sLogName.StartsWith("100"))
                {
                    // "100" must come before the single-digit tests. "1" and "2" match only at
                    // length 1, so "16", "19" or "25" are not taken as binary 1 or 2.
                    db.DataConfigPortA.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    // A name such as "10" matches neither "100" nor the length-1 test, and falls
                    // through the two-digit tests without matching.
                    db.DataConfigPortA.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortA.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("16"))
                {
                    db.DataConfigPortA.fBin16Rate = fRate;
                }
                else if (sLogName.StartsWith("19"))
                {
                    db.DataConfigPortA.fBin19Rate = fRate;
                }
                else if (sLogName.StartsWith("25"))
                {
                    db.DataConfigPortA.fBin25Rate = fRate;
                }
                else if (sLogName.StartsWith("34"))
                {
                    db.DataConfigPortA.fBin34Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortA.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortA.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortA.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("44"))
                {
                    // Binary 34, 44, 45 and 49 are recognized only for PORTA and PORTB.
                    db.DataConfigPortA.fBin44Rate = fRate;
                }
                else if (sLogName.StartsWith("45"))
                {
                    db.DataConfigPortA.fBin45Rate = fRate;
                }
                else if (sLogName.StartsWith("49"))
                {
                    db.DataConfigPortA.fBin49Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortA.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortA.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortA.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortA.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortA.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    db.DataConfigPortA.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortA.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortA.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortA.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortA.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortA.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortA.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigPortA.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortA.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortA.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("RTKSTAT"))
                {
                    // Ports A and B match "RTKSTAT" and "ATTSTAT" without a prefix. The other
                    // ports match "PSAT,RTKSTAT" and have no ATTSTAT entry.
                    db.DataConfigPortA.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("ATTSTAT"))
                {
                    db.DataConfigPortA.fATTSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    // The "D1" log name sets the RD1 rate field.
                    db.DataConfigPortA.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortA.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortA.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortA.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortA.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortA.fGRSRate = fRate;
                }
                //
                // Start GB/GBS added for S320
                //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS"))
                {
                    // Either spelling of the GBS log sets the same field.
                    db.DataConfigPortA.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("PORTB"))
            {
                // PORTB recognizes the same log names as PORTA, GAGSV and the binary 34, 44, 45
                // and 49 entries included.
                if (sLogName.StartsWith("GPGGA"))
                {
                    db.DataConfigPortB.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortB.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortB.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortB.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortB.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortB.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortB.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GAGSV"))
                {
                    // GAGSV is recognized only for ports A and B.
                    db.DataConfigPortB.fGAGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortB.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortB.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortB.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortB.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortB.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortB.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortB.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigPortB.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigPortB.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortB.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortB.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortB.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortB.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortB.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortB.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortB.fGLGSVRate = fRate;
                }
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as PORTA.
                    db.DataConfigPortB.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigPortB.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortB.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("16"))
                {
                    db.DataConfigPortB.fBin16Rate = fRate;
                }
                else if (sLogName.StartsWith("19"))
                {
                    db.DataConfigPortB.fBin19Rate = fRate;
                }
                else if (sLogName.StartsWith("25"))
                {
                    db.DataConfigPortB.fBin25Rate = fRate;
                }
                else if (sLogName.StartsWith("34"))
                {
                    db.DataConfigPortB.fBin34Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortB.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortB.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortB.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("44"))
                {
                    db.DataConfigPortB.fBin44Rate = fRate;
                }
                else if (sLogName.StartsWith("45"))
                {
                    db.DataConfigPortB.fBin45Rate = fRate;
                }
                else if (sLogName.StartsWith("49"))
                {
                    db.DataConfigPortB.fBin49Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortB.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortB.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortB.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortB.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortB.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    db.DataConfigPortB.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortB.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortB.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortB.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortB.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortB.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortB.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigPortB.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortB.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortB.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("RTKSTAT"))
                {
                    // Like PORTA, this port matches the bare "RTKSTAT" name.
                    db.DataConfigPortB.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("ATTSTAT"))
                {
                    db.DataConfigPortB.fATTSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigPortB.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortB.fHEVRate = fRate;
                }
                    //
                    // NMEA messages for 320.  This will be HE rates from now on (Nav:1251).
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortB.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortB.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortB.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortB.fGRSRate = fRate;
                }       
                    //
                    // Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS")) 
                {
                    db.DataConfigPortB.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("PORTC"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // PORTC lacks the GAGSV, ATTSTAT and binary 34, 44, 45 and 49 entries that
                    // ports A and B have. Its RTK status entry uses the "PSAT,RTKSTAT" name.
                    db.DataConfigPortC.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortC.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortC.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortC.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortC.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortC.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortC.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortC.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortC.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortC.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortC.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortC.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortC.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortC.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigPortC.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigPortC.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortC.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortC.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortC.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortC.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortC.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortC.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortC.fGLGSVRate = fRate;
                }
                //
                //Binary Sentences
                //
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigPortC.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigPortC.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortC.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("16"))
                {
                    db.DataConfigPortC.fBin16Rate = fRate;
                }
                else if (sLogName.StartsWith("19"))
                {
                    db.DataConfigPortC.fBin19Rate = fRate;
                }
                else if (sLogName.StartsWith("25"))
                {
                    db.DataConfigPortC.fBin25Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortC.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortC.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortC.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortC.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortC.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortC.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortC.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortC.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    db.DataConfigPortC.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortC.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortC.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortC.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortC.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortC.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortC.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigPortC.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortC.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortC.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    // Needs the full "PSAT,RTKSTAT" name, unlike ports A and B.
                    db.DataConfigPortC.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigPortC.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortC.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortC.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortC.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortC.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortC.fGRSRate = fRate;
                }
                //
                // Start GB/GBS added for S320
                //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS"))
                {
                    db.DataConfigPortC.fGBSRate = fRate;
                }
                //
                // End GB/GBS
                //
            }
            else if (sPortName.StartsWith("PORTU"))
            {
                // PORTU recognizes the same names as PORTC.
                if (sLogName.StartsWith("GPGGA"))
                {
                    db.DataConfigPortU.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortU.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortU.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortU.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortU.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortU.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortU.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortU.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortU.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortU.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortU.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortU.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortU.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortU.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigPortU.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigPortU.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortU.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortU.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortU.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortU.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortU.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortU.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortU.fGLGSVRate = fRate;
                }
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigPortU.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigPortU.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortU.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("16"))
                {
                    db.DataConfigPortU.fBin16Rate = fRate;
                }
                else if (sLogName.StartsWith("19"))
                {
                    db.DataConfigPortU.fBin19Rate = fRate;
                }
                else if (sLogName.StartsWith("25"))
                {
                    db.DataConfigPortU.fBin25Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortU.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortU.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortU.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortU.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortU.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortU.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortU.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortU.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    db.DataConfigPortU.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortU.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortU.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortU.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortU.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortU.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortU.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigPortU.fBin99Rate = fRate;
                }
                    //
                    // PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortU.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortU.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    // Same "PSAT,RTKSTAT" name as PORTC.
                    db.DataConfigPortU.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigPortU.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortU.fHEVRate = fRate;
                }
                    //
                    // NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortU.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortU.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortU.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortU.fGRSRate = fRate;
                }
                    //
                    // Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS"))
                {
                    db.DataConfigPortU.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("BT1"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // BT1 has no entries for binary 16, 19 or 25, nor for the names missing from
                    // PORTC.
                    db.DataConfigBT1.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigBT1.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigBT1.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigBT1.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigBT1.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigBT1.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigBT1.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigBT1.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigBT1.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigBT1.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigBT1.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigBT1.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigBT1.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigBT1.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigBT1.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigBT1.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigBT1.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigBT1.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigBT1.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigBT1.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigBT1.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigBT1.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigBT1.fGLGSVRate = fRate;
                }
                //
                //Binary Sentences
                //
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigBT1.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigBT1.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigBT1.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigBT1.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigBT1.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigBT1.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigBT1.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigBT1.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigBT1.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigBT1.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigBT1.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    // Binary 89 is recognized for BT1 and BT2 but not for PORTT or PORTM.
                    db.DataConfigBT1.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigBT1.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigBT1.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigBT1.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigBT1.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigBT1.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigBT1.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigBT1.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigBT1.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigBT1.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    db.DataConfigBT1.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigBT1.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigBT1.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigBT1.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigBT1.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigBT1.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigBT1.fGRSRate = fRate;
                }       
                    //
                    // Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS"))
                {
                    db.DataConfigBT1.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("BT2"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // BT2 recognizes the same names as BT1.
                    db.DataConfigBT2.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigBT2.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigBT2.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigBT2.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigBT2.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigBT2.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigBT2.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigBT2.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigBT2.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigBT2.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigBT2.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigBT2.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigBT2.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigBT2.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigBT2.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigBT2.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigBT2.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigBT2.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigBT2.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigBT2.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigBT2.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigBT2.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigBT2.fGLGSVRate = fRate;
                }
                //
                //Binary Sentences
                //
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigBT2.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigBT2.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigBT2.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigBT2.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigBT2.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigBT2.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigBT2.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigBT2.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigBT2.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigBT2.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigBT2.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("89"))
                {
                    // Like BT1, this port recognizes binary 89.
                    db.DataConfigBT2.fBin89Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigBT2.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigBT2.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigBT2.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigBT2.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigBT2.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigBT2.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    db.DataConfigBT2.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigBT2.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigBT2.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    db.DataConfigBT2.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigBT2.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigBT2.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigBT2.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigBT2.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigBT2.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigBT2.fGRSRate = fRate;
                }       
                    //
                    //Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS")|| sLogName.StartsWith("GPGBS"))
                {
                    db.DataConfigBT2.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("PORTT"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // PORTT receives the rates of logs whose JSHOW target was FILE. Its binary
                    // list matches BT1 without binary 89.
                    db.DataConfigPortT.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortT.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortT.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortT.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortT.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortT.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortT.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortT.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortT.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortT.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortT.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortT.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortT.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortT.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigPortT.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigPortT.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortT.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortT.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortT.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortT.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortT.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortT.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortT.fGLGSVRate = fRate;
                }
                //
                //Binary Messages
                //
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigPortT.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigPortT.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortT.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortT.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortT.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortT.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortT.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortT.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortT.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortT.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortT.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortT.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortT.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortT.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortT.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortT.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortT.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    // Binary 99 is the last binary entry for this port.
                    db.DataConfigPortT.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortT.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortT.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    // Same "PSAT,RTKSTAT" name as the other ports besides A and B.
                    db.DataConfigPortT.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigPortT.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortT.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortT.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortT.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortT.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortT.fGRSRate = fRate;
                }                    
                    //
                    //Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS")|| sLogName.StartsWith("GPGBS"))
                {
                    db.DataConfigPortT.fGBSRate = fRate;
                }
                    //
                    // End GB/GBS
                    //
            }
            else if (sPortName.StartsWith("PORTM"))
            {
                //
                //NMEA-0183 Messages
                //
                if (sLogName.StartsWith("GPGGA"))
                {
                    // PORTM is reached only when a JSHOW line names it directly, because no OTHER
                    // or FILE mapping produces it. Its names match PORTT.
                    db.DataConfigPortM.fGGARate = fRate;
                }
                else if (sLogName.StartsWith("GPGLL"))
                {
                    db.DataConfigPortM.fGLLRate = fRate;
                }
                else if (sLogName.StartsWith("GPGNS"))
                {
                    db.DataConfigPortM.fGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortM.fGRSRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSA"))
                {
                    db.DataConfigPortM.fGSARate = fRate;
                }
                else if (sLogName.StartsWith("GPGST"))
                {
                    db.DataConfigPortM.fGSTRate = fRate;
                }
                else if (sLogName.StartsWith("GPGSV"))
                {
                    db.DataConfigPortM.fGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GPRMC"))
                {
                    db.DataConfigPortM.fRMCRate = fRate;
                }
                else if (sLogName.StartsWith("GPRRE"))
                {
                    db.DataConfigPortM.fRRERate = fRate;
                }
                else if (sLogName.StartsWith("GPVTG"))
                {
                    db.DataConfigPortM.fVTGRate = fRate;
                }
                else if (sLogName.StartsWith("GPZDA"))
                {
                    db.DataConfigPortM.fZDARate = fRate;
                }
                else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT"))
                {
                    db.DataConfigPortM.fHDTRate = fRate;
                }
                else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT"))
                {
                    db.DataConfigPortM.fROTRate = fRate;
                }
                else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG"))
                {
                    db.DataConfigPortM.fHDGRate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR"))
                {
                    db.DataConfigPortM.fHPRRate = fRate;
                }
                else if (sLogName.StartsWith("RTCM"))
                {
                    db.DataConfigPortM.fRTCM3Rate = fRate;
                }
                else if (sLogName.StartsWith("DFX"))
                {
                    db.DataConfigPortM.fDFXRate = fRate;
                }
                else if (sLogName.StartsWith("ROX"))
                {
                    db.DataConfigPortM.fROXRate = fRate;
                }
                else if (sLogName.StartsWith("CMR"))
                {
                    db.DataConfigPortM.fCMRRate = fRate;
                }
                    //
                    //GNSS Talker ID
                    //
                else if (sLogName.StartsWith("GNGNS"))
                {
                    db.DataConfigPortM.fGNGNSRate = fRate;
                }
                else if (sLogName.StartsWith("GNGSA"))
                {
                    db.DataConfigPortM.fGNGSARate = fRate;
                }
                else if (sLogName.StartsWith("GBGSV"))
                {
                    db.DataConfigPortM.fGBGSVRate = fRate;
                }
                else if (sLogName.StartsWith("GLGSV"))
                {
                    db.DataConfigPortM.fGLGSVRate = fRate;
                }
                //
                //Binary Messages
                //
                else if (sLogName.StartsWith("100"))
                {
                    // Same "100" before "1" ordering as the other ports.
                    db.DataConfigPortM.fBin100Rate = fRate;
                }
                else if (sLogName.StartsWith("1") && sLogName.Length == 1)
                {
                    db.DataConfigPortM.fBin1Rate = fRate;
                }
                else if (sLogName.StartsWith("2") && sLogName.Length == 1)
                {
                    db.DataConfigPortM.fBin2Rate = fRate;
                }
                else if (sLogName.StartsWith("35"))
                {
                    db.DataConfigPortM.fBin35Rate = fRate;
                }
                else if (sLogName.StartsWith("36"))
                {
                    db.DataConfigPortM.fBin36Rate = fRate;
                }
                else if (sLogName.StartsWith("39"))
                {
                    db.DataConfigPortM.fBin39Rate = fRate;
                }
                else if (sLogName.StartsWith("65"))
                {
                    db.DataConfigPortM.fBin65Rate = fRate;
                }
                else if (sLogName.StartsWith("66"))
                {
                    db.DataConfigPortM.fBin66Rate = fRate;
                }
                else if (sLogName.StartsWith("69"))
                {
                    db.DataConfigPortM.fBin69Rate = fRate;
                }
                else if (sLogName.StartsWith("76"))
                {
                    db.DataConfigPortM.fBin76Rate = fRate;
                }
                else if (sLogName.StartsWith("80"))
                {
                    db.DataConfigPortM.fBin80Rate = fRate;
                }
                else if (sLogName.StartsWith("93"))
                {
                    db.DataConfigPortM.fBin93Rate = fRate;
                }
                else if (sLogName.StartsWith("94"))
                {
                    db.DataConfigPortM.fBin94Rate = fRate;
                }
                else if (sLogName.StartsWith("95"))
                {
                    db.DataConfigPortM.fBin95Rate = fRate;
                }
                else if (sLogName.StartsWith("96"))
                {
                    db.DataConfigPortM.fBin96Rate = fRate;
                }
                else if (sLogName.StartsWith("97"))
                {
                    db.DataConfigPortM.fBin97Rate = fRate;
                }
                else if (sLogName.StartsWith("98"))
                {
                    db.DataConfigPortM.fBin98Rate = fRate;
                }
                else if (sLogName.StartsWith("99"))
                {
                    // Binary 99 is the last binary entry for this port.
                    db.DataConfigPortM.fBin99Rate = fRate;
                }
                    //
                    //PASHR,PTSS1
                    //
                else if (sLogName.StartsWith("PASHR"))
                {
                    db.DataConfigPortM.fPASHRRate = fRate;
                }
                else if (sLogName.StartsWith("PTSS1"))
                {
                    db.DataConfigPortM.fPTSS1Rate = fRate;
                }
                else if (sLogName.StartsWith("PSAT,RTKSTAT"))
                {
                    db.DataConfigPortM.fRTKSTATRate = fRate;
                }
                else if (sLogName.StartsWith("D1"))
                {
                    db.DataConfigPortM.fRD1Rate = fRate;
                }
                else if (sLogName.StartsWith("GPHEV"))
                {
                    db.DataConfigPortM.fHEVRate = fRate;
                }
                    //
                    //NEW NMEA messages for 320.  This will be HE rates from now on (Nav:1251)
                    //
                else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM"))
                {
                    db.DataConfigPortM.fHDMRate = fRate;
                }
                else if (sLogName.StartsWith("GPALM"))
                {
                    db.DataConfigPortM.fALMRate = fRate;
                }
                else if (sLogName.StartsWith("GPDTM"))
                {
                    db.DataConfigPortM.fDTMRate = fRate;
                }
                else if (sLogName.StartsWith("GPGRS"))
                {
                    db.DataConfigPortM.fGRSRate = fRate;
                }                    //
                    //Start GB/GBS added for S320
                    //
                else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS")) 
                {
                    // Last entry for PORTM. A log name that matched nothing above leaves every
                    // rate field unchanged.
                    db.DataConfigPortM.fGBSRate = fRate;
                }
                //
                // End GB/GBS
                //
            }
        }

        #endregion Baudrate Updates
    }
}
