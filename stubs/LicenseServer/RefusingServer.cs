// Stand-in for the LicenseDNA licensing web service (Service1.asmx), which can't be had:
// it listens on 127.0.0.1 only and answers every call with a SOAP fault that refuses the request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public sealed class RefusingServer : IDisposable
    {
        public const int DefaultPort = 8731;
        public const string Refusal = "The request is refused: this licence server stand-in refuses every call.";
        private const string Fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + Refusal + "</faultstring><detail /></soap:Fault></soap:Body></soap:Envelope>";
        private readonly TcpListener listener;

        public RefusingServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            listener.BeginAcceptTcpClient(Accept, null);
        }

        private void Accept(IAsyncResult result)
        {
            TcpClient client;
            try { client = listener.EndAcceptTcpClient(result); }
            catch (ObjectDisposedException) { return; }
            listener.BeginAcceptTcpClient(Accept, null);
            using (client)
            {
                try { Refuse(client.GetStream()); }
                catch (IOException) { }
            }
        }

        private static void Refuse(NetworkStream stream)
        {
            // ASCII reads one char per byte, so Content-Length counts the chars of the body.
            var reader = new StreamReader(stream, Encoding.ASCII);
            int length = 0;
            bool expectContinue = false;
            string line;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                if (line.Equals("Expect: 100-continue", StringComparison.OrdinalIgnoreCase)) expectContinue = true;
            }
            if (expectContinue) Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            reader.ReadBlock(new char[length], 0, length);
            byte[] body = Encoding.UTF8.GetBytes(Fault);
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            Write(stream, body);
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            new RefusingServer(port);
            Console.WriteLine("Licence server stand-in on http://127.0.0.1:" + port + "/, refusing every call (Ctrl+C stops it).");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
