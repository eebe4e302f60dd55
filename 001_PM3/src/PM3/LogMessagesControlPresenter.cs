/*
 * Records receiver output to a file while a logging session runs, acting as the presenter behind
 * an ILogMessagesControlView. The view's events drive it: Apply fills the shared GPSDatabase rate
 * settings from a preset, the grid built at load lets the user edit each rate, and the Start/Stop
 * button opens or closes the FileStream. While the file is open, the three processor callbacks
 * test each NMEA line, binary block or correction frame against those rates and pass matches to
 * WriteOutBytes. For CAN receivers, a null binary callback instead appends one CSV row built from
 * database values, after a header written at Start.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using System.IO;
using System.Text;
using CustomControls;
using PM3.Properties;

namespace PM3
{
	/// <summary>
	/// Holds one logging session's state. fileStream is open between Start and Stop,
	/// writeBytesCount and stopWatch measure that session, and the flags decide what the callbacks
	/// may write. Every event handler and both timers run through this one instance, so they all
	/// share the same stream and counters. The instance starts receiving data in its constructor,
	/// but the callbacks write nothing until Start opens the file.
	/// </summary>
	public class LogMessagesControlPresenter
	{
		/// <summary>
		/// The view raises the control events and exposes the serial connection. That connection's
		/// processor supplies every message this class may log, and its stream carries the queries
		/// sent to the receiver.
		/// </summary>
		private ILogMessagesControlView view;
		/// <summary>
		/// Gate for timer1_Tick. It is set when the control loads and cleared on dispose, so a tick
		/// that is still queued after disposal changes nothing.
		/// </summary>
		private bool TimerEnabled;
		/// <summary>
		/// True only after WriteOutCANLoggingRxConfigCommands has written the CSV header. The CAN
		/// row writer in processor_NewBinaryData checks it before writing, and Stop clears it
		/// before the stream is closed.
		/// </summary>
		private bool bReadyToWriteCANdata;
		/// <summary>
		/// Opened with FileMode.Create at Start and closed at Stop or on dispose. The field keeps
		/// the closed stream afterwards rather than being set to null, so writers must test
		/// CanWrite as well as null.
		/// </summary>
		private FileStream fileStream;
		/// <summary>
		/// Counts the bytes written in the current session. It is reset at Start, and timer1_Tick
		/// uses it to build the size shown in the status label.
		/// </summary>
		private long writeBytesCount;
		/// <summary>
		/// Copy of the timestamp checkbox, taken at Start. The checkbox is disabled while logging,
		/// so the choice stays fixed for the whole session.
		/// </summary>
		private bool AddTimestampsToLog;
		/// <summary>
		/// Set only by the demo preset; every Apply and every Stop clears it. While it is true,
		/// WriteOutLoggingRxConfigCommands sends $JSHOW a second time.
		/// </summary>
		private bool DemoLog;
		/// <summary>
		/// Shared singleton. It holds both the rate settings edited here and the live receiver
		/// values that the CAN rows and config lines read.
		/// </summary>
		private GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// This is a Windows Forms timer, so its Tick runs on the UI thread together with the
		/// button handlers. view_ControlLoaded sets it to one second and starts it.
		/// </summary>
		private Timer timer1 = new Timer();
		/// <summary>
		/// Its Tick stops and restarts logging. Start replaces it with a fresh instance, created
		/// disabled, each time a session begins.
		/// </summary>
		private Timer timerAutoFiles = new Timer();
		/// <summary>
		/// Date and time prefix of the last CAN row, including the trailing commas. It is compared
		/// with the current db values to see whether the time has moved since the previous row.
		/// </summary>
		private string sPreviousCANTimeString = "";
		/// <summary>
		/// Measures how long the session has run, for the status label. Start resets and starts it,
		/// and Stop stops it.
		/// </summary>
		private System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

		/// <summary>
		/// Subscribes to the view events and to the processor's three data callbacks. From here on
		/// every received message passes through the filters, but nothing reaches disk until Start
		/// opens fileStream, because WriteOutBytes tests the stream first.
		/// </summary>
		public LogMessagesControlPresenter(ILogMessagesControlView View)
		{
			this.view = View;
			this.view.ControlLoaded += new EventHandler(this.view_ControlLoaded);
			this.view.ControlDisposed += new EventHandler(this.view_ControlDisposed);
			this.view.buttonBrowseClick += new EventHandler(this.view_buttonBrowseClick);
			this.view.buttonLogMessagesClick += new EventHandler(this.view_buttonLogMessagesClick);
			this.view.buttonApplyClick += new EventHandler(this.view_buttonApplyClick);
			// When the view has no connection yet, the thread sleeps once for one second before
			// the subscriptions below read SerialConnection.
			if (this.view.SerialConnection == null)
			{
				System.Threading.Thread.Sleep(1000);
			}
			this.view.SerialConnection.Processor.NewASCIIData += new NMEADataEventArgs(this.processor_NewASCIIData);
			this.view.SerialConnection.Processor.NewBinaryData += new BinaryDataEventArgs(this.processor_NewBinaryData);
			this.view.SerialConnection.Processor.NewCorrectionsData += new CorrectionDataEventArgs(this.processor_NewCorrectionsData);
		}

		/// <summary>
		/// Sends one command line to the receiver through the connection stream.
		/// WriteOutLoggingRxConfigCommands uses it for every query it sends.
		/// </summary>
		private void OnWriteLine(string str)
		{
			this.view.SerialConnection.Stream.WriteLine(str);
		}

		/// <summary>
		/// Appends one message to the log only when a session is open. A null or closed stream
		/// turns the call into a no-op, which is how messages that arrive before Start or after
		/// Stop are dropped without error.
		/// </summary>
		private void WriteOutBytes(byte[] byteArray)
		{
			if (this.fileStream != null && this.fileStream.CanWrite)
			{
				// With timestamps on, each message is preceded by a <DateTime>…</DateTime>, field.
				// It uses the local clock, an unpadded hour and hundredths of a second, so hour 3
				// appears as "3:" and hour 13 as "13:".
				if (this.AddTimestampsToLog)
				{
					byte[] valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("<DateTime>" + System.DateTime.Now.ToString("yyyy-MM-dd H:mm:ss.ff") + "</DateTime>,");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				}
				// Only the message length is added to writeBytesCount. The size shown by
				// timer1_Tick therefore leaves out the timestamp prefixes.
				this.fileStream.Write(byteArray, 0, byteArray.Length);
				this.writeBytesCount += (long)byteArray.Length;
			}
		}

		/// <summary>
		/// Applies the preset chosen in the settings combo box by rewriting the rate strings in
		/// db.LogMessagesConfig. It then sets the timestamp checkbox for that preset and refreshes
		/// the grid, so the rows show the new rates.
		/// </summary>
		private void view_buttonApplyClick(object sender, EventArgs e)
		{
			// Cleared first, so that only the demo preset, which sets it again inside PM3DemoLog,
			// leaves it true after Apply.
			this.DemoLog = false;
			switch (this.view.comboBoxSettings_SelectedIndex)
			{
			// Index 0 is the raw-data preset. Timestamps are forced off and the checkbox is
			// locked.
			case 0:
				this.RawDataClick();
				this.view.checkBoxTimestamps_Checked = false;
				this.view.checkBoxTimestamps_Enabled = false;
				break;
			// Index 1 is the demo preset. Timestamps are forced on and locked, the same state
			// PM3DemoLog already sets.
			case 1:
				this.PM3DemoLog();
				this.view.checkBoxTimestamps_Checked = true;
				this.view.checkBoxTimestamps_Enabled = false;
				break;
			case 2:
				// Index 2 needs a frequency to be chosen. With none selected (index -1), nothing
				// changes: neither the rates nor the checkbox.
				if (this.view.comboBoxFreq_SelectedIndex >= 0)
				{
					this.AthenaLog();
					this.view.checkBoxTimestamps_Checked = false;
					this.view.checkBoxTimestamps_Enabled = true;
				}
				break;
			// Index 3 and any other index leave the timestamp checkbox unchecked and editable.
			// Only index 3 also resets every rate.
			case 3:
				this.AllOffClick();
				this.view.checkBoxTimestamps_Checked = false;
				this.view.checkBoxTimestamps_Enabled = true;
				break;
			default:
				this.view.checkBoxTimestamps_Checked = false;
				this.view.checkBoxTimestamps_Enabled = true;
				break;
			}
			// The grid rows read from the config object, so they are refreshed after the preset
			// has changed its values.
			this.view.propertiesControlView1_UpdateRows();
		}

		/// <summary>
		/// Turns every rate off by reinitializing the config. Each of the other presets begins with
		/// the same call, so presets never add to the user's earlier choices.
		/// </summary>
		private void AllOffClick()
		{
			this.db.LogMessagesConfig.Initialize();
		}

		/// <summary>
		/// Builds the preset for the chosen output frequency. GGA, Bin36, Bin66, Bin76 and Bin122
		/// get the chosen rate, and the other listed messages run at 1 Hz.
		/// </summary>
		private void AthenaLog()
		{
			string rate = null;
			this.db.LogMessagesConfig.Initialize();
			// Maps the frequency combo index to a rate string: 0 gives 5 sec, 1 gives 1 Hz, 2
			// gives 2 Hz, 3 gives 10 Hz and 4 gives 20 Hz. For example, index 3 sets GGA, Bin76
			// and Bin122 to 10 Hz, while Bin94 stays at 1 Hz.
			if (this.view.comboBoxFreq_SelectedIndex == 0)
			{
				rate = "5 sec";
			}
			else if (this.view.comboBoxFreq_SelectedIndex == 1)
			{
				rate = "1 Hz";
			}
			else if (this.view.comboBoxFreq_SelectedIndex == 2)
			{
				rate = "2 Hz";
			}
			else if (this.view.comboBoxFreq_SelectedIndex == 3)
			{
				rate = "10 Hz";
			}
			else if (this.view.comboBoxFreq_SelectedIndex == 4)
			{
				rate = "20 Hz";
			}
			// Any other index returns here. Initialize has already run, so the config is left with
			// every rate off.
			if (rate == null)
			{
				return;
			}
			this.db.LogMessagesConfig.sGGARate = rate;
			// BeiDou and GLONASS messages are set only when the receiver is authorized for them.
			// The grid adds those rows under the same conditions.
			if (this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3)
			{
				this.db.LogMessagesConfig.sBin30Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin34Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin35Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin36Rate = rate;
			}
			if (this.db.AuthorizedGLONASS)
			{
				this.db.LogMessagesConfig.sBin65Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin66Rate = rate;
			}
			this.db.LogMessagesConfig.sBin76Rate = rate;
			// These messages stay at 1 Hz whatever frequency was chosen.
			this.db.LogMessagesConfig.sBin94Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin95Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin80Rate = "1 Hz";
			this.db.LogMessagesConfig.sRAWRate = "1 Hz";
			this.db.LogMessagesConfig.sBin97Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin122Rate = rate;
			this.db.LogMessagesConfig.sRD1Rate = "1 Hz";
		}

		/// <summary>
		/// Demo preset. It enables a fixed set of 1 Hz messages plus extra ones for each authorized
		/// feature, and ticks the receiver-config and timestamp checkboxes so the session records
		/// both.
		/// </summary>
		private void PM3DemoLog()
		{
			this.DemoLog = true;
			this.db.LogMessagesConfig.Initialize();
			this.view.checkBoxIncludeReceiverConfig_Checked = true;
			this.view.checkBoxTimestamps_Checked = true;
			this.db.LogMessagesConfig.sBin1Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin3Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin99Rate = "1 Hz";
			this.db.LogMessagesConfig.sGSTRate = "1 Hz";
			this.db.LogMessagesConfig.sGSARate = "1 Hz";
			this.db.LogMessagesConfig.sRD1Rate = "1 Hz";
			this.db.LogMessagesConfig.sZDARate = "1 Hz";
			this.db.LogMessagesConfig.sRTKSTATRate = "1 Hz";
			this.db.LogMessagesConfig.sGNSRate = "1 Hz";
			this.db.LogMessagesConfig.sBin209Rate = "1 Hz";
			// Each conditional message is enabled only for receivers that have the matching model
			// flag or authorization in db.
			if (this.db.Eclipse || this.db.Eclipse2)
			{
				this.db.LogMessagesConfig.sBin89Rate = "1 Hz";
			}
			if (this.db.AuthorizedL2)
			{
				this.db.LogMessagesConfig.sBin100Rate = "1 Hz";
			}
			if (this.db.AuthorizedGLONASS)
			{
				this.db.LogMessagesConfig.sBin69Rate = "1 Hz";
			}
			if (this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3)
			{
				this.db.LogMessagesConfig.sBin39Rate = "1 Hz";
			}
			// Vector receivers raise Bin1 from the 1 Hz set above to 10 Hz and add the heading
			// messages. This block must stay after the earlier Bin1 assignment, or the override is
			// lost.
			if (this.db.IsVector)
			{
				this.db.LogMessagesConfig.sBin1Rate = "10 Hz";
				this.db.LogMessagesConfig.sHPRRate = "10 Hz";
				this.db.LogMessagesConfig.sHEVRate = "10 Hz";
				this.db.LogMessagesConfig.sROTRate = "10 Hz";
			}
		}

		/// <summary>
		/// Raw-data preset: GGA every 5 sec, plus observation and ephemeris messages at 1 Hz.
		/// </summary>
		private void RawDataClick()
		{
			this.db.LogMessagesConfig.Initialize();
			this.db.LogMessagesConfig.sGGARate = "5 sec";
			// Eclipse receivers get Bin76 and all others get Bin96. The grid lists Bin76 only for
			// Eclipse and always lists Bin96, so the chosen message always has a visible row.
			if (this.db.Eclipse || this.db.Eclipse2)
			{
				this.db.LogMessagesConfig.sBin76Rate = "1 Hz";
			}
			else
			{
				this.db.LogMessagesConfig.sBin96Rate = "1 Hz";
			}
			if (this.db.AuthorizedGLONASS)
			{
				this.db.LogMessagesConfig.sBin65Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin66Rate = "1 Hz";
			}
			if (this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3)
			{
				this.db.LogMessagesConfig.sBin35Rate = "1 Hz";
				this.db.LogMessagesConfig.sBin36Rate = "1 Hz";
			}
			// These three are set for every receiver, with no authorization check.
			this.db.LogMessagesConfig.sBin93Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin94Rate = "1 Hz";
			this.db.LogMessagesConfig.sBin95Rate = "1 Hz";
		}

		/// <summary>
		/// Writes a correction frame when the rate for its type is above zero. Presets and the grid
		/// set the s-named rate strings, while this filter reads the f-named values. Each test
		/// returns on a match, so a frame is written at most once, and types other than CMR, ROX,
		/// RTCM3 and DFX are dropped.
		/// </summary>
		private void processor_NewCorrectionsData(object sender, byte[] messageBytes, MessageType msgType)
		{
			if (this.db.LogMessagesConfig.fCMRRate > 0f && msgType == MessageType.CMR)
			{
				this.WriteOutBytes(messageBytes);
				return;
			}
			if (this.db.LogMessagesConfig.fROXRate > 0f && msgType == MessageType.ROX)
			{
				this.WriteOutBytes(messageBytes);
				return;
			}
			if (this.db.LogMessagesConfig.fRTCM3Rate > 0f && msgType == MessageType.RTCM3)
			{
				this.WriteOutBytes(messageBytes);
				return;
			}
			if (this.db.LogMessagesConfig.fDFXRate > 0f && msgType == MessageType.DFX)
			{
				this.WriteOutBytes(messageBytes);
			}
		}

		/// <summary>
		/// Routes each complete ASCII sentence. The text is encoded with code page 1252 and written
		/// when its prefix matches a message whose rate is above zero. At most one branch writes,
		/// since every match returns.
		/// </summary>
		private void processor_NewASCIIData(object sender, string completeMessage)
		{
			byte[] asciiBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(completeMessage);
			// Sentences with these talker prefixes are checked in this block. Anything else, such
			// as $PSAT, $RD1 or the receiver's $> replies, goes to the else branch.
			if (completeMessage.StartsWith("$GP") || completeMessage.StartsWith("$HE") || completeMessage.StartsWith("$GL") || completeMessage.StartsWith("$GN") || completeMessage.StartsWith("$GA"))
			{
				// Most tests include the comma after the sentence name, so a longer name that
				// merely starts the same way does not match.
				if (completeMessage.StartsWith("$GPGGA,") && this.db.LogMessagesConfig.fGGARate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGLL,") && this.db.LogMessagesConfig.fGLLRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGNS,") && this.db.LogMessagesConfig.fGNSRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGRS,") && this.db.LogMessagesConfig.fGRSRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGSA,") && this.db.LogMessagesConfig.fGSARate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGST,") && this.db.LogMessagesConfig.fGSTRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPGSV,") && this.db.LogMessagesConfig.fGSVRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GAGSV,") && this.db.LogMessagesConfig.fGAGSVRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPRMC,") && this.db.LogMessagesConfig.fRMCRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPRRE,") && this.db.LogMessagesConfig.fRRERate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPVTG,") && this.db.LogMessagesConfig.fVTGRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPZDA,") && this.db.LogMessagesConfig.fZDARate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				// Heading sentences are accepted with either the $GP or the $HE talker, so one
				// rate controls both forms. The $HE forms omit the comma from the prefix.
				if ((completeMessage.StartsWith("$GPHDT,") || completeMessage.StartsWith("$HEHDT")) && this.db.LogMessagesConfig.fHDTRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if ((completeMessage.StartsWith("$GPHDM,") || completeMessage.StartsWith("$HEHDM")) && this.db.LogMessagesConfig.fHDMRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if ((completeMessage.StartsWith("$GPROT,") || completeMessage.StartsWith("$HEROT")) && this.db.LogMessagesConfig.fROTRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GNGNS,") && this.db.LogMessagesConfig.fGNGNSRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GNGSA,") && this.db.LogMessagesConfig.fGNGSARate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GBGSV,") && this.db.LogMessagesConfig.fGBGSVRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GLGSV,") && this.db.LogMessagesConfig.fGLGSVRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$GPHEV,") && this.db.LogMessagesConfig.fHEVRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
			}
			else
			{
				// Proprietary sentences follow. These checks run only for text that does not start
				// with any of the talker prefixes above.
				if (completeMessage.StartsWith("$RD1,") && this.db.LogMessagesConfig.fRD1Rate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				// $PSAT,RAW is tested without a trailing comma. The binary path makes the same
				// test, because these sentences can arrive through either callback.
				if (completeMessage.StartsWith("$PSAT,RAW") && this.db.LogMessagesConfig.fRAWRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$PSAT,HPR,") && this.db.LogMessagesConfig.fHPRRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				// A $>JRTK reply is written here whenever the RTKSTAT rate is on, before the
				// suppression flags below are consulted. For example, $>JRTK,1,... is kept even
				// while bSupressNextRTK1 is set.
				if ((completeMessage.StartsWith("$PSAT,RTKSTAT,") || completeMessage.StartsWith("$>JRTK,")) && this.db.LogMessagesConfig.fRTKSTATRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				if (completeMessage.StartsWith("$PSAT,ATTSTAT,") && this.db.LogMessagesConfig.fATTSTATRate > 0f)
				{
					this.WriteOutBytes(asciiBytes);
					return;
				}
				// Writes receiver replies that start with $>J, $>APNCFG or $>GSMCFG, with no rate
				// check at all. A named reply is skipped while its db suppression flag is set:
				// $>JRTK,1 when either RTK1 flag is set, $>JRTK,6, 17 and 18, $>JGEO and $>JOMS.
				// Replies to the queries sent at Start can reach the file through this branch.
				if (completeMessage.StartsWith("$>") && (completeMessage.StartsWith("$>J") || completeMessage.StartsWith("$>APNCFG") || completeMessage.StartsWith("$>GSMCFG")) && (!completeMessage.StartsWith("$>JRTK,1,") || (!this.db.bSupressNextRTK1 && !this.db.bSupressNextRTK1Other)) && (!completeMessage.StartsWith("$>JRTK,6,") || !this.db.bSupressNextRTK6) && (!completeMessage.StartsWith("$>JRTK,17,") || !this.db.bSupressNextRTK17) && (!completeMessage.StartsWith("$>JRTK,18,") || !this.db.bSupressNextRTK18) && (!completeMessage.StartsWith("$>JGEO,") || !this.db.bSupressNextJGEO) && (!completeMessage.StartsWith("$>JOMS,") || !this.db.bSupressNextJOMS))
				{
					this.WriteOutBytes(asciiBytes);
				}
			}
		}

		/// <summary>
		/// Handles binary blocks, and writes one CAN CSV row when called with null. A real block is
		/// first checked for a $PSAT,RAW sentence and then filtered by the message ID in its fifth
		/// byte.
		/// </summary>
		private void processor_NewBinaryData(object sender, byte[] messageBytes)
		{
			// A null array triggers a CAN row. It is ignored for other receivers and before the
			// header exists, and this branch always returns.
			if (messageBytes == null)
			{
				if (this.db.bIsCANreceiver && this.bReadyToWriteCANdata)
				{
					string pgnMessage = "";
					// When the date and time have not changed since the previous row, the row is
					// stamped one second later. That new time is stored back into db, so a run of
					// repeated rows keeps advancing.
					if (this.db.LogCANMessagesConfig.bDateTime)
					{
						if (this.db.sDateString + "," + this.db.sTimeString + "," == this.sPreviousCANTimeString)
						{
							// GPSTimeOfWeek advances by one second before the parse is attempted,
							// so it moves even when the string cannot be rewritten.
							this.db.GPSTimeOfWeek += 1.0;
							int hh = 0;
							int mm = 0;
							int ss = 0;
							bool timeParsed = true;
							try
							{
								// sTimeString is read as hhmmss, and the seconds are incremented
								// before the carries. Example: 235959 gives ss 60, which carries
								// to mm 60, then to hh 24, and ends as 000000; the date string is
								// left unchanged.
								hh = int.Parse(this.db.sTimeString.Substring(0, 2));
								mm = int.Parse(this.db.sTimeString.Substring(2, 2));
								ss = int.Parse(this.db.sTimeString.Substring(4, 2)) + 1;
							}
							catch (Exception)
							{
								// A short or non-numeric time string clears timeParsed, so the
								// carries below still run on whatever parsed but the string is not
								// rewritten.
								timeParsed = false;
							}
							if (ss >= 60)
							{
								ss -= 60;
								mm++;
							}
							if (mm >= 60)
							{
								mm -= 60;
								hh++;
							}
							if (hh >= 24)
							{
								hh -= 24;
							}
							if (timeParsed)
							{
								this.db.sTimeString = hh.ToString("00") + mm.ToString("00") + ss.ToString("00");
							}
						}
						pgnMessage = pgnMessage + this.db.sDateString + "," + this.db.sTimeString + ",";
						// Stores exactly the date and time part, since pgnMessage is still empty
						// before this step.
						this.sPreviousCANTimeString = pgnMessage;
					}
					if (this.db.LogCANMessagesConfig.bPosition)
					{
						pgnMessage = pgnMessage + this.db.sLatitude + "," + this.db.sLongitude + "," + this.db.sHeight + ",";
						// Position status is a number chosen from DiffMode: NO gives 0, AUT 2, DIF
						// 4, FLT 5 and FIX 6. Any other mode leaves the field empty, but its comma
						// is still added below, so later columns keep their place.
						if (this.db.DataRxConfig.DiffMode == "NO")
						{
							pgnMessage += "0";
						}
						else if (this.db.DataRxConfig.DiffMode == "AUT")
						{
							pgnMessage += "2";
						}
						else if (this.db.DataRxConfig.DiffMode == "DIF")
						{
							pgnMessage += "4";
						}
						else if (this.db.DataRxConfig.DiffMode == "FLT")
						{
							pgnMessage += "5";
						}
						else if (this.db.DataRxConfig.DiffMode == "FIX")
						{
							pgnMessage += "6";
						}
						pgnMessage += ",";
					}
					if (this.db.LogCANMessagesConfig.bHeading)
					{
						pgnMessage = pgnMessage + this.db.DataVectorConfig.Heading + ",";
						// VA320 and VR1010 units add common observations and a three-decimal
						// standard deviation after the heading. The header written at Start adds
						// the matching column names under the same test.
						if (this.db.VA320 || this.db.VR1010)
						{
							pgnMessage = pgnMessage + this.db.iMasterSlaveCommonObs + "," + this.db.DataVectorConfig.fHeadingStdev.ToString("0.000") + ",";
						}
					}
					if (this.db.LogCANMessagesConfig.bPitch)
					{
						pgnMessage = pgnMessage + this.db.DataVectorConfig.Pitch + ",";
						if (this.db.VA320 || this.db.VR1010)
						{
							pgnMessage = pgnMessage + this.db.DataVectorConfig.fPitchStdev.ToString("0.000") + ",";
						}
					}
					if (this.db.LogCANMessagesConfig.bRoll)
					{
						pgnMessage = pgnMessage + this.db.DataVectorConfig.Roll + ",";
						if (this.db.VA320 || this.db.VR1010)
						{
							pgnMessage = pgnMessage + this.db.DataVectorConfig.fRollStdev.ToString("0.000") + ",";
						}
					}
					if (this.db.LogCANMessagesConfig.bSatsUsed)
					{
						pgnMessage = pgnMessage + this.db.GNSSUsed + ",";
					}
					if (this.db.LogCANMessagesConfig.bDOPs)
					{
						// DOPs are written with two decimals; for example, an HDOP of 0.8 becomes
						// 0.80.
						pgnMessage = pgnMessage + this.db.HDOP.ToString("0.00") + "," + this.db.PDOP.ToString("0.00") + "," + this.db.VDOP.ToString("0.00") + ",";
					}
					if (this.db.LogCANMessagesConfig.bAgeOfDiff)
					{
						pgnMessage = pgnMessage + this.db.sAgeOfDiff + ",";
					}
					if (this.db.LogCANMessagesConfig.bReferenceStation)
					{
						pgnMessage = pgnMessage + this.db.ReferenceStationID + ",";
					}
					if (this.db.LogCANMessagesConfig.bCOG)
					{
						pgnMessage = pgnMessage + this.db.COG + ",";
					}
					if (this.db.LogCANMessagesConfig.bSpeed)
					{
						pgnMessage = pgnMessage + this.db.Speed + ",";
					}
					if (this.db.LogCANMessagesConfig.bRateOfTurn)
					{
						pgnMessage = pgnMessage + this.db.DataVectorConfig.ROT + ",";
					}
					if (this.db.LogCANMessagesConfig.bNoiseStats)
					{
						pgnMessage = pgnMessage + this.db.StdDevResiduals.ToString("0.000") + "," + this.db.sLatitudeError + "," + this.db.sLongitudeError + "," + this.db.sAltitudeError + ",";
					}
					// Radio, distance, heave and SNR fields are written only for VA320 or VR1010
					// units, in the same order as their header columns.
					if (this.db.LogCANMessagesConfig.bRadioRSSI && (this.db.VA320 || this.db.VR1010))
					{
						pgnMessage = pgnMessage + this.db.iUHFRadioRSSI.ToString() + ",";
					}
					if (this.db.LogCANMessagesConfig.bRadioTemp && (this.db.VA320 || this.db.VR1010))
					{
						pgnMessage = pgnMessage + this.db.iTemperature.ToString() + ",";
					}
					if (this.db.LogCANMessagesConfig.bDistanceToBase && (this.db.VA320 || this.db.VR1010))
					{
						pgnMessage = pgnMessage + this.db.DistanceToBase.ToString("0.0") + ",";
					}
					if (this.db.LogCANMessagesConfig.bHeave && (this.db.VA320 || this.db.VR1010))
					{
						pgnMessage = pgnMessage + this.db.DataVectorConfig.dHeave.ToString("0.000") + ",";
					}
					// The SNR report lists a sats and grade pair for every enabled signal: first
					// the master values, then the slave values. The signal order matches the
					// header's M- and S- columns.
					if (this.db.LogCANMessagesConfig.bSNRReport && (this.db.VA320 || this.db.VR1010))
					{
						if (this.db.bSystem_L1)
						{
							pgnMessage = pgnMessage + this.db.bSats_L1 + "," + this.db.sGrade_L1 + ",";
						}
						if (this.db.bSystem_L2)
						{
							pgnMessage = pgnMessage + this.db.bSats_L2 + "," + this.db.sGrade_L2 + ",";
						}
						if (this.db.bSystem_L5)
						{
							pgnMessage = pgnMessage + this.db.bSats_L5 + "," + this.db.sGrade_L5 + ",";
						}
						if (this.db.bSystem_G1)
						{
							pgnMessage = pgnMessage + this.db.bSats_G1 + "," + this.db.sGrade_G1 + ",";
						}
						if (this.db.bSystem_G2)
						{
							pgnMessage = pgnMessage + this.db.bSats_G2 + "," + this.db.sGrade_G2 + ",";
						}
						if (this.db.bSystem_B1)
						{
							pgnMessage = pgnMessage + this.db.bSats_B1 + "," + this.db.sGrade_B1 + ",";
						}
						if (this.db.bSystem_B2)
						{
							pgnMessage = pgnMessage + this.db.bSats_B2 + "," + this.db.sGrade_B2 + ",";
						}
						if (this.db.bSystem_B3)
						{
							pgnMessage = pgnMessage + this.db.bSats_B3 + "," + this.db.sGrade_B3 + ",";
						}
						if (this.db.bSystem_E5a)
						{
							pgnMessage = pgnMessage + this.db.bSats_E5a + "," + this.db.sGrade_E5a + ",";
						}
						if (this.db.bSystem_E5b)
						{
							pgnMessage = pgnMessage + this.db.bSats_E5b + "," + this.db.sGrade_E5b + ",";
						}
						if (this.db.bSystem_E5ab)
						{
							pgnMessage = pgnMessage + this.db.bSats_E5ab + "," + this.db.sGrade_E5ab + ",";
						}
						if (this.db.bSystem_E6)
						{
							pgnMessage = pgnMessage + this.db.bSats_E6 + "," + this.db.sGrade_E6 + ",";
						}
						if (this.db.bSystem_E1bc)
						{
							pgnMessage = pgnMessage + this.db.bSats_E1bc + "," + this.db.sGrade_E1bc + ",";
						}
						// The slave pairs reuse the master's bSystem flags, so the master and
						// slave parts always contain the same number of pairs.
						if (this.db.bSystem_L1)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_L1 + "," + this.db.sSlaveGrade_L1 + ",";
						}
						if (this.db.bSystem_L2)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_L2 + "," + this.db.sSlaveGrade_L2 + ",";
						}
						if (this.db.bSystem_L5)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_L5 + "," + this.db.sSlaveGrade_L5 + ",";
						}
						if (this.db.bSystem_G1)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_G1 + "," + this.db.sSlaveGrade_G1 + ",";
						}
						if (this.db.bSystem_G2)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_G2 + "," + this.db.sSlaveGrade_G2 + ",";
						}
						if (this.db.bSystem_B1)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_B1 + "," + this.db.sSlaveGrade_B1 + ",";
						}
						if (this.db.bSystem_B2)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_B2 + "," + this.db.sSlaveGrade_B2 + ",";
						}
						if (this.db.bSystem_B3)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_B3 + "," + this.db.sSlaveGrade_B3 + ",";
						}
						if (this.db.bSystem_E5a)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_E5a + "," + this.db.sSlaveGrade_E5a + ",";
						}
						if (this.db.bSystem_E5b)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_E5b + "," + this.db.sSlaveGrade_E5b + ",";
						}
						if (this.db.bSystem_E5ab)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_E5ab + "," + this.db.sSlaveGrade_E5ab + ",";
						}
						if (this.db.bSystem_E6)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_E6 + "," + this.db.sSlaveGrade_E6 + ",";
						}
						if (this.db.bSystem_E1bc)
						{
							pgnMessage = pgnMessage + this.db.bSlaveSats_E1bc + "," + this.db.sSlaveGrade_E1bc + ",";
						}
					}
					// TrimEnd removes every trailing comma, so both the final separator and any
					// empty fields at the end of the row disappear. The row then ends in CRLF.
					pgnMessage = pgnMessage.TrimEnd(",".ToCharArray()) + "\r\n";
					byte[] pgnByteArray = System.Text.Encoding.ASCII.GetBytes(pgnMessage);
					// Writes straight to fileStream without the CanWrite test that WriteOutBytes
					// makes; bReadyToWriteCANdata is the only guard. CAN rows never get the
					// timestamp prefix.
					this.fileStream.Write(pgnByteArray, 0, pgnByteArray.Length);
					this.writeBytesCount += (long)pgnByteArray.Length;
				}
				return;
			}
			// The block is decoded as ASCII only to test whether it is a $PSAT,RAW sentence that
			// arrived on the binary path.
			string binMessage = System.Text.Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length);
			if (binMessage.StartsWith("$PSAT,RAW") && this.db.LogMessagesConfig.fRAWRate > 0f)
			{
				this.WriteOutBytes(messageBytes);
				return;
			}
			float rate;
			// The fifth byte selects the rate field. For example, a block whose byte 4 is 99 is
			// written only when fBin99Rate is above zero, and an ID with no case here returns
			// without writing.
			switch (messageBytes[4])
			{
			case 1:
				rate = this.db.LogMessagesConfig.fBin1Rate;
				break;
			case 2:
				rate = this.db.LogMessagesConfig.fBin2Rate;
				break;
			case 3:
				rate = this.db.LogMessagesConfig.fBin3Rate;
				break;
			case 16:
				rate = this.db.LogMessagesConfig.fBin16Rate;
				break;
			case 19:
				rate = this.db.LogMessagesConfig.fBin19Rate;
				break;
			case 25:
				rate = this.db.LogMessagesConfig.fBin25Rate;
				break;
			case 30:
				rate = this.db.LogMessagesConfig.fBin30Rate;
				break;
			case 34:
				rate = this.db.LogMessagesConfig.fBin34Rate;
				break;
			case 35:
				rate = this.db.LogMessagesConfig.fBin35Rate;
				break;
			case 36:
				rate = this.db.LogMessagesConfig.fBin36Rate;
				break;
			case 39:
				rate = this.db.LogMessagesConfig.fBin39Rate;
				break;
			case 44:
				rate = this.db.LogMessagesConfig.fBin44Rate;
				break;
			case 45:
				rate = this.db.LogMessagesConfig.fBin45Rate;
				break;
			case 49:
				rate = this.db.LogMessagesConfig.fBin49Rate;
				break;
			case 65:
				rate = this.db.LogMessagesConfig.fBin65Rate;
				break;
			case 66:
				rate = this.db.LogMessagesConfig.fBin66Rate;
				break;
			case 69:
				rate = this.db.LogMessagesConfig.fBin69Rate;
				break;
			case 76:
				rate = this.db.LogMessagesConfig.fBin76Rate;
				break;
			case 80:
				rate = this.db.LogMessagesConfig.fBin80Rate;
				break;
			case 89:
				rate = this.db.LogMessagesConfig.fBin89Rate;
				break;
			case 93:
				rate = this.db.LogMessagesConfig.fBin93Rate;
				break;
			case 94:
				rate = this.db.LogMessagesConfig.fBin94Rate;
				break;
			case 95:
				rate = this.db.LogMessagesConfig.fBin95Rate;
				break;
			case 96:
				rate = this.db.LogMessagesConfig.fBin96Rate;
				break;
			case 97:
				rate = this.db.LogMessagesConfig.fBin97Rate;
				break;
			case 98:
				rate = this.db.LogMessagesConfig.fBin98Rate;
				break;
			case 99:
				rate = this.db.LogMessagesConfig.fBin99Rate;
				break;
			case 100:
				rate = this.db.LogMessagesConfig.fBin100Rate;
				break;
			case 122:
				rate = this.db.LogMessagesConfig.fBin122Rate;
				break;
			case 209:
				rate = this.db.LogMessagesConfig.fBin209Rate;
				break;
			default:
				return;
			}
			if (rate > 0f)
			{
				this.WriteOutBytes(messageBytes);
			}
		}

		/// <summary>
		/// Lets the user pick the log path through SaveFileDialogCEView. The local variable named
		/// view hides the field, so the textbox is reached through this.view. A cancelled dialog
		/// leaves the textbox unchanged.
		/// </summary>
		private void view_buttonBrowseClick(object sender, EventArgs e)
		{
			SaveFileDialogCEView view = new SaveFileDialogCEView();
			if (view.ShowDialog() == DialogResult.OK)
			{
				this.view.textBoxLogFilename_Text = view.FileName;
			}
		}

		/// <summary>
		/// Toggles the session, using the button caption as its state. On "Start" it opens the file
		/// and switches the UI to logging; any other caption stops the session. Timer-driven calls
		/// pass a null sender, which sends false to WriteOutLoggingMessages on start and skips
		/// turning messages off on stop.
		/// </summary>
		private void view_buttonLogMessagesClick(object sender, EventArgs e)
		{
			if (this.view.buttonLogMessages_Text == "Start")
			{
				try
				{
					// The button is disabled and the view repainted first, because the steps below
					// run on the UI thread. They include up to several seconds of sleeps in
					// WriteOutLoggingRxConfigCommands.
					this.view.buttonLogMessages_Enabled = false;
					this.view.Update();
					// The auto-file timer is replaced with a new, disabled instance wired to
					// timerAutoFiles_Tick.
					this.timerAutoFiles.Dispose();
					this.timerAutoFiles = new Timer();
					this.timerAutoFiles.Tick += new EventHandler(this.timerAutoFiles_Tick);
					this.timerAutoFiles.Enabled = false;
					this.AddTimestampsToLog = this.view.checkBoxTimestamps_Checked;
					// FileMode.Create replaces any existing file at that path. An invalid or empty
					// path throws, which is handled by the catch below.
					this.fileStream = new FileStream(this.view.textBoxLogFilename_Text, FileMode.Create);
					// Only non-CAN receivers are told to start their output messages. A CAN
					// session gets its data from the null binary callbacks instead.
					if (!this.db.bIsCANreceiver)
					{
						this.view.SerialConnection.Configurator.WriteOutLoggingMessages(!(sender == null));
					}
					// The counters restart only after the file has opened, so a failed open keeps
					// the previous session's figures.
					this.writeBytesCount = 0L;
					this.stopWatch.Reset();
					this.stopWatch.Start();
					this.view.pictureBoxLogging_Image = Resources.green_indicator;
					// LoggingData and JshowMessagesUpdateEnabled are shared flags in db; Stop sets
					// LoggingData back to false.
					this.db.LoggingData = true;
					this.db.JshowMessagesUpdateEnabled = false;
					// Records the receiver configuration at the top of the file. For CAN receivers
					// the config lines and CSV header are written directly; otherwise queries are
					// sent, and their replies come back through processor_NewASCIIData. CAN rows
					// start only once that header exists, so a CAN session with this checkbox
					// cleared records no rows.
					if (this.view.checkBoxIncludeReceiverConfig_Checked)
					{
						if (this.db.bIsCANreceiver)
						{
							this.WriteOutCANLoggingRxConfigCommands();
						}
						else
						{
							this.WriteOutLoggingRxConfigCommands();
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure is shown in a message box. If the file never opened, the button
					// is restored and the session stays stopped; if it did open, a later failure
					// still falls through to the logging UI state.
					MessageBox.Show(ex.Message, "LogMessagesControlPresenter Error");
					if (this.fileStream == null || !this.fileStream.CanWrite)
					{
						this.view.buttonLogMessages_Enabled = true;
						this.view.Update();
						return;
					}
				}
				// Locks the path, preset and grid controls while logging, so the file and the
				// rates cannot change mid-session.
				this.view.buttonLogMessages_Text = "Stop";
				this.view.buttonLogMessages_Enabled = true;
				this.view.textBoxLogFilename_Enabled = false;
				this.view.buttonBrowse_Enabled = false;
				this.view.checkBoxIncludeReceiverConfig_Enabled = false;
				this.view.checkBoxTimestamps_Enabled = false;
				this.view.comboBoxSettings_Enabled = false;
				this.view.buttonApply_Enabled = false;
				this.view.propertiesControlView1_Enabled = false;
				this.view.Update();
				return;
			}
			// Stop path. The CAN flag is cleared before the stream closes, so the row writer is
			// shut off first; DemoLog is reset as well.
			this.bReadyToWriteCANdata = false;
			this.DemoLog = false;
			this.view.buttonLogMessages_Enabled = false;
			this.view.Update();
			if (this.fileStream != null)
			{
				// Buffered data is flushed before closing. The stream reference stays set, and its
				// CanWrite then reads false.
				if (this.fileStream.CanWrite)
				{
					this.fileStream.Flush();
				}
				this.fileStream.Close();
			}
			this.db.LoggingData = false;
			this.stopWatch.Stop();
			this.view.pictureBoxLogging_Image = Resources.grey_indicator;
			this.view.buttonLogMessages_Text = "Start";
			// Only a user click (non-null sender) turns off the receiver's logging messages. A
			// timer-driven stop leaves them running, so an immediate restart continues with the
			// same output.
			if (sender != null)
			{
				this.view.SerialConnection.Configurator.TurnOffLoggingMessages();
			}
			this.view.buttonLogMessages_Enabled = true;
			this.view.textBoxLogFilename_Enabled = true;
			this.view.buttonBrowse_Enabled = true;
			this.view.checkBoxIncludeReceiverConfig_Enabled = true;
			this.view.checkBoxTimestamps_Enabled = true;
			this.view.comboBoxSettings_Enabled = true;
			this.view.buttonApply_Enabled = true;
			this.view.propertiesControlView1_Enabled = true;
			this.view.Update();
			// The auto-file timer is disabled on every stop, including the stop half of its own
			// tick.
			this.timerAutoFiles.Enabled = false;
		}

		/// <summary>
		/// Writes a snapshot of the receiver configuration from db as $&gt;-prefixed lines, then a
		/// blank line and the CSV header for CAN rows, counting every byte. Nothing is sent to the
		/// receiver; every value is read from db as it is at Start. With no stream it does nothing
		/// and leaves bReadyToWriteCANdata unset.
		/// </summary>
		private void WriteOutCANLoggingRxConfigCommands()
		{
			if (this.fileStream != null)
			{
				byte[] valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JVERSION," + this.db.ControlVersion + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JI," + this.db.SerialNumber + "," + this.db.FleetNumber + "," + this.db.HardwareVersion + "," + this.db.ProductionDateCode + ",,," + this.db.InUseAppFWVersion + "," + this.db.DSPVersion + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				// The JAPP line gives the in-use application number followed by the other one.
				// Number 1 produces 1,2; any other number n produces n,1, so 2 gives 2,1.
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JAPP," + this.db.InUseApplicationName + "," + this.db.OtherApplicationName + "," + this.db.iInUseApplicationNumber.ToString() + "," + ((this.db.iInUseApplicationNumber == 1) ? "2" : "1") + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JT," + this.db.ReceiverEngine + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JSYSVER," + this.db.Sysver + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JK," + this.db.RxSubscriptionValue + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,MCODE," + this.db.sN2Kmcode + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,PCODE," + this.db.sN2Kpcode + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,LOAD," + this.db.sN2Kload + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,CERT," + this.db.sN2Kcert + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,ADDRESS," + this.db.sN2Kaddress + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JN2KSETUP,VERSION," + this.db.sN2Kversion + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				// The differential and mode lines come from db.DataRxConfig and helper strings on
				// db, exactly as held at Start.
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JDIFF," + this.db.DataRxConfig.DiffSource + "," + this.db.DataRxConfig.DiffType + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JDIFF,INCLUDE" + this.db.GetDiffIncludeString() + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JMODES" + this.db.GetModesString() + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JSBASPRN," + this.db.DataRxConfig.SBASPRNS + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JMASK," + this.db.DataRxConfig.iMaskAngle.ToString() + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JPPS,FREQ" + this.db.DataRxConfig.fPPSFreq.ToString() + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JPPS,WIDTH" + this.db.DataRxConfig.fPPSWidth.ToString() + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,TILTAID," + this.db.DataVectorConfig.TiltAid + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,HBIAS," + this.db.DataVectorConfig.HBias + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,PBIAS," + this.db.DataVectorConfig.PBias + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,GYROAID," + this.db.DataVectorConfig.GyroAid + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,MOVEBASE," + this.db.DataVectorConfig.MoveBase + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,HIGHMP," + this.db.DataVectorConfig.HIGHMP + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,MSEP," + this.db.DataVectorConfig.MSEP + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,CSEP," + this.db.DataVectorConfig.CSEP + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,HTAU," + this.db.DataVectorConfig.HTAU + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,HRTAU," + this.db.DataVectorConfig.HRTAU + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,COGTAU," + this.db.DataVectorConfig.COGTAU + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,SPDTAU," + this.db.DataVectorConfig.SPDTAU + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,NEGTILT," + this.db.DataVectorConfig.NegativeTilt + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,FLIPBRD," + this.db.DataVectorConfig.FlipBoard + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,LEVEL," + this.db.DataVectorConfig.Level + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JRAIM," + this.db.DataVectorConfig.RAIMHPR + "," + this.db.DataVectorConfig.RAIMProbHPR + "," + this.db.DataVectorConfig.RAIMProbFalse + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JAGE," + this.db.DataRxConfig.MaxDiffAge + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JNP," + this.db.DataRxConfig.Decimals + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JSMOOTH," + this.db.DataRxConfig.SmoothingTime + "\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				// Radio, antenna and extra attitude lines are written only for VA320 or VR1010
				// units. These are the same units whose rows carry the radio fields.
				if (this.db.VA320 || this.db.VR1010)
				{
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,VERSION," + this.db.sUHFRadioVersion + "," + this.db.sUHFRadioSerialNumber + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,FREQUENCY," + this.db.dUHFRadioFrequency.ToString("0.000000") + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JRADIO,MODE," + this.db.sUHFRadioMode + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					// Antenna selection is written as INTERNAL or EXTERNAL. On the next line,
					// MasterSNR true is written as 0 and false as 1.
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>MASTERANTENNA," + (this.db.bInternalMasterAntennaSelect ? "INTERNAL" : "EXTERNAL") + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JWCONFIG,12," + (this.db.DataVectorConfig.MasterSNR ? "0" : "1") + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JFREQ," + this.db.RxLBandFreq.ToString("0.0") + "," + this.db.RxLBandBaud.ToString() + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JLIMIT," + this.db.DataRxConfig.Limit + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JAIR," + this.db.DataRxConfig.AirMode + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,EXACT," + this.db.DataVectorConfig.Exact + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,PTAU," + this.db.DataVectorConfig.PTAU + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
					valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("$>JATT,ROLL," + this.db.DataVectorConfig.RollConfig + "\r\n");
					this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
					this.writeBytesCount += (long)valueAsciiBytes.Length;
				}
				// A blank line separates the configuration block from the CSV header.
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes("\r\n");
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				// Builds the header in the same field order as the row builder in
				// processor_NewBinaryData. Changing one order without the other misaligns every
				// column.
				string value = "";
				if (this.db.LogCANMessagesConfig.bDateTime)
				{
					value += "Date,Time";
					// The time column label follows the registry clock setting: index 0 gives
					// local, 1 gives UTC and anything else GPS. With UTC, for example, the header
					// starts with Date,Time(UTC).
					switch (PocketMaxRegistryHandler.Instance.ClockTypeIndex)
					{
					case 0:
						value += "(local),";
						break;
					case 1:
						value += "(UTC),";
						break;
					default:
						value += "(GPS),";
						break;
					}
				}
				if (this.db.LogCANMessagesConfig.bPosition)
				{
					value += "Latitude,Longitude,Height,Position Status,";
				}
				if (this.db.LogCANMessagesConfig.bHeading)
				{
					value += "Heading,";
					if (this.db.VA320 || this.db.VR1010)
					{
						value += "Common Obs,Heading StdDev,";
					}
				}
				if (this.db.LogCANMessagesConfig.bPitch)
				{
					value += "Pitch,";
					if (this.db.VA320 || this.db.VR1010)
					{
						value += "Pitch StdDev,";
					}
				}
				if (this.db.LogCANMessagesConfig.bRoll)
				{
					value += "Roll,";
					if (this.db.VA320 || this.db.VR1010)
					{
						value += "Roll StdDev,";
					}
				}
				if (this.db.LogCANMessagesConfig.bSatsUsed)
				{
					value += "Sats Used,";
				}
				if (this.db.LogCANMessagesConfig.bDOPs)
				{
					value += "HDOP,PDOP,VDOP,";
				}
				if (this.db.LogCANMessagesConfig.bAgeOfDiff)
				{
					value += "Diff Age,";
				}
				if (this.db.LogCANMessagesConfig.bReferenceStation)
				{
					value += "Ref ID,";
				}
				if (this.db.LogCANMessagesConfig.bCOG)
				{
					value += "COG,";
				}
				if (this.db.LogCANMessagesConfig.bSpeed)
				{
					value += "Speed,";
				}
				if (this.db.LogCANMessagesConfig.bRateOfTurn)
				{
					value += "ROT,";
				}
				if (this.db.LogCANMessagesConfig.bNoiseStats)
				{
					value += "StdResids,SigmaLat,SigmaLon,SigmaAlt,";
				}
				if (this.db.LogCANMessagesConfig.bRadioRSSI && (this.db.VA320 || this.db.VR1010))
				{
					value += "RSSI,";
				}
				if (this.db.LogCANMessagesConfig.bRadioTemp && (this.db.VA320 || this.db.VR1010))
				{
					value += "Temperature,";
				}
				if (this.db.LogCANMessagesConfig.bDistanceToBase && (this.db.VA320 || this.db.VR1010))
				{
					value += "Distance To Base,";
				}
				if (this.db.LogCANMessagesConfig.bHeave && (this.db.VA320 || this.db.VR1010))
				{
					value += "Heave,";
				}
				// SNR columns use M- for master and S- for slave, one sats/grade pair per enabled
				// signal, matching the pairs in each row.
				if (this.db.LogCANMessagesConfig.bSNRReport && (this.db.VA320 || this.db.VR1010))
				{
					if (this.db.bSystem_L1)
					{
						value += "M-L1 sats,M-L1 grade,";
					}
					if (this.db.bSystem_L2)
					{
						value += "M-L2 sats,M-L2 grade,";
					}
					if (this.db.bSystem_L5)
					{
						value += "M-L5 sats,M-L5 grade,";
					}
					if (this.db.bSystem_G1)
					{
						value += "M-G1 sats,M-G1 grade,";
					}
					if (this.db.bSystem_G2)
					{
						value += "M-G2 sats,M-G2 grade,";
					}
					if (this.db.bSystem_B1)
					{
						value += "M-B1 sats,M-B1 grade,";
					}
					if (this.db.bSystem_B2)
					{
						value += "M-B2 sats,M-B2 grade,";
					}
					if (this.db.bSystem_B3)
					{
						value += "M-B3 sats,M-B3 grade,";
					}
					if (this.db.bSystem_E5a)
					{
						value += "M-E5a sats,M-E5a grade,";
					}
					if (this.db.bSystem_E5b)
					{
						value += "M-E5b sats,M-E5b grade,";
					}
					if (this.db.bSystem_E5ab)
					{
						value += "M-E5ab sats,M-E5ab grade,";
					}
					if (this.db.bSystem_E6)
					{
						value += "M-E6 sats,M-E6 grade,";
					}
					if (this.db.bSystem_E1bc)
					{
						value += "M-E1bc sats,M-E1bc grade,";
					}
					if (this.db.bSystem_L1)
					{
						value += "S-L1 sats,S-L1 grade,";
					}
					if (this.db.bSystem_L2)
					{
						value += "S-L2 sats,S-L2 grade,";
					}
					if (this.db.bSystem_L5)
					{
						value += "S-L5 sats,S-L5 grade,";
					}
					if (this.db.bSystem_G1)
					{
						value += "S-G1 sats,S-G1 grade,";
					}
					if (this.db.bSystem_G2)
					{
						value += "S-G2 sats,S-G2 grade,";
					}
					if (this.db.bSystem_B1)
					{
						value += "S-B1 sats,S-B1 grade,";
					}
					if (this.db.bSystem_B2)
					{
						value += "S-B2 sats,S-B2 grade,";
					}
					if (this.db.bSystem_B3)
					{
						value += "S-B3 sats,S-B3 grade,";
					}
					if (this.db.bSystem_E5a)
					{
						value += "S-E5a sats,S-E5a grade,";
					}
					if (this.db.bSystem_E5b)
					{
						value += "S-E5b sats,S-E5b grade,";
					}
					if (this.db.bSystem_E5ab)
					{
						value += "S-E5ab sats,S-E5ab grade,";
					}
					if (this.db.bSystem_E6)
					{
						value += "S-E6 sats,S-E6 grade,";
					}
					if (this.db.bSystem_E1bc)
					{
						value += "S-E1bc sats,S-E1bc grade,";
					}
				}
				// Trailing commas are trimmed and CRLF is added. Only after this header is written
				// does the flag let CAN rows follow.
				value = value.TrimEnd(",".ToCharArray()) + "\r\n";
				valueAsciiBytes = System.Text.Encoding.ASCII.GetBytes(value);
				this.fileStream.Write(valueAsciiBytes, 0, valueAsciiBytes.Length);
				this.writeBytesCount += (long)valueAsciiBytes.Length;
				this.bReadyToWriteCANdata = true;
			}
		}

		/// <summary>
		/// Sends the receiver a series of query commands, each followed by a 100 ms sleep on the
		/// calling thread. The base set is 15 commands, about 1.5 s. Demo mode adds 1, JVERSION
		/// support adds 1 (plus 5 for Vector), the Vector block adds 13 and S320 adds 21, for up to
		/// 56 commands or about 5.6 s.
		/// </summary>
		private void WriteOutLoggingRxConfigCommands()
		{
			this.OnWriteLine("$JSHOW");
			System.Threading.Thread.Sleep(100);
			// In demo mode $JSHOW is sent twice.
			if (this.DemoLog)
			{
				this.OnWriteLine("$JSHOW");
				System.Threading.Thread.Sleep(100);
			}
			this.OnWriteLine("$JI");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JK");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JT");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JAPP");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JNMEA,GGAALLGNSS");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JLIM,PDOP");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JHTYPE,SHOW");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JDIFFX,INCLUDE");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JDIFFX,EXCLUDE");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JRTCM3,INCLUDE");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JSIGNAL,INCLUDE");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JSIGNAL,EXCLUDE");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JPPS,FREQ");
			System.Threading.Thread.Sleep(100);
			this.OnWriteLine("$JPPS,WIDTH");
			System.Threading.Thread.Sleep(100);
			// Relayed queries go out through port C. They need JVERSION support, and the N2K setup
			// queries also need a Vector receiver.
			if (this.db.RxKnowsJVERSION)
			{
				this.OnWriteLine("$JRELAY,PORTC,$JVERSION");
				System.Threading.Thread.Sleep(100);
				if (this.db.IsVector)
				{
					this.OnWriteLine("$JRELAY,PORTC,$JQUERYMODE");
					System.Threading.Thread.Sleep(100);
					this.OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MCODE");
					System.Threading.Thread.Sleep(100);
					this.OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,PCODE");
					System.Threading.Thread.Sleep(100);
					this.OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,MODEL");
					System.Threading.Thread.Sleep(100);
					this.OnWriteLine("$JRELAY,PORTC,$JN2KSETUP,VERSION");
					System.Threading.Thread.Sleep(100);
				}
			}
			// Attitude queries are sent only to Vector receivers, which are also the only ones
			// shown the heading rows.
			if (this.db.IsVector)
			{
				this.OnWriteLine("$JATT,SUMMARY");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,GYROAID");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,TILTAID");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,NEGTILT");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,FLIPBRD");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,LEVEL");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,HIGHMP");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,MSEP");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,CSEP");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,ROLL");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,EXACT");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JATT,NMEAHE");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine("$JRAIM");
				System.Threading.Thread.Sleep(100);
			}
			// S320 units get their settings queries relayed through port C using this prefix.
			string preface = "$JRELAY,PORTC,";
			if (this.db.S320)
			{
				this.OnWriteLine(preface + "$JAUTH");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JBUZZER");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$POWERSTATE");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JUTCOFFSET");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JTILT,CALIBRATE");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JTILT,CONFIG");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JBLUETOOTH,NAME");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JBLUETOOTH,PIN");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JBLUETOOTH,MAC");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,VERSION");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,POWER");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,FREQUENCY");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,MODES");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,MODE");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,BASEOUTPUT");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,CHANNELSPACING");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JRADIO,CHANNEL");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$GSM,BASEOUTPUT");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$APNCFG");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$GSMCFG");
				System.Threading.Thread.Sleep(100);
				this.OnWriteLine(preface + "$JSMS,CONFIG");
				System.Threading.Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Stops and immediately restarts the session with a null sender. The restart reopens the
		/// same path with FileMode.Create, so earlier content at that path is replaced. The restart
		/// also swaps in a new, disabled auto-file timer.
		/// </summary>
		private void timerAutoFiles_Tick(object sender, EventArgs e)
		{
			this.view_buttonLogMessagesClick(null, null);
			this.view_buttonLogMessagesClick(null, null);
		}

		/// <summary>
		/// Runs every second once the control has loaded. It refreshes the grid and rebuilds the
		/// status label from the elapsed time and the bytes written.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this.TimerEnabled)
			{
				this.view.propertiesControlView1_UpdateRows();
				this.view.labelLogFileInfo_Text = "";
				// Hours appear only once an hour has passed: 125 s shows 02:05, while 3725 s shows
				// 01:02:05.
				if (this.stopWatch.Elapsed.Hours > 0)
				{
					this.view.labelLogFileInfo_Text += this.stopWatch.Elapsed.Hours.ToString("00") + ":";
				}
				this.view.labelLogFileInfo_Text += this.stopWatch.Elapsed.Minutes.ToString("00") + ":" + this.stopWatch.Elapsed.Seconds.ToString("00") + " - ";
				// Below 1 MiB the size is shown in KB, otherwise in MB. For example, 1536 bytes
				// shows 1.50 KB and 2097152 bytes shows 2.00 MB.
				if (this.writeBytesCount < 1048576L)
				{
					this.view.labelLogFileInfo_Text += ((double)this.writeBytesCount / 1024.0).ToString("0.00") + " KB";
				}
				else
				{
					this.view.labelLogFileInfo_Text += ((double)this.writeBytesCount / 1048576.0).ToString("0.00") + " MB";
				}
				// For CAN receivers, a set db.bCANRx_ToggleAutoLogging requests a toggle. The
				// filename is taken from db and the request is cleared, then the click handler
				// starts or stops according to the current caption.
				if (this.db.bIsCANreceiver && this.db.bCANRx_ToggleAutoLogging)
				{
					this.view.textBoxLogFilename_Text = this.db.sCANRx_AutoStartLoggingFilename;
					this.db.bCANRx_ToggleAutoLogging = false;
					this.view_buttonLogMessagesClick(null, null);
				}
			}
		}

		/// <summary>
		/// Builds the grid columns and rows, binds the grid, then starts timer1. The auto-file
		/// timer is wired here but left disabled.
		/// </summary>
		private void view_ControlLoaded(object sender, EventArgs e)
		{
			this.AddColumnsToPropertyControl();
			this.AddRowsToPropertyControl();
			this.view.propertiesControlView1_Bind();
			this.timer1.Interval = 1000;
			this.timer1.Enabled = true;
			this.TimerEnabled = true;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.timerAutoFiles.Interval = 5000;
			this.timerAutoFiles.Enabled = false;
			this.timerAutoFiles.Tick += new EventHandler(this.timerAutoFiles_Tick);
		}

		/// <summary>
		/// Closes any open session's file, stops and releases timer1, and detaches the three
		/// processor callbacks. Removing with a new delegate works because delegates compare equal
		/// by target and method. The receiver's message output is not turned off here.
		/// </summary>
		private void view_ControlDisposed(object sender, EventArgs e)
		{
			if (this.fileStream != null)
			{
				if (this.fileStream.CanWrite)
				{
					this.fileStream.Flush();
				}
				this.fileStream.Close();
			}
			this.db.LoggingData = false;
			this.TimerEnabled = false;
			this.timer1.Enabled = false;
			this.timer1.Tick -= new EventHandler(this.timer1_Tick);
			this.timer1.Dispose();
			this.view.SerialConnection.Processor.NewASCIIData -= new NMEADataEventArgs(this.processor_NewASCIIData);
			this.view.SerialConnection.Processor.NewBinaryData -= new BinaryDataEventArgs(this.processor_NewBinaryData);
			this.view.SerialConnection.Processor.NewCorrectionsData -= new CorrectionDataEventArgs(this.processor_NewCorrectionsData);
		}

		/// <summary>
		/// Three columns: the parameter name, the editable setting, and a last column that holds
		/// the description added as a third item on some rows.
		/// </summary>
		private void AddColumnsToPropertyControl()
		{
			this.view.propertiesControlView1_Columns.Clear();
			this.view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
			this.view.propertiesControlView1_Columns.Add("ValueColumn", "Setting", -2, HorizontalAlignment.Right);
			this.view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
		}

		/// <summary>
		/// Fills the grid with one editable row per setting. Each row binds a named string property
		/// of a db config object to a fixed list of choices, so an edit changes the shared config
		/// object directly.
		/// </summary>
		private void AddRowsToPropertyControl()
		{
			this.view.propertiesControlView1_Rows.Clear();
			// CAN receivers get YES/NO rows for the fields of the CSV row builder. Other receivers
			// get one rate row per message type.
			if (this.db.bIsCANreceiver)
			{
				CustomRow dateTimeMessageRow = new CustomRow("Date and Time");
				dateTimeMessageRow.Items.Add("Date and Time");
				dateTimeMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sDateTime", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow positionMessageRow = new CustomRow("Position");
				positionMessageRow.Items.Add("Position");
				positionMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sPosition", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow COGMessageRow = new CustomRow("COG");
				COGMessageRow.Items.Add("COG");
				COGMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sCOG", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow SpeedMessageRow = new CustomRow("Speed");
				SpeedMessageRow.Items.Add("Speed");
				SpeedMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sSpeed", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow SatsUsedMessageRow = new CustomRow("Satellites Used");
				SatsUsedMessageRow.Items.Add("Satellites Used");
				SatsUsedMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sSatsUsed", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow DOPsMessageRow = new CustomRow("DOPs");
				DOPsMessageRow.Items.Add("DOPs");
				DOPsMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sDOPs", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow RefStationMessageRow = new CustomRow("Reference Station ID");
				RefStationMessageRow.Items.Add("Reference Station ID");
				RefStationMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sReferenceStation", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow AgeOfDiffMessageRow = new CustomRow("Age Of Diff");
				AgeOfDiffMessageRow.Items.Add("Age Of Diff");
				AgeOfDiffMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sAgeOfDiff", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow HeadingMessageRow = new CustomRow("Heading");
				HeadingMessageRow.Items.Add("Heading");
				HeadingMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sHeading", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow RateOfTurnMessageRow = new CustomRow("RateOfTurn");
				RateOfTurnMessageRow.Items.Add("RateOfTurn");
				RateOfTurnMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sRateOfTurn", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow NoiseStatsMessageRow = new CustomRow("Noise Statistics");
				NoiseStatsMessageRow.Items.Add("Noise Statistics");
				NoiseStatsMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sNoiseStats", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow PitchMsgRow = new CustomRow("Pitch");
				PitchMsgRow.Items.Add("Pitch");
				PitchMsgRow.Items.Add(this.db.LogCANMessagesConfig, "sPitch", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow RollMsgRow = new CustomRow("Roll");
				RollMsgRow.Items.Add("Roll");
				RollMsgRow.Items.Add(this.db.LogCANMessagesConfig, "sRoll", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow RadioRSSIMessageRow = new CustomRow("RadioRSSI");
				RadioRSSIMessageRow.Items.Add("Radio RSSI");
				RadioRSSIMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sRadioRSSI", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow RadioTempMessageRow = new CustomRow("RadioTemperature");
				RadioTempMessageRow.Items.Add("Radio Temperature");
				RadioTempMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sRadioTemp", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow DistanceToBaseRow = new CustomRow("DistanceToBase");
				DistanceToBaseRow.Items.Add("Distance To Base");
				DistanceToBaseRow.Items.Add(this.db.LogCANMessagesConfig, "sDistanceToBase", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow HeaveMessageRow = new CustomRow("Heave");
				HeaveMessageRow.Items.Add("Heave");
				HeaveMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sHeave", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				CustomRow sNRReportMessageRow = new CustomRow("SNRReport");
				sNRReportMessageRow.Items.Add("SNR Report");
				sNRReportMessageRow.Items.Add(this.db.LogCANMessagesConfig, "sSNRReport", EditMode.Select, new object[]
				{
					"YES",
					"NO"
				}, true, true);
				// Rows are added in the order of the CSV columns, which differs from the order in
				// which they were created above.
				this.view.propertiesControlView1_Rows.Add(dateTimeMessageRow);
				this.view.propertiesControlView1_Rows.Add(positionMessageRow);
				this.view.propertiesControlView1_Rows.Add(HeadingMessageRow);
				this.view.propertiesControlView1_Rows.Add(PitchMsgRow);
				this.view.propertiesControlView1_Rows.Add(RollMsgRow);
				this.view.propertiesControlView1_Rows.Add(SatsUsedMessageRow);
				this.view.propertiesControlView1_Rows.Add(DOPsMessageRow);
				this.view.propertiesControlView1_Rows.Add(AgeOfDiffMessageRow);
				this.view.propertiesControlView1_Rows.Add(RefStationMessageRow);
				this.view.propertiesControlView1_Rows.Add(COGMessageRow);
				this.view.propertiesControlView1_Rows.Add(SpeedMessageRow);
				this.view.propertiesControlView1_Rows.Add(RateOfTurnMessageRow);
				this.view.propertiesControlView1_Rows.Add(NoiseStatsMessageRow);
				// The five radio-related rows are shown only for VA320 or VR1010 units, the same
				// units whose rows and header contain those fields.
				if (this.db.VA320 || this.db.VR1010)
				{
					this.view.propertiesControlView1_Rows.Add(RadioRSSIMessageRow);
					this.view.propertiesControlView1_Rows.Add(RadioTempMessageRow);
					this.view.propertiesControlView1_Rows.Add(DistanceToBaseRow);
					this.view.propertiesControlView1_Rows.Add(HeaveMessageRow);
					this.view.propertiesControlView1_Rows.Add(sNRReportMessageRow);
					return;
				}
			}
			else
			{
				// GGA, GLL, GNS, RMC, VTG, ZDA and the heading rows offer choices up to 50 Hz.
				// GRS, GSA, GST, GSV and the constellation-specific rows stop at 20 Hz.
				CustomRow GGAMessageRow = new CustomRow("GGA");
				GGAMessageRow.Items.Add("$GPGGA");
				GGAMessageRow.Items.Add(this.db.LogMessagesConfig, "sGGARate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow GLLMessageRow = new CustomRow("GLL");
				GLLMessageRow.Items.Add("$GPGLL");
				GLLMessageRow.Items.Add(this.db.LogMessagesConfig, "sGLLRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow GNSMessageRow = new CustomRow("GNS");
				GNSMessageRow.Items.Add("$GPGNS");
				GNSMessageRow.Items.Add(this.db.LogMessagesConfig, "sGNSRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow GRSMessageRow = new CustomRow("GRS");
				GRSMessageRow.Items.Add("$GPGRS");
				GRSMessageRow.Items.Add(this.db.LogMessagesConfig, "sGRSRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GSAMessageRow = new CustomRow("GSA");
				GSAMessageRow.Items.Add("$GPGSA");
				GSAMessageRow.Items.Add(this.db.LogMessagesConfig, "sGSARate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GSTMessageRow = new CustomRow("GST");
				GSTMessageRow.Items.Add("$GPGST");
				GSTMessageRow.Items.Add(this.db.LogMessagesConfig, "sGSTRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GSVMessageRow = new CustomRow("GSV");
				GSVMessageRow.Items.Add("$GPGSV");
				GSVMessageRow.Items.Add(this.db.LogMessagesConfig, "sGSVRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GAGSVMessageRow = new CustomRow("GAGSV");
				GAGSVMessageRow.Items.Add("$GAGSV");
				GAGSVMessageRow.Items.Add(this.db.LogMessagesConfig, "sGAGSVRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow RMCMessageRow = new CustomRow("RMC");
				RMCMessageRow.Items.Add("$GPRMC");
				RMCMessageRow.Items.Add(this.db.LogMessagesConfig, "sRMCRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow RREMessageRow = new CustomRow("RRE");
				RREMessageRow.Items.Add("$GPRRE");
				RREMessageRow.Items.Add(this.db.LogMessagesConfig, "sRRERate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow VTGMessageRow = new CustomRow("VTG");
				VTGMessageRow.Items.Add("$GPVTG");
				VTGMessageRow.Items.Add(this.db.LogMessagesConfig, "sVTGRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow ZDAMessageRow = new CustomRow("ZDA");
				ZDAMessageRow.Items.Add("$GPZDA");
				ZDAMessageRow.Items.Add(this.db.LogMessagesConfig, "sZDARate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow HDTMessageRow = new CustomRow("HDT");
				HDTMessageRow.Items.Add("$GPHDT");
				HDTMessageRow.Items.Add(this.db.LogMessagesConfig, "sHDTRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow HDMMessageRow = new CustomRow("HDM");
				HDMMessageRow.Items.Add("$GPHDM");
				HDMMessageRow.Items.Add(this.db.LogMessagesConfig, "sHDMRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow HEVMessageRow = new CustomRow("HEV");
				HEVMessageRow.Items.Add("$GPHEV");
				HEVMessageRow.Items.Add(this.db.LogMessagesConfig, "sHEVRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow ROTMessageRow = new CustomRow("ROT");
				ROTMessageRow.Items.Add("$GPROT");
				ROTMessageRow.Items.Add(this.db.LogMessagesConfig, "sROTRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow HPRMessageRow = new CustomRow("HPR");
				HPRMessageRow.Items.Add("$PSAT,HPR");
				HPRMessageRow.Items.Add(this.db.LogMessagesConfig, "sHPRRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				CustomRow GBGSVMessageRow = new CustomRow("GBGSV");
				GBGSVMessageRow.Items.Add("$GBGSV");
				GBGSVMessageRow.Items.Add(this.db.LogMessagesConfig, "sGBGSVRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GLGSVMessageRow = new CustomRow("GLGSV");
				GLGSVMessageRow.Items.Add("$GLGSV");
				GLGSVMessageRow.Items.Add(this.db.LogMessagesConfig, "sGLGSVRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GNGNSMessageRow = new CustomRow("GNGNS");
				GNGNSMessageRow.Items.Add("$GNGNS");
				GNGNSMessageRow.Items.Add(this.db.LogMessagesConfig, "sGNGNSRate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow GNGSAMessageRow = new CustomRow("GNGSA");
				GNGSAMessageRow.Items.Add("$GNGSA");
				GNGSAMessageRow.Items.Add(this.db.LogMessagesConfig, "sGNGSARate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				// Binary rows follow the same pattern. A third item, where present, is the
				// description shown in the last column.
				CustomRow Bin1MessageRow = new CustomRow("Bin1");
				Bin1MessageRow.Items.Add("$Bin1");
				Bin1MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin1Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin1MessageRow.Items.Add("GNSS position message (position and velocity data)");
				CustomRow Bin2MessageRow = new CustomRow("Bin2");
				Bin2MessageRow.Items.Add("$Bin2");
				Bin2MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin2Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin2MessageRow.Items.Add("GPS DOPs (Dilution of Precision)");
				CustomRow Bin3MessageRow = new CustomRow("Bin3");
				Bin3MessageRow.Items.Add("$Bin3");
				Bin3MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin3Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin16MessageRow = new CustomRow("Bin16");
				Bin16MessageRow.Items.Add("$Bin16");
				Bin16MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin16Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				Bin16MessageRow.Items.Add("Generic GNSS observations");
				CustomRow Bin19MessageRow = new CustomRow("Bin19");
				Bin19MessageRow.Items.Add("$Bin19");
				Bin19MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin19Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin25MessageRow = new CustomRow("Bin25");
				Bin25MessageRow.Items.Add("$Bin25");
				Bin25MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin25Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin25MessageRow.Items.Add("QZSS ephemeris information");
				CustomRow Bin30MessageRow = new CustomRow("Bin30");
				Bin30MessageRow.Items.Add("$Bin30");
				Bin30MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin30Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin34MessageRow = new CustomRow("Bin34");
				Bin34MessageRow.Items.Add("$Bin34");
				Bin34MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin34Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin35MessageRow = new CustomRow("Bin35");
				Bin35MessageRow.Items.Add("$Bin35");
				Bin35MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin35Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin35MessageRow.Items.Add("BeiDou ephemeris information");
				CustomRow Bin36MessageRow = new CustomRow("Bin36");
				Bin36MessageRow.Items.Add("$Bin36");
				Bin36MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin36Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				Bin36MessageRow.Items.Add("BeiDou code and carrier phase information (all frequencies)");
				CustomRow Bin39MessageRow = new CustomRow("Bin39");
				Bin39MessageRow.Items.Add("$Bin39");
				Bin39MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin39Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin39MessageRow.Items.Add("BeiDou channels data for SLXMON");
				CustomRow Bin44MessageRow = new CustomRow("Bin44");
				Bin44MessageRow.Items.Add("$Bin44");
				Bin44MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin44Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin44MessageRow.Items.Add("GALILEO time conversion");
				CustomRow Bin45MessageRow = new CustomRow("Bin45");
				Bin45MessageRow.Items.Add("$Bin45");
				Bin45MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin45Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin45MessageRow.Items.Add("GALILEO ephemeris information");
				CustomRow Bin49MessageRow = new CustomRow("Bin49");
				Bin49MessageRow.Items.Add("$Bin49");
				Bin49MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin49Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin65MessageRow = new CustomRow("Bin65");
				Bin65MessageRow.Items.Add("$Bin65");
				Bin65MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin65Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin65MessageRow.Items.Add("GLONASS ephemeris information");
				CustomRow Bin66MessageRow = new CustomRow("Bin66");
				Bin66MessageRow.Items.Add("$Bin66");
				Bin66MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin66Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				Bin66MessageRow.Items.Add("GLONASS L1/L2 code and carrier phase information");
				CustomRow Bin69MessageRow = new CustomRow("Bin69");
				Bin69MessageRow.Items.Add("$Bin69");
				Bin69MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin69Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin69MessageRow.Items.Add("GLONASS L1/L2 diagnostic information");
				CustomRow Bin76MessageRow = new CustomRow("Bin76");
				Bin76MessageRow.Items.Add("$Bin76");
				Bin76MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin76Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz",
					"50 Hz"
				}, true, true);
				Bin76MessageRow.Items.Add("GPS L1/L2 code and carrier phase information");
				CustomRow Bin80MessageRow = new CustomRow("Bin80");
				Bin80MessageRow.Items.Add("$Bin80");
				Bin80MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin80Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin80MessageRow.Items.Add("SBAS data frame information");
				CustomRow Bin89MessageRow = new CustomRow("Bin89");
				Bin89MessageRow.Items.Add("$Bin89");
				Bin89MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin89Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin89MessageRow.Items.Add("SBAS satellite tracking information");
				CustomRow Bin93MessageRow = new CustomRow("Bin93");
				Bin93MessageRow.Items.Add("$Bin93");
				Bin93MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin93Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin93MessageRow.Items.Add("SBAS ephemeris information");
				CustomRow Bin94MessageRow = new CustomRow("Bin94");
				Bin94MessageRow.Items.Add("$Bin94");
				Bin94MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin94Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin94MessageRow.Items.Add("Ionospheric and UTC conversion parameters");
				CustomRow Bin95MessageRow = new CustomRow("Bin95");
				Bin95MessageRow.Items.Add("$Bin95");
				Bin95MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin95Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin95MessageRow.Items.Add("GPS ephemeris information");
				CustomRow Bin96MessageRow = new CustomRow("Bin96");
				Bin96MessageRow.Items.Add("$Bin96");
				Bin96MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin96Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin96MessageRow.Items.Add("GPS L1 code and carrier phase information");
				CustomRow Bin97MessageRow = new CustomRow("Bin97");
				Bin97MessageRow.Items.Add("$Bin97");
				Bin97MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin97Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin97MessageRow.Items.Add("Processor statistics");
				CustomRow Bin98MessageRow = new CustomRow("Bin98");
				Bin98MessageRow.Items.Add("$Bin98");
				Bin98MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin98Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin98MessageRow.Items.Add("GPS satellite and almanac information");
				CustomRow Bin99MessageRow = new CustomRow("Bin99");
				Bin99MessageRow.Items.Add("$Bin99");
				Bin99MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin99Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin99MessageRow.Items.Add("GPS L1 diagnostic information");
				CustomRow Bin100MessageRow = new CustomRow("Bin100");
				Bin100MessageRow.Items.Add("$Bin100");
				Bin100MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin100Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin100MessageRow.Items.Add("GPS L2 diagnostic information");
				CustomRow Bin122MessageRow = new CustomRow("Bin122");
				Bin122MessageRow.Items.Add("$Bin122");
				Bin122MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin122Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow Bin209MessageRow = new CustomRow("Bin209");
				Bin209MessageRow.Items.Add("$Bin209");
				Bin209MessageRow.Items.Add(this.db.LogMessagesConfig, "sBin209Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				Bin209MessageRow.Items.Add("SNR and status for all GNSS tracks");
				// Correction, status, RAW and RD1 rows offer only Off or 1 Hz. For these messages
				// the filters test only whether the rate is above zero.
				CustomRow CMRMessageRow = new CustomRow("CMR");
				CMRMessageRow.Items.Add("$CMR");
				CMRMessageRow.Items.Add(this.db.LogMessagesConfig, "sCMRRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow DFXMessageRow = new CustomRow("DFX");
				DFXMessageRow.Items.Add("$DFX");
				DFXMessageRow.Items.Add(this.db.LogMessagesConfig, "sDFXRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow ROXMessageRow = new CustomRow("ROX");
				ROXMessageRow.Items.Add("$ROX");
				ROXMessageRow.Items.Add(this.db.LogMessagesConfig, "sROXRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow RTCMMessageRow = new CustomRow("RTCM");
				RTCMMessageRow.Items.Add("$RTCM");
				RTCMMessageRow.Items.Add(this.db.LogMessagesConfig, "sRTCM3Rate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow PASHRMessageRow = new CustomRow("PASHR");
				PASHRMessageRow.Items.Add("$PASHR");
				PASHRMessageRow.Items.Add(this.db.LogMessagesConfig, "sPASHRRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow PTSS1MessageRow = new CustomRow("PTSS1");
				PTSS1MessageRow.Items.Add("$PTSS1");
				PTSS1MessageRow.Items.Add(this.db.LogMessagesConfig, "sPTSS1Rate", EditMode.Select, new object[]
				{
					"Off",
					"10 sec",
					"5 sec",
					"2 sec",
					"1 Hz",
					"2 Hz",
					"4 Hz",
					"5 Hz",
					"10 Hz",
					"20 Hz"
				}, true, true);
				CustomRow PSATRTKSTATMessageRow = new CustomRow("RTKSTAT");
				PSATRTKSTATMessageRow.Items.Add("$PSAT,RTKSTAT");
				PSATRTKSTATMessageRow.Items.Add(this.db.LogMessagesConfig, "sRTKSTATRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow PSATATTSTATMessageRow = new CustomRow("ATTSTAT");
				PSATATTSTATMessageRow.Items.Add("$PSAT,ATTSTAT");
				PSATATTSTATMessageRow.Items.Add(this.db.LogMessagesConfig, "sATTSTATRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow RAWMessageRow = new CustomRow("RAW");
				RAWMessageRow.Items.Add("$RAW");
				RAWMessageRow.Items.Add(this.db.LogMessagesConfig, "sRAWRate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				CustomRow RD1MessageRow = new CustomRow("RD1");
				RD1MessageRow.Items.Add("$RD1");
				RD1MessageRow.Items.Add(this.db.LogMessagesConfig, "sRD1Rate", EditMode.Select, new object[]
				{
					"Off",
					"1 Hz"
				}, true, true);
				// Rows that depend on authorization are created above but added only when the
				// matching db flag is set; the other rows are always shown.
				this.view.propertiesControlView1_Rows.Add(GGAMessageRow);
				this.view.propertiesControlView1_Rows.Add(GLLMessageRow);
				this.view.propertiesControlView1_Rows.Add(GNSMessageRow);
				this.view.propertiesControlView1_Rows.Add(GRSMessageRow);
				this.view.propertiesControlView1_Rows.Add(GSAMessageRow);
				this.view.propertiesControlView1_Rows.Add(GSTMessageRow);
				this.view.propertiesControlView1_Rows.Add(GSVMessageRow);
				if (this.db.AuthorizedGalileo)
				{
					this.view.propertiesControlView1_Rows.Add(GAGSVMessageRow);
				}
				this.view.propertiesControlView1_Rows.Add(RMCMessageRow);
				this.view.propertiesControlView1_Rows.Add(RREMessageRow);
				this.view.propertiesControlView1_Rows.Add(VTGMessageRow);
				this.view.propertiesControlView1_Rows.Add(ZDAMessageRow);
				// The heading and rate-of-turn rows are Vector-only, like the attitude queries and
				// the demo-preset overrides.
				if (this.db.IsVector)
				{
					this.view.propertiesControlView1_Rows.Add(ROTMessageRow);
					this.view.propertiesControlView1_Rows.Add(HPRMessageRow);
					this.view.propertiesControlView1_Rows.Add(HEVMessageRow);
					this.view.propertiesControlView1_Rows.Add(HDTMessageRow);
					this.view.propertiesControlView1_Rows.Add(HDMMessageRow);
				}
				if (this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3)
				{
					this.view.propertiesControlView1_Rows.Add(GBGSVMessageRow);
				}
				if (this.db.AuthorizedGLONASS)
				{
					this.view.propertiesControlView1_Rows.Add(GLGSVMessageRow);
					this.view.propertiesControlView1_Rows.Add(GNGNSMessageRow);
					this.view.propertiesControlView1_Rows.Add(GNGSAMessageRow);
				}
				this.view.propertiesControlView1_Rows.Add(Bin1MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin2MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin3MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin16MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin19MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin25MessageRow);
				if (this.db.AuthorizedBeiDou_B1B2 || this.db.AuthorizedBeiDou_B3)
				{
					this.view.propertiesControlView1_Rows.Add(Bin30MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin34MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin35MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin36MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin39MessageRow);
				}
				if (this.db.AuthorizedGalileo)
				{
					this.view.propertiesControlView1_Rows.Add(Bin44MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin45MessageRow);
				}
				if (this.db.AuthorizedGLONASS)
				{
					this.view.propertiesControlView1_Rows.Add(Bin65MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin66MessageRow);
					this.view.propertiesControlView1_Rows.Add(Bin69MessageRow);
				}
				// Bin76 is listed only for Eclipse receivers, while Bin96 is always listed; the
				// raw-data preset chooses between them the same way.
				if (this.db.Eclipse || this.db.Eclipse2)
				{
					this.view.propertiesControlView1_Rows.Add(Bin76MessageRow);
				}
				this.view.propertiesControlView1_Rows.Add(Bin80MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin89MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin93MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin94MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin95MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin96MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin97MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin98MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin99MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin100MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin122MessageRow);
				this.view.propertiesControlView1_Rows.Add(Bin209MessageRow);
				this.view.propertiesControlView1_Rows.Add(CMRMessageRow);
				this.view.propertiesControlView1_Rows.Add(DFXMessageRow);
				this.view.propertiesControlView1_Rows.Add(ROXMessageRow);
				this.view.propertiesControlView1_Rows.Add(RTCMMessageRow);
				this.view.propertiesControlView1_Rows.Add(PASHRMessageRow);
				this.view.propertiesControlView1_Rows.Add(PTSS1MessageRow);
				this.view.propertiesControlView1_Rows.Add(RAWMessageRow);
				this.view.propertiesControlView1_Rows.Add(RD1MessageRow);
				this.view.propertiesControlView1_Rows.Add(PSATRTKSTATMessageRow);
				// ATTSTAT is Vector-only and is the last row when present.
				if (this.db.IsVector)
				{
					this.view.propertiesControlView1_Rows.Add(PSATATTSTATMessageRow);
				}
			}
		}
	}
}
