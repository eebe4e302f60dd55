using System;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using ReceiverStub;

namespace PM3.Tests
{
    /// <summary>Test helper: a receiver stand-in on a free loopback port and the program's TCP/IP connection to it.</summary>
    public sealed class Rig : IDisposable
    {
        public readonly Receiver Receiver;
        public SerialConnection Connection;
        public readonly GPSDatabase Db = GPSDatabase.Instance;

        public Rig(ReceiverOptions options = null)
        {
            Receiver = new Receiver(options ?? new ReceiverOptions());
            Receiver.Start(0);
        }

        /// <summary>Connects as the connection dialog does and waits until the connect queries are done.</summary>
        public SerialConnection Connect(int timeoutMs = 30000)
        {
            var factory = new SocketFactory();
            factory.SetConnection("127.0.0.1", Receiver.Port.ToString());
            Db.connectionTpe = ConnectionDeviceType.TCPIP_CONNECTION;
            Connection = factory.GetSerialConnection();
            var connected = new ManualResetEvent(false);
            Connection.Stream.Connected += (s, e) => connected.Set();
            Connection.Stream.Open();
            if (!WaitFor(() => connected.WaitOne(0), timeoutMs))
                throw new TimeoutException("no connection to the receiver stand-in");
            return Connection;
        }

        /// <summary>Polls a condition while pumping the UI message loop, so timers and Invoke calls run.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            try { if (Connection != null) Connection.Stream.Close(); } catch (Exception) { }
            Receiver.Stop();
        }
    }
}
