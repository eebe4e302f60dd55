/*
 * Implements a WinForms view for message logging: it forwards button clicks, load and disposal to
 * a presenter through public events and exposes its controls through ILogMessagesControlView
 * properties. It also drives an optional RINEX conversion of the finished log. CheckAllRinexHeader
 * validates the observer/agency, antenna and H/E/N text and stores the formatted results in the
 * out fields. ConvertToRinex then writes rinex_header.txt next to the log and starts an external
 * converter as a hidden process on a BackgroundWorker. ConvertToRinex depends on
 * CheckAllRinexHeader having run first, because the formatted fields start as empty strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

using CustomControls;
using CommonCode;
using PM3;

namespace PM3
{
	public class LogMessagesControlView : LogMessagesControl, ILogMessagesControlView
	{
		#region DELEGATES

		/// <summary>
		/// Parameterless delegate used with BeginInvoke to run HideProgressBar on the UI thread
		/// from the worker's completion handler.
		/// </summary>
		public delegate void InvokeDelegate();

		#endregion

		#region EVENTS

		/// <summary>
		/// Raised once at the end of the constructor, so only a handler attached while the
		/// constructor is running can receive it.
		/// </summary>
		public event EventHandler ControlLoaded;
		public event EventHandler ControlDisposed;

		/// <summary>
		/// Click events are re-raised through these public events so the presenter, not this class,
		/// decides what each button does.
		/// </summary>
		public event EventHandler buttonCloseClick;
		public event EventHandler buttonLogMessagesClick;
		public event EventHandler buttonBrowseClick;
		public event EventHandler buttonApplyClick;

		#endregion

		/// <summary>
		/// Shared receiver database singleton; it supplies the CAN flag, serial number, engine,
		/// firmware version, XYZ position and GLONASS authorisation.
		/// </summary>
		GPSDatabase db;

		/// <summary>
		/// Formatted header fields written by CheckAllRinexHeader through its out parameters and
		/// read later by ConvertToRinex when it writes the header file.
		/// </summary>
		string outOB_Agc;
		string outANT_Type;
		string outHEN;

        /// <summary>
        /// State shared between the UI thread, the launcher thread and the worker: ExecuteCommand
        /// sets the executable and command, and the completion handler reads sCommandString again.
        /// </summary>
        private BackgroundWorker bkgdWorker;
        private string sCommandString;
        private string sExecutable;

        SerialConnection _myConnection = null;

        public SerialConnection SerialConnection { get { return _myConnection; } }

        public LogMessagesControlView(SerialConnection inConnection)
		{
            // The connection is only stored and exposed through the SerialConnection property;
            // this class does not use it itself.
            _myConnection = inConnection;

            db = GPSDatabase.Instance;

			ILogMessagesControlView view = this;

			// The presenter is given this view and is not stored here, so anything it needs from
			// the view has to be wired up in its own constructor.
			LogMessagesControlPresenter presenter = new LogMessagesControlPresenter(view);

			this.Disposed += new System.EventHandler(LogMessagesControlView_Disposed);

			buttonClose.Click += new EventHandler(buttonClose_Click);

			buttonLogMessages.Click += new EventHandler(buttonLogMessages_Click);
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			buttonApply.Click += new EventHandler(buttonApply_Click);

			comboBoxSettings.SelectedIndexChanged += new EventHandler(comboBoxSettings_SelectedIndexChanged);

			textBoxRinexObserverAgency.TextChanged += new EventHandler(textBoxRinexObserverAgency_TextChanged);
			textBoxRinexAntennaNumberType.TextChanged += new EventHandler(textBoxRinexAntennaNumberType_TextChanged);
			textBoxRinexAntennaDelta.TextChanged += new EventHandler(textBoxRinexAntennaDelta_TextChanged);

			// Starts the automatic-files combo on its first entry so that the presenter reads a
			// valid index.
			comboBoxAutomaticFiles.SelectedIndex = 0;

			// The frequency selector stays hidden until comboBoxSettings_SelectedIndexChanged
			// picks settings index 2.
			labelFreq.Visible = false;
			comboBoxFreq.Visible = false;

			labelOBAGC_error.Visible = false;
			labelANTType_error.Visible = false;
			labelHEN_error.Visible = false;

			// Empty until CheckAllRinexHeader runs, so a header written before validation has
			// blank observer, antenna and delta lines.
			outOB_Agc = "";
			outANT_Type = "";
			outHEN = "";

			if(ControlLoaded != null)
				ControlLoaded(this, new EventArgs());

            // CAN receivers always include the receiver configuration, so the checkbox is forced
            // on and locked; the timestamp, settings and Apply controls are also hidden for them.
            if (db.bIsCANreceiver)
            {
                this.checkBoxIncludeReceiverConfig.Checked = true;
                this.checkBoxIncludeReceiverConfig.Enabled = false;

                this.checkBoxTimestamps.Visible = false;
                this.labelSettings.Visible = false;
                this.comboBoxSettings.Visible = false;
                this.buttonApply.Visible = false;
            }
            else
            {
                this.checkBoxIncludeReceiverConfig.Enabled = true;

                this.checkBoxTimestamps.Visible = true;
                this.labelSettings.Visible = true;
                this.comboBoxSettings.Visible = true;
                this.buttonApply.Visible = true;
            }

		}// constructor

		#region Boost RinexCheck and Convert

        /// <summary>
        /// Runs on the plain thread started by ExecuteCommand; after a 2.5 second pause it hands
        /// the stored command string to a new BackgroundWorker as its argument.
        /// </summary>
        private void threadExecuteCommand()
        {
            bkgdWorker = new BackgroundWorker();
            bkgdWorker.DoWork += new DoWorkEventHandler(bkgdWorker_DoWork);
            bkgdWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgdWorker_RunWorkerCompleted);
            bkgdWorker.WorkerReportsProgress = true;

            System.Threading.Thread.Sleep(2500);
            bkgdWorker.RunWorkerAsync(sCommandString);
        }

        /// <summary>
        /// Stores the executable and arguments in fields, then returns at once while a separate
        /// thread launches the worker, so the UI thread never waits for the converter.
        /// </summary>
        private void ExecuteCommand(string executable, string command)
        {
            sExecutable = executable;
            sCommandString = command; 

            System.Threading.Thread threadDoExecution = new System.Threading.Thread(threadExecuteCommand);
            threadDoExecution.Start();

        }

        /// <summary>
        /// The worker was started from a plain thread rather than the UI thread, so this handler is
        /// not on the UI thread, and the progress bar is hidden through BeginInvoke.
        /// </summary>
        void bkgdWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBarRinexConversion.BeginInvoke(new InvokeDelegate(HideProgressBar));

            try
            {
                // The temporary header is deleted only when it was passed to the converter. The
                // relative name resolves against the current directory that ConvertToRinex set to
                // the log's folder.
                if (sCommandString.Contains("-Hrinex_header.txt"))
                {
                    System.IO.File.Delete("rinex_header.txt");
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void HideProgressBar()
        {
            progressBarRinexConversion.Visible = false;
        }

        /// <summary>
        /// Starts the converter without a window or shell, blocks the worker thread until the
        /// process exits, and then releases the process handle.
        /// </summary>
        void bkgdWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo(sExecutable, (string)e.Argument);
            startinfo.CreateNoWindow = true;
            startinfo.UseShellExecute = false;

            System.Diagnostics.Process p = System.Diagnostics.Process.Start(startinfo);
           
            p.WaitForExit();
            this.bkgdWorker.ReportProgress(100);
            p.Close();
        }
        #endregion

        /// <summary>
        /// Returns a bit mask of invalid fields: 0x01 for observer/agency, 0x02 for antenna
        /// number/type and 0x04 for delta H/E/N, with 0 meaning all three are valid. For example, a
        /// bad agency and a bad delta give 0x05.
        /// </summary>
        ushort CheckHeaderFormat(string OB_Agc, string Ant_Type, string H_E_N, out string outOB_Agc, out string outANT_Type, out string outHEN)
		{
			ushort ret = 0;
			outOB_Agc = "";
			outANT_Type = "";
			outHEN = "";
			Match m;
			// Greedy match, so the split happens at the last slash: "A/B/C" gives "A/B" and "C".
			// Text without a slash, or with nothing on one side of it, counts as invalid.
			Regex myRx = new Regex(@"(.+)/(.+)");
			m = myRx.Match(OB_Agc);
			if (m.Groups.Count >= 3)
			{
				// The first part is padded or cut to exactly 20 characters and the second is cut
				// to at most 20. For example, "OBS/AGENCY" becomes "OBS" followed by 17 spaces and
				// then "AGENCY".
				if (m.Groups[1].Value.Length >= 20)
					outOB_Agc += m.Groups[1].Value.Substring(0, 20);
				else
				{
					char[] charArr = new char[20 - m.Groups[1].Value.Length];
					for (int i = 0; i < charArr.Length; i++)
						charArr[i] = ' ';
					string label = new string(charArr);
					outOB_Agc += m.Groups[1].Value + label;
				}

				if (m.Groups[2].Value.Length > 20)
					outOB_Agc += m.Groups[2].Value.Substring(0, 20);
				else
					outOB_Agc += m.Groups[2].Value;
			}
			else
			{
				ret |= 0x01;
			}

			m = myRx.Match(Ant_Type);
			if (m.Groups.Count >= 3)
			{
				if (m.Groups[1].Value.Length >= 20)
					outANT_Type += m.Groups[1].Value.Substring(0, 20);
				else
				{
					char[] charArr = new char[20 - m.Groups[1].Value.Length];
					for (int i = 0; i < charArr.Length; i++)
						charArr[i] = ' ';
					string label = new string(charArr);
					outANT_Type += m.Groups[1].Value + label;
				}

				if (m.Groups[2].Value.Length > 20)
					outANT_Type += m.Groups[2].Value.Substring(0, 20);
				else
					outANT_Type += m.Groups[2].Value;

			}
			else
			{
				ret |= 0x02;
			}


			// Needs three slash-separated numbers. Because the match is greedy, "1/2/3/4" puts
			// "1/2" in the first group, which fails to parse and sets 0x04.
			myRx = new Regex(@"(.+)/(.+)/(.+)");
			m = myRx.Match(H_E_N);
			if (m.Groups.Count >= 4)
			{
				float[] float_HEN = new float[3] { 0, 0, 0 };
				bool parsable = true;
				for (int i = 0; i < 3; i++)
				{
					// TryParse and the "0.000" formatting below use the current culture, so the
					// decimal separator depends on the machine's settings.
					if (float.TryParse(m.Groups[i + 1].Value, out float_HEN[i]) == false)
					{
						parsable = false;
						break;
					}
				}
				if (parsable)
				{
					// Builds three columns at character positions 0, 20 and 40. For example,
					// "1.5/0/0" gives "1.500" padded to 20 characters, "0.000" padded to 40, then
					// "0.000".
					outHEN += float_HEN[0].ToString("0.000");
					char[] charArr = new char[20 - outHEN.Length];
					for (int i = 0; i < charArr.Length; i++)
						charArr[i] = ' ';
					string label = new string(charArr);
					outHEN += label;
					outHEN += float_HEN[1].ToString("0.000");
					charArr = new char[40 - outHEN.Length];
					for (int i = 0; i < charArr.Length; i++)
						charArr[i] = ' ';
					label = new string(charArr);
					outHEN += label;
					outHEN += float_HEN[2].ToString("0.000");
				}
				else
				{
					ret |= 0x04;
				}
			}
			else
			{
				ret |= 0x04;
			}

			return ret;
		}

		/// <summary>
		/// Returns true without checking anything when automatic conversion is unchecked or hidden.
		/// Otherwise it saves the site name and number, and saves each other field only when it is
		/// valid. It also shows the error label for each invalid field and returns true only if all
		/// three pass.
		/// </summary>
		public bool CheckAllRinexHeader()
		{
			if (checkBoxAutoRinexConvert.Checked && checkBoxAutoRinexConvert.Visible)
			{
				PocketMaxRegistryHandler.Instance.rinex_SiteName = textBoxRinexSiteName.Text;
				PocketMaxRegistryHandler.Instance.rinex_SiteNumber = textBoxRinexSiteNumber.Text;
				// The out arguments fill the class fields that ConvertToRinex later writes to the
				// header file.
				ushort ret = CheckHeaderFormat(textBoxRinexObserverAgency.Text, textBoxRinexAntennaNumberType.Text, textBoxRinexAntennaDelta.Text, out outOB_Agc, out outANT_Type, out outHEN);
				if ((ret & 0x01) > 0)
					labelOBAGC_error.Visible = true;
				else
					PocketMaxRegistryHandler.Instance.rinex_ObserverAgency = textBoxRinexObserverAgency.Text;

				if ((ret & 0x02) > 0)
					labelANTType_error.Visible = true;
				else
					PocketMaxRegistryHandler.Instance.rinex_AntennaNumberType = textBoxRinexAntennaNumberType.Text;

				if ((ret & 0x04) > 0)
					labelHEN_error.Visible = true;
				else
					PocketMaxRegistryHandler.Instance.rinex_AntennaDeltaHEN = textBoxRinexAntennaDelta.Text;

				if (ret == 0)
					return true;
				else
					return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Runs only when automatic conversion is checked and visible. It picks the version 2 or
		/// version 3 converter from either Program Files folder, and returns silently if the chosen
		/// one is not installed.
		/// </summary>
		public void ConvertToRinex()
		{
			if (checkBoxAutoRinexConvert.Checked && checkBoxAutoRinexConvert.Visible)
			{
				try
				{
					string rx_ExePath = "";
					string rx_Arguments = "";
            
                    if (radioButtonV2.Checked)
                    {
                        if (System.IO.File.Exists(@"C:\Program Files (x86)\Northwind Positioning\Rinex Converter\RinexSLX2.exe"))
                        {
                            rx_ExePath = @"C:\Program Files (x86)\Northwind Positioning\Rinex Converter\RinexSLX2.exe";
                        }
                        else if (System.IO.File.Exists(@"C:\Program Files\Northwind Positioning\Rinex Converter\RinexSLX2.exe"))
                        {
                            rx_ExePath = @"C:\Program Files\Northwind Positioning\Rinex Converter\RinexSLX2.exe";
                        }
                        else
                            return;
                    }
                    else if (radioButtonV3.Checked)
                    {
                        if (System.IO.File.Exists(@"C:\Program Files (x86)\Northwind Positioning\Rinex Converter\RinexSLX3.exe"))
                        {
                            rx_ExePath = @"C:\Program Files (x86)\Northwind Positioning\Rinex Converter\RinexSLX3.exe";
                        }
                        else if (System.IO.File.Exists(@"C:\Program Files\Northwind Positioning\Rinex Converter\RinexSLX3.exe"))
                        {
                            rx_ExePath = @"C:\Program Files\Northwind Positioning\Rinex Converter\RinexSLX3.exe";
                        }
                        else
                            return;
                    }

					// A log path without a backslash makes Substring throw here, and the outer
					// catch then leaves the progress bar hidden.
					string rx_LocalDirectory = textBoxLogFilename.Text.Substring(0, textBoxLogFilename.Text.LastIndexOf('\\')); 
					// Changes the current directory for the whole process, so the converter and
					// the later delete can use bare file names relative to the log folder.
					System.IO.Directory.SetCurrentDirectory(rx_LocalDirectory);
					string rx_HeaderFilename = rx_LocalDirectory + @"\rinex_header.txt";
					try
					{
						using (System.IO.StreamWriter sw = new System.IO.StreamWriter(rx_HeaderFilename))
						{
						// Each header line is a value padded to 60 characters followed by a label
						// padded to 20, which gives an 80-column line. The receiver line instead
						// uses three 20-character fields.
						sw.WriteLine(textBoxRinexSiteName.Text.PadRight(60, ' ') + "MARKER NAME".PadRight(20, ' '));
						sw.WriteLine(textBoxRinexSiteNumber.Text.PadRight(60, ' ') + "MARKER NUMBER".PadRight(20, ' '));
						sw.WriteLine(outOB_Agc.PadRight(60, ' ') + "OBSERVER / AGENCY".PadRight(20, ' '));
						sw.WriteLine(this.db.SerialNumber.ToString().PadRight(20, ' ') + this.db.ReceiverEngine.ToString().PadRight(20, ' ') + this.db.InUseAppFWVersion.ToString().PadRight(20, ' ') + "REC # / TYPE / VERS".PadRight(20, ' '));
						sw.WriteLine(outANT_Type.PadRight(60, ' ') + "ANT # / TYPE".PadRight(20, ' '));
						sw.WriteLine(outHEN.PadRight(60, ' ') + "ANTENNA: DELTA H/E/N".PadRight(20, ' '));
						sw.WriteLine(this.db.XYZCoordinates.PadRight(60, ' ') + "APPROX POSITION XYZ".PadRight(20, ' '));
						sw.Flush();
						sw.Close();
						}
						// The header option is added only after the file was written without an
						// exception. If writing fails, the converter runs without it and the
						// completion handler has nothing to delete.
						rx_Arguments += " -Hrinex_header.txt";
					}
					catch (Exception)
					{
					}

					string rx_LogFile = textBoxLogFilename.Text.Substring(textBoxLogFilename.Text.LastIndexOf('\\') + 1);
					rx_Arguments += " \"" + rx_LogFile + "\"";
					try
					{
						// Strips the extension to name the outputs. A name without a dot makes
						// Substring throw, the catch swallows it, and the whole name is kept.
						rx_LogFile = rx_LogFile.Substring(0, rx_LogFile.LastIndexOf('.'));
					}
					catch (Exception)
					{
					}

					// Output names are the log's base name, a dot, the current year modulo 100 and
					// a type letter. For example, survey.log gives survey.<yy>o and survey.<yy>n,
					// plus survey.<yy>g when GLONASS is authorised.
					rx_Arguments += " \"" + rx_LogFile + "." + DateTime.Now.Year % 100 + "o\"";
					rx_Arguments += " \"" + rx_LogFile + "." + DateTime.Now.Year % 100 + "n\"";
					if (db.AuthorizedGLONASS)
						rx_Arguments += " \"" + rx_LogFile + "." + DateTime.Now.Year % 100 + "g\"";

                    // The progress bar is shown here and hidden again by the worker's completion
                    // handler, or by the catch below if anything fails before launch.
                    this.progressBarRinexConversion.Visible = true;
					ExecuteCommand(rx_ExePath, rx_Arguments);
				}
				catch (Exception)
				{
					this.progressBarRinexConversion.Visible = false;
				}
			}
		}

        private void SetRinexControlsVisible(bool bVisible)
        {
            checkBoxAutoRinexConvert.Visible = bVisible;

            radioButtonV2.Visible = bVisible;
            radioButtonV3.Visible = bVisible;

            labelRinexAntennaDelta.Visible = bVisible;
            labelRinexAntennaInfo.Visible = bVisible;
            labelRinexObserverAgency.Visible = bVisible;
            labelRinexSiteName.Visible = bVisible;
            labelRinexSiteNumber.Visible = bVisible;

            textBoxRinexAntennaDelta.Visible = bVisible;
            textBoxRinexAntennaNumberType.Visible = bVisible;
            textBoxRinexObserverAgency.Visible = bVisible;
            textBoxRinexSiteName.Visible = bVisible;
            textBoxRinexSiteNumber.Visible = bVisible;
        }
        /// <summary>
        /// When enabled, the RINEX inputs are shown only if the version 2 converter exists in
        /// either Program Files folder; otherwise the download link is offered instead. When
        /// disabled, both the inputs and the link are hidden.
        /// </summary>
        public void vShowRinexControls(bool bEnabled)
        {
            if (bEnabled)
            {
                if (System.IO.File.Exists(@"C:\Program Files (x86)\Northwind Positioning\Rinex Converter\RinexSLX2.exe")
                    || System.IO.File.Exists(@"C:\Program Files\Northwind Positioning\Rinex Converter\RinexSLX2.exe"))
                {
                    SetRinexControlsVisible(true);
                    linkLabelDownloadRinexTools.Visible = false;
                }
                else
                {
                    SetRinexControlsVisible(false);
                    linkLabelDownloadRinexTools.Visible = true;
                }                
            }
            else
            {
                SetRinexControlsVisible(false);
                linkLabelDownloadRinexTools.Visible = false;
            }
        }// vShowRinexControls

		#region TextBoxEvents
		/// <summary>
		/// Editing a field hides the error label that CheckAllRinexHeader showed for it. The label
		/// appears again only on the next check.
		/// </summary>
		void textBoxRinexAntennaDelta_TextChanged(object sender, EventArgs e)
		{
			if (labelHEN_error.Visible)
				labelHEN_error.Visible = false;
		}

		void textBoxRinexAntennaNumberType_TextChanged(object sender, EventArgs e)
		{
			if (labelANTType_error.Visible)
				labelANTType_error.Visible = false;
		}

		void textBoxRinexObserverAgency_TextChanged(object sender, EventArgs e)
		{
			if (labelOBAGC_error.Visible)
				labelOBAGC_error.Visible = false;
		}
		#endregion

		#region ComboBoxEvents

		/// <summary>
		/// Settings index 2 reveals the frequency selector and defaults it to entry 1. The Apply
		/// button is then moved to sit 5 pixels right of whichever combo box is the last visible
		/// one.
		/// </summary>
		private void comboBoxSettings_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxSettings.SelectedIndex == 2)
			{
				labelFreq.Visible = true;
				comboBoxFreq.Visible = true;
				comboBoxFreq.SelectedIndex = 1;
				buttonApply.Left = comboBoxFreq.Left + comboBoxFreq.Width + 5;
			}
			else
			{
				labelFreq.Visible = false;
				comboBoxFreq.Visible = false;
				buttonApply.Left = comboBoxSettings.Left + comboBoxSettings.Width + 5;
			}
		}
		#endregion

		#region ButtonEvents

		/// <summary>
		/// Each handler only forwards to its public event, and does nothing when no one has
		/// subscribed.
		/// </summary>
		void buttonApply_Click(object sender, EventArgs e)
		{
			if(buttonApplyClick != null)
				buttonApplyClick(sender, e);
		}

		void buttonBrowse_Click(object sender, EventArgs e)
		{
			if(buttonBrowseClick != null)
				buttonBrowseClick(sender, e);
		}

		void buttonLogMessages_Click(object sender, EventArgs e)
		{
			if(buttonLogMessagesClick != null)
				buttonLogMessagesClick(sender, e);
		}

		void buttonClose_Click(object sender, EventArgs e)
		{
			if(buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		#endregion

		/// <summary>
		/// Re-raises the control's own Disposed event as ControlDisposed for the presenter.
		/// </summary>
		void LogMessagesControlView_Disposed(object sender, EventArgs e)
		{
			if(ControlDisposed != null)
				ControlDisposed(sender, e);
		}


		/// <summary>
		/// Pass-throughs to the embedded properties grid, so the presenter can refresh or bind it
		/// without a reference to the control.
		/// </summary>
		public void propertiesControlView1_UpdateRows()
		{
			propertiesControlView1.UpdateRows();
		}

		public void propertiesControlView1_Bind()
		{
			propertiesControlView1.Bind();
		}


		//Properties
		public CustomRowCollection propertiesControlView1_Rows
		{
			get
			{
				return propertiesControlView1.Rows;
			}
		}

		public CustomColumnCollection propertiesControlView1_Columns
		{
			get
			{
				return propertiesControlView1.Columns;
			}
		}

		/// <summary>
		/// This text setter and the others below assign only when the new value differs from the
		/// current one.
		/// </summary>
		public string labelTitle_Text
		{
			get
			{
				return labelTitle.Text;
			}

			set
			{
				if (labelTitle.Text != value)
				{
					labelTitle.Text = value;
				}
			}
		}

		public string textBoxLogFilename_Text
		{
			get
			{
				return textBoxLogFilename.Text;
			}

			set
			{
				if (textBoxLogFilename.Text != value)
				{
					textBoxLogFilename.Text = value;
				}
			}
		}

		public string labelLogFileInfo_Text
		{
			get
			{
				return labelLogFileInfo.Text;
			}

			set
			{
				if (labelLogFileInfo.Text != value)
				{
					labelLogFileInfo.Text = value;
				}
			}
		}

		public string buttonLogMessages_Text
		{
			get
			{
				return buttonLogMessages.Text;
			}

			set
			{
				if (buttonLogMessages.Text != value)
				{
					buttonLogMessages.Text = value;
				}
			}
		}

		/// <summary>
		/// Plain pass-through properties that expose individual control states to the presenter
		/// through the view interface.
		/// </summary>
		public Image pictureBoxLogging_Image
		{
			get
			{
				return pictureBoxLogging.Image;
			}

			set
			{
				pictureBoxLogging.Image = value;
			}
		}

		public bool checkBoxIncludeReceiverConfig_Checked
		{
			get
			{
				return checkBoxIncludeReceiverConfig.Checked;
			}

			set
			{
				checkBoxIncludeReceiverConfig.Checked = value;
			}
		}

		public bool buttonLogMessages_Enabled
		{
			get
			{
				return buttonLogMessages.Enabled;
			}

			set
			{
				buttonLogMessages.Enabled = value;
			}
		}

		public int comboBoxSettings_SelectedIndex
		{
			get
			{
				return comboBoxSettings.SelectedIndex;
			}

			set
			{
				comboBoxSettings.SelectedIndex = value;
			}
		}

		public int comboBoxFreq_SelectedIndex
		{
			get
			{
				return comboBoxFreq.SelectedIndex;
			}

			set
			{
				comboBoxFreq.SelectedIndex = value;
			}
		}

		public int comboBoxAutomaticFiles_SelectedIndex
		{
			get
			{
				return comboBoxAutomaticFiles.SelectedIndex;
			}

			set
			{
				comboBoxAutomaticFiles.SelectedIndex = value;
			}
		}

		public bool checkBoxTimestamps_Checked
		{
			get
			{
				return checkBoxTimestamps.Checked;
			}

			set
			{
				checkBoxTimestamps.Checked = value;
			}
		}

		public bool textBoxLogFilename_Enabled
		{
			get
			{
				return textBoxLogFilename.Enabled;
			}

			set
			{
				textBoxLogFilename.Enabled = value;
			}
		}

		public bool buttonBrowse_Enabled
		{
			get
			{
				return buttonBrowse.Enabled;
			}

			set
			{
				buttonBrowse.Enabled = value;
			}
		}

		public bool checkBoxIncludeReceiverConfig_Enabled
		{
			get
			{
				return checkBoxIncludeReceiverConfig.Enabled;
			}

			set
			{
				checkBoxIncludeReceiverConfig.Enabled = value;
			}
		}

		public bool checkBoxTimestamps_Enabled
		{
			get
			{
				return checkBoxTimestamps.Enabled;
			}

			set
			{
				checkBoxTimestamps.Enabled = value;
			}
		}

		public bool comboBoxSettings_Enabled
		{
			get
			{
				return comboBoxSettings.Enabled;
			}

			set
			{
				comboBoxSettings.Enabled = value;
			}
		}

		public bool checkBoxAutoRinexConvert_Visible
		{
			get
			{
				return checkBoxAutoRinexConvert.Visible;
			}

			set
			{
				checkBoxAutoRinexConvert.Visible = value;
			}
		}

		public bool comboBoxAutomaticFiles_Enabled
		{
			get
			{
				return comboBoxAutomaticFiles.Enabled;
			}

			set
			{
				comboBoxAutomaticFiles.Enabled = value;
			}
		}

		public bool buttonApply_Enabled
		{
			get
			{
				return buttonApply.Enabled;
			}

			set
			{
				buttonApply.Enabled = value;
			}
		}

		public bool propertiesControlView1_Enabled
		{
			get
			{
				return propertiesControlView1.Enabled;
			}

			set
			{
				propertiesControlView1.Enabled = value;
			}
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogging)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void checkBoxAutoRinexConvert_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Explicit interface implementation that forwards to Control.Update, which repaints any
		/// invalidated areas of the control right away.
		/// </summary>
		void ILogMessagesControlView.Update()
		{
			this.Update();
		}
	}// class LogMessagesControlView
}// namespace
