using System;
using System.IO;
using System.Timers;
using System.Threading;
using System.Diagnostics;

namespace CommonCode
{
    public class GPSFileStream : ISerialStream
    {
        /// <summary>
        /// All the database informatino for this app
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// The actual stream we read from
        /// </summary>
        Stream byteStream = null;
        /// <summary>
        /// Thread used to read the demo file in the background
        /// </summary>
        Thread ReadDemoDataThread;
        /// <summary>
        /// Flag indicating we should stop reading the demo data thread
        /// </summary>
        bool StopReadingDemoData = true;
        /// <summary>
        /// Event used to notify others of a property change
        /// </summary>
        public event StringChangedEventArgs PropertyChanged;
        /// <summary>
        /// Event used to notify of search started operation
        /// </summary>
        public event EventHandler SearchStarted;
        /// <summary>
        /// Event notifying of search cancellation
        /// </summary>
        public event EventHandler SearchCancelled;
        /// <summary>
        /// Event for peer connection success
        /// </summary>
        public event EventHandler Connected;
        /// <summary>
        /// Event to request database settings before connecting
        /// </summary>
        public event QuerySettingsEventArgs QuerySettings;
        /// <summary>
        /// Event used to notify of incomming data
        /// </summary>
        public event NewSerialDataEventArgs NewSerialDataReceived;
        /// <summary>
        /// The option selected to determine what file is used as the demo file
        /// </summary>
        public int DemoOptionIndex { get; set; }
        /// <summary>
        /// Name of the file specified by the user, used to determine the name of the demo file
        /// </summary>
        public string ExternalDemoFileName { get; set; }
        /// <summary>
        /// don't ever timeout when using demo data control
        /// </summary>
        public bool IgnoreTimeout
        {
            get { return true; }
            set { }
        }
        /// <summary>
        /// stop watch used to indicate last data received
        /// </summary>
        System.Diagnostics.Stopwatch stopWatchDataReceived = new Stopwatch();
        /// <summary>
        /// Called whenever we connect with a remote system
        /// </summary>
        void OnConnected()
        {
            db.bConnectedViaCAN = false;
            if (Connected != null)
                Connected(this, new EventArgs());
        }
        /// <summary>
        /// Helper function called whenever we start a search for peers
        /// </summary>
        void OnSearchStarted()
        {
            if (SearchStarted != null)
                SearchStarted(this, new EventArgs());
        }
        /// <summary>
        /// Function called when the connection is cancelled
        /// </summary>
        void OnSearchCancelled()
        {
            if(SearchCancelled != null)
                SearchCancelled(this, new EventArgs());
        }
        /// <summary>
        /// Constructor resets the timer used to track the last data received
        /// </summary>
        public GPSFileStream()
        {
            stopWatchDataReceived.Reset();
        }
        /// <summary>
        /// Not supported for GPSFileStream
        /// </summary>
        /// <param name="str"></param>
        public void WriteLine(string str) { }
        /// <summary>
        /// Not supported for GPSFileStream
        /// </summary>
        /// <param name="inBytes"></param>
        /// <param name="size"></param>
        public void WriteBytes(byte[] inBytes, int size) { }
        /// <summary>
        /// Indicates whether the demo stream is available for reading
        /// </summary>
        /// <returns></returns>
        public bool IsOpen 
        { 
            get 
            {
                if (byteStream != null && byteStream.CanRead == true)
                    return true;
                else 
                    return false;
            } 
        }

