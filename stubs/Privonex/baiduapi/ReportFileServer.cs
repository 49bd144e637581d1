// Stand-in for the ad platform's report file host: a small HTTP responder on this machine's loopback
// address (TcpListener: no URL reservation needed) that answers GET /<file id> with that file of
// ReportService.ReportFolder, 404 when there is none. Nothing is served to or fetched from the network.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using log4net;

namespace Privonex.baiduapi
{
    public static class ReportFileServer
    {
        /// <summary>
        /// Where the responder listens (settings): this machine's loopback address, and a port (0
        /// takes a free one).
        /// </summary>
        public static IPAddress Address = IPAddress.Loopback;
        public static int Port = 0;

        private static readonly ILog mLog = LogManager.GetLogger(typeof(ReportFileServer));
        private static readonly object mLock = new object();
        private static TcpListener mListener;

        /// <summary>
        /// The URL of report file aFileId; the responder starts on the first call.
        /// </summary>
        public static string GetUrl(string aFileId)
        {
            lock (mLock)
            {
                if (mListener == null)
                {
                    mListener = new TcpListener(Address, Port);
                    mListener.Start();
                    new Thread(Serve) { IsBackground = true }.Start();
                }
            }
            IPEndPoint endPoint = (IPEndPoint)mListener.LocalEndpoint;
            return new UriBuilder("http", endPoint.Address.ToString(), endPoint.Port, aFileId).Uri.AbsoluteUri;
        }

        private static void Serve()
        {
            try
            {
                while (true)
                {
                    TcpClient client = mListener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(s => Answer(client));
                }
            }
            catch (Exception ex)
            {
                mLog.Error(ex);
            }
        }

        private static void Answer(TcpClient aClient)
        {
            try
            {
                using (aClient)
                using (NetworkStream stream = aClient.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    string path = Path.Combine(ReportService.ReportFolder, Path.GetFileName(request.Length > 1 ? Uri.UnescapeDataString(request[1]) : ""));
                    bool found = File.Exists(path);
                    byte[] body = found ? File.ReadAllBytes(path) : new byte[0];
                    byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                        + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
            catch (Exception ex)
            {
                mLog.Error(ex);
            }
        }
    }
}
