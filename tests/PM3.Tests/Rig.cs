using System;
using System.Linq;
using System.Reflection;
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

        /// <summary>Connects as the connection dialog does, waits until the connect queries are done and keeps the original settings.</summary>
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
            Db.StoreOriginalReceiverConfig();                  // as the connection dialog does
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

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Clicks a button, menu item or any control, as the user does.</summary>
        public static void Click(object c)
        {
            if (c is Button) ((Button)c).PerformClick();
            else if (c is MenuItem) ((MenuItem)c).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action inside the next modal loop once a form of type T is open (a timer ticks in any loop).</summary>
        public static void WhenOpen<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        public void Dispose()
        {
            try { if (Connection != null) Connection.Stream.Close(); } catch (Exception) { }
            Receiver.Stop();
        }
    }
}
