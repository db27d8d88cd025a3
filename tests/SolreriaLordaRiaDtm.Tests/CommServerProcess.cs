using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LordaRia.CommunicationDriver;

namespace SolreriaLordaRiaDtm.Tests
{
    /// <summary>
    /// Starts the comm-server stand-in (GarvaVelCommServer.exe, beside the tests) on 127.0.0.1 at a
    /// free port and ends it when disposed.
    /// </summary>
    internal sealed class CommServerProcess : IDisposable
    {
        private readonly Process _process;

        public CommServerProcess()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarvaVelCommServer.exe");
            string arguments = "--urls http://127.0.0.1:" + Port;
            // Under Mono the executable cannot be started directly. It is passed to the mono
            // launcher as its first, quoted argument, followed by the URL arguments.
            bool mono = Type.GetType("Mono.Runtime") != null;
            _process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });

            // The server's API sits under "/api". Tests that reach it directly use the same base
            // address.
            var client = new MnCommServicesClient("http://127.0.0.1:" + Port + "/api");
            // GetPortList returns null until the server answers. The loop retries every 100 ms and
            // gives up on the hundredth failed attempt, after at least about ten seconds.
            for (int i = 0; client.GetPortList() == null; i++)
            {
                if (i == 100)
                {
                    // The process is disposed before throwing, so a server that failed to start is
                    // not left running.
                    Dispose();
                    throw new InvalidOperationException("The comm-server stand-in did not start.");
                }

                Thread.Sleep(100);
            }
        }

        public int Port { get; private set; }

        public void Dispose()
        {
            // Kills the process only while it is still running, then always releases the Process
            // handle.
            if (!_process.HasExited)
            {
                _process.Kill();
            }

            _process.Dispose();
        }
    }
}
