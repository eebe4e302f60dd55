/*
 * Finds and holds a serial connection to a GPS receiver and passes received bytes on to
 * subscribers. SetConnection stores the port, baud rate and search mode. Open then starts two
 * background threads: one polls the port every 25 ms and raises NewSerialDataReceived for each
 * chunk; the other steps through baud rates, sends probe commands and waits for the shared
 * GPSDatabase singleton to report bValidJK. A valid reply leads to QuerySettings and then
 * Connected; otherwise Close raises SearchCancelled. StopReadingSerialPortData is the stop signal
 * shared by both threads.
 */
namespace CommonCode
{
	using System;
	using System.Runtime.CompilerServices;
	using CommonCode;
	using System.Windows.Forms;
	using System.IO.Ports;
	using System.IO;
	using System.Diagnostics;
	using System.Threading;

public class GPSSerialPort : ISerialStream
	{
		public event NewSerialDataEventArgs NewSerialDataReceived;
		public event StringChangedEventArgs PropertyChanged;
		public event EventHandler SearchCancelled = null;
		public event EventHandler SearchStarted = null;
		public event EventHandler Connected = null;
		public event EventHandler Disconnected = null;
		public event QuerySettingsEventArgs QuerySettings = null;

		public int ConnectionType { get; set; }

		private void OnPropertyChanged(string PropertyName, string Value)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, PropertyName, Value);
		}

		public void OnQuerySettings(ref bool Stop)
		{
			if (QuerySettings != null)
				QuerySettings(this, ref Stop);
		}

		private GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// Exceptions thrown by subscribers are swallowed so that a failing handler cannot end the
		/// reading thread that calls this.
		/// </summary>
		private void OnNewSerialDataReceived(byte[] inBytes, int size)
		{
			if (NewSerialDataReceived != null)
			{
				try
				{
					NewSerialDataReceived(this, inBytes, size);
				}
				catch (Exception)
				{
				}
			}
		}
		public bool bReceiverConnected
		{
			get { return serialPort.IsOpen; }
		}

		#region Private members

		//Creation of SerialPort Object
		private SerialPort serialPort;

		/// <summary>
		/// Ascending table of the rates the search can try; BaudRateIndex wraps to 0 past the end,
		/// for example from 921600 back to 1200.
		/// </summary>
		private int[] m_iBaudRate = new int[11] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };
		private int BaudRateIndex = -1;
		private Thread serialPortOpenThread;
		private int ConnectionMode = 0;
		private string comPortName = "";

		#endregion

		#region Public methods

		private Thread ReadSerialPortThread;

		private Stopwatch stopWatchDataReceived = new Stopwatch();

		private string _Status1 = "";
		private string _Status2 = "";

		/// <summary>
		/// These settings hold only until the first Connect, which replaces serialPort with a new
		/// instance that enables DTR and RTS and uses infinite timeouts.
		/// </summary>
		public GPSSerialPort()
		{
			this.serialPort = new SerialPort();
			this.serialPort.ReadBufferSize = 20480;
			this.serialPort.WriteBufferSize = 20480;
			this.serialPort.DtrEnable = false;
			this.serialPort.RtsEnable = false;
			this.serialPort.DataBits = 8;
			this.serialPort.StopBits = StopBits.One;
			this.serialPort.Parity = Parity.None;
			this.serialPort.Handshake = Handshake.None;
			this.serialPort.WriteTimeout = 1000;
			this.serialPort.ReadTimeout = 1000;
			this.serialPort.DiscardNull = false;
			ConnectionType = 0;
		}

		/// <summary>
		/// Reads under the lock because the reading thread resets and restarts the stopwatch. The
		/// value stays at zero from Open until the first chunk arrives, unless ResetConnectionTimer
		/// starts it.
		/// </summary>
		public TimeSpan TimeSinceDataReceived
		{
			get
			{
				TimeSpan temp;
				lock (stopWatchDataReceived)
				{
					temp = stopWatchDataReceived.Elapsed;
				}
				return temp;
			}
		}

		public void ResetConnectionTimer()
		{
			lock (stopWatchDataReceived)
			{
				stopWatchDataReceived.Reset();
				stopWatchDataReceived.Start();
			}
		}

		public bool IgnoreTimeout
		{
			get;
			set;
		}

		public int SerialPortBaudRate{get;set;}
		public string SerialPortName{get;set;}

		private bool StopReadingSerialPortData = false;
		/// <summary>
		/// Polling loop run on its own thread from Open until StopReadingSerialPortData becomes
		/// true, sleeping 25 ms after each pass whether or not data arrived.
		/// </summary>
		private void ReadSerialPort()
		{
			while (!StopReadingSerialPortData)
			{
				try
				{
					if (serialPort != null && serialPort.IsOpen == true && serialPort.BytesToRead > 0)
					{
						// The stopwatch is held at zero while the chunk is dispatched and
						// restarted afterwards, so elapsed time counts from the end of the last
						// handled chunk.
						lock (stopWatchDataReceived)
						{
							stopWatchDataReceived.Reset();
						}
						int iCount = serialPort.BytesToRead;
						byte[] newbytes = new byte[iCount];
						serialPort.Read(newbytes, 0, iCount);
						OnNewSerialDataReceived(newbytes, iCount);
						lock (stopWatchDataReceived)
						{
							stopWatchDataReceived.Reset();
							stopWatchDataReceived.Start();
						}
					}
					else if (serialPort == null || serialPort.IsOpen == false)
					{
						lock (stopWatchDataReceived)
						{
							stopWatchDataReceived.Reset();
						}
					}
				}
				catch (Exception exc)
				{ try
				{
					// Reconnect path, matched on the exception message text: waits 12 s and
					// reopens the same SerialPort object. VerboseTerminalEnabled is forced on
					// around each log call and then restored, so the message reaches the terminal
					// whatever the user's setting.
					if (exc.Message == "Access to the port is denied." && !serialPort.IsOpen)
							{
								bool cachedSetting= db.VerboseTerminalEnabled;
	                    		db.VerboseTerminalEnabled = true;
								db.AddToTerminalData("$>Lost USB device connection...Waiting for reconnect...\r\n");
	                    		db.VerboseTerminalEnabled = cachedSetting;
								
	              				Thread.Sleep(12000);

								serialPort.Open();
                    			cachedSetting= db.VerboseTerminalEnabled;
	                    		db.VerboseTerminalEnabled = true;

	              				if(serialPort.IsOpen)
	                    			db.AddToTerminalData("$>Reconnected to port\r\n");
	              				else
	                    			db.AddToTerminalData("$>Failed to reconnect to the port. Please disconnect and try again.\r\n");

	                    		db.VerboseTerminalEnabled = cachedSetting;
							}
				}
					catch(Exception)
					{

							// Reached when reopening, or anything before it, throws; the message
							// is logged the same way, with verbosity forced on and then restored.
							bool cachedSetting= db.VerboseTerminalEnabled;
	                    	db.VerboseTerminalEnabled = true;
	                    	db.AddToTerminalData("$>No reconnection. Please disconnect and try again.\r\n");
	                    	db.VerboseTerminalEnabled = cachedSetting;
					}
				}
				Thread.Sleep(25);
			}//while
			lock (stopWatchDataReceived)
			{
				stopWatchDataReceived.Reset();
			}
		}//ReadSeriaPort

		/// <summary>
		/// Sets the stop flag first so the reader thread exits and the search loop breaks at its
		/// next check. Disconnect errors are ignored, and SearchCancelled is raised on every call.
		/// </summary>
		public void Close()
		{
			StopReadingSerialPortData = true;
			try
			{
				Disconnect(true);
			}
			catch (Exception)
			{ }
			OnSearchCancelled();
		}
		private void OnSearchCancelled()
		{
			if (SearchCancelled != null)
				SearchCancelled(this, new EventArgs());
		}

		/// <summary>
		/// Acts only when the rate differs. Disconnect(false) keeps the GPSDatabase serial
		/// variables but still raises Disconnected, and Connect raises no Connected event.
		/// </summary>
		public void ChangeBaudRate(object sender, int BaudRate)
		{
			if (BaudRate != serialPort.BaudRate)
			{
				Disconnect(false);
				Thread.Sleep(500);
				Connect(serialPort.PortName, BaudRate);
			}
		}

		public void SetConnection(string PortName, int BaudRate, int Mode)
		{
			SerialPortName = PortName;
			SerialPortBaudRate = BaudRate;
			ConnectionMode = Mode;
		}
		/// <summary>
		/// Looks up SerialPortBaudRate in the table; for example, 9600 gives index 3. A rate not in
		/// the table gives -1, replaced by 0, so the search starts at 1200.
		/// </summary>
		public void Open()
		{
			OnSearchStarted();
			Status1 = "Connecting...";
			db.ResetSerialVariables();
			comPortName = SerialPortName;
			BaudRateIndex = Array.IndexOf<int>(m_iBaudRate, SerialPortBaudRate);
			if (BaudRateIndex < 0)
				BaudRateIndex = 0;
			StopReadingSerialPortData = false;
			lock (stopWatchDataReceived)
			{
				stopWatchDataReceived.Reset();
			}
			ReadSerialPortThread = new Thread(new ThreadStart(ReadSerialPort));
			ReadSerialPortThread.IsBackground = true;
			ReadSerialPortThread.Start();

			serialPortOpenThread = new Thread(new ThreadStart(this.OpenSerialPort));
			serialPortOpenThread.IsBackground = true;
			serialPortOpenThread.Start();
		}
		private void OnConnected()
		{
			db.bConnectedViaCAN = false; //Always assume connected in Serial
			if (Connected != null)
				Connected(this, new EventArgs());
		}

		private void OnDisconnected()
		{
			if (Disconnected != null)
				Disconnected(this, new EventArgs());
		}
		
		private void OnSearchStarted()
		{
			if (SearchStarted != null)
				SearchStarted(this, new EventArgs());
		}
		/// <summary>
		/// Closes any open port and waits 5 s, then opens a fresh SerialPort. Every failure sets a
		/// Status2 message and the stop flag, which ends the reader thread and the running search.
		/// </summary>
		private void Connect(string PortName, int BaudRate)
		{
			try
			{
				StopReadingSerialPortData = false;
				if (serialPort != null)
					if (serialPort.IsOpen)
					{
						serialPort.Close();
						Thread.Sleep(5000);
					}

				serialPort = new SerialPort();

				serialPort.ReadBufferSize = 20480;
				serialPort.WriteBufferSize = 20480;
				serialPort.DtrEnable = true;
				serialPort.RtsEnable = true;
				serialPort.WriteTimeout = -1;
				serialPort.ReadTimeout = -1;
				serialPort.ReceivedBytesThreshold = 1;
				serialPort.DiscardNull = false;
				serialPort.PortName = PortName;
				serialPort.BaudRate = BaudRate;
				db.SerialPortName = PortName;
				serialPort.Open();
			}
			catch (UnauthorizedAccessException)
			{
				Status2 = "No Access!";
				StopReadingSerialPortData = true;
			}
			catch (ArgumentOutOfRangeException)
			{
				Status2 = "Out of Range!";
				StopReadingSerialPortData = true;
			}
			catch (ArgumentException)
			{
				Status2 = "Arg Exception!";
				StopReadingSerialPortData = true;
			}
			catch (IOException ex)
			{
				// On a missing-port message, retries once with the last character removed, so
				// "COM10" becomes "COM1". If that also fails, Status2 gets a second "!" to show
				// that the retry was made.
				bool bFixed = false;
				string sTemp = "";
				if (ex.Message.Contains("does not exist") ||
					ex.Message.Contains("The system cannot find the file specified"))
				{
					//try stripping off the last character of the port name (for cases where the port status changed)
					try
					{
						sTemp = "!";
						PortName = PortName.Substring(0,PortName.Length-1);
						serialPort.PortName = PortName;
						db.SerialPortName = PortName;
						if(serialPort.IsOpen){
							serialPort.Close();
							Thread.Sleep(5000);
						}
						serialPort.Open();
						bFixed = true;
					}
					catch (Exception)
					{

				}
				}
				if (!bFixed)
				{
					Status2 = "Already Open!" + sTemp;
					StopReadingSerialPortData = true;
				}
			}
			catch (InvalidOperationException)
			{
				Status2 = "Invalid Op!";
				StopReadingSerialPortData = true;
			}
			catch (Exception)
			{
				Status2 = "Unknown error";
				StopReadingSerialPortData = true;
			}
		}

		//Trying to open the selected COM port and baud rate
		private void OpenSerialPort()
		{
			Status1 = "";
			Status2 = "";
			
			int icount = 0;
			if (ConnectionMode == 0) //JPS serial port only
				icount = 1;
			else if (ConnectionMode == 1) //Search COM ports for first JPS device
				icount = m_iBaudRate.Length; //Search all baud rates
			else if (ConnectionMode == 2) //Try to connect to J-Log (interface port only)
				icount = 1;

			// In mode 1 the loop makes 11 attempts, starting at BaudRateIndex and wrapping. A
			// start of 9600 tries 9600 up to 921600, then 1200, 2400 and 4800.
			for (int i = 0; i < icount; i++) //One cycle of baud rates
			{
				if (StopReadingSerialPortData == true)
					break;
				
				Status1 = "Searching: " + comPortName + " @ " + m_iBaudRate[BaudRateIndex].ToString();
				Connect(comPortName, m_iBaudRate[BaudRateIndex]);
				Thread.Sleep(250);
				
				//For JK, JDNGPS, and JDNSERIAL devices, wait up to 2 seconds for response
				if (ConnectionMode == 0 || ConnectionMode == 1) //JK only or Search COM ports
				{
					// Each wait step is 250 ms, and $JK goes out on every second step. So 20 steps
					// give about 5 s with ten probes, and 60 steps give about 15 s with thirty.
					int icountwait = 20;
					
					//When JK only we should wait an additional 4 seconds to make sure
					//we don't miss anything if the receiver comes out of JDN/JDE mode
					if (ConnectionMode == 0)
						icountwait = 60;

					for (int j = 0; j < icountwait; j++)
					{
						if (db.bValidJK || StopReadingSerialPortData) //If we got a valid response, quit waiting
							break;
						if (serialPort.IsOpen && j % 2 == 0) //Don't send JK request with every iteration, waste of bandwidth
							WriteLine("$JK");
						Thread.Sleep(250);
					}
				}
				
				//For J-Log mode, send a couple JOFF commands and see if we get a JK response from J-Log
				if (ConnectionMode == 2)
				{
					// Probes go out on every fourth 250 ms step, which is once a second, fifteen
					// times in all.
					for (int j=0; j<60; j++) //Try for 15 seconds to connect to J-Log
					{
						if (db.bValidJK || StopReadingSerialPortData) //If we got a valid response, quit waiting
							break;
						if (serialPort.IsOpen && j%4==0) //Send a couple commands every second
						{
							WriteLine("$JOFF");
							WriteLine("$JK");
						}
						Thread.Sleep(250);
					}
				}
				
				//No valid response, go to the next baud rate and try again
				if (db.bValidJK == false)
				{
					Disconnect(true);
					Thread.Sleep(250);
				}
				else //has received the proper response
				{
					Status1 = "Connected! " + comPortName + " @ " + m_iBaudRate[BaudRateIndex].ToString();
					Status2 = "Querying Receiver Settings...";
					// A QuerySettings handler can set the flag through the ref argument to abort.
					// The loop then advances, breaks at its top check and ends in Close.
					OnQuerySettings(ref StopReadingSerialPortData);
					
					//all good
					if (!StopReadingSerialPortData)
					{
						OnPropertyChanged("BaudRate", m_iBaudRate[BaudRateIndex].ToString());
						OnConnected();
						return;
					}
				}
				
				//go on to next baud rate and port
				BaudRateIndex++;
				if (BaudRateIndex >= m_iBaudRate.Length)
					BaudRateIndex = 0;
			}
			Close();	
		}

		/// <summary>
		/// If closing throws, the terminal data is not cleared and Disconnected is not raised; the
		/// error is shown in a message box instead of propagating.
		/// </summary>
		private void Disconnect(bool ResetSerialVariables)
		{
			if (ResetSerialVariables)
				db.ResetSerialVariables();
			lock (stopWatchDataReceived)
			{
				stopWatchDataReceived.Reset();
			}

			try
			{
				serialPort.Close();
				db.ClearTerminalData();
				OnDisconnected();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "GPSSerialPort Error");
			}

		}

		public bool IsOpen
		{
			get { return serialPort.IsOpen; }
		}

		public string Status1
		{
			get
			{
				return _Status1;
			}
			set
			{
				if (_Status1 != value)
				{
					_Status1 = value;
					OnPropertyChanged("Status1", value);
				}
			}
		}

		public string Status2
		{
			get
			{
				return _Status2;
			}
			set
			{
				if (_Status2 != value)
				{
					_Status2 = value;
					OnPropertyChanged("Status2", value);
				}
			}
		}

		/// <summary>
		/// Does nothing when the port is closed, and write errors are discarded without notice.
		/// </summary>
		public void WriteBytes(byte[] inBytes, int size)
		{
			try
			{
				if (serialPort.IsOpen)
					serialPort.Write(inBytes, 0, size);
			}
			catch (Exception ex)
			{
				string c = ex.Message;
			}
		}

		/// <summary>
		/// Sends each command framed by CR LF on both sides. Because &amp;&amp; binds before ||,
		/// the $JBAUD rewrite applies to two-field commands, or to three-field commands whose
		/// upper-cased third field matches DataRxConfig.Thisport.
		/// </summary>
		public void WriteLine(string str)
		{
			try
			{
				if (serialPort.IsOpen)
				{
					if (str.ToUpper().StartsWith("$JBAUD,"))
					{
						//If the command has a few parameters
						string[] temparray = str.Split(',');
						if (temparray.Length == 3 &&
							temparray[2].ToUpper() == db.DataRxConfig.Thisport
							|| temparray.Length == 2)//$JBAUD,230400
						{
							//Change Baud rate on current port only without changing connection baud rate
							try
							{
								// For example, "$JBAUD,230400" goes out as "$JBAUD,230400,SAVE"
								// followed by a 2 s wait; serialPort keeps its own baud rate.
								serialPort.Write("\r\n$JBAUD," + temparray[1] + ",SAVE\r\n");
								Thread.Sleep(2000);
							}
							catch (Exception)
							{ }
						}
						else
						{
							serialPort.Write("\r\n" + str + "\r\n");
						}
					}
					else
					{
						serialPort.Write("\r\n" + str + "\r\n");
					}
				}
			}
			catch (Exception ex)
			{
				string c = ex.Message;
			}

		}

		#endregion
	}
}
