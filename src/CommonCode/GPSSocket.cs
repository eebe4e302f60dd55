/*
 * Connects to a receiver over TCP and presents the link as an ISerialStream, raising incoming
 * bytes through NewSerialDataReceived and sending outgoing text or bytes on the socket.
 * SetConnection must supply the address and port before Open starts a polling reader thread and a
 * connect thread. The connect thread probes the socket with single zero bytes, sends "$JK" until
 * the shared GPSDatabase reports bValidJK, then raises QuerySettings and Connected, reporting
 * progress through Status1 and Status2. All threads share the StopReadingSocketData flag, which
 * Close and CancelSearchRequest set to end the loops, and a lock-guarded stopwatch that measures
 * time since data last arrived.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

namespace CommonCode
{
    public class GPSSocket : ISerialStream
    {
        /// <summary>
        /// Both threads are created anew on every Open call; these fields only hold the latest
        /// ones.
        /// </summary>
        private Thread socketPortOpenThread = null;
        private Thread ReadSocketPortThread = null;

        private Socket ClientSocket;

        /// <summary>
        /// Written by Close, CancelSearchRequest, the connect thread and QuerySettings handlers,
        /// and polled by both worker loops; setting it to true makes each loop stop at its next
        /// check, within about 250 ms for the connect loops and 20 ms for the reader.
        /// </summary>
        private bool StopReadingSocketData = false;

        /// <summary>
        /// Shared singleton: the connect thread watches its bValidJK and OnConnected clears its
        /// bConnectedViaCAN.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;

        private string socketAddress = "";
        private string socketPort = "";
        /// <summary>
        /// Not running until ResetConnectionTimer or the first received data, so
        /// TimeSinceDataReceived reads zero before then.
        /// </summary>
        private Stopwatch stopWatchDataReceived = new Stopwatch();

        public bool IgnoreTimeout { get; set; }

        public event NewSerialDataEventArgs NewSerialDataReceived;
        public event EventHandler SearchStarted;
        public event EventHandler SearchCancelled;
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event StringChangedEventArgs PropertyChanged;

        public event EventHandler ConnectionTimeout;
        public event QuerySettingsEventArgs QuerySettings;

        private string _Status1 = "";
        /// <summary>
        /// The status setters raise PropertyChanged only when the text actually changes, passing
        /// the property name and new value; they are mostly set from the connect thread, so
        /// handlers run on that thread rather than the UI thread.
        /// </summary>
        public string Status1
        {
            get { return _Status1; }
            set
            {
                if (_Status1 != value)
                {
                    _Status1 = value;
                    OnPropertyChanged("Status1", value);
                }
            }
        }
        /// <summary>
        /// Read under the same lock the reader thread holds when it resets and restarts the watch;
        /// while a NewSerialDataReceived handler runs, the watch is stopped at zero, so this
        /// returns zero then.
        /// </summary>
        public TimeSpan TimeSinceDataReceived
        {
            get
            {
                lock (stopWatchDataReceived)
                {
                    return stopWatchDataReceived.Elapsed;
                }
            }
        }
        /// <summary>
        /// Restarts the count from zero and leaves the watch running, so elapsed time grows until
        /// the next data arrives.
        /// </summary>
        public void ResetConnectionTimer()
        {
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset();
                stopWatchDataReceived.Start();
            }
        }

        private string _Status2 = "";
        public string Status2
        {
            get { return _Status2; }
            set
            {
                if (_Status2 != value)
                {
                    _Status2 = value;
                    OnPropertyChanged("Status2", value);
                }
            }
        }

        #region Event Invokers

        private void OnConnected()
        {
            // The CAN flag in the shared database is cleared before subscribers are told, so their
            // handlers already see it false.
            db.bConnectedViaCAN = false;
            if (Connected != null)
                Connected(this, new EventArgs());
        }

        private void OnDisconnected()
        {
            if (Disconnected != null)
                Disconnected(this, new EventArgs());
        }

        /// <summary>
        /// Stop is passed by reference so a handler can set it to true; when OpenSocketPort passes
        /// StopReadingSocketData, that both ends the reader loop and suppresses the Connected
        /// event.
        /// </summary>
        public void OnQuerySettings(ref bool Stop)
        {
            if (QuerySettings != null)
                QuerySettings(this, ref Stop);
        }

        private void OnConnectionTimeout()
        {
            if (ConnectionTimeout != null)
                ConnectionTimeout(this, new EventArgs());
        }

        private void OnNewSerialDataReceived(byte[] inBytes, int size)
        {
            if (NewSerialDataReceived != null)
                NewSerialDataReceived(this, inBytes, size);
        }

        private void OnPropertyChanged(string PropertyName, string Value)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, PropertyName, Value);
        }
        #endregion

        public void Close()
        {
            // The flag is set first so the reader loop stops polling a socket that is about to go
            // away.
            StopReadingSocketData = true;

            if (ClientSocket != null)
            {
                try
                {
                    // Exceptions from closing are ignored; the field is cleared and Disconnected
                    // raised regardless.
                    ClientSocket.Close();
                }
                catch (Exception)
                { }

                ClientSocket = null;
                // Raised only when a socket existed, so a second Close in a row raises no second
                // Disconnected.
                OnDisconnected();
            }
        }
        public bool IsOpen
        {
            get
            {
                if (ClientSocket != null)
                {
                    try
                    {
                        // Socket.Connected only reflects the state as of the last send or receive,
                        // so a one-byte zero send is made first to refresh it; every read of
                        // IsOpen therefore puts a zero byte on the link.
                        Socket sendHere = ClientSocket;
                        sendHere.Send(new byte[1]{0});
                    }
                    catch (Exception)
                    {
                        //ignore exception here if it finds it's not connected
                    }
                    return ClientSocket.Connected;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Only stores the text; it is parsed later on the connect thread, where an invalid address
        /// or port ends in the FormatException branch with its message shown in Status2.
        /// </summary>
        public void SetConnection(string scktAddress, string scktPort)
        {
            socketAddress = scktAddress;
            socketPort = scktPort;
        }

        public void Open()
        {
            OnSearchStarted();

            Status1 = "Connecting...";

            StopReadingSocketData = false;

            // The reader is started first and simply idles, checking every 20 ms, until the
            // connect thread has created and connected ClientSocket; as background threads,
            // neither keeps the process alive.
            ReadSocketPortThread = new Thread(ReadSocketData);
            ReadSocketPortThread.IsBackground = true;
            ReadSocketPortThread.Start();

            socketPortOpenThread = new Thread(OpenSocketPort);
            socketPortOpenThread.IsBackground = true;
            socketPortOpenThread.Start();
        }

        private void ReadSocketData()
        {
            int Bcount;
            Byte[] inputBytes;

            while (!StopReadingSocketData)
            {
                try
                {

                    // Reads only when bytes are already waiting, so Receive does not block and the
                    // loop keeps seeing the stop flag.
                    if (ClientSocket != null && ClientSocket.Connected && ClientSocket.Available > 0)
                    {
                        lock (stopWatchDataReceived)
                        {
                            stopWatchDataReceived.Reset();
                        }

                        // A fresh buffer sized to exactly the waiting count is handed to
                        // subscribers along with that count, e.g. 37 waiting bytes give a 37-byte
                        // array and size 37.
                        Bcount = ClientSocket.Available;
                        inputBytes = new Byte[Bcount];
                        ClientSocket.Receive(inputBytes, 0, Bcount, SocketFlags.None);

                        OnNewSerialDataReceived(inputBytes, Bcount);


                
                        // The watch is restarted only after subscribers return, so elapsed time
                        // counts from the end of handling the last data.
                        lock (stopWatchDataReceived)
                        { stopWatchDataReceived.Reset();
                            stopWatchDataReceived.Start(); 
                        }

                                    }
                }
                catch (Exception)
                {
                }
                
                // Errors are swallowed above and polling resumes after this 20 ms pause.
                Thread.Sleep(20);
            }
            // On exit the watch is left stopped at zero.
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset(); 
            }
        }

        private void OpenSocketPort()
        {
            try
            {
                StopReadingSocketData = false;

                IPAddress IP = IPAddress.Parse(socketAddress);
                IPEndPoint Ipep = new IPEndPoint(IP, Int32.Parse(socketPort));
                ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // No callback is given, so the connect completes in the background; the loop below
                // detects completion by trying to send.
                ClientSocket.BeginConnect(Ipep, null, ClientSocket);

                Thread.Sleep(250);

                int bytesSent = -1; 

                // Up to 40 steps of 250 ms, about 10 s, after the first 250 ms wait. A zero byte
                // is sent only when i is a multiple of 8 (0, 8, 16, 24, 32), giving five attempts
                // about 2 s apart; a Send on a not-yet-connected socket throws and is ignored. The
                // loop ends early once a send reports at least one byte or a stop is requested.
                for (int i = 0; i < 40 && bytesSent < 1 && !StopReadingSocketData; i++)
                {
                    if (i % 8 == 0)
                    {
                        try
                        {
                            bytesSent = ClientSocket.Send(new byte[1] { 0 });
                        }
                        catch (Exception)
                        { }
                    }

                    Thread.Sleep(250);
                }

                if (bytesSent > 0 && !StopReadingSocketData)
                {
                    Status1 = "Connected.";
                    Status2 = "Searching for receiver...";

                    // Up to 20 steps of 250 ms, about 5 s, sending "$JK" when j is 0, 4, 8, 12 or
                    // 16, so once a second, until the shared database reports bValidJK or a stop
                    // is requested.
                    for (int j = 0; j < 20 && !db.bValidJK && !StopReadingSocketData; j++)
                    {
                        if (j % 4 == 0)
                            OnWriteLine("$JK");

                        Thread.Sleep(250);
                    }

                    if (db.bValidJK && !StopReadingSocketData)
                    {
                        Status1 = "Connected! " + socketAddress + ":" + socketPort;
                        Status2 = "Querying Receiver Settings...";
                        // Handlers query the receiver here and can cancel by setting the flag, in
                        // which case Connected is not raised.
                        OnQuerySettings(ref StopReadingSocketData);

                        if(!StopReadingSocketData)
                        {
                            OnConnected();
                            return;
                        }
                    }
                }
            }
            catch (FormatException e)
            {
                // Thrown by IPAddress.Parse or Int32.Parse on bad address or port text.
                Status2 = e.Message;
                StopReadingSocketData = true;
            }
            catch (System.Net.Sockets.SocketException err)
            {
                // Maps Winsock error codes to status text; a code not listed leaves Status2 as it
                // was, but the stop flag is still set below.
                switch (err.ErrorCode)
                {
                    // Interrupted function call.
                    case 10004:
                        Status2 = "Interrupted Function Call";
                        break;
                    // Permission denied.
                    case 10013:
                        Status2 = "Permission Denied";
                        break;
                    // Bad address.
                    case 10014:
                        Status2 = "Bad Address";
                        break;
                    // Invalid argument.
                    case 10022:
                        Status2 = "Invalid Argument";
                        break;
                    // Too many open sockets.
                    case 10024:
                        Status2 = "Too Many Open Files";
                        break;
                    // Resource temporarily unavailable.
                    case 10035:
                        Status2 = "Resource Temporarily Unavailable";
                        break;
                    // Operation now in progress.
                    case 10036:
                        Status2 = "Operation Now In Progress";
                        break;
                    // Operation already in progress.
                    case 10037:
                        Status2 = "Operation Already In Progress";
                        break;
                    // Socket operation on non-socket.
                    case 10038:
                        Status2 = "Socket Operation On Non Socket";
                        break;
                    // Destination address required.
                    case 10039:
                        Status2 = "Destination Address Required";
                        break;
                    // Message too long.
                    case 10040:
                        Status2 = "Messge Too Long";
                        break;
                    // Protocol wrong type for socket.
                    case 10041:
                        Status2 = "Wrong Protocol Type";
                        break;
                    // Bad protocol option.
                    case 10042:
                        Status2 = "Bad Protocol Option";
                        break;
                    // Protocol not supported.
                    case 10043:
                        Status2 = "Protocol Not Supported";
                        break;
                    // Socket type not supported.
                    case 10044:
                        Status2 = "Socket Type Not Supported";
                        break;
                    // Operation not supported.
                    case 10045:
                        Status2 = "Operation Not Supported";
                        break;
                    // Protocol family not supported.
                    case 10046:
                        Status2 = "Protocol Family Not Supported";
                        break;
                    // Address family not supported by protocol family.
                    case 10047:
                        Status2 = "Address Family Not Supported";
                        break;
                    // Address already in use.
                    case 10048:
                        Status2 = "Address In Use";
                        break;
                    // Can't assign requested address.
                    case 10049:
                        Status2 = "Address Not Available";
                        break;
                    // Network is down.
                    case 10050:
                        Status2 = "Network Is Down";
                        break;
                    // Network is unreachable.
                    case 10051:
                        Status2 = "Network Is Unreachable";
                        break;
                    // Network dropped connection on reset.
                    case 10052:
                        Status2 = "Network Reset";
                        break;
                    // Software caused connection abort.
                    case 10053:
                        Status2 = "Connection Aborted";
                        break;
                    // Connection reset by peer.
                    case 10054:
                        Status2 = "Connection Reset By Peer";
                        break;
                    // No buffer space available.
                    case 10055:
                        Status2 = "No Buffer Space Available";
                        break;
                    // Socket is already connected.
                    case 10056:
                        Status2 = "Already Connected";
                        break;
                    // Socket is not connected.
                    case 10057:
                        Status2 = "Not Connected";
                        break;
                    // Can't send after socket shutdown.
                    case 10058:
                        Status2 = "Cannot Send After Shutdown";
                        break;
                    // Connection timed out.
                    case 10060:
                        Status2 = "Connection Timed Out";
                        break;
                    // Connection refused.
                    case 10061:
                        Status2 = "Connection Refused";
                        break;
                    // Host is down.
                    case 10064:
                        Status2 = "Host Is Down";
                        break;
                    // No route to host.
                    case 10065:
                        Status2 = "Host Unreachable";
                        break;
                    // Too many processes.
                    case 10067:
                        Status2 = "Too Many Processes";
                        break;
                    // Network subsystem is unavailable.
                    case 10091:
                        Status2 = "Network Subsystem Is Unavailable";
                        break;
                    // Winsock.dll version out of range.
                    case 10092:
                        Status2 = "Unsupported Version";
                        break;
                    // Successful WSAStartup not yet performed.
                    case 10093:
                        Status2 = "Not Initialized";
                        break;
                    // Graceful shutdown in progress.
                    case 10101:
                        Status2 = "Shutdown In Progress";
                        break;
                    // Class type not found.
                    case 10109:
                        Status2 = "Class Type Not Found";
                        break;
                    // Host not found.
                    case 11001:
                        Status2 = "Host Not Found";
                        break;
                    // Nonauthoritative host not found.
                    case 11002:
                        Status2 = "Host Not Found Try Again";
                        break;
                    // This is a nonrecoverable error.
                    case 11003:
                        Status2 = "Non Recoverable Error";
                        break;
                    // Valid name, no data record of requested type.
                    case 11004:
                        Status2 = "No Data Of Requested Type";
                        break;
                }
                StopReadingSocketData = true;
            }
            catch (Exception)
            {
                // Any other exception is reported only generically and also stops the reader.
                Status2 = "Unknown error";
                StopReadingSocketData = true;
            }

            CancelSearchRequest();
        }

        private void OnSearchStarted()
        {
            if (SearchStarted != null)
                SearchStarted(this, new EventArgs());
        }

        private void OnSearchCancelled()
        {
            if (SearchCancelled != null)
                SearchCancelled(this, new EventArgs());
        }

        /// <summary>
        /// Public so a caller can abort a search in progress: the flag stops the connect loops
        /// within one 250 ms step, and SearchCancelled is raised even if Close throws.
        /// </summary>
        public void CancelSearchRequest()
        {
            try
            {
                StopReadingSocketData = true;
                Close();
            }
            catch (Exception)
            {
            }

            OnSearchCancelled();
        }

        private void OnWriteLine(string str)
        {
            // Used by the connect thread to send the "$JK" probe through the normal WriteLine
            // path.
            WriteLine(str);
        }

        public void WriteBytes(byte[] inBytes, int size)
        {
            try
            {
                // Sends the first size bytes only while a socket exists and reports Connected;
                // otherwise the data is dropped silently, and send errors are caught and
                // discarded.
                if (ClientSocket != null && ClientSocket.Connected)
                {
                    ClientSocket.Send(inBytes, size, SocketFlags.None);
                }
            }
            catch (Exception except)
            {
                string str = except.Message;
            }
        }

        public void WriteLine(string str)
        {
            try
            {
                if (ClientSocket != null && ClientSocket.Connected)
                {
                    // Appends CR LF and encodes as ASCII, so characters outside ASCII are sent as
                    // question marks; the same drop rules as WriteBytes apply.
                    ClientSocket.Send(Encoding.ASCII.GetBytes(str + "\r\n"));
                }
            }
            catch (Exception except)
            {
                string str2 = except.Message;
            }
        }

    }
}
