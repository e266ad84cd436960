using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JALBETIX.TR8500.Properties;
using Xunit;

/// <summary>
/// The signal list's sort and rename rules, the receiver slots, the default UDP link, the subnet
/// check and the exception log, each through the first commit's own members.
/// </summary>
[Collection("Forms")]
public class JobTests
{
    private static EntryList Signals(params string[] names)
    {
        // A list outside any document: no definition, so every name is kept as given.
        EntryList list = new CacheEntry().GetSignals();
        foreach (string name in names)
        {
            var signal = new Signal();
            signal.SetName(name);
            list.AddEntry(signal);
        }
        return list;
    }

    private static string[] Names(EntryList list)
    {
        return list.Cast<Signal>().Select(s => s.GetName()).ToArray();
    }

    // J11: Data > sort by code / by name: the entry's signals are put in name order.
    [Fact]
    public void SignalsSortByNameAndByLabel()
    {
        EntryList byName = Signals("c", "a", "b");
        EntryList byLabel = Signals("c", "a", "b");
        byName.SortByName();
        byLabel.SortByLabel();
        Assert.Equal(new[] { "a", "b", "c" }, Names(byName));
        Assert.Equal(new[] { "a", "b", "c" }, Names(byLabel));
    }

    // J11: a pasted copy of a signal gets a free position and number, and a name made unique by
    // the counter suffix, with the name cut so the whole fits AppState.DefaultBufferSize (16).
    [Fact]
    public void PastedSignalGetsAFreePlaceAndAUniqueName()
    {
        UsbDeviceNode d = new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.awl },
            null, false, true, true, false, false, "Model M");
        ViewFactory doc = new SessionHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], true, null, null, null);
        BindingPair lists = doc.GetDispatcher().GetUserBindings();
        CacheEntry entry = lists.CreateEntry();
        lists.AddEntry(entry);
        Signal first = entry.GetSignals().CreateEntry();
        first.SetName("ABCDEFGHIJKLMNOP");
        Assert.True(entry.GetSignals().AddEntry(first));
        Signal copy = (Signal)first.Clone();
        Signal again = (Signal)first.Clone();
        Assert.True(entry.GetSignals().AddEntry(copy));
        Assert.True(entry.GetSignals().AddEntry(again));
        // The suffix is a hidden string and the counter.
        string suffix = ResourceStrings.Resolve(323536160);
        Assert.Equal("ABCDEFGHIJKLMNOP".Substring(0, 15 - suffix.Length) + suffix + "1", copy.GetName());
        Assert.Equal("ABCDEFGHIJKLMNOP".Substring(0, 15 - suffix.Length) + suffix + "2", again.GetName());
        Assert.Equal(new[] { 0, 1, 2 }, new[] { first.GetIndex(), copy.GetIndex(), again.GetIndex() });
        Assert.Equal(new[] { 1, 2, 3 }, new[] { first.GetNumber(), copy.GetNumber(), again.GetNumber() });
        // Positions are shared by the document's lists: once another list takes the rest, a new
        // signal is refused rather than put on a used position.
        CacheEntry other = lists.CreateEntry();
        lists.AddEntry(other);
        while (lists.HasFreeIndex())
        {
            Assert.True(other.GetSignals().AddEntry(other.GetSignals().CreateEntry()));
        }
        Assert.False(entry.GetSignals().AddEntry(entry.GetSignals().CreateEntry()));
    }

    // Receiver slots: a full set refuses a slot unchanged; once one is removed, a slot whose id
    // is taken gets the lowest free id and its name is rebuilt from it (the name format is a
    // hidden text).
    [Fact]
    public void SlotTakesTheLowestFreeIdAndItsName()
    {
        var slots = new SlotCollection();
        var slot = new SortableItem { ID = 0, Name = "Mine" };
        Assert.False(slots.TryAddSlot(slot));
        Assert.Equal("Mine", slot.Name);
        slots.RemoveAt(2);
        Assert.True(slots.TryAddSlot(slot));
        Assert.Equal(2, slot.ID);
        Assert.Equal(3.ToString(ResourceText.GetText(8245)), slot.Name);
        Assert.Same(slot, slots.FindSlotById(2));
    }

    // T1-T4, the default link: with USB off the link is UDP to the saved address and port; a
    // frame reaches the peer and the peer's reply becomes the received data. The link binds the
    // saved port on the host's own Ethernet address (FindEthernetAddress), so the peer on
    // 127.0.0.1 has that port too.
    [Fact]
    public void UdpLinkCarriesAFrameAndItsReply()
    {
        bool ifUsb = Settings.Default.IfUSB;
        string address = Settings.Default.UDPIP;
        ushort oldPort = Settings.Default.UDPPort;
        using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        using (var form = new Form())
        {
            peer.Client.ReceiveTimeout = 5000;
            ushort port = (ushort)((IPEndPoint)peer.Client.LocalEndPoint).Port;
            try
            {
                Settings.Default.IfUSB = false;
                Settings.Default.UDPIP = "127.0.0.1";
                Settings.Default.UDPPort = port;
                LinkType kind = LinkType.None;
                bool connected = false;
                Radio.Start(form, false);
                Radio.EnsureOpen((k, up) => { kind = k; connected = up; });
                byte[] request = Frame.BuildFrame(DataType.Block, MessageOwner.None, new byte[] { 1, 4 }, 10, 14);
                Radio.Send(request);
                IPEndPoint from = null;
                byte[] received = peer.Receive(ref from);
                byte[] reply = Frame.BuildFrame(DataType.Block, MessageOwner.None, new byte[] { 1, 0 }, 10, 14);
                peer.Send(reply, reply.Length, from);
                Radio.WaitForReply();
                Assert.True(kind == LinkType.UDP && connected);
                Assert.Equal(request, received);
                Assert.Equal(port, from.Port);
                Assert.Equal(reply, Radio.ReceivedData);
            }
            finally
            {
                Radio.Release();
                Settings.Default.IfUSB = ifUsb;
                Settings.Default.UDPIP = address;
                Settings.Default.UDPPort = oldPort;
            }
        }
    }

    // The link's local address is the one in the remote's subnet: the first three octets match.
    [Fact]
    public void SameSubnetComparesTheFirstThreeOctets()
    {
        Assert.True(NetworkAddressHelper.IsSameSubnet("192.168.1.5", "192.168.1.200"));
        Assert.False(NetworkAddressHelper.IsSameSubnet("192.168.2.5", "192.168.1.5"));
    }

    // A logged socket error adds a line with its error codes.
    [Fact]
    public void LoggedSocketErrorShowsItsCodes()
    {
        FieldInfo field = typeof(Logger).GetField("logFilePath", BindingFlags.NonPublic | BindingFlags.Static);
        object old = field.GetValue(null);
        string path = Path.Combine(Path.GetTempPath(), "JobTests.log");
        File.Delete(path);
        field.SetValue(null, path);
        try
        {
            Logger.LogException(new SocketException(10061));
            string text = File.ReadAllText(path);
            Assert.Contains("SocketException ErrorCode:[10061] SocketErrorCode:[ConnectionRefused]", text);
        }
        finally
        {
            field.SetValue(null, old);
        }
    }
}
