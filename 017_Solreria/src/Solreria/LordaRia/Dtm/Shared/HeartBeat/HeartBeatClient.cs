/*
 * Console test client that connects over TCP to localhost port 65000, sends the ASCII bytes of
 * "test" if the connection is up, reports the outcome, then holds the process for 60 seconds.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Solreria.LordaRia.Dtm.Shared.HeartBeat {
    class HeartBeatClient {
        public static void Main(string[] args) {
            
            TcpClient client = new TcpClient();
            client.ConnectAsync("localhost", 65000).Wait();



            if (client.Connected) {
                Console.WriteLine("Client connected");
                NetworkStream stream = client.GetStream();
                byte[] msg = System.Text.Encoding.ASCII.GetBytes("test");
                stream.Write(msg, 0, msg.Length);
            } else {
                Console.WriteLine("Client NOT connected");
            }

            System.Threading.Thread.Sleep(60000);
        }
    }
}
