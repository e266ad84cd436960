using System;
using System.Collections.Generic;
using Xunit;

public class ModelTests {
    // FrameBuilder: head, command, 16-bit length (low byte first), data, one spare zero byte, tail.
    [Fact]
    public void EnvelopeHoldsCommandLengthDataAndTail() {
        byte[] frame = FrameBuilder.BuildEnvelope(0x05, new byte[] { 0xAA, 0xBB, 0xCC });
        Assert.Equal(new byte[] { FrameConstants.GetHead(), 0x05, 3, 0, 0xAA, 0xBB, 0xCC, 0, FrameConstants.GetTail() }, frame);
    }

    [Fact]
    public void EnvelopeWithoutDataIsTheEmptyFrame() {
        Assert.Equal(FrameBuilder.BuildEmptyFrame(0x06), FrameBuilder.BuildEnvelope(0x06, null));
        Assert.Equal(6, FrameBuilder.BuildEmptyFrame(0x06).Length);
    }

    [Fact]
    public void PayloadFrameHoldsAddressLengthFlagAndData() {
        byte[] frame = FrameBuilder.BuildFrameWithPayload((FrameAddress)7, 9, new byte[] { 1, 2 });
        Assert.Equal(new byte[] { 7, 9, 1, 0, 1, 2 }, frame);
        Assert.Equal(new byte[] { 7, 0, 0, 0 }, FrameBuilder.BuildFrameWithPayload((FrameAddress)7, 9, null));
    }

    // The extended frame keeps its destination bytes; its CRC at 6 covers bytes 8 onward, so a
    // changed destination changes the CRC.
    [Fact]
    public void ExtendedFrameKeepsDestinationUnderItsCrc() {
        byte[] a = FrameBuilder.BuildExtendedFrame(1, 2, 3, 4, new byte[] { 9 });
        byte[] b = FrameBuilder.BuildExtendedFrame(1, 2, 3, 5, new byte[] { 9 });
        Assert.Equal(13, a.Length);
        Assert.Equal(new byte[] { 1, 2, 0, 0, FrameConstants.GetHead(), 0 }, new[] { a[0], a[1], a[2], a[3], a[4], a[5] });
        Assert.Equal(new byte[] { 3, 4, 1, 0, 9 }, new[] { a[8], a[9], a[10], a[11], a[12] });
        Assert.NotEqual(new[] { a[6], a[7] }, new[] { b[6], b[7] });
    }

    // DeviceProfile: a new profile belongs to its model, carries the default code and version
    // 0.0.0, and is limited to the range it is given (both ends inclusive).
    [Fact]
    public void ProfileBelongsToModelAndClampsToItsRange() {
        UsbDeviceNode node = NewNode(false);
        DeviceProfile profile = new DeviceProfile(node);
        Assert.Same(node, profile.GetOwner());
        Assert.Same(CodeTable.DefaultEntry, profile.GetCodedItem());
        Assert.Equal(new Version(0, 0, 0), profile.GetVersion());
        profile.SetRange(new ChannelTone(136, 174));
        Assert.Equal(136m, profile.ClampToRange(100m));
        Assert.Equal(174m, profile.ClampToRange(200m));
        Assert.True(profile.IsWithinRange(174m));
        Assert.False(profile.IsWithinRange(174.5m));
    }

    // UsbDeviceNode: the first listed range matching both ends wins; none gives null / false.
    [Fact]
    public void ModelFindsTheRangeItAccepts() {
        UsbDeviceNode node = NewNode(true);
        Assert.Equal(new ChannelTone(400, 470), node.FindInterface(400, 470));
        Assert.True(node.HasInterface(136, 174));
        Assert.Null(node.FindInterface(136, 470));
        Assert.False(node.HasInterface(400, 174));
    }

    // CodeEntry: sorted by ID, then by name; equal only when both match.
    [Fact]
    public void CodeEntriesSortByIdThenName() {
        List<CodeEntry> list = new List<CodeEntry> { new CodeEntry(2, "a"), new CodeEntry(1, "b"), new CodeEntry(1, "a") };
        list.Sort();
        Assert.Equal(new[] { "1a", "1b", "2a" }, list.ConvertAll(e => e.ID + e.Name).ToArray());
        Assert.True(new CodeEntry(1, "a").Equals(new CodeEntry(1, "a")));
        Assert.False(new CodeEntry(1, "a").Equals(new CodeEntry(1, "b")));
    }

    [Fact]
    public void ContainsIdMatchesIdOnly() {
        Assert.False(CodeEntry.ContainsId(null, 1));
        Assert.False(CodeEntry.ContainsId(new List<CodeEntry>(), 1));
        Assert.True(CodeEntry.ContainsId(new List<CodeEntry> { new CodeEntry(5, "x") }, 5));
    }

    private static UsbDeviceNode NewNode(bool calibration) {
        return new UsbDeviceNode(null, "Model", "M00001", "1.0",
            new ChannelTone[] { new ChannelTone(136, 174), new ChannelTone(400, 470) },
            calibration, new FunctionEntry[] { CodeTable.awl, CodeTable.awm });
    }
}
