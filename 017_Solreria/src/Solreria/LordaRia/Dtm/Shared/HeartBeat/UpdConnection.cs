/*
 * Serves one accepted heartbeat socket: WaitForSendData, run on its own thread, performs a single
 * receive, reports the text, replies with a fixed UTF-8 acknowledgement and returns. On any
 * exception it reports the disconnect and removes its endpoint key from the Hashtable the listener
 * passed in.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;

namespace Solreria.LordaRia.Dtm.Shared.HeartBeat
{
    public class UpdConnection
    {
        private Socket _connection;

        public UpdConnection(Socket socket)
        {
            _connection = socket;
        }

        public delegate void ReceiveTextHandler(string text);

        public event ReceiveTextHandler ReceiveTextEvent;

        private void ReceiveText(string text)
        {
            ReceiveTextEvent?.Invoke(text);
        }

        public void WaitForSendData(object connection)
        {
            try
            {
                byte[] buffer = new byte[1024];  // Data buffer for incoming data.

                // Handle the incoming data from the peer.
                string message = "";
                // One Receive reads at most 1024 bytes, so a longer message is cut; a peer that
                // closes first yields 0 bytes and an empty message.
                int res = _connection.Receive(buffer);
                message += Encoding.UTF8.GetString(buffer, 0, res);
                ReceiveText("receieve：" + message);
                String str = "server receieve msg";
                byte[] data = Encoding.UTF8.GetBytes(str);
                _connection.Send(data, data.Length, SocketFlags.None);
            }
            catch (Exception)
            {
                ReceiveText("客户端[" + _connection.RemoteEndPoint.ToString() + "]连接已断开...");
                Hashtable cons = connection as Hashtable;
                if (cons.Contains(_connection.RemoteEndPoint.ToString()))
                    cons.Remove(_connection.RemoteEndPoint.ToString());
            }
        }
    }
}
