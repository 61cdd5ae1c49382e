/*
 * Tests the webdata helpers against a small HTTP server on the loopback interface. ServeOnce
 * answers one request on a free port, and each test joins the server thread before starting the
 * next server. The mail log test points the default web proxy at the server, so webdata's requests
 * reach it whatever host they name. The file tests pass the server's URL directly.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Lanraren.Tests
{
    public class WebDataTests
    {
        /// <summary>Answers one HTTP request on 127.0.0.1 with the given body; returns the port.</summary>
        static int ServeOnce(string sBody, out Thread thread)
        {
            // Port 0 lets the system pick a free port, which is read back below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream ns = client.GetStream())
                {
                    StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                    string sLine;
                    int iLength = 0;
                    // Headers are read up to the blank line, and only Content-Length is kept.
                    while (!string.IsNullOrEmpty(sLine = reader.ReadLine()))
                        if (sLine.StartsWith("Content-Length:")) iLength = int.Parse(sLine.Substring(15).Trim());
                    char[] body = new char[iLength];
                    // The request body is read in full before replying, so the client has finished
                    // sending. With ASCII decoding each byte is one char, so the header's byte
                    // count matches.
                    for (int iRead = 0; iRead < iLength;) iRead += reader.Read(body, iRead, iLength - iRead);
                    // The reply is UTF-8 and Content-Length counts its bytes, so šifra takes six
                    // bytes for five characters.
                    byte[] data = Encoding.UTF8.GetBytes(sBody);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                    ns.Write(head, 0, head.Length);
                    ns.Write(data, 0, data.Length);
                }
                // The listener stops after one connection, so each server answers only one
                // request.
                listener.Stop();
            });
            thread.Start();
            return iPort;
        }

        [Fact]
        public void MailLogFindsTheSentInvoice()
        {
            Thread server;
            int iPort = ServeOnce("x Faktura Sent: -> 100-1-1 a@b.hr\r\nother line\r\n", out server);
            IWebProxy old = WebRequest.DefaultWebProxy;
            // The old proxy is kept and restored in finally, so other code is not left routed to
            // this port.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + iPort);
            string sMsg;
            try
            {
                // A log line containing 100-1-1 makes ReadWebMailLog return 4, and a log without
                // it returns 1 below.
                Assert.Equal(4, webdata.ReadWebMailLog("100-1-1 x", "2024", 10, out sMsg));
            }
            finally { WebRequest.DefaultWebProxy = old; }
            server.Join();

            iPort = ServeOnce("nothing here\r\n", out server);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + iPort);
            try
            {
                Assert.Equal(1, webdata.ReadWebMailLog("100-1-1", "2024", 10, out sMsg));
            }
            finally { WebRequest.DefaultWebProxy = old; }
            server.Join();
        }

        [Fact]
        public void FilesAreReadWrittenAndDownloaded()
        {
            Thread server;
            string sMsg, sText;
            int iPort = ServeOnce("šifra", out server);
            Assert.True(webdata.ReadWebFileToString("http://127.0.0.1:" + iPort + "/", "a.txt", out sMsg, out sText));
            Assert.Equal("šifra", sText);
            server.Join();

            iPort = ServeOnce("ok", out server);
            // The write sends a JSON body, which the server reads using its Content-Length.
            Assert.True(webdata.WriteWebFileFromString("http://127.0.0.1:" + iPort + "/", "up", "{\"a\":1}", out sMsg));
            server.Join();

            string sDir = Path.GetTempPath();
            iPort = ServeOnce("abc", out server);
            // The download is saved as dl.txt in the temp folder and read back.
            Assert.True(webdata.downloadFromWeb("http://127.0.0.1:" + iPort + "/", "dl.txt", sDir));
            Assert.Equal("abc", File.ReadAllText(Path.Combine(sDir, "dl.txt")));
            server.Join();

            // Nothing listens on port 1, so the read fails and must return false with a message.
            Assert.False(webdata.ReadWebFileToString("http://127.0.0.1:1/", "a.txt", out sMsg, out sText));
            Assert.NotEqual("", sMsg);
        }
    }
}
