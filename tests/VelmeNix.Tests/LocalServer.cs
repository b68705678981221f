/*
 * Serves byte arrays from Files over HTTP on the loopback address. While the server lives, it is
 * set as WebRequest's default proxy. One background thread handles one connection at a time. It
 * reads the request line, skips the headers, answers 200 with the stored bytes or 404, and then
 * closes the connection. Dispose restores the earlier proxy and stops the listener, which ends the
 * thread through the catch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VelmeNix.Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 serving files by path. It is also made the web proxy, so the
    /// addresses written in the code are answered here and never reached.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Url reads the port after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        /// <summary>
        /// The proxy in force at construction, which Dispose puts back.
        /// </summary>
        private readonly IWebProxy _proxyBefore = WebRequest.DefaultWebProxy;

        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        public LocalServer()
        {
            _listener.Start();
            // A request sent through a proxy carries the absolute URI in its request line, which
            // 604 handles.
            WebRequest.DefaultWebProxy = new WebProxy(Url);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url => "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port;

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (var client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        // The request line has the form "GET target HTTP/1.1", so index 1 is the
                        // target.
                        var target = reader.ReadLine().Split(' ')[1];
                        // Headers are skipped up to the blank line; a request body is never read.
                        while (reader.ReadLine() != "") { }
                        byte[] body;
                        var found = Files.TryGetValue(target.StartsWith("/") ? target : new Uri(target).AbsolutePath, out body);
                        // Connection: close matches the one-request-per-connection handling.
                        var head = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 {0}\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", found ? "200 OK" : "404 Not Found", found ? body.Length : 0));
                        stream.Write(head, 0, head.Length);
                        if (found) stream.Write(body, 0, body.Length);
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _proxyBefore;
            _listener.Stop();
        }
    }
}
