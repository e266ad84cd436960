using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALBETIX.TR8500.BaseClass.Datas;
using Xunit;

[Collection("Forms")]
public class ProtocolTests
{
    public ProtocolTests()
    {
        // The encoders and readers log; InitLogFile would put the log under the common data
        // folder, so the tests point the log at a temporary file instead.
        typeof(Logger).GetField("logFilePath", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, Path.Combine(Path.GetTempPath(), "ProtocolTests.log"));
    }

    private static byte[] Build(byte[] body)
    {
        return Frame.BuildFrame(FrameCommand.Read, MessageOwner.None, body, 10, 14);
    }

    // J12: a plain frame (flag 0) is parsed back to its header fields and body.
    [Fact]
    public void FrameIsParsedBackAsBuilt()
    {
        byte[] body = { 1, 2, 3 };
        Frame frame = Frame.ParseFrame(Build(body));
        Assert.Equal(14, frame.GetKind());
        Assert.Equal(10, frame.GetVersion());
        Assert.Equal((byte)FrameCommand.Read, frame.GetSequence());
        Assert.Equal(0, frame.GetCompressed());
        Assert.Equal(body, frame.GetPayload());
        Assert.Equal(3, frame.GetLength());
    }

    // Marker 0xA55A at 4, then the CRC-16/XMODEM of bytes 8.. (command, flag, length, body).
    [Fact]
    public void FrameHeaderAndCrcLayout()
    {
        byte[] expected = { 0x0e, 0x0a, 0, 0, 0x5a, 0xa5, 0x72, 0x41, 0x01, 0, 0x04, 0, 0, 0, 0, 0 };
        Assert.Equal(expected, Frame.BuildFrame(FrameCommand.Handshake, MessageOwner.None, new byte[4], 10, 14));
    }

    // The reader checks marker, length and CRC; bytes after a whole frame are ignored.
    [Fact]
    public void ParseFrameRefusesWrongMarkerLengthOrCrc()
    {
        byte[] good = Build(new byte[] { 5, 6, 7 });
        byte[] crc = (byte[])good.Clone();
        crc[13] ^= 1;
        byte[] marker = (byte[])good.Clone();
        marker[4] = 0;
        byte[] cut = new byte[good.Length - 1];
        Array.Copy(good, cut, cut.Length);
        byte[] longer = new byte[good.Length + 2];
        good.CopyTo(longer, 0);
        Assert.Null(Frame.ParseFrame(crc));
        Assert.Null(Frame.ParseFrame(marker));
        Assert.Null(Frame.ParseFrame(cut));
        Assert.Null(Frame.ParseFrame(new byte[11]));
        Assert.Equal(new byte[] { 5, 6, 7 }, Frame.ParseFrame(longer).GetPayload());
    }

    // J5/J3: the status block, layout 0 (80 bytes), reads back what the encoder wrote.
    [Fact]
    public void StatusBlockAReadsBackItsFields()
    {
        var item = new ItemRecord();
        item.Colors().SetValue(0x10203);
        item.SetNumber(77);
        item.SetName("Base");
        item.SetPriority(300);
        item.SetDepth(4);
        item.SetLength(5);
        item.SetPosition(6);
        item.SetOffset(7);
        item.SetIsActive(true);
        item.SetIsReadOnly(true);
        item.SetRatio(12.5M);
        item.SetOrdinal(8);
        item.SetIsRequired(true);
        item.SetIndex(9);
        item.SetStep(10);
        item.SetLimit(11);
        item.SetSignedValue(-3);
        item.SetRank(2);
        item.SetScore(12);
        item.SetTotal(13);
        byte[] block = Encoder.ToDeviceBytes(item, true);
        var read = new ItemRecord();
        Assert.Equal(80, block.Length);
        Assert.True(PacketDecoder.ParseStatusBlockA(block, read));
        Assert.Equal(0x10203, read.Colors().GetValue());
        Assert.Equal(77, read.Number());
        Assert.Equal("Base", read.Name());
        Assert.Equal(new[] { 300, 4, 5, 6, 7 }, new[] { read.Priority(), read.Depth(), read.Length(), read.Position(), read.Offset() });
        Assert.True(read.IsActive() && read.IsReadOnly() && read.IsRequired() && !read.IsEnabled());
        Assert.Equal(12.5M, read.Ratio());
        Assert.Equal(new[] { 8, 9, 10, 11, 2, 12, 13 }, new[] { read.Ordinal(), read.Index(), read.Step(), read.Limit(), read.Rank(), read.Score(), read.Total() });
        Assert.Equal(-3, read.SignedValue());
        Assert.Equal(item.Level(), read.Level());
    }

