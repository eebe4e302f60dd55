// Stand-in for the web servers of the version check and error report, for development and tests; not part of the program.
//
// mono WebStub.exe --port 5080 --version 9.9.9.9 [--log file]
// Then run the program with http_proxy=http://127.0.0.1:5080 (and no_proxy unset): its requests arrive here
// as proxy requests (absolute URI in the request line); they are matched by path, whatever the host.
// An https request arrives as CONNECT: the stand-in answers the TLS handshake with webstub.pfx (self-signed, for
// *.example names alone; webstub.crt is its certificate, which a client must trust) and reads the request inside.
//   GET  .../*.application  the update manifest that VersionChecker reads, announcing --version for PM3.application
//   POST .../gdform.php                                          error report / feedback: recorded, "200 OK"
//   anything else                                                "404 Not Found" (so the .cab download after an
//                                                                accepted update prompt fails quietly)
// The program's assembly version is 0.0.0.0: a 4-field version above it (e.g. 9.9.9.9) is "newer" and shows the
// update prompt; 0.0.0.0, or a version with another field count, is not.
// --port 0 picks a free port; the port is printed as "listening on 127.0.0.1:<port>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace WebStub
{
    /// <summary>One request as received: method, URL from the request line, body (ASCII).</summary>
    public class WebRequestRecord
    {
        public string Method;
        public string Url;
        public string Body;
    }

    /// <summary>HTTP server on 127.0.0.1 that answers the version check and takes the error report.</summary>
    public class WebServer
    {
        public const string ManifestSuffix = ".application";
        public const string ReportPath = "/gdform.php";

        /// <summary>Certificate of the https side, from webstub.pfx beside the stand-in.</summary>
        public static readonly X509Certificate2 Certificate = new X509Certificate2(
            Path.Combine(Path.GetDirectoryName(typeof(WebServer).Assembly.Location), "webstub.pfx"), "");

        /// <summary>Version announced in the manifest for PM3.application.</summary>
        public string Version;
        /// <summary>Every request received, in order; lock it while reading.</summary>
        public readonly List<WebRequestRecord> Received = new List<WebRequestRecord>();
        /// <summary>Optional file each request is appended to.</summary>
        public string LogFile;
        public int Port { get; private set; }

        TcpListener listener;

        public WebServer(string version)
        {
            Version = version;
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        /// <summary>Manifest in the form the version check parses: asmv1:assembly / assemblyIdentity name, version.</summary>
        public string Manifest()
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
                   "<asmv1:assembly manifestVersion=\"1.0\" xmlns:asmv1=\"urn:schemas-microsoft-com:asm.v1\" xmlns=\"urn:schemas-microsoft-com:asm.v1\">\r\n" +
                   "  <assemblyIdentity name=\"PM3.application\" version=\"" + Version + "\" language=\"neutral\" processorArchitecture=\"msil\" />\r\n" +
                   "</asmv1:assembly>\r\n";
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // Stop()
                ThreadPool.QueueUserWorkItem(delegate { Handle(client); });
            }
        }

        void Handle(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    string[] lines = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string tunnel = null;
                    if (lines[0].StartsWith("CONNECT "))
                    {
                        tunnel = "https://" + lines[0].Split(' ', ':')[1];
                        Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                        SslStream ssl = new SslStream(stream);
                        ssl.AuthenticateAsServer(Certificate);
                        stream = ssl;
                        lines = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    }
                    string[] requestLine = lines[0].Split(' ');
                    if (requestLine.Length < 2) return;
                    int length = 0;
                    bool expectContinue = false;
                    foreach (string line in lines)
                    {
                        int colon = line.IndexOf(':');
                        if (colon < 0) continue;
                        string name = line.Substring(0, colon).Trim().ToLowerInvariant();
                        string value = line.Substring(colon + 1).Trim();
                        if (name == "content-length") length = int.Parse(value);
                        if (name == "expect" && value.ToLowerInvariant() == "100-continue") expectContinue = true;
                    }
                    if (expectContinue && length > 0) Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = new byte[length];
                    for (int read = 0, n; read < length; read += n)
                        if ((n = stream.Read(body, read, length - read)) == 0) break;

                    WebRequestRecord record = new WebRequestRecord();
                    record.Method = requestLine[0].ToUpperInvariant();
                    record.Url = tunnel + requestLine[1];
                    record.Body = Encoding.ASCII.GetString(body);
                    lock (Received) Received.Add(record);
                    Log(record);

                    string path = record.Url;
                    Uri uri;
                    if (Uri.TryCreate(record.Url, UriKind.Absolute, out uri)) path = uri.AbsolutePath;
                    if (record.Method == "GET" && path.EndsWith(ManifestSuffix))
                        Respond(stream, "200 OK", "application/x-ms-application", Manifest());
                    else if (record.Method == "POST" && path == ReportPath)
                        Respond(stream, "200 OK", "text/html", "<html><body>OK</body></html>");
                    else
                        Respond(stream, "404 Not Found", "text/plain", "Not Found");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("WebStub: " + e.Message);
            }
        }

        /// <summary>Reads the request line and headers, up to the blank line, byte by byte so the body stays unread.</summary>
        static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                head.Append((char)b);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n") break;
            }
            return head.ToString();
        }

        static void Respond(Stream stream, string status, string contentType, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            Write(stream, "HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + data.Length +
                          "\r\nConnection: close\r\n\r\n");
            stream.Write(data, 0, data.Length);
        }

        static void Write(Stream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        void Log(WebRequestRecord record)
        {
            string text = record.Method + " " + record.Url + (record.Body.Length > 0 ? "\n" + record.Body : "") + "\n";
            Console.Write(text);
            if (LogFile != null)
                lock (this) File.AppendAllText(LogFile, text);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string version = "9.9.9.9";
            string log = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--version") version = args[i + 1];
                else if (args[i] == "--log") log = args[i + 1];
                else { Console.Error.WriteLine("usage: WebStub.exe --port 5080 --version 9.9.9.9 [--log file]"); return 2; }
            }
            WebServer server = new WebServer(version);
            server.LogFile = log;
            server.Start(port);
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
