/*
 * Owns one service process and the HttpClient that talks to it. Both are created in the
 * constructor and released together in Dispose, so a fixture instance must be disposed or the
 * process is left running.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace VelreZaControllers.Tests
{
    /// <summary>
    /// Starts the report service the way the README does, "dotnet VelreZaControllers.dll --urls
    /// http://127.0.0.1:PORT" on a free port, waits until it answers, and stops it afterwards.
    /// </summary>
    public sealed class ReportServiceFixture : IDisposable
    {
        private readonly Process _service;
        public HttpClient Client { get; }

        public ReportServiceFixture()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so the service can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var url = "http://127.0.0.1:" + port;
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "VelreZaControllers.dll"));
            start.ArgumentList.Add("--urls");
            start.ArgumentList.Add(url);
            _service = Process.Start(start);
            // The redirected output and error streams are read and discarded, so the service never
            // blocks on a full pipe.
            _service.OutputDataReceived += (s, e) => { };
            _service.ErrorDataReceived += (s, e) => { };
            _service.BeginOutputReadLine();
            _service.BeginErrorReadLine();
            Client = new HttpClient { BaseAddress = new Uri(url), Timeout = TimeSpan.FromSeconds(30) };
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                // Connection failures are retried every 200 ms until 60 seconds pass or the
                // process exits. After that the exception escapes and the fixture fails to start.
                try
                {
                    // Any HTTP answer, even 403 for the unknown ping id, means the service is
                    // listening.
                    Client.GetAsync("/Report/ReportStatus/ping").GetAwaiter().GetResult();
                    return;
                }
                catch (HttpRequestException) when (DateTime.UtcNow < deadline && !_service.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            Client.Dispose();
            // Kill(true) also ends child processes. The wait then allows up to 10 seconds for exit
            // before the handle is released.
            if (!_service.HasExited) _service.Kill(true);
            _service.WaitForExit(10000);
            _service.Dispose();
        }
    }
}
