// Stand-in for the GPS receiver, used for development and tests; not part of the program.
// A TCP server on 127.0.0.1 that answers the program's $J... queries from a kept state, applies the
// commands that set something, and streams the NMEA and $BIN messages that are switched on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ReceiverStub
{
    /// <summary>Start-up settings: which receiver type the program will see.</summary>
    public class ReceiverOptions
    {
        public string Engine = "SX2";             // $JT reply
        public string InUseApp = "WAAS";          // $JAPP first field
        public string OtherApp = "RTKBAS";        // $JAPP second field
        public int Subscription = 0;              // $JK bits (hex on the wire)
        public string ControlVersion = "";        // $JRELAY,PORTC,$JVERSION reply; empty = no port C device
        public string HType = "H328";             // $JHTYPE reply
        public string Diff = "WAAS";              // differential source at start ($JDIFF)
        public string ThisPort = "PORTA";         // the port the client is on
        public int Decimals = 7;                  // $JNP
        public int Serial = 12345678;             // $JI
        public double Lat = 51.0, Lon = -114.0;   // start position
        public float Height = 1000f;
        public bool Galileo = false;              // Galileo in use: its included $JSIGNAL signals go into $PSAT,RTKSTAT
    }

    /// <summary>Everything a query can show; $JSAVE keeps a copy, $JRESET goes back to defaults.</summary>
    public class RxState
    {
        public string InUseApp, OtherApp, DiffSource, DiffType;
        public int AppNumber = 1, Decimals;
        public string BaseRef = "", RadRef = "";                     // $JRTK,1 and $JRAD,1 positions "lat,lon,h"
        public List<string> Modes = new List<string>();               // $JMODE names set to YES
        public Dictionary<string, int> Baud = new Dictionary<string, int>();
        /// <summary>port -> message -> rate in Hz. Binary ids ("1", "99"), ASCII names ("GPGSA", "PSAT,RTKSTAT", "D1"), "PCSI".</summary>
        public Dictionary<string, Dictionary<string, double>> Rates = new Dictionary<string, Dictionary<string, double>>();
        /// <summary>Query/set pairs: "$KEY" answers "$>KEY,value", "$KEY,value" sets it. E.g. "JMASK", "JATT,GYROAID".</summary>
        public Dictionary<string, string> Settings = new Dictionary<string, string>();
        /// <summary>INCLUDE/EXCLUDE lists of JDIFFX, JRTCM3 and JSIGNAL: what is included, and every known item.</summary>
        public Dictionary<string, List<string>> Included = new Dictionary<string, List<string>>();
        public Dictionary<string, List<string>> Known = new Dictionary<string, List<string>>();

        public double Rate(string port, string msg)
        {
            Dictionary<string, double> r;
            double v;
            return Rates.TryGetValue(port, out r) && r.TryGetValue(msg, out v) ? v : 0;
        }

        public Dictionary<string, double> Port(string port)
        {
            Dictionary<string, double> r;
            if (!Rates.TryGetValue(port, out r)) Rates[port] = r = new Dictionary<string, double>();
            return r;
        }

        public RxState Clone()
        {
            var c = (RxState)MemberwiseClone();
            c.Modes = new List<string>(Modes);
            c.Baud = new Dictionary<string, int>(Baud);
            c.Rates = Rates.ToDictionary(p => p.Key, p => new Dictionary<string, double>(p.Value));
            c.Settings = new Dictionary<string, string>(Settings);
            c.Included = Included.ToDictionary(p => p.Key, p => new List<string>(p.Value));
            c.Known = Known.ToDictionary(p => p.Key, p => new List<string>(p.Value));
            return c;
        }
    }

    /// <summary>The receiver stand-in. Start(port) listens on 127.0.0.1; one client at a time, a new one replaces the old.</summary>
    public class Receiver
    {
        static readonly CultureInfo IC = CultureInfo.InvariantCulture;
        public readonly ReceiverOptions Options;
        /// <summary>Current state; read it under lock (Sync).</summary>
        public RxState State;
        public RxState Saved;
        public readonly object Sync = new object();
        /// <summary>Every command line received, without CR/LF and NUL bytes.</summary>
        public readonly List<string> Received = new List<string>();
        public int Port { get; private set; }
        public bool Verbose;

        TcpListener listener;
        volatile TcpClient client;
        readonly object sendLock = new object();
        volatile bool running;
        readonly DateTime started = DateTime.UtcNow;

        public Receiver(ReceiverOptions options)
        {
            Options = options ?? new ReceiverOptions();
            State = Defaults();
            Saved = State.Clone();
        }

        #region Server
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "rx-accept" }.Start();
            new Thread(StreamLoop) { IsBackground = true, Name = "rx-stream" }.Start();
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); } catch (Exception) { }
            lock (sendLock) { if (client != null) client.Close(); client = null; }
        }

        public string[] ReceivedLines()
        {
            lock (Sync) return Received.ToArray();
        }

        /// <summary>Waits until a received line starts with prefix; true if one came in time.</summary>
        public bool WaitForCommand(string prefix, int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            do
            {
                lock (Sync) if (Received.Any(l => l.StartsWith(prefix, StringComparison.Ordinal))) return true;
                Thread.Sleep(20);
            } while (DateTime.UtcNow < end);
            return false;
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); } catch (Exception) { break; }
                c.NoDelay = true;
                lock (sendLock) { if (client != null) client.Close(); client = c; }
                new Thread(() => ReadLoop(c)) { IsBackground = true, Name = "rx-read" }.Start();
            }
        }

        void ReadLoop(TcpClient c)
        {
            var sb = new StringBuilder();
            var buf = new byte[4096];
            try
            {
                NetworkStream s = c.GetStream();
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        byte b = buf[i];
                        if (b == 0) continue;                     // the program probes the link with NUL bytes
                        if (b == '\r' || b == '\n')
                        {
                            if (sb.Length > 0) Handle(sb.ToString().Trim());
                            sb.Clear();
                        }
                        else sb.Append((char)b);
                    }
                }
            }
            catch (Exception) { }
            lock (sendLock) { if (client == c) client = null; }
            c.Close();
        }

        void Send(IEnumerable<byte[]> chunks)
        {
            lock (sendLock)
            {
                if (client == null) return;
                try
                {
                    NetworkStream s = client.GetStream();
                    foreach (byte[] b in chunks) s.Write(b, 0, b.Length);
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region Defaults
        RxState Defaults()
        {
            ReceiverOptions o = Options;
            var s = new RxState { InUseApp = o.InUseApp, OtherApp = o.OtherApp, Decimals = o.Decimals };
            SetDiff(s, o.Diff);
            s.Baud["PORTA"] = 19200;
            s.Baud["PORTB"] = 19200;
            s.Baud["PORTC"] = 9600;
            s.Port(o.ThisPort)["GPGGA"] = 1;
            string pos = Pos(o.Lat, o.Lon, o.Height);
            s.BaseRef = pos;
            bool lband = s.DiffSource == "LBAND";
            var set = new[]
            {
                "JMASK", "5", "JSMOOTH", "SHORT300", "JAGE", "2700", "JALT", "NEVER", "JAIR", "AUTO,OFF", "JLIMIT", "10.0",
                "JPOS", o.Lat.ToString("0.00000", IC) + "," + o.Lon.ToString("0.00000", IC),
                "JFREQ", lband ? "1557.8450,1200" : "1575.4200,250",
                "JNMEA,GGAALLGNSS", "NO", "JDIFFX,GNSSOUT", "GPS,GLONASS", "JLIM,PDOP", "10.0",
                "JPPS,FREQ", "1.0", "JPPS,WIDTH", "1000", "JWAASPRN", "135,138,AUTO", "JRAIM", "10.0,0.001,0.01",
                "JATT,GYROAID", "YES", "JATT,MOVEBASE", "NO", "JATT,TILTAID", "YES", "JATT,NEGTILT", "NO", "JATT,FLIPBRD", "NO",
                "JATT,LEVEL", "NO", "JATT,HIGHMP", "NO", "JATT,MSEP", "0.500", "JATT,CSEP", "0.500", "JATT,ROLL", "NO",
                "JATT,EXACT", "NO", "JATT,NMEAHE", "0", "JATT,HTAU", "0.50", "JATT,HRTAU", "2.00", "JATT,PTAU", "0.50",
                "JATT,COGTAU", "0.00", "JATT,SPDTAU", "0.00", "JATT,HBIAS", "0.000", "JATT,PBIAS", "0.000",
                "JWCONFIG,12", "0", "JQUERYMODE", "NMEA", "JN2KSETUP,MCODE", "0", "JN2KSETUP,PCODE", "0b",
                "JN2KSETUP,MODEL", "STUB", "JN2KSETUP,VERSION", "1.00", "JN2KSETUP,MSGMAP", "0", "GPMSK", "313.0,A,100,A",
                "JBUZZER", "ON", "JUTCOFFSET", "0", "JTILT,CONFIG", "0.00,0.00", "JTILT,CALIBRATE", "0.00,0.00",
                "JBLUETOOTH,NAME", "RX-STUB", "JBLUETOOTH,PIN", "1234", "JBLUETOOTH,MAC", "00:11:22:33:44:55",
                "JRADIO,VERSION", "1.00", "JRADIO,POWER", "24", "JRADIO,FREQUENCY", "450.000,12.5", "JRADIO,MODES", "GMSK,4FSK",
                "JRADIO,MODE", "GMSK", "JRADIO,BASEOUTPUT", "CMR", "JRADIO,CHANNELSPACING", "12.5", "JRADIO,CHANNEL", "1",
                "GSM,BASEOUTPUT", "CMR", "GSM,STATUS", "IDLE", "GSM,IP", "0.0.0.0", "APNCFG", "internet", "GSMCFG", "IDLE",
                "POWERSTATE,BLUETOOTH", "ON", "POWERSTATE,UHFRADIO", "OFF", "POWERSTATE,GSM", "OFF",
                "JSMS,CONFIG,1", "5550001,BASE,NO", "JSMS,CONFIG,2", "5550002,ROVER,NO", "JSMS,CONFIG,3", "5550003,OFFICE,NO",
            };
            for (int i = 0; i < set.Length; i += 2) s.Settings[set[i]] = set[i + 1];

            bool l2 = (o.Subscription & 32) != 0, glo = (o.Subscription & 64) != 0, b3 = (o.Subscription & 256) != 0;
            var signals = new List<string> { "GPSL1CA" };
            if (l2) signals.AddRange(new[] { "GPSL2P", "GPSL2C", "GPSL5" });
            if (glo) signals.AddRange(new[] { "GLOL1", "GLOL2", "BDSB1", "BDSB2" });
            if (b3) signals.Add("BDSB3");
            signals.AddRange(new[] { "GALE1BC", "GALE5A", "GALE5B", "QZSL1CA" });
            Lists(s, "JSIGNAL", signals, signals);
            var diffs = new List<string> { "SBAS", "RTCM2", "RTCM3", "CMR", "ROX", "DFX", "EDIF" };
            Lists(s, "JDIFFX", diffs, diffs.Take(6));
            Lists(s, "JRTCM3", new[] { "1004", "1005", "1006", "1007", "1008", "1012", "1019", "1020", "1033", "4011", "1104", "MSM2", "MSM3", "MSM4" },
                new[] { "1004", "1005", "1006", "1012", "1033" });
            return s;
        }

        static void Lists(RxState s, string key, IEnumerable<string> known, IEnumerable<string> included)
        {
            s.Known[key] = known.ToList();
            s.Included[key] = included.ToList();
        }

        static void SetDiff(RxState s, string src)
        {
            s.DiffSource = src.ToUpperInvariant();
            switch (s.DiffSource)
            {
                case "WAAS": case "SBAS": s.DiffType = "SBAS"; break;
                case "BEACON": case "LBAND": case "NONE": s.DiffType = s.DiffSource; break;
                default: s.DiffType = s.DiffSource.StartsWith("AUTO") ? s.DiffSource : "ROX"; break;
            }
        }
        #endregion

        #region Commands
        /// <summary>Handles one command line (also callable from tests without a socket).</summary>
        public void Handle(string line)
        {
            if (line.Length == 0) return;
            var replies = new List<string>();
            lock (Sync)
            {
                Received.Add(line);
                string body = line.StartsWith("$") ? line.Substring(1) : line;
                if (body.StartsWith("JRELAY,PORTC,", StringComparison.Ordinal))
                    Relay(body.Substring("JRELAY,PORTC,".Length), replies);
                else
                    Command(body, replies);
            }
            if (Verbose) Console.WriteLine("<- " + line + (replies.Count > 0 ? "   -> " + string.Join(" | ", replies) : ""));
            if (replies.Count > 0) Send(replies.Select(r => Encoding.ASCII.GetBytes(r + "\r\n")));
        }

        /// <summary>Commands for the device on port C; without a control version there is no such device.</summary>
        void Relay(string inner, List<string> outp)
        {
            if (Options.ControlVersion.Length == 0) return;
            inner = inner.TrimStart('$');
            if (inner.StartsWith("MENUREPLY", StringComparison.Ordinal))
                outp.Add("$>MENUREPLY," + (inner.Length > 10 ? inner.Substring(10) : ""));
            else if (inner == "JVERSION")
                outp.Add("$>JVERSION," + Options.ControlVersion);
            else
                Command(inner, outp);
        }

        void Command(string body, List<string> outp)
        {
            RxState s = State;
            ReceiverOptions o = Options;
            string[] f = body.Split(',');
            string a1 = f.Length > 1 ? f[1].ToUpperInvariant() : "";
            switch (f[0].ToUpperInvariant())
            {
                case "JK":
                    if (a1 == "SHOW")
                        outp.Add("$>JK,SHOW,01/01/3000," + o.Subscription.ToString("X") + ((o.Subscription & 32) != 0 ? ",L1,L2_L5" : ",L1"));
                    else if (f.Length == 1)
                        outp.Add("$>JK,01/01/3000," + o.Subscription.ToString("X"));
                    return;
                case "JSHOW":
                    if (a1 == "THISPORT") outp.Add("$>JSHOW,THISPORT," + o.ThisPort);
                    else if (f.Length == 1) Show(outp);
                    return;
                case "JAPP":
                    if (f.Length == 1) outp.Add("$>JAPP," + s.InUseApp + "," + s.OtherApp + "," + s.AppNumber + "," + (3 - s.AppNumber));
                    else if (a1 == "O" || a1 == "OTHER" || a1 == s.OtherApp)
                    {
                        string t = s.InUseApp; s.InUseApp = s.OtherApp; s.OtherApp = t; s.AppNumber = 3 - s.AppNumber;
                        outp.Add("$> Rebooting to " + s.InUseApp);
                    }
                    return;
                case "JI":
                    outp.Add("$>JI," + o.Serial + ",1,7,01012020,01/01/2020,01/01/3000,1.0Aa01a,1.0Ab01");
                    return;
                case "JT": outp.Add("$>JT," + o.Engine); return;
                case "JSYSVER": outp.Add("$>JSYSVER,STUB-1.0"); return;
                case "JHTYPE": outp.Add("$>JHTYPE," + o.HType); return;
                case "JNP":
                    int dec;
                    if (f.Length == 1) outp.Add("$>JNP," + s.Decimals);
                    else if (int.TryParse(f[1], out dec)) s.Decimals = Math.Max(1, Math.Min(8, dec));
                    return;
                case "JBAUD":
                    int baud;
                    if (f.Length > 1 && int.TryParse(f[1], out baud)) s.Baud[PortArg(f, 2)] = baud;
                    return;
                case "JBIN":
                    if (f.Length > 2) SetRate(s, PortArg(f, 3), f[1], f[2]);
                    return;
                case "JASC":
                    for (int i = 2; i < f.Length; i++)            // name may hold a comma (PSAT,RTKSTAT): the rate is the first number
                    {
                        double r;
                        if (double.TryParse(f[i], NumberStyles.Float, IC, out r))
                        {
                            SetRate(s, PortArg(f, i + 1), string.Join(",", f, 1, i - 1).ToUpperInvariant(), f[i]);
                            break;
                        }
                    }
                    return;
                case "JOFF":
                    if (a1 == "ALL") s.Rates.Clear();
                    else s.Port(PortArg(f, 1)).Clear();
                    return;
                case "PCSI":                                       // beacon status line CS0: $PCSI,1[,rate]
                    if ((s.DiffSource != "BEACON" && s.DiffType != "BEACON") || a1 != "1") return;
                    if (f.Length > 2) SetRate(s, o.ThisPort, "PCSI", f[2]);
                    else outp.Add(Nmea(Beacon()));
                    return;
                case "JDIFF":
                    if (f.Length == 1) outp.Add("$>JDIFF," + s.DiffSource + "," + s.DiffType);
                    else if (a1 == "TYPE") { if (f.Length == 2) outp.Add("$>JDIFFX,TYPE," + s.DiffType); else s.DiffType = f[2].ToUpperInvariant(); }
                    else SetDiff(s, f[1]);
                    return;
                case "JDIFFX":
                    if (a1 == "TYPE" || a1 == "SOURCE") { outp.Add("$>JDIFFX," + a1 + "," + (a1 == "TYPE" ? s.DiffType : s.DiffSource)); return; }
                    if (a1 == "INCLUDE" || a1 == "EXCLUDE") { ListCommand(s, "JDIFFX", a1, f, outp); return; }
                    break;
                case "JRTCM3":
                case "JSIGNAL":
                    if (a1 == "INCLUDE" || a1 == "EXCLUDE") { ListCommand(s, f[0].ToUpperInvariant(), a1, f, outp); return; }
                    break;
                case "JMODE":
                case "JMODES":
                    if (f.Length >= 3)
                    {
                        s.Modes.Remove(a1);
                        if (f[2].ToUpperInvariant() == "YES") s.Modes.Add(a1);
                    }
                    else outp.Add("$>JMODES" + string.Concat(s.Modes.Select(m => "," + m)));
                    return;
                case "JSAVE":
                    Saved = s.Clone();
                    outp.Add("$>SAVING CONFIGURATION. PLEASE WAIT...");
                    outp.Add("$> Save Complete");
                    return;
                case "JRESET":
                    State = a1 == "BOOT" ? Saved.Clone() : Defaults();
                    if (a1 != "BOOT") Saved = State.Clone();
                    return;
                case "GPMSK":                                      // beacon tune: freq,A|M|D,rate,A|M|D; auto/database keep the frequency
                    string[] b = s.Settings["GPMSK"].Split(',');
                    if (f.Length > 4) s.Settings["GPMSK"] = (f[1].Length > 0 ? f[1] : b[0]) + "," + f[2] + "," + (f[3].Length > 0 ? f[3] : b[2]) + "," + f[4];
                    return;
                case "JGEO": Geo(s, outp); return;
                case "JOMS":
                    if (s.DiffSource == "LBAND") outp.Add("$>JOMS,1," + o.Serial + ",HP,0,01/01/2020,01/01/3000,0,0,0,1.0.0");
                    return;
                case "JLBEAM":
                    if (s.DiffSource == "LBAND") outp.Add("$>JLBEAM,Sent=1557845,Used=1557845,Baud=1200,Geo=-98,AUTO");
                    return;
                case "JRTK": Rtk(s, f, outp); return;
                case "JRAD":
                    if (a1 != "1") return;
                    if (f.Length == 2) outp.Add("$>JRAD,1," + (s.RadRef.Length > 0 ? s.RadRef : "0.00000000,0.00000000,0.000"));
                    else { s.RadRef = f.Length > 4 ? f[2] + "," + f[3] + "," + f[4] : Pos(Now()); outp.Add("$>JRAD,1,OK"); }
                    return;
                case "JATT":
                    if (a1 == "SUMMARY")
                    {
                        var k = new[] { "HTAU", "HRTAU", "PTAU", "COGTAU", "SPDTAU", "HBIAS", "PBIAS" };
                        outp.Add("$>JATT,SUMMARY" + string.Concat(k.Select(x => "," + x + "=" + s.Settings["JATT," + x])));
                        return;
                    }
                    break;
                case "POWERSTATE":
                    if (f.Length > 2) { s.Settings["POWERSTATE," + a1] = f[2].ToUpperInvariant(); return; }
                    outp.Add("$>POWERSTATE" + string.Concat(new[] { "BLUETOOTH", "UHFRADIO", "GSM" }.Select(x => "," + x + "=" + s.Settings["POWERSTATE," + x])));
                    return;
                case "JAUTH": outp.Add("$>JAUTH,BLUETOOTH,UHFRADIO,GSM,SD,30001231"); return;
                case "JSMS":
                    if (a1 == "CONFIG" && f.Length == 2)
                    {
                        for (int i = 1; i <= 3; i++) outp.Add("$>JSMS,CONFIG,LINK," + i + "," + s.Settings["JSMS,CONFIG," + i]);
                        return;
                    }
                    break;
            }
            Generic(s, body, outp);
        }

        /// <summary>Query/set by the longest key of State.Settings the line starts with.</summary>
        static void Generic(RxState s, string body, List<string> outp)
        {
            foreach (string key in s.Settings.Keys.OrderByDescending(k => k.Length))
            {
                if (body == key) { outp.Add("$>" + key + "," + s.Settings[key]); return; }
                if (body.StartsWith(key + ",", StringComparison.Ordinal)) { s.Settings[key] = body.Substring(key.Length + 1); return; }
            }
        }

        static void ListCommand(RxState s, string key, string op, string[] f, List<string> outp)
        {
            List<string> inc = s.Included[key], all = s.Known[key];
            if (f.Length == 2)
            {
                var items = op == "INCLUDE" ? inc : all.Where(x => !inc.Contains(x)).ToList();
                outp.Add("$>" + key + "," + op + string.Concat(items.Select(x => "," + x)));
                return;
            }
            for (int i = 2; i < f.Length; i++)
            {
                string x = f[i].ToUpperInvariant();
                if (x.Length == 0) continue;
                if (!all.Contains(x)) all.Add(x);
                if (op == "INCLUDE") { if (!inc.Contains(x)) inc.Add(x); }
                else inc.Remove(x);
            }
        }

        /// <summary>Port named at f[i] (OTHER = the A/B partner), else the client's port. SAVE is not a port.</summary>
        string PortArg(string[] f, int i)
        {
            string p = f.Length > i ? f[i].ToUpperInvariant() : "";
            if (p == "OTHER") return Options.ThisPort == "PORTA" ? "PORTB" : "PORTA";
            if (p == "FILE") return "PORTT";
            return p.Length == 0 || p == "SAVE" ? Options.ThisPort : p;
        }

        static void SetRate(RxState s, string port, string msg, string rate)
        {
            double r;
            if (!double.TryParse(rate, NumberStyles.Float, IC, out r)) return;
            if (r > 0) s.Port(port)[msg] = r;
            else s.Port(port).Remove(msg);
        }

        /// <summary>$JSHOW: baud, THISPORT (before the rates, so the program clears its rate tables first), rates, settings.</summary>
        void Show(List<string> outp)
        {
            RxState s = State;
            string me = Options.ThisPort;
            foreach (var b in s.Baud) outp.Add("$>JSHOW,BAUD," + b.Value + (b.Key == me ? "" : "," + b.Key));
            outp.Add("$>JSHOW,THISPORT," + me);
            foreach (var p in s.Rates.OrderBy(p => p.Key == me ? "" : p.Key))
            {
                foreach (var m in p.Value)
                {
                    if (m.Key == "PCSI") continue;
                    bool bin = char.IsDigit(m.Key[0]);
                    string name = m.Key.StartsWith("PSAT,") ? m.Key.Substring(5) : m.Key;
                    outp.Add("$>JSHOW," + (bin ? "BIN," : "ASC,") + name + "," + m.Value.ToString("0.0##", IC) + (p.Key == me ? "" : "," + p.Key));
                }
            }
            outp.Add("$>JSHOW,DIFF," + s.DiffSource + "," + s.DiffType);
            foreach (string k in new[] { "AGE", "MASK", "SMOOTH", "ALT", "AIR", "LIMIT", "POS", "FREQ" })
                outp.Add("$>JSHOW," + k + "," + s.Settings["J" + k]);
            outp.Add("$>JSHOW,MODES" + string.Concat(s.Modes.Select(m => "," + m)));
        }

        void Geo(RxState s, List<string> outp)
        {
            if (s.DiffType == "SBAS")
            {
                // Field order as the program's SBAS branch reads it: [3] PRN=, [4] Lon= (integer).
                int ch = 0;
                foreach (string prn in s.Settings["JWAASPRN"].Split(','))
                {
                    int n;
                    if (int.TryParse(prn, out n))
                        outp.Add("$>JGEO,L1=1575.42,CH=" + ch++ + ",PRN=" + n + ",Lon=" + (n == 135 ? -133 : -107) + ",El=30.00,Az=200.00");
                }
            }
            else if (s.DiffSource == "LBAND")
            {
                // Manual tune sets $JFREQ,<kHz>,<baud>; $JFREQ,0 goes back to auto (the beam's own frequency).
                string[] fr = s.Settings["JFREQ"].Split(',');
                double khz = double.Parse(fr[0], IC);
                string mhz = khz == 0 ? "1557.8450" : (khz > 10000 ? khz / 1000 : khz).ToString("0.0000", IC);
                outp.Add("$>JGEO,Sent=" + mhz + ",Used=" + mhz + ",Baud=" + (khz == 0 || fr.Length < 2 ? "1200" : fr[1]) + ",Lon=-98,Elev=36.00,Az=18.84");
            }
        }

        void Rtk(RxState s, string[] f, List<string> outp)
        {
            string a1 = f.Length > 1 ? f[1] : "";
            string a2 = f.Length > 2 ? f[2].ToUpperInvariant() : "";
            if (a1 == "1")
            {
                if (f.Length == 2) outp.Add("$>JRTK,1," + s.BaseRef);
                else if (a2 == "OTHER") outp.Add("$>JRTK,1," + s.BaseRef + ",OTHER");
                else if (a2 == "P") s.BaseRef = Pos(Now());
                else if (f.Length > 4) s.BaseRef = f[2] + "," + f[3] + "," + f[4];
            }
            else if (a1 == "6") outp.Add("$>JRTK,6,-1");
            else if (a1 == "17" || a1 == "30") outp.Add("$>JRTK," + a1 + "," + s.BaseRef);
            else if (a1 == "18")
            {
                string[] b = s.BaseRef.Split(',');
                Fix x = Now();
                double dn = (x.Lat - double.Parse(b[0], IC)) * 111320.0;
                double de = (x.Lon - double.Parse(b[1], IC)) * 111320.0 * Math.Cos(x.Lat * Math.PI / 180);
                outp.Add("$>JRTK,18," + Math.Sqrt(dn * dn + de * de).ToString("0.000", IC));
            }
        }
        #endregion

        #region Streaming
        struct Fix
        {
            public double Lat, Lon, Tow, T;
            public float Height, Heading, Pitch, Roll;
            public int Week;
            public DateTime Utc;
        }

        static string Pos(double lat, double lon, float h)
        {
            return lat.ToString("0.00000000", IC) + "," + lon.ToString("0.00000000", IC) + "," + h.ToString("0.000", IC);
        }

        static string Pos(Fix x) { return Pos(x.Lat, x.Lon, x.Height); }

        Fix Now()
        {
            var x = new Fix { Utc = DateTime.UtcNow };
            x.T = (x.Utc - started).TotalSeconds;
            // GPS time here is UTC plus a fixed 18 s, counted from the GPS epoch, and Bin99 also
            // writes that 18 as its UTC offset. A real GPS receiver takes the GPS–UTC leap-second
            // offset from the broadcast navigation message instead of holding it fixed.
            TimeSpan g = x.Utc.AddSeconds(18) - new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
            x.Week = (int)(g.TotalDays / 7);
            x.Tow = Math.Round(g.TotalSeconds - x.Week * 604800.0, 1);        // epochs on tenths: 1 Hz messages fall on whole seconds
            x.Lat = Options.Lat + 2e-6 * Math.Sin(x.T / 20);
            x.Lon = Options.Lon + 2e-6 * Math.Cos(x.T / 20);
            x.Height = Options.Height + 0.3f * (float)Math.Sin(x.T / 15);
            x.Heading = (float)((90 + 10 * Math.Sin(x.T / 30) + 360) % 360);
            x.Pitch = 1.5f * (float)Math.Sin(x.T / 7);
            x.Roll = -0.8f * (float)Math.Cos(x.T / 9);
            return x;
        }

        static readonly int[] Prns = { 2, 5, 9, 12, 17, 21, 25, 29 };
        static readonly int[] Elev0 = { 65, 42, 28, 15, 55, 35, 20, 48 };
        static readonly int[] Azim0 = { 40, 95, 150, 210, 260, 300, 340, 15 };

        static void Sat(int i, double t, out int elev, out int azim, out double db)
        {
            elev = Math.Max(5, Math.Min(89, (int)(Elev0[i] + 3 * Math.Sin(t / 300 + i))));
            azim = (int)(Azim0[i] + t / 60) % 360;
            db = 25 + elev / 12.0 + 0.5 * Math.Sin(t + i);                // 25..33 dB as the program computes it
        }

        void StreamLoop()
        {
            long tick = 0;
            Thread.Sleep(1000 - DateTime.UtcNow.Millisecond);                  // ticks start on a whole second
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (running)
            {
                tick++;
                int wait = (int)(tick * 100 - clock.ElapsedMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
                if (client == null) continue;
                var chunks = new List<byte[]>();
                lock (Sync)
                {
                    Fix x = Now();
                    foreach (var m in State.Port(Options.ThisPort).ToList())
                    {
                        int every = Math.Max(1, (int)Math.Round(10 / Math.Min(m.Value, 10)));
                        if (tick % every == 0) chunks.AddRange(Message(m.Key, x));
                    }
                }
                if (chunks.Count > 0) Send(chunks);
            }
        }

        IEnumerable<byte[]> Message(string msg, Fix x)
        {
            RxState s = State;
            bool diff = s.DiffSource != "NONE";
            string time = x.Utc.ToString("HHmmss.ff", IC);
            string lat = Deg(x.Lat, 2, s.Decimals) + (x.Lat < 0 ? ",S" : ",N");
            string lon = Deg(x.Lon, 3, s.Decimals) + (x.Lon < 0 ? ",W" : ",E");
            string h = x.Height.ToString("0.000", IC);
            string age = diff ? "3.0" : "", stn = diff ? "0100" : "";
            switch (msg)
            {
                case "1": return new[] { Bin1(x, diff) };
                case "3": return new[] { Bin3(x) };
                case "99": return new[] { Bin99(x) };
                case "100": return new[] { Bin100(x) };
                case "209": return new[] { Bin209(x, 0x00), Bin209(x, 0x05) };
                case "GPGGA": return Text("GPGGA," + time + "," + lat + "," + lon + "," + (diff ? 2 : 1) + ",08,0.9," + h + ",M,-17.000,M," + age + "," + stn);
                case "GPGNS": return Text("GPGNS," + time + "," + lat + "," + lon + "," + (diff ? "D" : "A") + ",08,0.9," + h + ",-17.000," + age + "," + stn);
                case "GPGSA": return Text("GPGSA,A,3," + string.Join(",", Prns.Select(p => p.ToString("00"))) + ",,,,,1.8,0.9,1.5");
                case "GPGST": return Text("GPGST," + time + ",1.2,0.8,0.6,45.0,0.7,0.6,1.1");
                case "GPZDA": return Text("GPZDA," + time + "," + x.Utc.ToString("dd,MM,yyyy", IC) + ",00,00");
                case "GPHDT": return Text("GPHDT," + x.Heading.ToString("0.0", IC) + ",T");
                case "GPHPR":
                case "PSAT,HPR": return Text("PSAT,HPR," + time + "," + x.Heading.ToString("0.00", IC) + "," + x.Pitch.ToString("0.00", IC) + "," + x.Roll.ToString("0.00", IC) + ",N");
                case "GPROT": return Text("GPROT," + (20 * Math.Cos(x.T / 30) / 3).ToString("0.0", IC) + ",A");
                case "GPHEV": return Text("GPHEV," + (0.3 * Math.Sin(x.T / 15)).ToString("0.00", IC) + ",A");
                case "PASHR":
                    return Text("PASHR," + time + "," + x.Heading.ToString("0.00", IC) + ",T," + x.Roll.ToString("0.00", IC) + "," + x.Pitch.ToString("0.00", IC) + ","
                        + (0.3 * Math.Sin(x.T / 15)).ToString("0.00", IC) + ",0.05,0.05,0.10,2,1");
                case "PSAT,RTKSTAT":
                    {
                        // The program reads "( a,b )": one character after '(' and before ')' is skipped.
                        var sig = new List<string> { "L1" };
                        if ((Options.Subscription & 32) != 0) sig.Add("L2");
                        if ((Options.Subscription & 64) != 0) sig.Add("G1");
                        if (Options.Galileo) sig.AddRange(new[] { "E1BC", "E5A", "E5B" }.Where(g => s.Included["JSIGNAL"].Contains("GAL" + g)));
                        return Text("PSAT,RTKSTAT," + (diff ? "DIF," : "AUT,") + s.DiffType + ",0.9,( " + string.Join(",", sig) + " ),( "
                            + string.Join(",", sig.Select(g => "8")) + " ),( " + string.Join(",", sig.Select(g => diff ? "A" : "B")) + " )");
                    }
                case "D1":
                    return Text("RD1," + (int)x.Tow + "," + x.Week + "," + (s.DiffSource == "LBAND" ? "1557.8450" : "1575.4200") + ",1,"
                        + (s.DiffSource == "LBAND" ? "0" : "0-0") + ",25,0,0,3F," + (diff ? "1B" : "1") + ",0,0");
                case "PCSI": return Text(Beacon());
            }
            return new byte[0][];
        }

        string Beacon()
        {
            return "PCSI,CS0,B1.00," + (Options.Serial % 100000) + "," + State.Settings["GPMSK"] + ",25,18,100,0,301,0,N,40";
        }

        static string Nmea(string body)
        {
            int c = 0;
            foreach (char ch in body) c ^= ch;
            return "$" + body + "*" + c.ToString("X2");
        }

        static byte[][] Text(string body)
        {
            return new[] { Encoding.ASCII.GetBytes(Nmea(body) + "\r\n") };
        }

        static string Deg(double v, int width, int decimals)
        {
            v = Math.Abs(v);
            int d = (int)v;
            return d.ToString(new string('0', width), IC) + ((v - d) * 60).ToString("00." + new string('0', Math.Max(1, decimals)), IC);
        }

        /// <summary>"$BIN" + id u16 + length u16 + payload + checksum u16 (sum of payload bytes) + CRLF.</summary>
        static byte[] Bin(int id, byte[] payload)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("$BIN"));
            w.Write((ushort)id);
            w.Write((ushort)payload.Length);
            w.Write(payload);
            w.Write((ushort)payload.Sum(b => b));
            w.Write((byte)'\r');
            w.Write((byte)'\n');
            return ms.ToArray();
        }

        /// <summary>Payload writer addressed by offsets into the whole packet (payload starts at packet offset 8).</summary>
        class P
        {
            public readonly byte[] B;
            public P(int len) { B = new byte[len]; }
            void Put(int off, byte[] v) { Array.Copy(v, 0, B, off - 8, v.Length); }
            public void U8(int off, int v) { B[off - 8] = (byte)v; }
            public void U16(int off, int v) { Put(off, BitConverter.GetBytes((ushort)v)); }
            public void U32(int off, uint v) { Put(off, BitConverter.GetBytes(v)); }
            public void F32(int off, double v) { Put(off, BitConverter.GetBytes((float)v)); }
            public void F64(int off, double v) { Put(off, BitConverter.GetBytes(v)); }
        }

        byte[] Bin1(Fix x, bool diff)
        {
            var p = new P(52);
            p.U8(8, diff ? 3 : 0);                  // age of differential
            p.U8(9, Prns.Length);                   // satellites used
            p.U16(10, x.Week);
            p.F64(12, x.Tow);
            p.F64(20, x.Lat);
            p.F64(28, x.Lon);
            p.F32(36, x.Height);
            p.F32(40, 0.01 * Math.Cos(x.T / 20));   // north, east, up velocity
            p.F32(44, -0.01 * Math.Sin(x.T / 20));
            p.F32(48, 0.02 * Math.Cos(x.T / 15));
            p.F32(52, 0.5);                         // residual std dev
            p.U16(56, diff ? 4 : 2);                // nav mode: 3D with / without differential
            return Bin(1, p.B);
        }

        byte[] Bin3(Fix x)
        {
            var p = new P(116);
            p.F64(8, x.Tow);
            p.U16(16, x.Week);
            p.U8(18, Prns.Length);
            p.U8(19, Prns.Length);
            p.F32(80, 0.6 + 0.05 * Math.Sin(x.T / 10));   // HRMS
            p.F32(84, 1.1 + 0.05 * Math.Cos(x.T / 10));   // VRMS
            return Bin(3, p.B);
        }

        byte[] Bin99(Fix x)
        {
            var p = new P(304);
            p.U8(9, 18);                            // UTC offset
            p.U16(10, x.Week);
            p.F64(12, x.Tow);
            bool sbas = State.DiffType == "SBAS" && !Options.Engine.StartsWith("DF") && !Options.Engine.StartsWith("DM") && !Options.Engine.StartsWith("MF");
            for (int ch = 0; ch < 12; ch++)
            {
                int j = 20 + 24 * ch, prn, el, az;
                double db;
                if (ch < Prns.Length) { prn = Prns[ch]; Sat(ch, x.T, out el, out az, out db); }
                else if (sbas && ch >= 10) { prn = ch == 10 ? 135 : 138; el = 30; az = ch == 10 ? 200 : 160; db = 30; }
                else continue;
                p.U8(j, ch);
                p.U8(j + 1, prn);
                p.U8(j + 2, 0x1F);                  // channel status
                p.U8(j + 8, el);
                p.U8(j + 9, az / 2);
                p.U16(j + 12, (int)Math.Min(65535, Math.Pow(10, db / 10) * 80000 / 4096));   // program: 10*log10(4096*v/80000)
            }
            return Bin(99, p.B);
        }

        byte[] Bin100(Fix x)
        {
            var p = new P(260);
            p.U16(10, x.Week);
            p.F64(12, x.Tow);
            for (int ch = 0; ch < Prns.Length; ch++)
            {
                int el, az;
                double db;
                Sat(ch, x.T, out el, out az, out db);
                p.U16(28 + 20 * ch + 4, (int)(Math.Pow(10, (db - 3) / 10) * 80000 / 4096));
            }
            return Bin(100, p.B);
        }

        /// <summary>40 records of 8 bytes from 20; [19] antenna/channel: 0x00 primary, 0x05 the other (the program picks one).</summary>
        byte[] Bin209(Fix x, int antenna)
        {
            var p = new P(332);
            p.U16(10, x.Week);
            p.F64(12, x.Tow);
            p.U8(19, antenna);
            int r = 0;
            for (int ch = 0; ch < Prns.Length; ch++, r++)
            {
                int el, az;
                double db;
                Sat(ch, x.T, out el, out az, out db);
                int j = 20 + 8 * r;
                bool l5 = ch % 2 == 0;
                p.U16(j, Prns[ch] | (l5 ? 0x0800 : 0));                     // GPS: system 0 in bits 6-8
                p.U8(j + 2, el);
                p.U8(j + 3, az / 2);
                uint v5 = l5 ? (uint)(Math.Pow(10, (db - 4) / 10) / 0.8192) : 0u;
                p.U32(j + 4, Math.Min(v5, 1023u) << 22);
            }
            for (int g = 0; g < 4; g++, r++)                                  // Galileo: system 2
            {
                int j = 20 + 8 * r, el = 20 + 12 * g, az = 60 + 80 * g;
                p.U16(j, (3 + 4 * g) | (2 << 6));
                p.U8(j + 2, el);
                p.U8(j + 3, az / 2);
                uint l1 = (uint)(Math.Pow(10, (28 + g) / 10.0) / 0.8192), l2 = l1 * 3 / 4, l5 = Math.Min(l1 * 2 / 3, 1023u);
                p.U32(j + 4, (l1 & 0x7FF) | ((l2 & 0x7FF) << 11) | (l5 << 22));
            }
            return Bin(209, p.B);
        }
        #endregion
    }
}
