/*
 * A loopback HTTP server for tests that answers every request with the same reply text as a JSON
 * response. A background task loops on GetContext and logs each request as "METHOD path-and-query
 * body" in Received, in arrival order. Dispose closes the listener; the pending GetContext then
 * throws, and the loop ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Solreria.Tests
{
    /// <summary>
    /// Plays the comm server on 127.0.0.1: answers every request with a fixed reply and records
    /// what it received.
    /// </summary>
    internal sealed class CommServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public CommServer(string reply)
        {
            // Uri has no trailing slash so tests can append paths to it. HttpListener prefixes
            // need one, which is added on the next line.
            Uri = "http://127.0.0.1:" + FreePort();
            _listener.Prefixes.Add(Uri + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // Any failure here, such as the listener being closed by Dispose, ends the
                    // serving task.
                    try { context = _listener.GetContext(); } catch (Exception) { return; }
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        Received.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd());
                    }
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    // Closing the response sends it to the client and ends that exchange.
                    context.Response.Close();
                }
            });
        }

        public string Uri { get; }

        public List<string> Received { get; } = new List<string>();

        /// <summary>
        /// Asks the OS for a free loopback port and releases it right away. Tests also use it to
        /// get an address where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
