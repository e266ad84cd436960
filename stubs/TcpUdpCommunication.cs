// Stand-in for the maker's network library (namespace JALBETIX.TcpUdpCommunication), which is not
// in the source. UdpCommunication and TcpClient do real I/O over System.Net.Sockets and raise their
// events from the socket's callback thread, as Radio expects.
using System;
using System.Net;
using System.Net.Sockets;

namespace JALBETIX.TcpUdpCommunication
{
    public class UdpMessage
    {
        public byte[] ReceiveMessage;
    }

    public class UdpEventArgs : EventArgs
    {
        public UdpMessage udpMsg;

        public UdpEventArgs(UdpMessage udpMsg)
        {
            this.udpMsg = udpMsg;
        }
    }

    /// <summary>
    /// Binds localIp:port (any local address when localIp is empty or not an address), sends to
    /// remoteAddress:port and raises ReceivedDatagram for every datagram that arrives.
    /// </summary>
    public class UdpCommunication
    {
        private readonly UdpClient client;

        private readonly IPEndPoint remotePoint;

        private volatile bool closed;

        public event EventHandler<UdpEventArgs> ReceivedDatagram;

        public UdpCommunication(string localIp, int port, IPAddress remoteAddress)
        {
            IPAddress localAddress;
            if (!IPAddress.TryParse(localIp, out localAddress))
            {
                localAddress = IPAddress.Any;
            }
            this.client = new UdpClient(new IPEndPoint(localAddress, port));
            this.remotePoint = new IPEndPoint(remoteAddress, port);
            this.BeginReceive();
        }

        public void UdpSend(byte[] data)
        {
            this.client.Send(data, data.Length, this.remotePoint);
        }

        public void UdpClose()
        {
            this.closed = true;
            this.client.Close();
        }

        private void BeginReceive()
        {
            try
            {
                this.client.BeginReceive(this.OnReceived, null);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void OnReceived(IAsyncResult result)
        {
            IPEndPoint from = null;
            byte[] data = null;
            try
            {
                data = this.client.EndReceive(result, ref from);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                // An ICMP "port unreachable" for an earlier send ends one receive on some systems;
                // the next receive goes on.
            }
            if (this.closed)
            {
                return;
            }
            EventHandler<UdpEventArgs> handler = this.ReceivedDatagram;
            if (data != null && handler != null)
            {
                UdpMessage message = new UdpMessage();
                message.ReceiveMessage = data;
                handler(this, new UdpEventArgs(message));
            }
            this.BeginReceive();
        }
    }

    public class NetEventArgs : EventArgs
    {
        public TcpClient Client;

        public NetEventArgs(TcpClient client)
        {
            this.Client = client;
        }
    }

    /// <summary>
    /// Connects from localIp (any local address when it is empty or not an address) to host:port
    /// in the background. ConnectedServer or DisConnectedServer tells the outcome; every read raises
    /// ReceivedDatagram with the bytes in Client.ReceiveData, and a closed or broken link raises
    /// DisConnectedServer.
    /// </summary>
    public class TcpClient
    {
        private System.Net.Sockets.TcpClient client;

        private NetworkStream stream;

        private readonly byte[] buffer = new byte[4096];

        private volatile bool closed;

        public event EventHandler<NetEventArgs> ReceivedDatagram;

        public event EventHandler<NetEventArgs> ConnectedServer;

        public event EventHandler<NetEventArgs> DisConnectedServer;

        /// <summary>
        /// The bytes of the last read.
        /// </summary>
        public byte[] ReceiveData { get; private set; }

        public bool IsConnected
        {
            get { return this.stream != null && this.client.Connected; }
        }

        public void Connect(string host, int port, string localIp)
        {
            IPAddress localAddress;
            if (!IPAddress.TryParse(localIp, out localAddress))
            {
                localAddress = IPAddress.Any;
            }
            this.client = new System.Net.Sockets.TcpClient(new IPEndPoint(localAddress, 0));
            this.client.BeginConnect(host, port, this.OnConnected, null);
        }

        public void SendByte(byte[] data)
        {
            if (this.IsConnected)
            {
                this.stream.Write(data, 0, data.Length);
            }
        }

        public void Close()
        {
            this.closed = true;
            if (this.client != null)
            {
                this.client.Close();
            }
        }

        private void OnConnected(IAsyncResult result)
        {
            try
            {
                this.client.EndConnect(result);
                this.stream = this.client.GetStream();
            }
            catch (Exception)
            {
                this.Raise(this.DisConnectedServer);
                return;
            }
            this.Raise(this.ConnectedServer);
            this.BeginRead();
        }

        private void BeginRead()
        {
            try
            {
                this.stream.BeginRead(this.buffer, 0, this.buffer.Length, this.OnRead, null);
            }
            catch (Exception)
            {
                this.Raise(this.DisConnectedServer);
            }
        }

        private void OnRead(IAsyncResult result)
        {
            int count;
            try
            {
                count = this.stream.EndRead(result);
            }
            catch (Exception)
            {
                count = 0;
            }
            if (count <= 0)
            {
                this.Raise(this.DisConnectedServer);
                return;
            }
            byte[] data = new byte[count];
            Array.Copy(this.buffer, data, count);
            this.ReceiveData = data;
            this.Raise(this.ReceivedDatagram);
            this.BeginRead();
        }

        private void Raise(EventHandler<NetEventArgs> handler)
        {
            if (!this.closed && handler != null)
            {
                handler(this, new NetEventArgs(this));
            }
        }
    }
}
