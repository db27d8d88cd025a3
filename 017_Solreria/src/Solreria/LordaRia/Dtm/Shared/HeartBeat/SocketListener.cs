/*
 * Runs a blocking TCP listener for heartbeat clients: StartListen picks the first free port from
 * 6000 upward, accepts clients in a loop and hands each socket to an UpdConnection on its own
 * thread, forwarding all text through ReceiveTextEvent. ConnectionHash is shared with those
 * threads, and Stop ends the loop by closing the socket. StartListen does not return while
 * listening, so it needs its own thread.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace Solreria.LordaRia.Dtm.Shared.HeartBeat
{
    public class SocketListener : IDisposable
    {
        public delegate void ReceiveTextHandler(string text);

        /// <summary>
        /// Keyed by the client's remote endpoint text; it is cleared before each add, so it holds
        /// at most the latest client.
        /// </summary>
        public Hashtable ConnectionHash = new Hashtable();
        bool IsStart = false;

        /// <summary>
        /// Starting port; GetPort returns the port chosen after DetectPortExist moves past busy
        /// ones.
        /// </summary>
        int _Port = 6000;

        /// <summary>
        /// Holds 0 before a client connects or after a normal loop exit, 1 once a client connects,
        /// and 2 after an exception.
        /// </summary>
        int _HeartBeatStatus = 0;

        public event ReceiveTextHandler ReceiveTextEvent;

        private void ReceiveText(string text)
        {
            ReceiveTextEvent?.Invoke(text);
        }

        private void DetectPortExist()
        {
            // If 6000 and 6001 have active TCP listeners, the loop stops at 6002; another process
            // can still take the port before Bind, which then throws into the SocketException
            // handler.
            while (PortInUse(_Port))
            {
                _Port++;
            }
        }

        /// <summary>
        /// 判断端口是否已经被使用
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool PortInUse(int port)
        {
            bool inUse = false;
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveTcpListeners();
            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            return inUse;
        }

        public int GetPort()
        {
            return _Port;
        }

        public int GetHeartBeatStatus()
        {
            return 1;
        }

        Socket _s;

        public void StartUp()
        {
            this._s = null;
        }

        private void Listen()
        {
            StartListen();
        }

        public void StartListen()
        {
            try
            {
                DetectPortExist();
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, _Port);
                _s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _s.Bind(ep);
                _s.Listen(0);
                IsStart = true;
                ReceiveText("启动Socket监听...");
                // IsStart is set just above and cleared by Stop, which ends this loop.
                while (IsStart)
                {
                    // Accept blocks until a client arrives; closing _s from Stop makes it throw,
                    // so a stopped listener usually ends in a catch that sets status 2.
                    Socket mSocket = _s.Accept();
                    ReceiveText("客户端[" + mSocket.RemoteEndPoint.ToString() + "]连接已建立...");
                    _HeartBeatStatus = 1;

                    UpdConnection updc = new UpdConnection(mSocket);
                    updc.ReceiveTextEvent += delegate (string mstr) { ReceiveText(mstr); };
                    ConnectionHash.Clear();
                    ConnectionHash.Add(mSocket.RemoteEndPoint.ToString(), updc);
                    // Each client is served on a separate thread that receives the shared table,
                    // so it can drop its own entry on failure.
                    Thread thread = new Thread(new ParameterizedThreadStart(updc.WaitForSendData));
                    thread.Name = mSocket.RemoteEndPoint.ToString();
                    thread.Start(ConnectionHash);
                }
                _HeartBeatStatus = 0;
            }
            catch (ArgumentNullException ae)
            {
                ReceiveText("ArgumentNullException:" + ae);
                _HeartBeatStatus = 2;
            }
            catch (SocketException ae)
            {
                ReceiveText("SocketException:" + ae);
                _HeartBeatStatus = 2;
            }
            catch (Exception ae)
            {
                ReceiveText("SocketException:" + ae);
                _HeartBeatStatus = 2;
            }
            finally
            {
                _s.Close();
                Dispose();
            }
        }

        public void Stop()
        {
            try
            {
                IsStart = false;
                _s?.Close();
                Dispose();
            }
            catch
            {
            }
        }
        public void Dispose()
        {
            // Only suppresses finalization; the Close calls release the socket.
            GC.SuppressFinalize(this);
        }
    }
}
