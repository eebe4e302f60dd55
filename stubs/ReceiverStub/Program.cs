// Stand-in for the GPS receiver, used for development and tests; not part of the program.
//
// mono ReceiverStub.exe --port 5017 [--engine SX2] [--apps WAAS,RTKBAS] [--sub 0] [--control <version>]
//      [--diff WAAS] [--htype H328] [--thisport PORTA] [--decimals 7] [--serial 12345678]
//      [--pos 51.0,-114.0,1000] [--galileo] [--verbose]
// --port 0 picks a free port; the port is printed as "listening on 127.0.0.1:<port>".
// --sub is hex, as in the $JK reply. --apps is "<in use>,<other>".
//
// Presets: which program branch each reaches (GPSDatabase: engine from $JT, app from $JAPP, bits from $JK,
// ControlVersion from $JVERSION, diff source/type from $JSHOW DIFF):
//   single-frequency, SBAS (default): --engine SX2 --apps WAAS,RTKBAS --sub 0 --diff WAAS
//   beacon:                           --engine SX2 --diff BEACON            (program sends $PCSI,1,1; CS0 lines stream)
//   dual-frequency RTK base:          --engine DF3 --apps RTKBAS,WAAS --sub 6C --diff NONE  ($JRTK,30,n / $JRTK,1 queries)
//   RTK rover:                        --engine DF3 --apps ROVER,RTKBAS --sub 6C --diff RTK
//   L-band:                           --engine DF3 --apps LBAND,RTKBAS --sub 460 --diff LBAND ($JGEO/$JOMS/$JLBEAM, $JDISNAVMODE)
//   DF2 / MF3 engine:                 --engine DF2                          (program also sends $JBIN,89; not streamed)
//   heading (engine ending in A):     --engine SX2A --apps HEADING,WAAS     ($JATT.. queries, Bin1/HPR/ROT/HEV at 10 Hz)
//   heading with a port C device:     --engine DF3A --control HDG_1.00      (relayed $JQUERYMODE / $JN2KSETUP answered)
//   S320 (relayed S320 queries):      --engine DF3 --apps RTKBAS,WAAS --sub 6C --diff RTK --control S320_1.00
//   CAN types (bIsCANreceiver):       --control VR1010_1.00   (also MINI_VECTOR_1.00, VA320_1.00)
//   Galileo (E1BC/E5A/E5B as included in $JSIGNAL, in $PSAT,RTKSTAT): --galileo
using System;
using System.Globalization;
using System.Threading;

namespace ReceiverStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var o = new ReceiverOptions();
            int port = 5017;
            bool verbose = false;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    if (a == "--verbose") { verbose = true; continue; }
                    if (a == "--galileo") { o.Galileo = true; continue; }
                    string v = args[++i];
                    switch (a)
                    {
                        case "--port": port = int.Parse(v); break;
                        case "--engine": o.Engine = v; break;
                        case "--apps":
                            string[] apps = v.Split(',');
                            o.InUseApp = apps[0];
                            o.OtherApp = apps.Length > 1 ? apps[1] : "";
                            break;
                        case "--sub": o.Subscription = int.Parse(v, NumberStyles.HexNumber); break;
                        case "--control": o.ControlVersion = v; break;
                        case "--diff": o.Diff = v; break;
                        case "--htype": o.HType = v; break;
                        case "--thisport": o.ThisPort = v.ToUpperInvariant(); break;
                        case "--decimals": o.Decimals = int.Parse(v); break;
                        case "--serial": o.Serial = int.Parse(v); break;
                        case "--pos":
                            string[] p = v.Split(',');
                            o.Lat = double.Parse(p[0], CultureInfo.InvariantCulture);
                            o.Lon = double.Parse(p[1], CultureInfo.InvariantCulture);
                            if (p.Length > 2) o.Height = float.Parse(p[2], CultureInfo.InvariantCulture);
                            break;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ReceiverStub: " + e.Message + " (see the top of Program.cs for the options)");
                return 2;
            }

            var rx = new Receiver(o) { Verbose = verbose };
            rx.Start(port);
            Console.WriteLine("listening on 127.0.0.1:" + rx.Port);
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            rx.Stop();
            return 0;
        }
    }
}
