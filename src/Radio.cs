/*
 * Manages one radio link over USB, UDP or TCP through static state, so every caller shares the
 * same connection kind, client objects and last reply. A link is opened either once by Start with
 * keepOpen true and closed by Stop, or per operation by the EnsureOpen methods and closed by
 * Release. Each exchange is Send, which clears ReceivedData and transmits, then WaitForReply,
 * which returns once a receive handler or the USB read fills ReceivedData or the timeout passes.
 * Connection state is reported through the StatusCallback delegate held in a single static field.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using JALBETIX.IO.USB;
using JALBETIX.TcpUdpCommunication;

sealed internal class Radio
{
    /// <summary>
    /// Holds the last reply payload, and null means no reply since the last Send. The UDP and TCP
    /// receive handlers and ReceiveUsb write to it.
    /// </summary>
    public static byte[] ReceivedData;

    private static Form ownerForm;

    /// <summary>
    /// Set by Start. When true, the link stays open across operations, the EnsureOpen methods only
    /// report status, and Release does nothing.
    /// </summary>
    private static bool keepOpen;

    private static string remoteAddress;

    private static ushort remotePort;

    public delegate void StatusCallback(LinkType kind, bool connected);

    private static StatusCallback statusCallback;

    private static LinkType connectionKind;

    /// <summary>
    /// In milliseconds, passed to the ProUSB constructor when the device is created. networkTimeout
    /// below bounds WaitForReply for UDP and TCP.
    /// </summary>
    private static int usbTimeout = 3000;

    private static int networkTimeout = 10000;

    /// <summary>
    /// This is the only instance state; everything else in the class is static.
    /// </summary>
    private bool busy;

    private static UdpCommunication udpClient;

    private static TcpClient tcpClient;

    private static ProUSB usbDevice;

    public static LinkType GetConnectionKind()
    {
        return Radio.connectionKind;
    }

    public static void SetConnectionKind(LinkType kind)
    {
        Radio.connectionKind = kind;
    }

    public bool IsBusy()
    {
        return this.busy;
    }

    public void SetBusy(bool value)
    {
        this.busy = value;
    }

    /// <summary>
    /// Adds a listener without a lock. It combines the listener with the value just read, and
    /// retries when CompareExchange finds that another thread replaced the field in the meantime,
    /// so concurrent adds are not lost.
    /// </summary>
    public static void AddStatusListener(StatusCallback listener)
    {
        StatusCallback current = Radio.statusCallback;
        StatusCallback previous;
        do
        {
            previous = current;
            StatusCallback value = (StatusCallback)Delegate.Combine(previous, listener);
            current = Interlocked.CompareExchange(ref Radio.statusCallback, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Uses the same compare-and-retry loop as AddStatusListener, removing instead of combining.
    /// </summary>
    public static void RemoveStatusListener(StatusCallback listener)
    {
        StatusCallback current = Radio.statusCallback;
        StatusCallback previous;
        do
        {
            previous = current;
            StatusCallback value = (StatusCallback)Delegate.Remove(previous, listener);
            current = Interlocked.CompareExchange(ref Radio.statusCallback, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// With keepOpen false, only the form is remembered here, and later EnsureOpen calls open the
    /// link per operation. The IfUSB setting picks USB, otherwise UDP with the stored address and
    /// port; TCP is never chosen here.
    /// </summary>
    public static void Start(Form form, bool keepOpen)
    {
        Radio.ownerForm = form;
        Radio.keepOpen = keepOpen;
        if (Radio.keepOpen)
        {
            LinkType kind = LinkType.None;
            if (JALBETIX.TR8500.Properties.Settings.Default.IfUSB)
            {
                kind = LinkType.USB;
            }
            else
            {
                kind = LinkType.UDP;
            }
            Radio.Configure(Radio.ownerForm, kind, JALBETIX.TR8500.Properties.Settings.Default.UDPIP.ToString(), JALBETIX.TR8500.Properties.Settings.Default.UDPPort);
            Radio.Open(kind);
            // Passing null clears the callback field after opening.
            Radio.ReportStatus(null);
        }
    }

    /// <summary>
    /// Does nothing until Start has stored a form. In per-operation mode it reopens the link on
    /// each call, resetting the USB timeout to 3000 before Open so that a newly created device gets
    /// that value. In keep-open mode it only reports status.
    /// </summary>
    public static void EnsureOpen(StatusCallback callback)
    {
        if (Radio.ownerForm == null)
        {
            return;
        }
        if (!Radio.keepOpen)
        {
            LinkType kind = LinkType.None;
            if (JALBETIX.TR8500.Properties.Settings.Default.IfUSB)
            {
                kind = LinkType.USB;
            }
            else
            {
                kind = LinkType.UDP;
            }
            Radio.Configure(Radio.ownerForm, kind, JALBETIX.TR8500.Properties.Settings.Default.UDPIP, JALBETIX.TR8500.Properties.Settings.Default.UDPPort);
            Radio.usbTimeout = 3000;
            Radio.Open(kind);
        }
        Radio.ReportStatus(callback);
    }

    /// <summary>
    /// Works like EnsureOpen, except that a USB device is created with the caller's timeout; for
    /// example, 500 gives the device a 500 ms timeout.
    /// </summary>
    public static void EnsureOpenWithTimeout(StatusCallback callback, ushort timeout)
    {
        if (Radio.ownerForm == null)
        {
            return;
        }
        if (!Radio.keepOpen)
        {
            LinkType kind = LinkType.None;
            if (JALBETIX.TR8500.Properties.Settings.Default.IfUSB)
            {
                kind = LinkType.USB;
            }
            else
            {
                kind = LinkType.UDP;
            }
            Radio.Configure(Radio.ownerForm, kind, JALBETIX.TR8500.Properties.Settings.Default.UDPIP, JALBETIX.TR8500.Properties.Settings.Default.UDPPort);
            Radio.usbTimeout = timeout;
            Radio.Open(kind);
        }
        Radio.ReportStatus(callback);
    }

    /// <summary>
    /// Opens TCP to the given address and port whatever the IfUSB setting says, but only in
    /// per-operation mode.
    /// </summary>
    public static void EnsureOpenTcp(StatusCallback callback, string address, ushort port)
    {
        if (Radio.ownerForm == null)
        {
            return;
        }
        if (!Radio.keepOpen)
        {
            LinkType kind = LinkType.TCP;
            Radio.Configure(Radio.ownerForm, kind, address, port);
            Radio.Open(kind);
        }
        Radio.ReportStatus(callback);
    }

    /// <summary>
    /// Only records the target and kind. Open then requires the kind set here to match its
    /// argument.
    /// </summary>
    private static void Configure(Form form, LinkType kind, string address, ushort port)
    {
        Radio.remoteAddress = address;
        Radio.remotePort = port;
        Radio.SetConnectionKind(kind);
    }

    /// <summary>
    /// Replaces the callback field rather than adding to it, so listeners added through
    /// AddStatusListener are dropped. It then reports at once: UDP as connected, TCP with the
    /// client's IsConnected, and USB with ProUSB.Validation. Nothing is reported for TCP or USB
    /// without a client, or for any other kind.
    /// </summary>
    public static void ReportStatus(StatusCallback callback)
    {
        Radio.statusCallback = null;
        Radio.statusCallback = callback;
        if (callback == null)
        {
            return;
        }
        if (LinkType.UDP == Radio.GetConnectionKind())
        {
            Radio.statusCallback(LinkType.UDP, true);
            return;
        }
        if (LinkType.TCP == Radio.GetConnectionKind())
        {
            if (Radio.GetTcpClient() != null)
            {
                Radio.statusCallback(LinkType.TCP, Radio.GetTcpClient().IsConnected);
            }
            return;
        }
        if (LinkType.USB != Radio.GetConnectionKind() || Radio.GetUsbDevice() == null)
        {
            return;
        }
        Radio.statusCallback(LinkType.USB, ProUSB.Validation(Radio.GetUsbDevice()));
    }

    /// <summary>
    /// Returns false when no form is stored or the recorded kind differs from the argument.
    /// Otherwise it returns true once the connect method returns. USB takes the device info of the
    /// first entry of ChannelDirectory.SortedChannels().
    /// </summary>
    private static bool Open(LinkType kind)
    {
        if (Radio.ownerForm == null || Radio.GetConnectionKind() != kind)
        {
            return false;
        }
        bool result = false;
        switch (kind)
        {
        case LinkType.USB:
            DeviceInfo deviceInfo = ChannelDirectory.SortedChannels()[0].GetDeviceInfo();
            Radio.ConnectUsb(deviceInfo);
            result = true;
            break;
        case LinkType.UDP:
            Radio.ConnectUdp();
            result = true;
            break;
        case LinkType.TCP:
            Radio.ConnectTcp();
            result = true;
            break;
        default:
            // An unknown kind is logged and gives false.
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323536015), kind));
            break;
        }
        return result;
    }

    /// <summary>
    /// Closes only in keep-open mode; per-operation links are closed by Release. Afterwards the
    /// kind is reset to None and the callback cleared, so Send and WaitForReply do nothing until a
    /// link is opened again.
    /// </summary>
    public static void Stop()
    {
        if (!Radio.keepOpen)
        {
            return;
        }
        switch (Radio.GetConnectionKind())
        {
        case LinkType.UDP:
            if (Radio.GetUdpClient() != null)
            {
                Radio.CloseUdp();
            }
            break;
        case LinkType.TCP:
            if (Radio.GetTcpClient() != null)
            {
                Radio.CloseTcp();
            }
            break;
        case LinkType.USB:
            if (Radio.GetUsbDevice() != null)
            {
                Radio.CloseUsb();
            }
            break;
        default:
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323536038), Radio.GetConnectionKind()));
            break;
        }
        Radio.SetConnectionKind(LinkType.None);
        Radio.statusCallback = null;
    }

    /// <summary>
    /// Counterpart of Stop for per-operation mode, and a no-op when keepOpen is set.
    /// </summary>
    public static void Release()
    {
        if (Radio.keepOpen)
        {
            return;
        }
        switch (Radio.GetConnectionKind())
        {
        case LinkType.UDP:
            if (Radio.GetUdpClient() != null)
            {
                Radio.CloseUdp();
            }
            break;
        case LinkType.TCP:
            if (Radio.GetTcpClient() != null)
            {
                Radio.CloseTcp();
            }
            break;
        case LinkType.USB:
            if (Radio.GetUsbDevice() != null)
            {
                Radio.CloseUsb();
            }
            break;
        default:
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323536057), Radio.GetConnectionKind()));
            break;
        }
        Radio.SetConnectionKind(LinkType.None);
        Radio.statusCallback = null;
    }

    /// <summary>
    /// USB updates usbTimeout; every other kind, None included, updates networkTimeout, which
    /// WaitForReply uses.
    /// </summary>
    public static void SetTimeout(int timeout)
    {
        if (Radio.GetConnectionKind() == LinkType.USB)
        {
            Radio.usbTimeout = timeout;
            return;
        }
        if (Radio.GetConnectionKind() != LinkType.USB)
        {
            Radio.networkTimeout = timeout;
        }
    }

    /// <summary>
    /// UDP and TCP poll ReceivedData for up to networkTimeout ms, while USB reads through
    /// ProUSB.Receive. Without a client, or with kind None, it returns at once; callers check
    /// ReceivedData for null to learn whether a reply came.
    /// </summary>
    public static void WaitForReply()
    {
        switch (Radio.GetConnectionKind())
        {
        case LinkType.UDP:
            if (Radio.GetUdpClient() != null)
            {
                Radio.WaitForData(Radio.networkTimeout);
            }
            break;
        case LinkType.TCP:
            if (Radio.GetTcpClient() != null)
            {
                Radio.WaitForData(Radio.networkTimeout);
            }
            break;
        case LinkType.USB:
            if (Radio.GetUsbDevice() != null)
            {
                Radio.ReceiveUsb();
            }
            break;
        }
    }

    /// <summary>
    /// Clearing ReceivedData first lets WaitForData tell a new reply from the previous one. With
    /// kind None nothing is sent.
    /// </summary>
    public static void Send(byte[] data)
    {
        Radio.ReceivedData = null;
        switch (Radio.GetConnectionKind())
        {
        case LinkType.UDP:
            if (Radio.GetUdpClient() != null)
            {
                Radio.GetUdpClient().UdpSend(data);
            }
            break;
        case LinkType.USB:
            if (Radio.GetUsbDevice() != null)
            {
                Radio.GetUsbDevice().Transmit(data);
            }
            break;
        case LinkType.TCP:
            if (Radio.GetTcpClient() != null)
            {
                Radio.GetTcpClient().SendByte(data);
            }
            break;
        }
    }

    /// <summary>
    /// Busy-waits while pumping the Windows message loop with DoEvents, so event handlers run and
    /// can set ReceivedData. In the default unchecked context the TickCount difference survives
    /// wraparound; for example, a start of int.MaxValue-5 and a current value of int.MinValue+4
    /// give 10.
    /// </summary>
    public static void WaitForData(int timeout)
    {
        int tickCount = Environment.TickCount;
        while (Environment.TickCount - tickCount < timeout)
        {
            if (Radio.ReceivedData != null)
            {
                return;
            }
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Runs the same message-pumping wait with no early exit, keeping the UI responsive for the
    /// whole delay.
    /// </summary>
    public static void Delay(int milliseconds)
    {
        int tickCount = Environment.TickCount;
        while (Environment.TickCount - tickCount < milliseconds)
        {
            Application.DoEvents();
        }
    }

    public static UdpCommunication GetUdpClient()
    {
        return Radio.udpClient;
    }

    public static void SetUdpClient(UdpCommunication client)
    {
        Radio.udpClient = client;
    }

    /// <summary>
    /// An unparsable remoteAddress falls back to IPAddress.Any. The local address to bind comes
    /// from NetworkAddressHelper.FindEthernetAddress for that remote. Detaching before attaching
    /// keeps the handler from being attached twice.
    /// </summary>
    private static void CreateUdpClient()
    {
        IPAddress iPAddress;
        IPAddress iPAddress2 = IPAddress.TryParse(Radio.remoteAddress, out iPAddress) ? iPAddress : IPAddress.Any;
        string ipAddressStr = NetworkAddressHelper.FindEthernetAddress(iPAddress2);
        Radio.SetUdpClient(new UdpCommunication(ipAddressStr, (int)Radio.remotePort, iPAddress2));
        Radio.GetUdpClient().ReceivedDatagram -= Radio.OnUdpReceived;
        Radio.GetUdpClient().ReceivedDatagram += Radio.OnUdpReceived;
        if (Radio.GetUdpClient() == null)
        {
            Logger.LogLine(ResourceStrings.Resolve(323535952));
        }
    }

    private static void ConnectUdp()
    {
        Radio.CreateUdpClient();
        Radio.SetConnectionKind(LinkType.UDP);
    }

    private static void CloseUdp()
    {
        if (Radio.GetConnectionKind() == LinkType.UDP && Radio.GetUdpClient() != null)
        {
            Radio.GetUdpClient().ReceivedDatagram -= Radio.OnUdpReceived;
            Radio.GetUdpClient().UdpClose();
        }
    }

    /// <summary>
    /// Datagrams are ignored unless UDP is the current kind, so a packet arriving after a link
    /// switch does not become a reply.
    /// </summary>
    private static void OnUdpReceived(object sender, UdpEventArgs e)
    {
        if (Radio.GetConnectionKind() == LinkType.UDP)
        {
            Radio.ReceivedData = e.udpMsg.ReceiveMessage;
        }
    }

    public static TcpClient GetTcpClient()
    {
        return Radio.tcpClient;
    }

    public static void SetTcpClient(TcpClient client)
    {
        Radio.tcpClient = client;
    }

    /// <summary>
    /// A fresh client is created on each connect, and CloseTcp detaches these handlers again.
    /// </summary>
    private static void CreateTcpClient()
    {
        Radio.SetTcpClient(new TcpClient());
        Radio.GetTcpClient().ReceivedDatagram += Radio.OnTcpReceived;
        Radio.GetTcpClient().DisConnectedServer += Radio.OnTcpDisconnected;
        Radio.GetTcpClient().ConnectedServer += Radio.OnTcpConnected;
        if (Radio.GetTcpClient() == null)
        {
            Logger.LogLine(ResourceStrings.Resolve(323535985));
        }
    }

    /// <summary>
    /// Public, unlike the UDP and USB connectors. It connects to the stored remote address and port
    /// from the local Ethernet address chosen for it, and sets the kind only after Connect returns.
    /// </summary>
    public static void ConnectTcp()
    {
        Radio.CreateTcpClient();
        IPAddress iPAddress;
        IPAddress iPAddress2 = IPAddress.TryParse(Radio.remoteAddress, out iPAddress) ? iPAddress : IPAddress.Any;
        string localIp = NetworkAddressHelper.FindEthernetAddress(iPAddress2);
        Radio.GetTcpClient().Connect(Radio.remoteAddress, (int)Radio.remotePort, localIp);
        Radio.SetConnectionKind(LinkType.TCP);
    }

    private static void CloseTcp()
    {
        if (Radio.GetConnectionKind() == LinkType.TCP && Radio.GetTcpClient() != null)
        {
            Radio.GetTcpClient().ConnectedServer -= Radio.OnTcpConnected;
            Radio.GetTcpClient().DisConnectedServer -= Radio.OnTcpDisconnected;
            Radio.GetTcpClient().ReceivedDatagram -= Radio.OnTcpReceived;
            Radio.GetTcpClient().Close();
        }
    }

    private static void OnTcpReceived(object sender, NetEventArgs e)
    {
        if (Radio.GetConnectionKind() == LinkType.TCP)
        {
            Radio.ReceivedData = e.Client.ReceiveData;
        }
    }

    /// <summary>
    /// Connection events are forwarded only while a callback is set; Stop, Release and
    /// ReportStatus(null) clear it.
    /// </summary>
    private static void OnTcpConnected(object sender, NetEventArgs e)
    {
        if (Radio.statusCallback != null)
        {
            Radio.statusCallback(LinkType.TCP, true);
        }
    }

    private static void OnTcpDisconnected(object sender, NetEventArgs e)
    {
        if (Radio.statusCallback != null)
        {
            Radio.statusCallback(LinkType.TCP, false);
        }
    }

    public static ProUSB GetUsbDevice()
    {
        return Radio.usbDevice;
    }

    public static void SetUsbDevice(ProUSB device)
    {
        Radio.usbDevice = device;
    }

    /// <summary>
    /// Needs the owner form's window handle, so Start must have run first. The device receives the
    /// current usbTimeout.
    /// </summary>
    private static void CreateUsbDevice(DeviceInfo deviceInfo)
    {
        Radio.SetUsbDevice(new ProUSB(Radio.ownerForm.Handle, deviceInfo, Radio.usbTimeout, 0, false));
        if (Radio.GetUsbDevice() != null)
        {
            Radio.GetUsbDevice().DeviceChange -= Radio.OnUsbDeviceChange;
            Radio.GetUsbDevice().DeviceChange += Radio.OnUsbDeviceChange;
        }
    }

    private static void ConnectUsb(DeviceInfo deviceInfo)
    {
        Radio.CreateUsbDevice(deviceInfo);
        Radio.SetConnectionKind(LinkType.USB);
    }

    private static void CloseUsb()
    {
        if (Radio.GetConnectionKind() == LinkType.USB && Radio.GetUsbDevice() != null)
        {
            Radio.GetUsbDevice().DeviceChange -= Radio.OnUsbDeviceChange;
            Radio.GetUsbDevice().Dispose();
        }
    }

    /// <summary>
    /// On each device change notification, reports the state that ProUSB.Validation gives for the
    /// current device.
    /// </summary>
    private static void OnUsbDeviceChange(object sender, EventArgs e)
    {
        bool isActive = ProUSB.Validation(Radio.GetUsbDevice());
        if (Radio.statusCallback != null)
        {
            Radio.statusCallback(LinkType.USB, isActive);
        }
    }

    /// <summary>
    /// Receive fills ReceivedData through its ref parameter, and this is the only path by which USB
    /// replies arrive.
    /// </summary>
    private static void ReceiveUsb()
    {
        if (Radio.GetConnectionKind() == LinkType.USB)
        {
            Radio.GetUsbDevice().Receive(ref Radio.ReceivedData);
        }
    }
}
