// Stand-in for the GarvaVelCommServer service: starts the comm server on the address given by
// --urls (default http://127.0.0.1:5000) and serves until the process is ended.
using System;

namespace GarvaVelCommServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int index = Array.IndexOf(args, "--urls");
            string url = index >= 0 && index + 1 < args.Length ? args[index + 1] : "http://127.0.0.1:5000";
            var server = new CommServer(url, new HartModem(1));
            Console.WriteLine("GarvaVelCommServer stand-in listening on " + url + "/api (HART modem on COM1)");
            server.Serve();
        }
    }
}
