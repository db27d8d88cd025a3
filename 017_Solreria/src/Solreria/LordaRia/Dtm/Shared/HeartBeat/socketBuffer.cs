/*
 * Reads a TcpClient stream without end into a caller-supplied buffer: the constructor starts the
 * chain, and each finished read continues into receiveData, which hands over the bytes and issues
 * the next read. A failed, cancelled or zero-byte read calls onDisconnected and stops the chain.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Sockets;

namespace Solreria.LordaRia.Dtm.Shared.HeartBeat {
    class SocketBuffer {
        private byte[] buffer;
        private NetworkStream stream;

        private TcpClient client;

        private object _lock = new object();

        public SocketBuffer(TcpClient client, byte[] buffer) {

            this.client = client;
            stream = client.GetStream();
            this.buffer = buffer;
            //begin listening the message
            receiveData(null);
        }

        private async void receiveData(Task<int> result) {

            if (result != null) {
                if (result.Status != TaskStatus.RanToCompletion || result.Result == 0) {
                    onDisconnected();
                    return;
                }
                lock (_lock) {
                    // Passes on the bytes the read returned.
                    int haveread = result.Result;

                    // Copies the read bytes because the next ReadAsync reuses buffer; a read of 4
                    // bytes yields a 4-byte array, printed as ASCII.
                    byte[] dat = new ArraySegment<byte>(buffer, 0, haveread).ToArray();
                    OnDataReceived(dat);
                }
            }

            await stream.ReadAsync(buffer, 0, buffer.Length).ContinueWith(receiveData);
        }
        private void onDisconnected() {
        }

        private void OnDataReceived(byte[] dat) {
           String str= System.Text.Encoding.ASCII.GetString(dat);
            Console.WriteLine(str);
        }
    }
}
