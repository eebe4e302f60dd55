/*
 * Records receiver output from the serial link into a log file and runs the panel that starts,
 * stops and configures that logging. The constructor subscribes to the serial processor's ASCII,
 * binary and correction events. While the file is open, each message type whose rate field in
 * db.LogMessagesConfig is above zero is written through WriteOutBytes. For CAN receivers a binary
 * event with null bytes means "write one CSV row", and these rows are assembled from db fields
 * under a header written at start. The Start/Stop handler owns fileStream, writeBytesCount, the
 * stopwatch and the ready flag, and the two timers call back into it for automatic file rotation
 * and CAN auto-logging. The preset methods reset and refill the shared configuration, and the
 * property grid rows are bound to that configuration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Threading;

namespace PM3
{
    #region LogMessagesControlPresenter Class

    /// <summary>
    /// Presenter for the log-messages view. It holds no controls of its own: every read or write of
    /// UI state goes through ILogMessagesControlView. Every setting it changes lives on the object
    /// returned by GPSDatabase.Instance, so other code reading that object sees the same values.
    /// </summary>
    public class LogMessagesControlPresenter
    {
        /// <summary>
        /// The view supplies the serial connection, the file name, the combo box indexes and the
        /// enable flags, and it raises the button and lifetime events wired in the constructor.
        /// </summary>
        ILogMessagesControlView view;
        /// <summary>
        /// Shared configuration and live receiver data. The rate fields and CAN column switches on
        /// this object decide which messages and fields are written, and the logging handlers set
        /// LoggingData on it.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// One-second refresh timer, started in view_ControlLoaded. As a Windows Forms timer its
        /// Tick runs on the UI thread, so timer1_Tick can touch the view directly.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Rotation timer. Each Start disposes it and creates a new one, so only one Tick handler
        /// is attached and the interval always matches the current combo box choice.
        /// </summary>
        System.Windows.Forms.Timer timerAutoFiles = new System.Windows.Forms.Timer();
        /// <summary>
        /// Suffix for rotated file names. A user click resets it to 0, and the naming loop
        /// increments it before use, so the first file gets 1. Timer-driven restarts pass a null
        /// sender, which keeps the count running from file to file.
        /// </summary>
        int iAutoFilenameCount = 1;
        /// <summary>
        /// Gate for timer1_Tick. View_ControlDisposed clears it so that a tick already queued does
        /// nothing once the control is gone.
        /// </summary>
        bool TimerEnabled;
        /// <summary>
        /// Null until the first successful Start. Stop and dispose close the stream but leave the
        /// reference. After closing, FileStream.CanWrite is false, so WriteOutBytes silently drops
        /// late messages.
        /// </summary>
        FileStream fileStream;
        /// <summary>
        /// Bytes written since Start, shown as KB or MB by timer1_Tick. WriteOutBytes adds only the
        /// message length, so the DateTime prefixes are not counted.
        /// </summary>
        long writeBytesCount;
        /// <summary>
        /// Set only by the case 1 preset and cleared by Apply and by Stop. While set,
        /// WriteOutLoggingRxConfigCommands sends $JSHOW twice.
        /// </summary>
        bool DemoLog;
        /// <summary>
        /// The "date,time," prefix of the last CAN row. If the next row would repeat it,
        /// processor_NewBinaryData advances the time by one second first.
        /// </summary>
        string sPreviousCANTimeString = "";
        /// <summary>
        /// Measures elapsed logging time for the status label. It is reset and started on each
        /// Start, including timer-driven rotations, so the label restarts at 00:00 for every new
        /// file.
        /// </summary>
        System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Wires the view's button and lifetime events to this presenter, then subscribes to the
        /// three processor events that feed the log. The subscriptions are made here, not on load,
        /// so they exist before any file is opened. The matching unsubscriptions are in
        /// view_ControlDisposed.
        /// </summary>
        public LogMessagesControlPresenter(ILogMessagesControlView View)
        {
            view = View;
            view.ControlLoaded +=new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonBrowseClick += new EventHandler(view_buttonBrowseClick);
            view.buttonLogMessagesClick += new EventHandler(view_buttonLogMessagesClick);
            view.buttonApplyClick += new EventHandler(view_buttonApplyClick);
            
            // If the view has no serial connection yet, the constructor blocks the calling thread
            // for one second, once, and then reads view.SerialConnection again in the
            // subscriptions below.
            if (view.SerialConnection == null)
            {
                Thread.Sleep(1000);
            }
            // The three subscriptions use the same handler methods that view_ControlDisposed
            // removes. A new delegate built from the same method and target compares equal, so the
            // -= calls there match these.
            view.SerialConnection.Processor.NewASCIIData += new CommonCode.NMEADataEventArgs(processor_NewASCIIData);
            view.SerialConnection.Processor.NewBinaryData += new CommonCode.BinaryDataEventArgs(processor_NewBinaryData);
            view.SerialConnection.Processor.NewCorrectionsData += new CommonCode.CorrectionDataEventArgs(processor_NewCorrectionsData);
	     }
        /// <summary>
        /// Sends one command line to the receiver over the serial stream. The receiver's replies
        /// come back through processor_NewASCIIData, where lines beginning with "$&gt;" are written
        /// to the open log file.
        /// </summary>
        void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Single write path for all pass-through messages. It does nothing when no file has been
        /// opened or the stream is closed. When timestamps were enabled at Start, it writes an
        /// ASCII "&lt;DateTime&gt;…&lt;/DateTime&gt;," prefix before the message bytes.
        /// </summary>
        private void WriteOutBytes(byte[] byteArray)
        {
            if (fileStream != null)
            {
                if (fileStream.CanWrite)
                {
                    if (AddTimestampsToLog)
                    {
                        //write dateTime
                        string tempTimeString = "<DateTime>" + System.DateTime.Now.ToString("yyyy-MM-dd H:mm:ss.ff") + "</DateTime>,";
                        byte[] datetimeByteArray = Encoding.ASCII.GetBytes(tempTimeString);
                        fileStream.Write(datetimeByteArray, 0, datetimeByteArray.Length);
                    }

                    fileStream.Write(byteArray, 0, byteArray.Length);
                    // Only the message length is added, so the size shown in the label excludes
                    // the timestamp prefixes.
                    writeBytesCount += byteArray.Length;
                }
            }
        }

        /// <summary>
        /// Becomes true once the CAN header has been written, or at once when no configuration
        /// block is requested. processor_NewBinaryData writes rows only while it is true, so no row
        /// can come before the header. Stop and a failed Start clear it.
        /// </summary>
        bool bReadyToWriteCANdata = false;
        /// <summary>
        /// Copied from the checkbox at Start, so ticking the box during a run does not change the
        /// log being written.
        /// </summary>
        bool AddTimestampsToLog = false;
        #region Event Handlers
        /// <summary>
        /// Applies the preset chosen in the settings combo box. Each case rewrites
        /// db.LogMessagesConfig, sets the timestamp checkbox and its enable state, and shows or
        /// hides the conversion controls. The grid is then refreshed so its bound rows show the new
        /// rates.
        /// </summary>
        void view_buttonApplyClick(object sender, EventArgs e)
        {
            // Cleared first so that only the case 1 preset turns demo mode back on. Every other
            // choice leaves it off.
            DemoLog = false;
            switch (view.comboBoxSettings_SelectedIndex)
            {
                case 0: //Raw Data
                    RawDataClick();
                    view.checkBoxTimestamps_Checked = false;
                    view.checkBoxTimestamps_Enabled = false;
                    view.vShowRinexControls(true);
                    // Version checking happens only for the raw-data preset and only when the view
                    // reports the auto-convert checkbox as visible. The check makes a web request
                    // with a five-second timeout on the UI thread.
                    if (view.checkBoxAutoRinexConvert_Visible)
                    {
                        CheckVersionUpdate();
                    }
                    break;
                case 1: //PM3 Demo
                    PM3DemoLog();
                    view.checkBoxTimestamps_Checked = true;
                    view.checkBoxTimestamps_Enabled = false;
                    view.vShowRinexControls(false);
                    break;
                case 2: //Athena User Log
                    // With no frequency selected (index -1), nothing changes, not even the
                    // checkboxes. The preset method itself also returns early, after resetting all
                    // rates to off, for indexes above 4.
                    if (view.comboBoxFreq_SelectedIndex >= 0)
                    {
                        AthenaLog();
                        view.vShowRinexControls(false);
                        view.checkBoxTimestamps_Checked = false;
                        view.checkBoxTimestamps_Enabled = true;
                    }
                    break;
                case 3:// OFF
                    AllOffClick();
                    view.checkBoxTimestamps_Checked = false;
                    view.checkBoxTimestamps_Enabled = true;
                    view.vShowRinexControls(false);
                    break;
                default:
                    view.checkBoxTimestamps_Checked = false;
                    view.checkBoxTimestamps_Enabled = true;
                    view.vShowRinexControls(false);
                    break;
            }
            // Runs for every case, including one that changed nothing, so the grid always reflects
            // the current config values.
            view.propertiesControlView1_UpdateRows();
        }

        /// <summary>
        /// Check the versions of tools
        /// </summary>
        private void CheckVersionUpdate()
        {
            System.Diagnostics.FileVersionInfo fileVersionInfo = null;
            string URL = "https://pribetro.com/Resources-Support/Software";
            string ToolLatestVersion = ReadLeastVersionFromWeb(URL);

            // A failed request, or a page with no matching text, returns null, and the check ends
            // without any message.
            if (ToolLatestVersion == null)
                return;

            if (System.IO.File.Exists("C:\\Program Files (x86)\\Example Navigation Co\\Rinex Converter\\RinexDesktop.exe"))
            {
                fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo("C:\\Program Files (x86)\\Example Navigation Co\\Rinex Converter\\RinexDesktop.exe");
            }
            else if (System.IO.File.Exists("C:\\Program Files\\Example Navigation Co\\Rinex Converter\\RinexDesktop.exe"))
            {
                fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo("C:\\Program Files\\Example Navigation Co\\Rinex Converter\\RinexDesktop.exe");
            }

            // If the executable is in neither folder, there is nothing to compare, so the user is
            // not prompted.
            if (fileVersionInfo == null)
                return;

            // A positive result means the second argument is greater. For example, installed
            // "4.0.3" against web "4.0.4" differs at the third part, 4 > 3, so the result is 1 and
            // the prompt appears.
            if (CompareVersionNumber(fileVersionInfo.FileVersion, ToolLatestVersion) > 0)
            {
                // The OK branch is deliberately empty. Only Cancel leads to opening the page.
                if (MessageBox.Show("New version of Rinex Converter available for update on Link:\r\n https://pribetro.com/Resources-Support/Software \r\n \"OK\" to continue using the old version.",
                    "Confirm Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                { }
                else
                {
                    System.Diagnostics.Process.Start(URL);
                }
            }
        }

        /// <summary>
        /// Compare two string format versions 
        /// </summary>
        /// <param name="originVersion"></param>
        /// <param name="newVersion"></param>
        /// <returns></returns>
        private int CompareVersionNumber(string originVersion, string newVersion)
        {
            int i;
            List<uint> OriginVerison = new List<uint>();
            List<uint> NewVerison = new List<uint>();

            if (originVersion == null)
                return 1;
            if (newVersion == null)
                return -1;

            // Upper-casing first makes both "v" and "V" disappear. For example, "v4.0.4" becomes
            // "4.0.4".
            originVersion = originVersion.ToUpper().Replace("V", "");
            newVersion = newVersion.ToUpper().Replace("V", "");

            foreach (string s in originVersion.Split('.'))
            {
                uint j;
                if (uint.TryParse(s, out j))
                    OriginVerison.Add(j);
                else
                    OriginVerison.Add(0);
            }
            foreach (string s in newVersion.Split('.'))
            {
                uint j;
                if (uint.TryParse(s, out j))
                    NewVerison.Add(j);
                else
                    NewVerison.Add(0);
            }
            
            // Compares part by part only up to the shorter list, so the first part that differs
            // decides the result.
            for (i = 0; i < (NewVerison.Count < OriginVerison.Count ? NewVerison.Count : OriginVerison.Count); i++)
            {
                if (NewVerison[i] > OriginVerison[i])
                    return 1;
                else if (NewVerison[i] < OriginVerison[i])
                    return -1;
            }

            if (NewVerison.Count < OriginVerison.Count)
                return -1;
            else if (NewVerison.Count > OriginVerison.Count)
                return 1;
            else 
                return 0;

        }

        /// <summary>
        /// Read latest tool version from the URL 
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        private string ReadLeastVersionFromWeb(string URL)
        {
            int iPosition = 0;
            int iHtmlPosition;
            System.Net.HttpWebResponse response = null;
            Stream dataStream = null;
            StreamReader reader = null;

            try
            {
                System.Net.WebRequest webRequest = System.Net.WebRequest.Create(URL);
                // WebRequest.Timeout is in milliseconds, so the UI waits at most about five
                // seconds for the response.
                webRequest.Timeout = 5000;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                response = (System.Net.HttpWebResponse)webRequest.GetResponse();
                dataStream = response.GetResponseStream();
                // Encoding.Default is the system's ANSI code page on .NET Framework. The text is
                // only searched for ASCII markers, so the exact code page does not change the
                // result.
                reader = new StreamReader(dataStream, Encoding.Default);
                string responseFromServer = reader.ReadToEnd();
                
                // Each pass either returns a version or moves iPosition 15 characters past the
                // current hit, so IndexOf eventually returns -1 and the loop ends.
                while(true)
                {
                    iHtmlPosition = responseFromServer.IndexOf("Rinex Converter", iPosition); // find the first 
                    if (iHtmlPosition < 0) break;

                    // LastIndexOf searches backward from the hit for the '>' that opens the
                    // enclosing text. IndexOf then finds the '<' that closes it.
                    int hrefPosition0 = responseFromServer.LastIndexOf(">", iHtmlPosition);
                    int hrefPosition1 = responseFromServer.IndexOf("<", iHtmlPosition);
                    // The search phrase is 15 characters long. Requiring '<' beyond start+15 keeps
                    // the whole phrase inside the text, and requiring it before start+50 allows
                    // between 1 and 34 trailing characters. This rejects hits inside attributes or
                    // long paragraphs.
                    if (hrefPosition0 >= 0 && hrefPosition0 < iHtmlPosition && hrefPosition1 > iHtmlPosition + 15 && hrefPosition1 < iHtmlPosition + 50)
                    {
                        // Takes the whole text between the tags, so any prefix before the phrase
                        // is included in the check for DESKTOP.
                        string str = responseFromServer.Substring(hrefPosition0 + 1, hrefPosition1 - hrefPosition0 - 1);
                        // The test is "> 0", not ">= 0", so text that begins with DESKTOP is
                        // skipped.
                        if (str.ToUpper().IndexOf("DESKTOP") > 0)
                        {
                            int iVer = str.ToUpper().IndexOf("V");
                            string pattern = @"\d+.\d+.\d+"; // find the version number 4.0.4 etc
                            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(str, pattern);

                            if (match.Success)
                            {
                                return match.Value;
                            }
                            else
                            {
                                // Moves the search start past this hit so the next IndexOf finds a
                                // later occurrence.
                                iPosition = iHtmlPosition + 15;                                
                                continue;
                            }
                        }
                        else
                        {
                            iPosition = iHtmlPosition + 15;
                            continue;
                        }
                    }
                    else
                    {
                        iPosition = iHtmlPosition + 15;
                        continue;
                    }
                }
                
                // Normal exit when no occurrence qualified. The finally block closes these objects
                // again, which is harmless for these stream types.
                reader.Close();
                dataStream.Close();
                response.Close();
                return null;
            }
            catch (Exception) { return null; }
            finally
            {
                if (reader != null) reader.Close();
                if (dataStream != null) dataStream.Close();
                if (response != null) response.Close();
            }
        }

        /// <summary>
        /// Only stores the chosen path in the text box. Nothing is created on disk until Start
        /// opens the FileStream.
        /// </summary>
        void view_buttonBrowseClick(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                view.textBoxLogFilename_Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Toggles on the button caption, "Start" or "Stop". A null sender marks an internal call
        /// from the rotation timer or the CAN auto-toggle. Such calls keep the file counter, tell
        /// the configurator that the start was not a user click, and on stop leave the receiver's
        /// message output running, so a rotation does not interrupt the data stream.
        /// </summary>
        void view_buttonLogMessagesClick(object sender, EventArgs e)
        {
            if (view.buttonLogMessages_Text == "Start")
            {
                // A failing header check aborts before any state changes, so the button stays
                // "Start" and no file is opened.
                if (!view.CheckAllRinexHeader())
                {
                    return;
                }
                try
                {
                    // Disabling the button and calling Update repaints it before the blocking work
                    // below. Requesting the receiver configuration alone sleeps 1.5 s for a plain
                    // receiver and longer for vector models.
                    view.buttonLogMessages_Enabled = false;
                    view.Update();

                    // Replacing the timer, instead of reusing it, drops the Tick subscription
                    // added in view_ControlLoaded. Exactly one handler is attached each time.
                    timerAutoFiles.Dispose();
                    timerAutoFiles = new System.Windows.Forms.Timer();
                    timerAutoFiles.Tick += new EventHandler(timerAutoFiles_Tick);
                    timerAutoFiles.Enabled = false;

                    // Only a user click restarts numbering. On a rotation the counter continues,
                    // giving name1.bin, name2.bin, and so on.
                    if (sender != null)
                        iAutoFilenameCount = 0;

                    // Each interval is hours times 3,600,000 ms, or minutes times 60,000. For
                    // example, case 2 gives 12 × 3,600,000 = 43,200,000. The largest value,
                    // 86,400,000 for one day, fits in the int Interval. Case 0 leaves the default
                    // interval, but the timer is not enabled.
                    switch (view.comboBoxAutomaticFiles_SelectedIndex)
                    {
                        case 1: //1 day
                            timerAutoFiles.Interval = 86400000;
                            break;
                        case 2: //12 hours
                            timerAutoFiles.Interval = 43200000;
                            break;
                        case 3: //11 hours
                            timerAutoFiles.Interval = 39600000;
                            break;
                        case 4: //10 hours
                            timerAutoFiles.Interval = 36000000;
                            break;
                        case 5: //9 hours
                            timerAutoFiles.Interval = 32400000;
                            break;
                        case 6: //8 hours
                            timerAutoFiles.Interval = 28800000;
                            break;
                        case 7: //7 hours
                            timerAutoFiles.Interval = 25200000;
                            break;
                        case 8: //6 hours
                            timerAutoFiles.Interval = 21600000;
                            break;
                        case 9: //5 hours
                            timerAutoFiles.Interval = 18000000;
                            break;
                        case 10: //4 hours
                            timerAutoFiles.Interval = 14400000;
                            break;
                        case 11: //3 hours
                            timerAutoFiles.Interval = 10800000;
                            break;
                        case 12: //2 hours
                            timerAutoFiles.Interval = 7200000;
                            break;
                        case 13: //1 hour
                            timerAutoFiles.Interval = 3600000;
                            break;
                        case 14: //30 min
                            timerAutoFiles.Interval = 1800000;
                            break;
                        case 15: //15 min
                            timerAutoFiles.Interval = 900000;
                            break;
                        case 16: //10 min
                            timerAutoFiles.Interval = 600000;
                            break;
                        case 17: //5 min
                            timerAutoFiles.Interval = 300000;
                            break;
                        case 0: //Off
                            break;
                    }
                    // Builds a numbered .bin name that does not exist yet. It cuts the text after
                    // the last dot, trims trailing digits and appends the counter. For "run.txt"
                    // with count 0, the result is "run1.bin". If that file exists, the count
                    // becomes 2, "run1.bin" becomes "run", and the result is "run2.bin". A base
                    // ending in digits loses them: "survey7" becomes "survey1.bin".
                    if (view.comboBoxAutomaticFiles_SelectedIndex > 0) //All but off
                    {
                        timerAutoFiles.Enabled = true;
                        do
                        {
                            iAutoFilenameCount++;
                            if (view.textBoxLogFilename_Text.Contains('.'))
                            {
                                view.textBoxLogFilename_Text = view.textBoxLogFilename_Text.Substring(0, view.textBoxLogFilename_Text.LastIndexOf('.'));
                            }
                            view.textBoxLogFilename_Text = view.textBoxLogFilename_Text.TrimEnd("0123456789".ToCharArray());
                            view.textBoxLogFilename_Text = view.textBoxLogFilename_Text + iAutoFilenameCount.ToString() + ".bin";
                        }
                        while (File.Exists(view.textBoxLogFilename_Text));

                    }

                    // Captured once here and fixed for the rest of this file's run.
                    AddTimestampsToLog = view.checkBoxTimestamps_Checked;
                    // FileMode.Create truncates an existing file. Without rotation, starting again
                    // on the same name overwrites the previous log.
                    fileStream = new FileStream(view.textBoxLogFilename_Text, FileMode.Create);

                    // CAN receivers get no enable command. Their rows are driven by null binary
                    // events instead. The flag passed tells the configurator whether a user click
                    // or an internal restart triggered this.
                    if(!db.bIsCANreceiver)
                        view.SerialConnection.Configurator.WriteOutLoggingMessages(sender != null);

                    // Resets the byte count and the stopwatch only after the file opened, so a
                    // failed open never shows the new run's counters.
                    writeBytesCount = 0;
                    stopWatch.Reset();
                    stopWatch.Start();
                    view.pictureBoxLogging_Image = PM3.Properties.Resources.green_indicator;
                    db.LoggingData = true;
                    db.JshowMessagesUpdateEnabled = false;

                    // For CAN receivers the configuration block is written straight into the file
                    // as text. For others, query commands are sent, and the replies arrive later
                    // through processor_NewASCIIData as "$>" lines. A CAN log without the block
                    // starts rows at once, with no header line.
                    if (view.checkBoxIncludeReceiverConfig_Checked)
                    {
                        if (db.bIsCANreceiver)
                        {
                            WriteOutCANLoggingRxConfigCommands();
                        }
                        else
                        {
                            WriteOutLoggingRxConfigCommands();
                        }
                    }
                    else if (db.bIsCANreceiver)
                    {
                        bReadyToWriteCANdata = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "LogMessagesControlPresenter Error");
                    bReadyToWriteCANdata = false;
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                    timerAutoFiles.Enabled = false;
                    db.LoggingData = false;
                    stopWatch.Stop();
                    view.pictureBoxLogging_Image = PM3.Properties.Resources.grey_indicator;
                    view.buttonLogMessages_Enabled = true;
                    view.Update();
                    return;
                }

                // Inputs that shape the log stay locked while it runs, so the file name, preset,
                // rates and timestamp choice cannot change mid-file.
                view.buttonLogMessages_Text = "Stop";
                view.buttonLogMessages_Enabled = true;
                view.textBoxLogFilename_Enabled = false;
                view.buttonBrowse_Enabled = false;
                view.checkBoxIncludeReceiverConfig_Enabled = false;
                view.checkBoxTimestamps_Enabled = false;
                view.comboBoxSettings_Enabled = false;
                view.comboBoxAutomaticFiles_Enabled = false;
                view.buttonApply_Enabled = false;
                view.propertiesControlView1_Enabled = false;
                view.Update();
            }
            else
            {
                //Stop Log Messages
                bReadyToWriteCANdata = false;
                DemoLog = false;
                view.buttonLogMessages_Enabled = false;
                view.Update();
                // Flushes and closes before conversion so the view converts a complete file.
                // Conversion is skipped when no file was ever opened.
                if (fileStream != null)
                {
                    if (fileStream.CanWrite)
                    {
                        fileStream.Flush();
                    }
                    fileStream.Close();

                    view.ConvertToRinex();
                }
                db.LoggingData = false;
                stopWatch.Stop();
                view.pictureBoxLogging_Image = PM3.Properties.Resources.grey_indicator;
                view.buttonLogMessages_Text = "Start";

                // Skipped on internal calls, so during rotation the receiver keeps sending and the
                // following start picks the stream up.
                if (sender != null)
                    view.SerialConnection.Configurator.TurnOffLoggingMessages();

                view.buttonLogMessages_Enabled = true;
                view.textBoxLogFilename_Enabled = true;
                view.buttonBrowse_Enabled = true;
                view.checkBoxIncludeReceiverConfig_Enabled = true;
                view.checkBoxTimestamps_Enabled = true;
                view.comboBoxSettings_Enabled = true;
                view.comboBoxAutomaticFiles_Enabled = true;
                view.buttonApply_Enabled = true;
                view.propertiesControlView1_Enabled = true;
                view.Update();

                // Stops rotation. When this stop was triggered by the rotation timer itself, the
                // start call that follows creates and enables a fresh timer.
                timerAutoFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Writes a text snapshot of the CAN receiver's settings taken from db, in the same
        /// "$&gt;"-prefixed form as receiver replies. It then writes a blank line and the CSV
        /// header. These writes bypass WriteOutBytes, so they never carry DateTime prefixes, but
        /// they are counted. Setting the ready flag last ensures no data row precedes the header.
        /// </summary>
        private void WriteOutCANLoggingRxConfigCommands()
        {
            if (fileStream != null)
            {
                byte[] byteArray = Encoding.ASCII.GetBytes("$>JVERSION," + db.ControlVersion + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                // The two empty fields between ProductionDateCode and InUseAppFWVersion keep the
                // positions of the fields that follow.
                byteArray = Encoding.ASCII.GetBytes("$>JI," + db.SerialNumber + "," + db.FleetNumber + "," + db.HardwareVersion + "," + db.ProductionDateCode
                                                        + ",,," + db.InUseAppFWVersion + "," + db.DSPVersion + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                // The last field names the other application slot: 2 when slot 1 is in use,
                // otherwise 1. For example, iInUseApplicationNumber 1 writes ",1,2".
                byteArray = Encoding.ASCII.GetBytes("$>JAPP," + db.InUseApplicationName + "," + db.OtherApplicationName + "," + db.iInUseApplicationNumber.ToString()
                                                        + "," + (db.iInUseApplicationNumber == 1 ? "2" : "1") + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JT," + db.ReceiverEngine + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JSYSVER," + db.Sysver + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;
 
                byteArray = Encoding.ASCII.GetBytes("$>JK," + db.RxSubscriptionValue + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;
         
                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,MCODE," + db.sN2Kmcode + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;


                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,PCODE," + db.sN2Kpcode + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,LOAD," + db.sN2Kload + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,CERT," + db.sN2Kcert + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,ADDRESS," + db.sN2Kaddress + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JN2KSETUP,VERSION," + db.sN2Kversion + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JDIFF," + db.DataRxConfig.DiffSource + "," + db.DataRxConfig.DiffType + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JDIFF,INCLUDE" +  db.GetDiffIncludeString() + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JMODES" + db.GetModesString() + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JSBASPRN," + db.DataRxConfig.SBASPRNS + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JMASK," + db.DataRxConfig.iMaskAngle + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JPPS,FREQ" + db.DataRxConfig.fPPSFreq.ToString() + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;
                byteArray = Encoding.ASCII.GetBytes("$>JPPS,WIDTH" + db.DataRxConfig.fPPSWidth.ToString() + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,TILTAID," + db.DataVectorConfig.TiltAid + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,HBIAS," + db.DataVectorConfig.HBias + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,PBIAS," + db.DataVectorConfig.PBias + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,GYROAID," + db.DataVectorConfig.GyroAid + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,MOVEBASE," + db.DataVectorConfig.MoveBase + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,HIGHMP," + db.DataVectorConfig.HIGHMP + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,MSEP," + db.DataVectorConfig.MSEP + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,CSEP," + db.DataVectorConfig.CSEP+ "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,HTAU," + db.DataVectorConfig.HTAU + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,HRTAU," + db.DataVectorConfig.HRTAU + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,COGTAU," + db.DataVectorConfig.COGTAU + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,SPDTAU," + db.DataVectorConfig.SPDTAU + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,NEGTILT," + db.DataVectorConfig.NegativeTilt + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,FLIPBRD," + db.DataVectorConfig.FlipBoard + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JATT,LEVEL," + db.DataVectorConfig.Level + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JRAIM," + db.DataVectorConfig.RAIMHPR + "," + db.DataVectorConfig.RAIMProbHPR
                                                        + "," + db.DataVectorConfig.RAIMProbFalse + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

            

                byteArray = Encoding.ASCII.GetBytes("$>JAGE," + db.DataRxConfig.MaxDiffAge + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JNP," + db.DataRxConfig.Decimals + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                byteArray = Encoding.ASCII.GetBytes("$>JSMOOTH," + db.DataRxConfig.SmoothingTime + "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                // The radio, antenna, SNR, L-band, limit, air-mode and extra attitude lines are
                // written only when db.VA320 or db.VR1010 is set.
                if (db.VA320 || db.VR1010)
                {
                    byteArray = Encoding.ASCII.GetBytes("$>JRADIO,VERSION," + db.sUHFRadioVersion + "," + db.sUHFRadioSerialNumber + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;


                    // The frequency is always written with six decimals and the L-band frequency
                    // with one, so the text width stays stable whatever the stored double.
                    byteArray = Encoding.ASCII.GetBytes("$>JRADIO,FREQUENCY," + db.dUHFRadioFrequency.ToString("0.000000") + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>JRADIO,MODE," + db.sUHFRadioMode + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>MASTERANTENNA," + (db.bInternalMasterAntennaSelect ? "INTERNAL" : "EXTERNAL") + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;


                    byteArray = Encoding.ASCII.GetBytes("$>JWCONFIG,12," + (db.DataVectorConfig.MasterSNR ? "0" : "1") + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;
                    byteArray = Encoding.ASCII.GetBytes("$>JFREQ," + db.RxLBandFreq.ToString("0.0") + "," + db.RxLBandBaud.ToString() + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;


                    byteArray = Encoding.ASCII.GetBytes("$>JLIMIT," + db.DataRxConfig.Limit + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>JAIR," + db.DataRxConfig.AirMode + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>JATT,EXACT," + db.DataVectorConfig.Exact + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>JATT,PTAU," + db.DataVectorConfig.PTAU + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;

                    byteArray = Encoding.ASCII.GetBytes("$>JATT,ROLL," + db.DataVectorConfig.RollConfig + "\r\n");
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    writeBytesCount += byteArray.Length;
                }

                // A blank line separates the configuration block from the CSV header that follows.
                byteArray = Encoding.ASCII.GetBytes( "\r\n");
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                // Builds the header from the same switches, in the same order, that
                // processor_NewBinaryData uses for each row, so columns line up. A change to one
                // builder needs the same change in the other.
                string tempString = "";
                if (db.LogCANMessagesConfig.bDateTime)
                {
                    tempString += "Date,Time";
                    // The clock label comes from the registry setting: 0 is local, 1 is UTC, and 2
                    // or any other value is GPS. For example, index 1 with date/time and position
                    // enabled gives "Date,Time(UTC),Latitude,Longitude,Height,Position Status".
                    switch (PocketMaxRegistryHandler.Instance.ClockTypeIndex)
                    {
                        case 0:
                                tempString += "(local),";
                            break;
                        case 1:
                                tempString += "(UTC),";
                            break;
                        case 2:
                        default:
                                tempString += "(GPS),";
                            break;

                    }
                }

                if (db.LogCANMessagesConfig.bPosition)
                {
                    tempString += "Latitude,Longitude,Height,Position Status,";
                }
                // Heading, Pitch and Roll each gain standard-deviation columns only for the
                // VA320/VR1010 flags. Heading also gains Common Obs. The row builder adds the
                // matching values under the same flags.
                if (db.LogCANMessagesConfig.bHeading)
                {
                    tempString += "Heading,";
                    if(db.VA320 || db.VR1010)
                        tempString += "Common Obs,Heading StdDev,";
                }
                if (db.LogCANMessagesConfig.bPitch)
                {
                    tempString += "Pitch,";
                    if(db.VA320 || db.VR1010)
                        tempString += "Pitch StdDev,";
                }
                if (db.LogCANMessagesConfig.bRoll)
                {
                    tempString += "Roll,";
                    if(db.VA320 || db.VR1010)
                        tempString += "Roll StdDev,";
                }
                if (db.LogCANMessagesConfig.bSatsUsed)
                {
                    tempString += "Sats Used,";
                }
                if (db.LogCANMessagesConfig.bDOPs)
                {
                    tempString += "HDOP,PDOP,VDOP,";
                }
                if (db.LogCANMessagesConfig.bAgeOfDiff)
                {
                    tempString += "Diff Age,";
                }
                if (db.LogCANMessagesConfig.bReferenceStation)
                {
                    tempString += "Ref ID,";
                }
                if (db.LogCANMessagesConfig.bCOG)
                {
                    tempString += "COG,";
                }
                if (db.LogCANMessagesConfig.bSpeed)
                {
                    tempString += "Speed,";
                }
                if (db.LogCANMessagesConfig.bRateOfTurn)
                {
                    tempString += "ROT,";
                }
                if (db.LogCANMessagesConfig.bNoiseStats)
                {
                    tempString += "StdResids,SigmaLat,SigmaLon,SigmaAlt,";
                }

                // These four columns exist only for the VA320/VR1010 flags. With any other
                // receiver, enabling them adds nothing to the header or the rows.
                if (db.LogCANMessagesConfig.bRadioRSSI)
                {
                    if(db.VA320 || db.VR1010)
                        tempString += "RSSI,";
                }
                if (db.LogCANMessagesConfig.bRadioTemp)
                {
                    if (db.VA320 || db.VR1010)
                        tempString += "Temperature,";
                }
                if (db.LogCANMessagesConfig.bDistanceToBase)
                {
                    if (db.VA320 || db.VR1010)
                        tempString += "Distance To Base,";
                }
                if (db.LogCANMessagesConfig.bHeave)
                {
                    if (db.VA320 || db.VR1010)
                        tempString += "Heave,";
                }
                // Writes a sats/grade pair for every enabled band, first all with the M- prefix
                // and then the same bands with S-. The row builder emits master values and then
                // slave values in this same band order.
                if (db.LogCANMessagesConfig.bSNRReport)
                {
                    if (db.VA320 || db.VR1010)
                    {

                        if (db.bSystem_L1)
                        {
                            tempString += "M-L1 sats,M-L1 grade,";
                        }
                        if (db.bSystem_L2)
                        {
                            tempString += "M-L2 sats,M-L2 grade,";
                        }
                        if (db.bSystem_L5)
                        {
                            tempString += "M-L5 sats,M-L5 grade,";
                        }
                        if (db.bSystem_G1)
                        {
                            tempString += "M-G1 sats,M-G1 grade,";
                        }
                        if (db.bSystem_G2)
                        {
                            tempString += "M-G2 sats,M-G2 grade,";
                        }
                        if (db.bSystem_B1)
                        {
                            tempString += "M-B1 sats,M-B1 grade,";
                        }
                        if (db.bSystem_B2)
                        {
                            tempString += "M-B2 sats,M-B2 grade,";
                        }
                        if (db.bSystem_B3)
                        {
                            tempString += "M-B3 sats,M-B3 grade,";
                        }
                        if (db.bSystem_E5a)
                        {
                            tempString += "M-E5a sats,M-E5a grade,";
                        }
                        if (db.bSystem_E5b)
                        {
                            tempString += "M-E5b sats,M-E5b grade,";
                        }
                        if (db.bSystem_E5ab)
                        {
                            tempString += "M-E5ab sats,M-E5ab grade,";
                        }
                        if (db.bSystem_E6)
                        {
                            tempString += "M-E6 sats,M-E6 grade,";
                        }
                        if (db.bSystem_E1bc)
                        {
                            tempString += "M-E1bc sats,M-E1bc grade,";
                        }

                        if (db.bSystem_L1)
                        {
                            tempString += "S-L1 sats,S-L1 grade,";
                        }
                        if (db.bSystem_L2)
                        {
                            tempString += "S-L2 sats,S-L2 grade,";
                        }
                        if (db.bSystem_L5)
                        {
                            tempString += "S-L5 sats,S-L5 grade,";
                        }
                        if (db.bSystem_G1)
                        {
                            tempString += "S-G1 sats,S-G1 grade,";
                        }
                        if (db.bSystem_G2)
                        {
                            tempString += "S-G2 sats,S-G2 grade,";
                        }
                        if (db.bSystem_B1)
                        {
                            tempString += "S-B1 sats,S-B1 grade,";
                        }
                        if (db.bSystem_B2)
                        {
                            tempString += "S-B2 sats,S-B2 grade,";
                        }
                        if (db.bSystem_B3)
                        {
                            tempString += "S-B3 sats,S-B3 grade,";
                        }
                        if (db.bSystem_E5a)
                        {
                            tempString += "S-E5a sats,S-E5a grade,";
                        }
                        if (db.bSystem_E5b)
                        {
                            tempString += "S-E5b sats,S-E5b grade,";
                        }
                        if (db.bSystem_E5ab)
                        {
                            tempString += "S-E5ab sats,S-E5ab grade,";
                        }
                        if (db.bSystem_E6)
                        {
                            tempString += "S-E6 sats,S-E6 grade,";
                        }
                        if (db.bSystem_E1bc)
                        {
                            tempString += "S-E1bc sats,S-E1bc grade,";
                        }

                    }
                }
                // Drops the trailing comma. If no column switch is on, the header is just an empty
                // line.
                tempString = tempString.TrimEnd(",".ToCharArray()) + "\r\n";
                byteArray = Encoding.ASCII.GetBytes(tempString);
                fileStream.Write(byteArray, 0, byteArray.Length);
                writeBytesCount += byteArray.Length;

                // From here on, each null binary event appends one row under this header.
                bReadyToWriteCANdata = true;
            }
        }


        /// <summary>
        /// Sends query commands one by one with a 100 ms pause after each, blocking the UI thread.
        /// Replies are not read here; they reach the file through processor_NewASCIIData. The base
        /// set is 15 commands. Demo mode adds one, JVERSION support adds one (plus five more on
        /// vector receivers), vector receivers add 13 attitude queries, and the S320 flag adds 21
        /// relayed queries.
        /// </summary>
        private void WriteOutLoggingRxConfigCommands()
        {
            OnWriteLine("$JSHOW");
            Thread.Sleep(100);
            // In demo mode $JSHOW is sent a second time.
            if (DemoLog)
            {
                OnWriteLine("$JSHOW");
                Thread.Sleep(100);
            }
            OnWriteLine("$JI");
            Thread.Sleep(100);
            OnWriteLine("$JK");
            Thread.Sleep(100);
            OnWriteLine("$JT");
            Thread.Sleep(100);
            OnWriteLine("$JAPP");
            Thread.Sleep(100);
            OnWriteLine("$JNMEA,GGAALLGNSS");
            Thread.Sleep(100);
            OnWriteLine("$JLIM,PDOP");
            Thread.Sleep(100);
            OnWriteLine("$JHTYPE,SHOW");
            Thread.Sleep(100);
            OnWriteLine("$JDIFFX,INCLUDE");
            Thread.Sleep(100);
            OnWriteLine("$JDIFFX,EXCLUDE");
            Thread.Sleep(100);
            OnWriteLine("$JRTCM3,INCLUDE");
            Thread.Sleep(100);
            OnWriteLine("$JSIGNAL,INCLUDE");
            Thread.Sleep(100);
            OnWriteLine("$JSIGNAL,EXCLUDE");
            Thread.Sleep(100);
            OnWriteLine("$JPPS,FREQ");
            Thread.Sleep(100);
            OnWriteLine("$JPPS,WIDTH");
            Thread.Sleep(100);
            // These queries are wrapped in $JRELAY,PORTC and are sent only when the receiver is
            // flagged as knowing JVERSION. The vector-only relayed N2K queries additionally need
            // IsVector.
            if (db.RxKnowsJVERSION)
            {
                OnWriteLine("$JRELAY,PORTC,$JVERSION");
                Thread.Sleep(100);
                if (db.IsVector)
                {
                    OnWriteLine("$JRELAY,PORTC,$JQUERYMODE");
                    Thread.Sleep(100);
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MCODE");
                    Thread.Sleep(100);
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,PCODE");
                    Thread.Sleep(100);
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MODEL");
                    Thread.Sleep(100);
                    OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,VERSION");
                    Thread.Sleep(100);
                }
            }

            if (db.IsVector)
            {
                OnWriteLine("$JATT,SUMMARY");
                Thread.Sleep(100);
                OnWriteLine("$JATT,GYROAID");
                Thread.Sleep(100);
                OnWriteLine("$JATT,TILTAID");
                Thread.Sleep(100);
                OnWriteLine("$JATT,NEGTILT");
                Thread.Sleep(100);
                OnWriteLine("$JATT,FLIPBRD");
                Thread.Sleep(100);
                OnWriteLine("$JATT,LEVEL");
                Thread.Sleep(100);
                OnWriteLine("$JATT,HIGHMP");
                Thread.Sleep(100);
                OnWriteLine("$JATT,MSEP");
                Thread.Sleep(100);
                OnWriteLine("$JATT,CSEP");
                Thread.Sleep(100);
                OnWriteLine("$JATT,ROLL");
                Thread.Sleep(100);
                OnWriteLine("$JATT,EXACT");
                Thread.Sleep(100);
                OnWriteLine("$JATT,NMEAHE");
                Thread.Sleep(100);
                OnWriteLine("$JRAIM");
                Thread.Sleep(100);
            }

            // Each S320 query is prefixed with the same relay wrapper used above, giving lines
            // such as "$JRELAY,PORTC,$JAUTH".
            string sDestinationPort = "$JRELAY,PORTC,";
            if (db.S320)
            {
                OnWriteLine(sDestinationPort + "$JAUTH");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JBUZZER");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$POWERSTATE");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JUTCOFFSET");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JTILT,CALIBRATE");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JTILT,CONFIG");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JBLUETOOTH,NAME");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JBLUETOOTH,PIN");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JBLUETOOTH,MAC");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,VERSION");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,POWER");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,FREQUENCY");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,MODES");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,MODE");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,BASEOUTPUT");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,CHANNELSPACING");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JRADIO,CHANNEL");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$GSM,BASEOUTPUT");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$APNCFG");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$GSMCFG");
                Thread.Sleep(100);
                OnWriteLine(sDestinationPort + "$JSMS,CONFIG");
                Thread.Sleep(100);
            }

        }

        /// <summary>
        /// Rotates the log file. The first call takes the Stop branch, because the caption is
        /// "Stop", and closes and converts the current file. The second takes the Start branch and
        /// opens the next numbered file. The null sender keeps the counter and leaves receiver
        /// output on. If the header check fails in the second call, logging simply stays stopped.
        /// </summary>
        void timerAutoFiles_Tick(object sender, EventArgs e)
        {
            view_buttonLogMessagesClick(null, null);
            view_buttonLogMessagesClick(null, null);
        }

        /// <summary>
        /// Refreshes the grid and rewrites the status label each second. For example, 1 h 2 min 5 s
        /// and 2,621,440 bytes show "01:02:05 - 2.50 MB", since 2,621,440 / 1,048,576 = 2.5. Under
        /// an hour, with 524,288 bytes, it shows "02:05 - 512.00 KB". TimeSpan.Hours runs 0–23, so
        /// whole days are not shown.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
                view.labelLogFileInfo_Text = "";
                System.TimeSpan ts = stopWatch.Elapsed;
                if (ts.Hours > 0)
                {
                    view.labelLogFileInfo_Text += stopWatch.Elapsed.Hours.ToString("00") + ":";
                }
                view.labelLogFileInfo_Text += stopWatch.Elapsed.Minutes.ToString("00") + ":"
                                    + stopWatch.Elapsed.Seconds.ToString("00") + " - ";
                // 1,048,576 bytes (1024 × 1024) is the switch point. Below it the size is in KB
                // with two decimals, at or above it in MB.
                if (writeBytesCount < 1048576) // ie < 1MB
                {
                    view.labelLogFileInfo_Text += ((double)writeBytesCount / (double)1024).ToString("0.00") + " KB";

                }
                else
                {
                    view.labelLogFileInfo_Text += ((double)writeBytesCount / (double)1048576).ToString("0.00") + " MB";
                }

                // Lets other code start or stop CAN logging. It sets db.bCANRx_ToggleAutoLogging
                // and the file name, and the next tick clears the flag before toggling, so each
                // request toggles exactly once. The null sender marks it as an internal call.
                if (db.bIsCANreceiver && db.bCANRx_ToggleAutoLogging)
                {
                    view.textBoxLogFilename_Text = db.sCANRx_AutoStartLoggingFilename;
                    db.bCANRx_ToggleAutoLogging = false;
                    view_buttonLogMessagesClick(null, null);
                }
            }
        }

        /// <summary>
        /// Builds the grid columns and rows, binds them, and starts the one-second refresh. The
        /// rotation timer gets a placeholder interval here, which Start replaces.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();
            timer1.Interval = 1000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // Subscribing after enabling is fine: a Windows Forms timer raises Tick only from the
            // message loop, which cannot run until this handler returns.
            timer1.Tick += new EventHandler(timer1_Tick);

            timerAutoFiles.Interval = 5000;
            timerAutoFiles.Enabled = false;
            timerAutoFiles.Tick += new EventHandler(timerAutoFiles_Tick);
           
        }
        /// <summary>
        /// Flushes and closes any open file, stops both timers, and removes the processor
        /// subscriptions made in the constructor, so later messages no longer reach this presenter.
        /// No Rinex conversion runs on this path.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            if (fileStream != null)
            {
                if (fileStream.CanWrite)
                {
                    fileStream.Flush();
                }
                fileStream.Close();
            }
            db.LoggingData = false;
            TimerEnabled = false;
            timer1.Enabled = false;
            timerAutoFiles.Enabled = false;
            view.SerialConnection.Processor.NewASCIIData -= new CommonCode.NMEADataEventArgs(processor_NewASCIIData);
            view.SerialConnection.Processor.NewBinaryData -= new CommonCode.BinaryDataEventArgs(processor_NewBinaryData);
            view.SerialConnection.Processor.NewCorrectionsData -= new CommonCode.CorrectionDataEventArgs(processor_NewCorrectionsData);
		}
        #endregion
        #region These Handlers Both Allow All Data to be Logged in Either Format
        /// <summary>
        /// Writes a correction frame only when its own type's rate is above zero. Each frame has
        /// one type, so at most one branch writes.
        /// </summary>
        void processor_NewCorrectionsData(object sender, byte[] messageBytes, CommonCode.MessageType msgType)
        {
            if (db.LogMessagesConfig.fCMRRate > 0 && msgType == CommonCode.MessageType.CMR)
            {
                WriteOutBytes(messageBytes);
            }
            else if (db.LogMessagesConfig.fROXRate > 0 && msgType == CommonCode.MessageType.ROX)
            {
                WriteOutBytes(messageBytes);
            }
            else if(db.LogMessagesConfig.fRTCM3Rate > 0 && msgType == CommonCode.MessageType.RTCM3)
            {
                WriteOutBytes(messageBytes);
            }
            else if(db.LogMessagesConfig.fDFXRate > 0 && msgType == CommonCode.MessageType.DFX)
            {
                WriteOutBytes(messageBytes);
            }
        }
        /// <summary>
        /// Filters NMEA-style lines. Standard talker prefixes ($GP, $HE, $GL, $GN, $GA) are checked
        /// against a fixed list, each gated by its rate field. A sentence with one of these
        /// prefixes that is not listed, such as "$GLGGA,", is never written. The bytes use code
        /// page 1252, one byte per character, so characters 128–255 survive unchanged.
        /// </summary>
        void processor_NewASCIIData(object sender, string completeMessage)
        {
            byte[] messageBytes = Encoding.GetEncoding(1252).GetBytes(completeMessage);
            if (completeMessage.StartsWith("$GP")|| completeMessage.StartsWith("$HE")||
                completeMessage.StartsWith("$GL") || completeMessage.StartsWith("$GN") ||
                completeMessage.StartsWith("$GA"))
            {
                if (completeMessage.StartsWith("$GPGGA,") && db.LogMessagesConfig.fGGARate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGLL,") && db.LogMessagesConfig.fGLLRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGNS,") && db.LogMessagesConfig.fGNSRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGRS,") && db.LogMessagesConfig.fGRSRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGSA,") && db.LogMessagesConfig.fGSARate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGST,") && db.LogMessagesConfig.fGSTRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPGSV,") && db.LogMessagesConfig.fGSVRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GAGSV,") && db.LogMessagesConfig.fGAGSVRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPRMC,") && db.LogMessagesConfig.fRMCRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPRRE,") && db.LogMessagesConfig.fRRERate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPVTG,") && db.LogMessagesConfig.fVTGRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPZDA,") && db.LogMessagesConfig.fZDARate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if ((completeMessage.StartsWith("$GPHDT,") || completeMessage.StartsWith("$HEHDT")) && db.LogMessagesConfig.fHDTRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if ((completeMessage.StartsWith("$GPHDM,") || completeMessage.StartsWith("$HEHDM")) && db.LogMessagesConfig.fHDMRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if ((completeMessage.StartsWith("$GPROT,") || completeMessage.StartsWith("$HEROT")) && db.LogMessagesConfig.fROTRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GNGNS,") && db.LogMessagesConfig.fGNGNSRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GNGSA,") && db.LogMessagesConfig.fGNGSARate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GBGSV,") && db.LogMessagesConfig.fGBGSVRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GLGSV,") && db.LogMessagesConfig.fGLGSVRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$GPHEV,") && db.LogMessagesConfig.fHEVRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
            }
            else
            {
                // Handles lines outside those talkers: proprietary sentences gated by rate, and
                // receiver replies starting "$>". Replies starting "$>J", "$>APNCFG" or "$>GSMCFG"
                // are written regardless of any rate, which is how the configuration query answers
                // reach the file.
                if (completeMessage.StartsWith("$RD1,") && db.LogMessagesConfig.fRD1Rate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$PSAT,RAW") && db.LogMessagesConfig.fRAWRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$PSAT,HPR,") && db.LogMessagesConfig.fHPRRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if ((completeMessage.StartsWith("$PSAT,RTKSTAT,") || completeMessage.StartsWith("$>JRTK,")) && db.LogMessagesConfig.fRTKSTATRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$PSAT,ATTSTAT,") && db.LogMessagesConfig.fATTSTATRate > 0)
                {
                    WriteOutBytes(messageBytes);
                }
                else if (completeMessage.StartsWith("$>"))
                {
                    if (completeMessage.StartsWith("$>J")
                        || completeMessage.StartsWith("$>APNCFG")
                        || completeMessage.StartsWith("$>GSMCFG"))
                    {
                        // A reply is skipped only while the db flag for its kind is set. For
                        // example, "$>JRTK,6,…" is dropped while bSupressNextRTK6 is true, but
                        // "$>JRTK,5,…" is still written.
                        if (!(completeMessage.StartsWith("$>JRTK,1,") && (db.bSupressNextRTK1 || db.bSupressNextRTK1Other))
                            && !(completeMessage.StartsWith("$>JRTK,6,") && db.bSupressNextRTK6)
                            && !(completeMessage.StartsWith("$>JRTK,17,") && db.bSupressNextRTK17)
                            && !(completeMessage.StartsWith("$>JRTK,18,") && db.bSupressNextRTK18)
                            && !(completeMessage.StartsWith("$>JGEO,") && db.bSupressNextJGEO)
                            && !(completeMessage.StartsWith("$>JOMS,") && db.bSupressNextJOMS)
                            )
                        {
                            WriteOutBytes(messageBytes);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// A null array is the per-row signal for CAN logging. When ready, one CSV row is built
        /// from current db values and written straight to the file, with no DateTime prefix.
        /// Otherwise the frame is logged as raw $PSAT,RAW text if that rate is on, or by its
        /// message id byte under the matching binary rate. Ids not listed are dropped.
        /// </summary>
        void processor_NewBinaryData(object sender, byte[] messageBytes)
        {
            if (messageBytes == null)
            {
                //This is not really binary, it is code for data feed for CAN port logging
                if (db.bIsCANreceiver && bReadyToWriteCANdata)
                {
                    string tempString = "";
                    //Need date,time
                    if (db.LogCANMessagesConfig.bDateTime)
                    {
                        // If db still holds the same date and time as the previous row, the time
                        // is advanced by one second, and GPSTimeOfWeek by one, so rows do not
                        // repeat a timestamp. Both changes are written back into db.
                        if (db.sDateString + "," + db.sTimeString + "," == sPreviousCANTimeString)
                        {
                            db.GPSTimeOfWeek++;
                            int i_Time_Temp = 0;
                            int iMin_Temp = 0;
                            int iSec_Temp = 0;
                            // If parsing fails, the fields that failed stay 0 and the +1 is not
                            // applied. A time string too short to parse therefore becomes
                            // "000000".
                            try
                            {
                                i_Time_Temp = int.Parse(db.sTimeString.Substring(0, 2));
                                iMin_Temp = int.Parse(db.sTimeString.Substring(2, 2));
                                iSec_Temp = int.Parse(db.sTimeString.Substring(4, 2)) + 1;
                            }
                            catch (Exception)
                            {
                            }
                            // Carries an hhmmss time forward. For example, "235959" gives seconds
                            // 60 → 0 and minutes 60 → 0 (hour 24 → 0), so the result is "000000".
                            // The date string is not changed by the rollover.
                            if (iSec_Temp >= 60)
                            {
                                iSec_Temp = iSec_Temp - 60;
                                iMin_Temp++;
                            }
                            if (iMin_Temp >= 60)
                            {
                                iMin_Temp = iMin_Temp - 60;
                                i_Time_Temp++;
                            }
                            if (i_Time_Temp >= 24)
                            {
                                i_Time_Temp = i_Time_Temp - 24;
                            }
                            db.sTimeString = i_Time_Temp.ToString("00") + iMin_Temp.ToString("00") + iSec_Temp.ToString("00");
                        }
                        tempString += db.sDateString + "," + db.sTimeString + ",";
                        // Records only the "date,time," prefix, which the next row compares
                        // against.
                        sPreviousCANTimeString = tempString;
                    }
                    //position
                    if (db.LogCANMessagesConfig.bPosition)
                    {
                        tempString += db.sLatitude + "," + db.sLongitude + "," + db.sHeight + ",";

                        // Maps the differential mode code to a status digit: NO → 0, AUT → 2, DIF
                        // → 4, FLT → 5, FIX → 6. Any other code leaves the field empty, and only
                        // the comma is written.
                        if (db.DataRxConfig.DiffMode == "NO")
                        {
                            tempString += "0";
                        }
                        else if (db.DataRxConfig.DiffMode == "AUT")
                        {
                            tempString += "2";
                        }
                        else if (db.DataRxConfig.DiffMode == "DIF")
                        {
                            tempString += "4";
                        }
                        else if (db.DataRxConfig.DiffMode == "FLT")
                        {
                            tempString += "5";
                        }
                        else if (db.DataRxConfig.DiffMode == "FIX")
                        {
                            tempString += "6";
                        }
                        tempString += ",";
                    }
                    if (db.LogCANMessagesConfig.bHeading)
                    {
                        tempString += db.DataVectorConfig.Heading + ",";
                        if (db.VA320 || db.VR1010)
                            tempString += db.iMasterSlaveCommonObs + "," + (db.DataVectorConfig.fHeadingStdev).ToString("0.000") + ",";
                    }
                    if (db.LogCANMessagesConfig.bPitch)
                    {
                        tempString += db.DataVectorConfig.Pitch + ",";
                        if (db.VA320 || db.VR1010)
                            tempString += (db.DataVectorConfig.fPitchStdev).ToString("0.000") + ",";
                    }
                    if (db.LogCANMessagesConfig.bRoll)
                    {
                        tempString += db.DataVectorConfig.Roll + ",";
                        if (db.VA320 || db.VR1010)
                            tempString += (db.DataVectorConfig.fRollStdev).ToString("0.000") + ",";
                    }
                    if (db.LogCANMessagesConfig.bSatsUsed)
                    {
                        tempString += db.GNSSUsed + ",";
                    }
                    if (db.LogCANMessagesConfig.bDOPs)
                    {
                        // The DOPs always have two decimals, while values added as plain objects
                        // (Heading, COG, Speed) use their own default string form.
                        tempString += db.HDOP.ToString("0.00") + "," + db.PDOP.ToString("0.00") + "," + db.VDOP.ToString("0.00") + ",";
                    }
                    if (db.LogCANMessagesConfig.bAgeOfDiff)
                    {
                        tempString += db.sAgeOfDiff + ",";
                    }
                    if (db.LogCANMessagesConfig.bReferenceStation)
                    {
                        tempString += db.ReferenceStationID + ",";
                    }

                    if (db.LogCANMessagesConfig.bCOG)
                    {
                        tempString += db.COG + ",";
                    }
                    if (db.LogCANMessagesConfig.bSpeed)
                    {
                        tempString += db.Speed + ",";
                    }
                    if (db.LogCANMessagesConfig.bRateOfTurn)
                    {
                        tempString += db.DataVectorConfig.ROT + ",";
                    }
                    if (db.LogCANMessagesConfig.bNoiseStats)
                    {
                        tempString += db.StdDevResiduals.ToString("0.000") + "," + db.sLatitudeError + "," + db.sLongitudeError + "," + db.sAltitudeError + ",";
                    }

                    if (db.LogCANMessagesConfig.bRadioRSSI)
                    {
                        if (db.VA320 || db.VR1010)
                            tempString += db.iUHFRadioRSSI.ToString() + ",";
                    }
                    if (db.LogCANMessagesConfig.bRadioTemp)
                    {
                        if (db.VA320 || db.VR1010)
                            tempString += db.iTemperature.ToString() + ",";
                    }
                    if (db.LogCANMessagesConfig.bDistanceToBase)
                    {
                        if (db.VA320 || db.VR1010)
                            tempString += db.DistanceToBase.ToString("0.0") + ",";
                    }
                    if (db.LogCANMessagesConfig.bHeave)
                    {
                        if (db.VA320 || db.VR1010)
                            tempString += db.DataVectorConfig.dHeave.ToString("0.000") + ",";
                    }
                    if (db.LogCANMessagesConfig.bSNRReport)
                    {
                        if (db.VA320 || db.VR1010)
                        {
                            if (db.bSystem_L1)
                            {
                                tempString += db.bSats_L1 + "," + db.sGrade_L1 + ",";
                            }
                            if (db.bSystem_L2)
                            {
                                tempString += db.bSats_L2 + "," + db.sGrade_L2 + ",";
                            }
                            if (db.bSystem_L5)
                            {
                                tempString += db.bSats_L5 + "," + db.sGrade_L5 + ",";
                            }
                            if (db.bSystem_G1)
                            {
                                tempString += db.bSats_G1 + "," + db.sGrade_G1 + ",";
                            }
                            if (db.bSystem_G2)
                            {
                                tempString += db.bSats_G2 + "," + db.sGrade_G2 + ",";
                            }
                            if (db.bSystem_B1)
                            {
                                tempString += db.bSats_B1 + "," + db.sGrade_B1 + ",";
                            }
                            if (db.bSystem_B2)
                            {
                                tempString += db.bSats_B2 + "," + db.sGrade_B2 + ",";
                            }
                            if (db.bSystem_B3)
                            {
                                tempString += db.bSats_B3 + "," + db.sGrade_B3 + ",";
                            }
                            if (db.bSystem_E5a)
                            {
                                tempString += db.bSats_E5a + "," + db.sGrade_E5a + ",";
                            }
                            if (db.bSystem_E5b)
                            {
                                tempString += db.bSats_E5b + "," + db.sGrade_E5b + ",";
                            }
                            if (db.bSystem_E5ab)
                            {
                                tempString += db.bSats_E5ab + "," + db.sGrade_E5ab + ",";
                            }
                            if (db.bSystem_E6)
                            {
                                tempString += db.bSats_E6 + "," + db.sGrade_E6 + ",";
                            }
                            if (db.bSystem_E1bc)
                            {
                                tempString += db.bSats_E1bc + "," + db.sGrade_E1bc + ",";
                            }

                            if (db.bSystem_L1)
                            {
                                tempString += db.bSlaveSats_L1 + "," + db.sSlaveGrade_L1 + ",";
                            }
                            if (db.bSystem_L2)
                            {
                                tempString += db.bSlaveSats_L2 + "," + db.sSlaveGrade_L2 + ",";
                            }
                            if (db.bSystem_L5)
                            {
                                tempString += db.bSlaveSats_L5 + "," + db.sSlaveGrade_L5 + ",";
                            }
                            if (db.bSystem_G1)
                            {
                                tempString += db.bSlaveSats_G1 + "," + db.sSlaveGrade_G1 + ",";
                            }
                            if (db.bSystem_G2)
                            {
                                tempString += db.bSlaveSats_G2 + "," + db.sSlaveGrade_G2 + ",";
                            }
                            if (db.bSystem_B1)
                            {
                                tempString += db.bSlaveSats_B1 + "," + db.sSlaveGrade_B1 + ",";
                            }
                            if (db.bSystem_B2)
                            {
                                tempString += db.bSlaveSats_B2 + "," + db.sSlaveGrade_B2 + ",";
                            }
                            if (db.bSystem_B3)
                            {
                                tempString += db.bSlaveSats_B3 + "," + db.sSlaveGrade_B3 + ",";
                            }
                            if (db.bSystem_E5a)
                            {
                                tempString += db.bSlaveSats_E5a + "," + db.sSlaveGrade_E5a + ",";
                            }
                            if (db.bSystem_E5b)
                            {
                                tempString += db.bSlaveSats_E5b + "," + db.sSlaveGrade_E5b + ",";
                            }
                            if (db.bSystem_E5ab)
                            {
                                tempString += db.bSlaveSats_E5ab + "," + db.sSlaveGrade_E5ab + ",";
                            }
                            if (db.bSystem_E6)
                            {
                                tempString += db.bSlaveSats_E6 + "," + db.sSlaveGrade_E6 + ",";
                            }
                            if (db.bSystem_E1bc)
                            {
                                tempString += db.bSlaveSats_E1bc + "," + db.sSlaveGrade_E1bc + ",";
                            }
                        }
                    }
                    // Removes the final comma, so the field count matches the header built in
                    // WriteOutCANLoggingRxConfigCommands.
                    tempString = tempString.TrimEnd(",".ToCharArray()) + "\r\n";
                    byte[] messageBytesToWrite = Encoding.ASCII.GetBytes(tempString);
                    // Writes without the stream checks in WriteOutBytes. The ready flag, cleared
                    // on Stop, is what keeps rows from reaching a closed file.
                    fileStream.Write(messageBytesToWrite, 0, messageBytesToWrite.Length);
                    writeBytesCount += messageBytesToWrite.Length;
                }
                return;
            }

            // Decodes the frame as ASCII only to test its prefix. A frame that is really a
            // $PSAT,RAW text line is written under the RAW rate and does not reach the id switch.
            string sMessage = Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length);
            if (sMessage.StartsWith("$PSAT,RAW") && db.LogMessagesConfig.fRAWRate > 0)
            {
                WriteOutBytes(messageBytes);
                return;
            }

            // Byte 4 selects the rate field. For example, a value of 76 is written only while
            // fBin76Rate is above zero. Ids with no case fall to default and are dropped.
            switch (messageBytes[4]) //message id
            {
                case 1:
                    if (db.LogMessagesConfig.fBin1Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 2:
                    if (db.LogMessagesConfig.fBin2Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 3:
                    if (db.LogMessagesConfig.fBin3Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 16:
                    if (db.LogMessagesConfig.fBin16Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 19:
                    if (db.LogMessagesConfig.fBin19Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 25:
                    if (db.LogMessagesConfig.fBin25Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 30:
                    if (db.LogMessagesConfig.fBin30Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 34:
                    if (db.LogMessagesConfig.fBin34Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 35:
                    if (db.LogMessagesConfig.fBin35Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 36:
                    if (db.LogMessagesConfig.fBin36Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 39:
                    if (db.LogMessagesConfig.fBin39Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 44:
                    if (db.LogMessagesConfig.fBin44Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 45:
                    if (db.LogMessagesConfig.fBin45Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 49:
                    if (db.LogMessagesConfig.fBin49Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 65:
                    if (db.LogMessagesConfig.fBin65Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 66:
                    if (db.LogMessagesConfig.fBin66Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 69:
                    if (db.LogMessagesConfig.fBin69Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 76:
                    if (db.LogMessagesConfig.fBin76Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;

                case 80:
                    if (db.LogMessagesConfig.fBin80Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 89:
                    if (db.LogMessagesConfig.fBin89Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 93:
                    if (db.LogMessagesConfig.fBin93Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 94:
                    if (db.LogMessagesConfig.fBin94Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 95:
                    if (db.LogMessagesConfig.fBin95Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 96:
                    if (db.LogMessagesConfig.fBin96Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 97:
                    if (db.LogMessagesConfig.fBin97Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 98:
                    if (db.LogMessagesConfig.fBin98Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 99:
                    if (db.LogMessagesConfig.fBin99Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 100:
                    if (db.LogMessagesConfig.fBin100Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 122:
                    if (db.LogMessagesConfig.fBin122Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                case 209:
                    if (db.LogMessagesConfig.fBin209Rate > 0)
                    {
                        WriteOutBytes(messageBytes);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Property Control
        /// <summary>
        /// Three columns: parameter name, setting value (right-aligned) and a centered column that
        /// holds the description text added by some rows.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Setting", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Rebuilds the grid for the current receiver type. Each row's editable cell is bound to a
        /// string property, named by the second Items.Add argument, on a config object. The CAN
        /// branch binds YES/NO choices to LogCANMessagesConfig and returns early. The other branch
        /// binds rate choices to LogMessagesConfig.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();

            if (db.bIsCANreceiver)
            {
                // Every CAN row offers only these two choices.
                string[] yesNo = new string[] { "YES", "NO" };

                CustomControls.CustomRow rowDateTime = new CustomControls.CustomRow("Date and Time");
                rowDateTime.Items.Add("Date and Time");
                rowDateTime.Items.Add(db.LogCANMessagesConfig, "sDateTime", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowPosition = new CustomControls.CustomRow("Position");
                rowPosition.Items.Add("Position");
                rowPosition.Items.Add(db.LogCANMessagesConfig, "sPosition", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowCOG = new CustomControls.CustomRow("COG");
                rowCOG.Items.Add("COG");
                rowCOG.Items.Add(db.LogCANMessagesConfig, "sCOG", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowSpeed = new CustomControls.CustomRow("Speed");
                rowSpeed.Items.Add("Speed");
                rowSpeed.Items.Add(db.LogCANMessagesConfig, "sSpeed", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowSatsUsed = new CustomControls.CustomRow("Satellites Used");
                rowSatsUsed.Items.Add("Satellites Used");
                rowSatsUsed.Items.Add(db.LogCANMessagesConfig, "sSatsUsed", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowDOPs = new CustomControls.CustomRow("DOPs");
                rowDOPs.Items.Add("DOPs");
                rowDOPs.Items.Add(db.LogCANMessagesConfig, "sDOPs", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowReferenceStation = new CustomControls.CustomRow("Reference Station ID");
                rowReferenceStation.Items.Add("Reference Station ID");
                rowReferenceStation.Items.Add(db.LogCANMessagesConfig, "sReferenceStation", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowAgeOfDiff = new CustomControls.CustomRow("Age Of Diff");
                rowAgeOfDiff.Items.Add("Age Of Diff");
                rowAgeOfDiff.Items.Add(db.LogCANMessagesConfig, "sAgeOfDiff", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowHeading = new CustomControls.CustomRow("Heading");
                rowHeading.Items.Add("Heading");
                rowHeading.Items.Add(db.LogCANMessagesConfig, "sHeading", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowRateOfTurn = new CustomControls.CustomRow("RateOfTurn");
                rowRateOfTurn.Items.Add("RateOfTurn");
                rowRateOfTurn.Items.Add(db.LogCANMessagesConfig, "sRateOfTurn", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowNoiseStats = new CustomControls.CustomRow("Noise Statistics");
                rowNoiseStats.Items.Add("Noise Statistics");
                rowNoiseStats.Items.Add(db.LogCANMessagesConfig, "sNoiseStats", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowPitch = new CustomControls.CustomRow("Pitch");
                rowPitch.Items.Add("Pitch");
                rowPitch.Items.Add(db.LogCANMessagesConfig, "sPitch", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowRoll = new CustomControls.CustomRow("Roll");
                rowRoll.Items.Add("Roll");
                rowRoll.Items.Add(db.LogCANMessagesConfig, "sRoll", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowRadioRSSI = new CustomControls.CustomRow("RadioRSSI");
                rowRadioRSSI.Items.Add("Radio RSSI");
                rowRadioRSSI.Items.Add(db.LogCANMessagesConfig, "sRadioRSSI", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowRadioTemp = new CustomControls.CustomRow("RadioTemperature");
                rowRadioTemp.Items.Add("Radio Temperature");
                rowRadioTemp.Items.Add(db.LogCANMessagesConfig, "sRadioTemp", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowDistanceToBase = new CustomControls.CustomRow("DistanceToBase");
                rowDistanceToBase.Items.Add("Distance To Base");
                rowDistanceToBase.Items.Add(db.LogCANMessagesConfig, "sDistanceToBase", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowHeave = new CustomControls.CustomRow("Heave");
                rowHeave.Items.Add("Heave");
                rowHeave.Items.Add(db.LogCANMessagesConfig, "sHeave", CustomControls.EditMode.ComboBox, yesNo, true, true);

                CustomControls.CustomRow rowSNRReport = new CustomControls.CustomRow("SNRReport");
                rowSNRReport.Items.Add("SNR Report");
                rowSNRReport.Items.Add(db.LogCANMessagesConfig, "sSNRReport", CustomControls.EditMode.ComboBox, yesNo, true, true);

                // Rows are created in one order but added in this order, which matches the column
                // order of the CSV header and rows.
                view.propertiesControlView1_Rows.Add(rowDateTime);
                view.propertiesControlView1_Rows.Add(rowPosition);
                view.propertiesControlView1_Rows.Add(rowHeading);
                view.propertiesControlView1_Rows.Add(rowPitch);
                view.propertiesControlView1_Rows.Add(rowRoll);
                view.propertiesControlView1_Rows.Add(rowSatsUsed);
                view.propertiesControlView1_Rows.Add(rowDOPs);
                view.propertiesControlView1_Rows.Add(rowAgeOfDiff);
                view.propertiesControlView1_Rows.Add(rowReferenceStation);
                view.propertiesControlView1_Rows.Add(rowCOG);
                view.propertiesControlView1_Rows.Add(rowSpeed);
                view.propertiesControlView1_Rows.Add(rowRateOfTurn);
                view.propertiesControlView1_Rows.Add(rowNoiseStats);
                // The last five rows appear only for the VA320/VR1010 flags, mirroring the columns
                // that only those flags produce.
                if (db.VA320 || db.VR1010)
                {
                    view.propertiesControlView1_Rows.Add(rowRadioRSSI);
                    view.propertiesControlView1_Rows.Add(rowRadioTemp);
                    view.propertiesControlView1_Rows.Add(rowDistanceToBase);
                    view.propertiesControlView1_Rows.Add(rowHeave);
                    view.propertiesControlView1_Rows.Add(rowSNRReport);
                }
                return;
            }

            // The lists offer period-based choices ("10 sec" to "2 sec") and rates up to 20 or 50
            // Hz. Each row's list caps what can be selected for its message. The correction and
            // status rows get only Off or 1 Hz.
            string[] rates20Hz = new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" };
            string[] rates50Hz = new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" };
            string[] ratesOnOff = new string[] { "Off", "1 Hz" };

            CustomControls.CustomRow rowGGA = new CustomControls.CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            rowGGA.Items.Add(db.LogMessagesConfig, "sGGARate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowGLL = new CustomControls.CustomRow("GLL");
            rowGLL.Items.Add("$GPGLL");
            rowGLL.Items.Add(db.LogMessagesConfig, "sGLLRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowGNS = new CustomControls.CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.LogMessagesConfig, "sGNSRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowGRS = new CustomControls.CustomRow("GRS");
            rowGRS.Items.Add("$GPGRS");
            rowGRS.Items.Add(db.LogMessagesConfig, "sGRSRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGSA = new CustomControls.CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.LogMessagesConfig, "sGSARate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGST = new CustomControls.CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.LogMessagesConfig, "sGSTRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGSV = new CustomControls.CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.LogMessagesConfig, "sGSVRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGAGSV = new CustomControls.CustomRow("GAGSV");
            rowGAGSV.Items.Add("$GAGSV");
            rowGAGSV.Items.Add(db.LogMessagesConfig, "sGAGSVRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowRMC = new CustomControls.CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.LogMessagesConfig, "sRMCRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowRRE = new CustomControls.CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.LogMessagesConfig, "sRRERate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowVTG = new CustomControls.CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.LogMessagesConfig, "sVTGRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowZDA = new CustomControls.CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.LogMessagesConfig, "sZDARate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowHDT = new CustomControls.CustomRow("HDT");
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.LogMessagesConfig, "sHDTRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowHDM = new CustomControls.CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.LogMessagesConfig, "sHDMRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowHEV = new CustomControls.CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.LogMessagesConfig, "sHEVRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowROT = new CustomControls.CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.LogMessagesConfig, "sROTRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowHPR = new CustomControls.CustomRow("HPR");
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.LogMessagesConfig, "sHPRRate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);

            CustomControls.CustomRow rowGBGSV = new CustomControls.CustomRow("GBGSV");
            rowGBGSV.Items.Add("$GBGSV");
            rowGBGSV.Items.Add(db.LogMessagesConfig, "sGBGSVRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGLGSV = new CustomControls.CustomRow("GLGSV");
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.LogMessagesConfig, "sGLGSVRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGNGNS = new CustomControls.CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.LogMessagesConfig, "sGNGNSRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowGNGSA = new CustomControls.CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.LogMessagesConfig, "sGNGSARate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin1 = new CustomControls.CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.LogMessagesConfig, "sBin1Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            // A third item fills the description column. Rows without one leave it blank.
            rowBin1.Items.Add("GNSS position message (position and velocity data)");

            CustomControls.CustomRow rowBin2 = new CustomControls.CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.LogMessagesConfig, "sBin2Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin2.Items.Add("GPS DOPs (Dilution of Precision)");

            CustomControls.CustomRow rowBin3 = new CustomControls.CustomRow("Bin3");
            rowBin3.Items.Add("$Bin3");
            rowBin3.Items.Add(db.LogMessagesConfig, "sBin3Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin16 = new CustomControls.CustomRow("Bin16");
            rowBin16.Items.Add("$Bin16");
            rowBin16.Items.Add(db.LogMessagesConfig, "sBin16Rate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);
            rowBin16.Items.Add("Generic GNSS observations");

            CustomControls.CustomRow rowBin19 = new CustomControls.CustomRow("Bin19");
            rowBin19.Items.Add("$Bin19");
            rowBin19.Items.Add(db.LogMessagesConfig, "sBin19Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin25 = new CustomControls.CustomRow("Bin25");
            rowBin25.Items.Add("$Bin25");
            rowBin25.Items.Add(db.LogMessagesConfig, "sBin25Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin25.Items.Add("QZSS ephemeris information");

            CustomControls.CustomRow rowBin30 = new CustomControls.CustomRow("Bin30");
            rowBin30.Items.Add("$Bin30");
            rowBin30.Items.Add(db.LogMessagesConfig, "sBin30Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin34 = new CustomControls.CustomRow("Bin34");
            rowBin34.Items.Add("$Bin34");
            rowBin34.Items.Add(db.LogMessagesConfig, "sBin34Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin35 = new CustomControls.CustomRow("Bin35");
            rowBin35.Items.Add("$Bin35");
            rowBin35.Items.Add(db.LogMessagesConfig, "sBin35Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin35.Items.Add("BeiDou ephemeris information");

            CustomControls.CustomRow rowBin36 = new CustomControls.CustomRow("Bin36");
            rowBin36.Items.Add("$Bin36");
            rowBin36.Items.Add(db.LogMessagesConfig, "sBin36Rate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);
            rowBin36.Items.Add("BeiDou code and carrier phase information (all frequencies)");

            CustomControls.CustomRow rowBin39 = new CustomControls.CustomRow("Bin39");
            rowBin39.Items.Add("$Bin39");
            rowBin39.Items.Add(db.LogMessagesConfig, "sBin39Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin39.Items.Add("BeiDou channels data for SLXMON");

            CustomControls.CustomRow rowBin44 = new CustomControls.CustomRow("Bin44");
            rowBin44.Items.Add("$Bin44");
            rowBin44.Items.Add(db.LogMessagesConfig, "sBin44Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin44.Items.Add("GALILEO time conversion");

            CustomControls.CustomRow rowBin45 = new CustomControls.CustomRow("Bin45");
            rowBin45.Items.Add("$Bin45");
            rowBin45.Items.Add(db.LogMessagesConfig, "sBin45Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin45.Items.Add("GALILEO ephemeris information");

            CustomControls.CustomRow rowBin65 = new CustomControls.CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.LogMessagesConfig, "sBin65Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin65.Items.Add("GLONASS ephemeris information");

            CustomControls.CustomRow rowBin66 = new CustomControls.CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.LogMessagesConfig, "sBin66Rate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);
            rowBin66.Items.Add("GLONASS L1/L2 code and carrier phase information");

            CustomControls.CustomRow rowBin69 = new CustomControls.CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.LogMessagesConfig, "sBin69Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin69.Items.Add("GLONASS L1/L2 diagnostic information");

            CustomControls.CustomRow rowBin76 = new CustomControls.CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.LogMessagesConfig, "sBin76Rate", CustomControls.EditMode.ComboBox, rates50Hz, true, true);
            rowBin76.Items.Add("GPS L1/L2 code and carrier phase information");

            CustomControls.CustomRow rowBin80 = new CustomControls.CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.LogMessagesConfig, "sBin80Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin80.Items.Add("SBAS data frame information");

            CustomControls.CustomRow rowBin89 = new CustomControls.CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.LogMessagesConfig, "sBin89Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin89.Items.Add("SBAS satellite tracking information");

            CustomControls.CustomRow rowBin93 = new CustomControls.CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.LogMessagesConfig, "sBin93Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin93.Items.Add("SBAS ephemeris information");

            CustomControls.CustomRow rowBin94 = new CustomControls.CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.LogMessagesConfig, "sBin94Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin94.Items.Add("Ionospheric and UTC conversion parameters");

            CustomControls.CustomRow rowBin95 = new CustomControls.CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.LogMessagesConfig, "sBin95Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin95.Items.Add("GPS ephemeris information");

            CustomControls.CustomRow rowBin96 = new CustomControls.CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.LogMessagesConfig, "sBin96Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin96.Items.Add("GPS L1 code and carrier phase information");

            CustomControls.CustomRow rowBin97 = new CustomControls.CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.LogMessagesConfig, "sBin97Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin97.Items.Add("Processor statistics");

            CustomControls.CustomRow rowBin98 = new CustomControls.CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.LogMessagesConfig, "sBin98Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin98.Items.Add("GPS satellite and almanac information");

            CustomControls.CustomRow rowBin99 = new CustomControls.CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.LogMessagesConfig, "sBin99Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin99.Items.Add("GPS L1 diagnostic information");

            CustomControls.CustomRow rowBin100 = new CustomControls.CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.LogMessagesConfig, "sBin100Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin100.Items.Add("GPS L2 diagnostic information");

            CustomControls.CustomRow rowBin122 = new CustomControls.CustomRow("Bin122");
            rowBin122.Items.Add("$Bin122");
            rowBin122.Items.Add(db.LogMessagesConfig, "sBin122Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowBin209 = new CustomControls.CustomRow("Bin209");
            rowBin209.Items.Add("$Bin209");
            rowBin209.Items.Add(db.LogMessagesConfig, "sBin209Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);
            rowBin209.Items.Add("SNR and status for all GNSS tracks");

            CustomControls.CustomRow rowCMR = new CustomControls.CustomRow("CMR");
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.LogMessagesConfig, "sCMRRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowDFX = new CustomControls.CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.LogMessagesConfig, "sDFXRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowROX = new CustomControls.CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.LogMessagesConfig, "sROXRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowRTCM = new CustomControls.CustomRow("RTCM");
            rowRTCM.Items.Add("$RTCM");
            rowRTCM.Items.Add(db.LogMessagesConfig, "sRTCM3Rate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowPASHR = new CustomControls.CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.LogMessagesConfig, "sPASHRRate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowPTSS1 = new CustomControls.CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.LogMessagesConfig, "sPTSS1Rate", CustomControls.EditMode.ComboBox, rates20Hz, true, true);

            CustomControls.CustomRow rowRTKSTAT = new CustomControls.CustomRow("RTKSTAT");
            rowRTKSTAT.Items.Add("$PSAT,RTKSTAT");
            rowRTKSTAT.Items.Add(db.LogMessagesConfig, "sRTKSTATRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowATTSTAT = new CustomControls.CustomRow("ATTSTAT");
            rowATTSTAT.Items.Add("$PSAT,ATTSTAT");
            rowATTSTAT.Items.Add(db.LogMessagesConfig, "sATTSTATRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowRAW = new CustomControls.CustomRow("RAW");
            rowRAW.Items.Add("$RAW");
            rowRAW.Items.Add(db.LogMessagesConfig, "sRAWRate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            CustomControls.CustomRow rowRD1 = new CustomControls.CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.LogMessagesConfig, "sRD1Rate", CustomControls.EditMode.ComboBox, ratesOnOff, true, true);

            view.propertiesControlView1_Rows.Add(rowGGA);
            view.propertiesControlView1_Rows.Add(rowGLL);
            view.propertiesControlView1_Rows.Add(rowGNS);
            view.propertiesControlView1_Rows.Add(rowGRS);
            view.propertiesControlView1_Rows.Add(rowGSA);
            view.propertiesControlView1_Rows.Add(rowGST);
            view.propertiesControlView1_Rows.Add(rowGSV);
            // Optional rows are added only when their constellation or receiver flag is set. A
            // hidden row's config value is left as it was and still decides whether that message
            // is written.
            if (db.AuthorizedGalileo)
            {
                view.propertiesControlView1_Rows.Add(rowGAGSV);
            }
            view.propertiesControlView1_Rows.Add(rowRMC);
            view.propertiesControlView1_Rows.Add(rowRRE);
            view.propertiesControlView1_Rows.Add(rowVTG);
            view.propertiesControlView1_Rows.Add(rowZDA);
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                view.propertiesControlView1_Rows.Add(rowGBGSV);
            }
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowGLGSV);
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }
            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);
            view.propertiesControlView1_Rows.Add(rowBin3);
            view.propertiesControlView1_Rows.Add(rowBin16);
            view.propertiesControlView1_Rows.Add(rowBin19);
            view.propertiesControlView1_Rows.Add(rowBin25);
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                view.propertiesControlView1_Rows.Add(rowBin30);
                view.propertiesControlView1_Rows.Add(rowBin34);
                view.propertiesControlView1_Rows.Add(rowBin35);
                view.propertiesControlView1_Rows.Add(rowBin36);
                view.propertiesControlView1_Rows.Add(rowBin39);
            }
            if (db.AuthorizedGalileo)
            {
                view.propertiesControlView1_Rows.Add(rowBin44);
                view.propertiesControlView1_Rows.Add(rowBin45);
            }
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }
            view.propertiesControlView1_Rows.Add(rowBin80);
            view.propertiesControlView1_Rows.Add(rowBin89);
            view.propertiesControlView1_Rows.Add(rowBin93);
            view.propertiesControlView1_Rows.Add(rowBin94);
            view.propertiesControlView1_Rows.Add(rowBin95);
            view.propertiesControlView1_Rows.Add(rowBin96);
            view.propertiesControlView1_Rows.Add(rowBin97);
            view.propertiesControlView1_Rows.Add(rowBin98);
            view.propertiesControlView1_Rows.Add(rowBin99);
            view.propertiesControlView1_Rows.Add(rowBin100);
            view.propertiesControlView1_Rows.Add(rowBin122);
            view.propertiesControlView1_Rows.Add(rowBin209);
            view.propertiesControlView1_Rows.Add(rowCMR);
            view.propertiesControlView1_Rows.Add(rowDFX);
            view.propertiesControlView1_Rows.Add(rowROX);
            view.propertiesControlView1_Rows.Add(rowRTCM);
            view.propertiesControlView1_Rows.Add(rowPASHR);
            view.propertiesControlView1_Rows.Add(rowPTSS1);
            view.propertiesControlView1_Rows.Add(rowRAW);
            view.propertiesControlView1_Rows.Add(rowRD1);
            view.propertiesControlView1_Rows.Add(rowRTKSTAT);
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(rowATTSTAT);
            }
        }
        #endregion
        #region PM3 Specific Methods
        /// <summary>
        /// Sets every message rate back to off by reinitializing the shared config.
        /// </summary>
        private void AllOffClick()
        {
            db.LogMessagesConfig.Initialize(); 
        }

        /// <summary>
        /// Preset for case 2 of the settings combo box. After resetting, the frequency index picks
        /// the rate of the observation messages: 0 → "5 sec", 1 → "1 Hz", 2 → "2 Hz", 3 → "10 Hz",
        /// 4 → "20 Hz". Ephemeris and support messages stay at 1 Hz. For example, index 3 sets GGA,
        /// Bin76 and Bin122, plus authorized Bin36 and Bin66, to "10 Hz".
        /// </summary>
        private void AthenaLog()
        {
            string sFreq = null;
            db.LogMessagesConfig.Initialize();  //resets to all off
            if (view.comboBoxFreq_SelectedIndex == 0)
            {
                sFreq = "5 sec";
            }
            else if (view.comboBoxFreq_SelectedIndex == 1)
            {
                sFreq = "1 Hz";
            }
            else if (view.comboBoxFreq_SelectedIndex == 2)
            {
                sFreq = "2 Hz";
            }
            else if (view.comboBoxFreq_SelectedIndex == 3)
            {
                sFreq = "10 Hz";
            }
            else if (view.comboBoxFreq_SelectedIndex == 4)
            {
                sFreq = "20 Hz";
            }

            // Any index outside 0–4 leaves everything off, because the reset above has already
            // run.
            if (sFreq == null)
                return;

            db.LogMessagesConfig.sGGARate = sFreq;

            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                db.LogMessagesConfig.sBin30Rate = "1 Hz";
                db.LogMessagesConfig.sBin34Rate = "1 Hz";
                db.LogMessagesConfig.sBin35Rate = "1 Hz";
                db.LogMessagesConfig.sBin36Rate = sFreq;
            }
            if (db.AuthorizedGLONASS)
            {
                db.LogMessagesConfig.sBin65Rate = "1 Hz";
                db.LogMessagesConfig.sBin66Rate = sFreq;
            }
            // Unlike the raw-data preset, Bin76 is set without checking the Eclipse flags.
            db.LogMessagesConfig.sBin76Rate = sFreq;

            db.LogMessagesConfig.sBin94Rate = "1 Hz";
            db.LogMessagesConfig.sBin95Rate = "1 Hz";
            db.LogMessagesConfig.sBin80Rate = "1 Hz";
            db.LogMessagesConfig.sRAWRate = "1 Hz";
            db.LogMessagesConfig.sBin97Rate = "1 Hz";

            db.LogMessagesConfig.sBin122Rate = sFreq;
            db.LogMessagesConfig.sRD1Rate = "1 Hz";


        }
        /// <summary>
        /// Demo preset. It turns on demo mode and ticks both checkboxes, so Start writes the
        /// configuration queries and timestamps every line. It then enables a fixed set of 1 Hz
        /// messages, adds constellation-specific ones when authorized, and, for vector receivers,
        /// raises several to 10 Hz.
        /// </summary>
        private void PM3DemoLog()
        {
            DemoLog = true;
            db.LogMessagesConfig.Initialize();  //resets to all off
            view.checkBoxIncludeReceiverConfig_Checked = true;
            view.checkBoxTimestamps_Checked = true;

            db.LogMessagesConfig.sBin1Rate = "1 Hz";
            db.LogMessagesConfig.sBin3Rate = "1 Hz";
            db.LogMessagesConfig.sBin99Rate = "1 Hz";
            db.LogMessagesConfig.sGSTRate = "1 Hz";
            db.LogMessagesConfig.sGSARate = "1 Hz";
            db.LogMessagesConfig.sRD1Rate = "1 Hz";
            db.LogMessagesConfig.sZDARate = "1 Hz";
            db.LogMessagesConfig.sRTKSTATRate = "1 Hz";
            db.LogMessagesConfig.sGNSRate = "1 Hz";
            db.LogMessagesConfig.sBin209Rate = "1 Hz";
            if (db.Eclipse || db.Eclipse2)
            {
                db.LogMessagesConfig.sBin89Rate = "1 Hz";   //sbas info
            }
            if (db.AuthorizedL2)
            {
                db.LogMessagesConfig.sBin100Rate = "1 Hz";
            }
            if (db.AuthorizedGLONASS)
            {
                db.LogMessagesConfig.sBin69Rate = "1 Hz";
            }
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                db.LogMessagesConfig.sBin39Rate = "1 Hz";
            }
            if (db.IsVector)
            {
                // Must come after the 1 Hz assignment above: for vector receivers this later write
                // raises Bin1 to 10 Hz.
                db.LogMessagesConfig.sBin1Rate = "10 Hz";
                db.LogMessagesConfig.sHPRRate = "10 Hz";
                db.LogMessagesConfig.sHEVRate = "10 Hz";
                db.LogMessagesConfig.sROTRate = "10 Hz";
            }
        }

        /// <summary>
        /// Raw-data preset for post-processing: GGA every 5 s plus observation, ephemeris and
        /// ionospheric/UTC messages at 1 Hz. The GPS observation message depends on the receiver
        /// flag: Bin76 for Eclipse or Eclipse2, Bin96 otherwise. GLONASS and BeiDou pairs are added
        /// only when authorized.
        /// </summary>
        private void RawDataClick()
        {
            db.LogMessagesConfig.Initialize();
            //send ascii gga
            db.LogMessagesConfig.sGGARate = "5 sec";
            //send base gps info to log for post processing and future enhancements
            if (db.Eclipse || db.Eclipse2)
            {
                db.LogMessagesConfig.sBin76Rate = "1 Hz";  //gps observation is needed for rinex conversion
            }
            else
            {
                db.LogMessagesConfig.sBin96Rate = "1 Hz";
            }

            if (db.AuthorizedGLONASS)
            {
                db.LogMessagesConfig.sBin65Rate = "1 Hz";  //glonass ephemeris 
                db.LogMessagesConfig.sBin66Rate = "1 Hz";  //glonass observation is needed for rinex conversion
            }
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                db.LogMessagesConfig.sBin35Rate = "1 Hz";  //beidou ephemeris
                db.LogMessagesConfig.sBin36Rate = "1 Hz"; //beidou observation is needed for rinex conversion
            }
            db.LogMessagesConfig.sBin93Rate = "1 Hz"; //needed to translate gps observables
            db.LogMessagesConfig.sBin94Rate = "1 Hz";  //ionospheric and UTC are always needed
            db.LogMessagesConfig.sBin95Rate = "1 Hz"; //needed for decoding gps observables
        }

        #endregion
    }
    #endregion
}