    // Layout 1 (100 bytes) moves the fields and carries the shared settings flags in byte 83;
    // without the level flag the level bytes stay zero.
    [Fact]
    public void StatusBlockBReadsBackFieldsAndSettings()
    {
        var item = new ItemRecord();
        item.SetName("Ext");
        item.SetRatio(2.5M);
        item.SetWeight(9);
        item.SetIsEnabled(true);
        item.SetIsHidden(true);
        item.SetIndex(300);
        item.SetSignedValue(-1);
        var settings = new SettingsRecord();
        settings.SetMode(1);
        settings.SetLevel(1);
        settings.SetEnabled(true);
        byte[] block = Encoder.ToDeviceExtendedBytes(item, settings, false);
        var read = new ItemRecord();
        var readSettings = new SettingsRecord();
        Assert.True(PacketDecoder.ParseStatusBlockB(block, read, readSettings));
        Assert.Equal("Ext", read.Name());
        Assert.Equal(2.5M, read.Ratio());
        Assert.Equal(9, read.Weight());
        Assert.True(read.IsEnabled() && read.IsHidden());
        Assert.Equal(300, read.Index());
        Assert.Equal(-1, read.SignedValue());
        Assert.Equal(0, read.Level());
        Assert.True(readSettings.GetMode() == 1 && readSettings.GetLevel() == 1 && readSettings.IsEnabled());
    }

    // The value is stored in tenths in one byte: 25.5 fits, 25.6 overflows.
    [Fact]
    public void RatioAbove25Point5Overflows()
    {
        var item = new ItemRecord();
        item.SetRatio(25.6M);
        Assert.Throws<OverflowException>(() => Encoder.ToDeviceBytes(item, false));
    }

    // Only layouts 0 and 1 exist: other versions give no block and are not read.
    [Fact]
    public void UnknownVersionIsNeitherWrittenNorRead()
    {
        Assert.Null(Encoder.ToVersionedBytes(2, new ItemRecord(), new SettingsRecord(), false));
        Assert.False(PacketDecoder.ParseStatusByVersion(2, new byte[100], new ItemRecord(), new SettingsRecord()));
    }

    // A short status block is refused, but the fields read before the end keep their values; the
    // other readers log the failure and still report success.
    [Fact]
    public void ShortBlockFailsOnlyForTheStatusReader()
    {
        var item = new ItemRecord();
        item.SetNumber(5);
        byte[] block = new byte[40];
        Array.Copy(Encoder.ToDeviceBytes(item, false), block, 40);
        var read = new ItemRecord();
        Assert.False(PacketDecoder.ParseStatusBlockA(block, read));
        Assert.Equal(5, read.Number());
        Assert.True(PacketDecoder.ParseLabelsA(new byte[10], new ChannelRecord()));
    }

