using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace AdsKiller.Proxy
{
    /// <summary>
    /// The browser's side of a proxied request: reads the request and rewrites it for the site.
    /// </summary>
    class ClientConnection : Connection
    {
        public ClientConnection(Socket ASocket) : base(ASocket, null)
        {
            Host = "";
            Port = 80;
            RequestedPath = "";
            Request = "";
        }

        public void SetTask(Task ATask)
        {
            task = ATask;
        }

        /// <summary>
        /// Reads the request head and any body its Content-Length announces, and builds Request:
        /// the request line in origin form as HTTP/1.0 (so pages come back unchunked and end when
        /// the site closes), no Proxy-Connection, Keep-Alive or Accept-Encoding (so pages come back
        /// uncompressed and can be filtered), and Connection: close.
        /// False when the browser closed before a whole head arrived.
        /// </summary>
        public bool ReadRequest()
        {
            MemoryStream received = new MemoryStream();
            int headEnd;
            do
            {
                Receive();
                received.Write(Data, 0, DataSize);
                headEnd = Utils.FindHeaderEndPos(received.GetBuffer(), (int)received.Length);
            }
            while (headEnd == -1 && DataSize > 0);
            if (headEnd == -1)
                return false;

            string[] lines = Utils.StringFromBytes(received.GetBuffer(), headEnd - 4).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string[] requestLine = lines[0].Split(' ');
            if (requestLine.Length < 2)
                return false;
            string url = requestLine[1];
            string hostField = "";
            int contentLength = 0;

            StringBuilder request = new StringBuilder();
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                string name = colon > 0 ? lines[i].Substring(0, colon).Trim().ToLower() : "";
                string value = colon > 0 ? lines[i].Substring(colon + 1).Trim() : "";
                if (name == "host")
                    hostField = value;
                else if (name == "content-length")
                    int.TryParse(value, out contentLength);
                else if (name == "accept" && value.Contains("text/html"))
                    Priority = 1;
                if (name != "proxy-connection" && name != "connection" && name != "keep-alive" && name != "accept-encoding")
                    request.Append(lines[i]).Append("\r\n");
            }
            request.Append("Connection: close\r\n\r\n");

            // An absolute URL names the site itself; an origin-form one takes it from Host.
            string path = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                int slash = url.IndexOf('/', 7);
                hostField = slash == -1 ? url.Substring(7) : url.Substring(7, slash - 7);
                path = slash == -1 ? "/" : url.Substring(slash);
            }
            RequestedPath = "http://" + hostField + path;

            int portSep = hostField.LastIndexOf(':');
            int port;
            if (portSep > 0 && int.TryParse(hostField.Substring(portSep + 1), out port))
            {
                Port = port;
                hostField = hostField.Substring(0, portSep);
            }
            Host = hostField;

            request.Insert(0, requestLine[0] + " " + path + " HTTP/1.0\r\n");

            while (received.Length - headEnd < contentLength && DataSize > 0)
            {
                Receive();
                received.Write(Data, 0, DataSize);
            }
            request.Append(Utils.StringFromBytes(received.ToArray(), (int)received.Length).Substring(headEnd));
            Request = request.ToString();
            return true;
        }

        public string Host { get; private set; }
        public int Port { get; private set; }
        /// <summary>
        /// The whole requested URL.
        /// </summary>
        public string RequestedPath { get; private set; }
        /// <summary>
        /// The request as it is sent on to the site.
        /// </summary>
        public string Request { get; private set; }
        /// <summary>
        /// Above 0 when the browser asks for a page, which TaskQueue puts first.
        /// </summary>
        public int Priority { get; private set; }
    }
}