        public void OnQuerySettings()
        {
            if (QuerySettings != null)
            {
                bool dummy = false; // dummy means do not make this a primary connection
                QuerySettings(this, ref dummy);
            }
        }
        void OnPropertyChanged(string PropertyName, string Value)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, PropertyName, Value);
        }
        /// <summary>
        /// Close the demo stream, the background reading thread stops too.
        /// </summary>
        public void Close()
        {
            StopReadingDemoData = true;
            db.runningInDemoMode = false;
            try
            {
                byteStream.Close();
            }
            catch (Exception)
            {
                // protect application against bad port
            }
            OnSearchCancelled();
        }
        /// <summary>
        /// Assign properties
        /// </summary>
        /// <param name="option"></param>
        /// <param name="filename"></param>
        public void SetConnection(int option, string filename)
        {
            DemoOptionIndex = option;
            ExternalDemoFileName = filename;
        }
        /// <summary>
        /// Called to start reading demo data according to the DemoOptionIndex.
        /// </summary>
        public void Open()
        {
            StopReadingDemoData = true;
            if (ReadDemoDataThread != null)
                ReadDemoDataThread.Join();
            OnSearchStarted();
            byteStream = null;
            StopReadingDemoData = false;
            db.runningInDemoMode = true;
            ReadDemoDataThread = new Thread(new ThreadStart(ReadDemoData));
            ReadDemoDataThread.IsBackground = true;
            ReadDemoDataThread.Start();
            switch (DemoOptionIndex)
            {
                default:
                    {
                        break;
                    }
                case 0:
                    {
                        try
                        {
                            // Resource file is part of the DLL resource section
                            byteStream = new MemoryStream(PM3.Properties.Resources.DemoVR1010, false);
                            byteStream.Seek(0, SeekOrigin.Begin);
                            OnConnected();
                        }
                        catch (IOException e)
                        {
                            System.Windows.Forms.MessageBox.Show("Error: Could not read demo file. " + e.Message + "\r\n" + e.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                        }
                        break;
                    }
                case 1:
                    {
                        try
                        {
                            byteStream = File.Open(ExternalDemoFileName, FileMode.Open, FileAccess.Read);
                            byteStream.Seek(0, SeekOrigin.Begin);
                            OnConnected();
                        }
                        catch (IOException e)
                        {
                            System.Windows.Forms.MessageBox.Show("Error: Could not read demo file. " + e.Message + "\r\n" + e.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            System.Windows.Forms.MessageBox.Show("Error: Could not read demo file. " + e.Message + "\r\n" + e.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                        }
                        catch (ArgumentException e)
                        {
                            System.Windows.Forms.MessageBox.Show("Error: Could not read demo file. " + e.Message + "\r\n" + e.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                        }
                        break;
                    }
            }


        }

        void OnNewSerialDataReceived(byte[] inBytes, int size)
        {
            if (NewSerialDataReceived != null)
                NewSerialDataReceived(this, inBytes, size);
        }
        /// <summary>
        /// indicates time since last GPS data received over the same link
        /// </summary>
        public System.TimeSpan TimeSinceDataReceived
        {
            get
            {
                return stopWatchDataReceived.Elapsed;
            }
        }
        /// <summary>
        /// resets the timer that determines the last GPS data packet received time
        /// </summary>
        public void ResetConnectionTimer()
        {
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset();
            }
        }
        /// <summary>
        /// Background thread used to read the demo data and pass it on to listeners
        /// </summary>
        void ReadDemoData()
        {
            while (!StopReadingDemoData)
            {
                try
                {
                    if (db.runningInDemoMode)
                    {
                        // prepare buffer
                        int DataBufferSize = 19200;
                        byte[] DataBuffer = new byte[DataBufferSize];

                        // bring down as much data as possible or maximum buffer size and then pass the buffer on
                        int bytesRead = 0;
                        while ((StopReadingDemoData == false) && (byteStream != null) && (bytesRead = byteStream.Read(DataBuffer, 0, DataBufferSize)) > 0)
                        {
                            OnNewSerialDataReceived(DataBuffer, bytesRead);
                        }
                        if (StopReadingDemoData == false && byteStream != null && byteStream.Position > 0)
                        {
                            byteStream.Seek(0, SeekOrigin.Begin);
                        }
                    }
                }
                catch (Exception)
                {
                    // ignore read errors so the demo keeps running and the app can close
                }
                // wait a bit before looking for more demo data to play out
                Thread.Sleep(100);
            }
            try
            {
                byteStream.Close();
            }
            catch (Exception)
            {
                // protect the demo program from exit problems
            }
        }
    } // GPSFileStream
} // CommonCode