    // The command table block (32 bytes): the entry's id, then the two values of each of the
    // provider's slots.
    [Fact]
    public void TableBlockReadsBack()
    {
        var device = new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.awl },
            null, false, true, true, false, false, "Model M");
        ViewFactory doc = new SessionHost(device, device.GetInterfaces()[0], device.GetSubConfigs()[0], true, null, null, null);
        HandlerEntry table = doc.GetDispatcher().GetHandlerEntry();
        table.GetPairs()[2].First(42);
        byte[] block = Encoder.ToTableBlockBytes(table, doc);
        var read = new HandlerEntry();
        read.SetPairs(new[] { new IntPair(), new IntPair(), new IntPair(), new IntPair() });
        read.SetPair(new IntPair());
        Assert.True(PacketDecoder.ParseChannelTableA(block, read));
        Assert.Equal(1000, read.GetId());
        Assert.Equal(new[] { 10, 11, 42, 19 }, new[] { read.GetPairs()[0].First(), read.GetPairs()[1].First(), read.GetPairs()[2].First(), read.GetPairs()[3].First() });
        Assert.Equal(16, read.GetPairs()[2].Second());
    }

    // The signal entry, layout 0 (84 bytes): a digital entry reads back, the threshold through
    // its +130 offset and priority 5 mapped to priority group 1.
    [Fact]
    public void SignalEntryAReadsBack()
    {
        var signal = new Signal();
        signal.SetNumber(5);
        signal.SetName("Ch5");
        signal.ColorCode = 3;
        signal.Power = 2;
        signal.Bandwidth = 2;
        signal.ToneMode = 6;
        signal.ScanList = 400;
        signal.ReceiveFrequency = 438.5M;
        signal.TransmitFrequency = 430.125M;
        signal.TargetId = 1234;
        signal.ReceiveMode = 9;
        signal.TransmitMode = 15;
        signal.RssiThreshold = -120;
        signal.SetPriority(5);
        signal.Talkaround = true;
        byte[] block = Encoder.ToEntryBlockBytes(signal);
        var list = new List<Signal>();
        Assert.True(PacketDecoder.ParseSignalListA(block, list));
        Signal read = list[0];
        Assert.Equal(84, block.Length);
        Assert.Equal(5, read.GetNumber());
        Assert.Equal("Ch5", read.GetName());
        Assert.Equal(SignalTypes.Digital, read.GetSignalType());
        Assert.Equal(new[] { 3, 2, 2, 6, 400 }, new[] { read.ColorCode, read.Power, read.Bandwidth, read.ToneMode, read.ScanList });
        Assert.Equal(438.5M, read.ReceiveFrequency);
        Assert.Equal(430.125M, read.TransmitFrequency);
        Assert.Equal(new[] { 1234, 9, 15, -120, 5 }, new[] { read.TargetId, read.ReceiveMode, read.TransmitMode, read.RssiThreshold, read.GetPriority() });
        Assert.True(read.Talkaround);
    }

    // The base key block keeps the 10-digit key as ASCII; the reader marks the entry masked.
    [Fact]
    public void BaseKeyBlockReadsBack()
    {
        var key = new EncryptData();
        key.ID = 4;
        key.Number = 7;
        key.Name = "Key";
        byte[] block = Encoder.EncodeBase(0, key, 0);
        var table = new EncryptDataCollection("D3", 10, KeyMode.Standard, 0, new[] { 0, 31 });
        Assert.True(PacketDecoder.ParseEncryptDataA(0, block, table));
        EncryptData read = table.FindById(4);
        Assert.Equal(52, block.Length);
        Assert.Equal(7, read.Number);
        Assert.Equal(key.Key, read.Key);
        Assert.Equal("Key", read.Name);
        Assert.True(read.IsMask);
    }

    // The session block (24 bytes): flag, 16 key bytes from hex text, interval and timeout.
    [Fact]
    public void SessionBlockReadsBack()
    {
        var options = new SessionOptions();
        options.ConfigValue(true);
        options.ApiKey("00112233445566778899AABBCCDDEEFF");
        options.ConfigValue(30);
        options.TimeoutSeconds(600);
        byte[] block = Encoder.ToContactBytes(0, options);
        var read = new SessionOptions();
        Assert.True(PacketDecoder.ParseSessionBlock(0, block, read));
        Assert.True(read.EncryptionEnabled());
        Assert.Equal("00112233445566778899AABBCCDDEEFF", read.ApiKey());
        Assert.Equal(30, read.RefreshInterval());
        Assert.Equal(600, read.TimeoutSeconds());
        // A key that is not hex is left out: its bytes stay zero.
        options.ApiKey("FF not hex");
        Assert.Equal(0, Encoder.ToContactBytes(0, options)[1]);
    }

    // T1-T4 over TCP on loopback: the link opens, a frame reaches the peer and the peer's reply
    // becomes the received data.
    [Fact]
    public void TcpLinkCarriesAFrameAndItsReply()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        bool connected = false;
        using (var form = new Form())
        {
            Radio.Start(form, false);
            Radio.EnsureOpenTcp((kind, up) => connected = up, "127.0.0.1", (ushort)port);
            using (System.Net.Sockets.TcpClient peer = listener.AcceptTcpClient())
            {
                for (int i = 0; i < 100 && !connected; i++)
                    Thread.Sleep(50);
                byte[] request = Build(new byte[] { 1, 4 });
                Radio.Send(request);
                byte[] received = new byte[request.Length];
                for (int n = 0; n < received.Length;)
                    n += peer.GetStream().Read(received, n, received.Length - n);
                byte[] reply = Build(new byte[] { 1, 0 });
                peer.GetStream().Write(reply, 0, reply.Length);
                Radio.WaitForReply();
                Assert.True(connected);
                Assert.Equal(request, received);
                Assert.Equal(reply, Radio.ReceivedData);
            }
            Radio.Release();
        }
        listener.Stop();
    }

    // The address text's first octet is the high byte of the stored value; fewer than four parts
    // throw.
    [Fact]
    public void IpAddressTextToValue()
    {
        var address = new IpAddress("192.168.0.1");
        Assert.Equal(0xC0A80001u, address.GetRawValue());
        Assert.Equal(192, ((IpAddress)0xC0A80001u).GetFirstOctet());
        Assert.Throws<IndexOutOfRangeException>(() => new IpAddress("1.2.3"));
    }
}
