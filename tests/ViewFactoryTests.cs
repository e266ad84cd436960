using Xunit;

// ViewFactory.Create matches the device against ChannelDirectory's entries, whose static
// constructor stops at the model table's Guid (a hidden string); so the documents are built here
// with the constructors Create calls, for a model made like a directory entry.
public class ViewFactoryTests {
    static UsbDeviceNode Model() {
        return new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm },
            null, false, true, true, false, false, "Model M");
    }

    static ViewFactory Session(UsbDeviceNode d) {
        return new SessionHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, null, null, null);
    }

    static ViewFactory Protocol(UsbDeviceNode d, bool octonary = false) {
        return octonary
            ? new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, new ProtocolHost.StaticDefaults(), new IEncoder(), new DefaultLogger())
            : new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, null, null, null);
    }

    [Fact]
    public void CreateGivesNoDocumentWithoutDeviceOrRange() {
        UsbDeviceNode device = Model();
        Assert.Null(ViewFactory.Create(device, null, device.GetSubConfigs()[0], false));
        Assert.Null(ViewFactory.Create(null, device.GetInterfaces()[0], device.GetSubConfigs()[0], false));
    }

    // Bind keeps only a document of the host's own kind.
    [Fact]
    public void BindWithAnotherHostsDocumentLeavesNone() {
        UsbDeviceNode d = Model();
        ViewFactory session = Session(d);
        ViewFactory protocol = Protocol(d);
        Dispatcher own = session.CreateDispatcher(d, d.GetInterfaces()[1], d.GetSubConfigs()[0]);
        Assert.NotSame(session.GetDispatcher(), own);
        session.Bind(own);
        Assert.Same(own, session.GetDispatcher());
        session.Bind(protocol.GetDispatcher());
        Assert.Null(session.GetDispatcher());
    }

    // Device read into an open document: the data read in replaces the document's and its views reload.
    [Fact]
    public void CopyFromTakesTheReadDocumentAndTellsTheViews() {
        UsbDeviceNode device = Model();
        ViewFactory open = Protocol(device);
        int reloads = 0;
        open.GetDispatcher().AddRefreshHandler(delegate { reloads++; });
        Dispatcher read = Protocol(device).CreateDispatcher(device, device.GetInterfaces()[1], device.GetSubConfigs()[0]);
        open.GetDispatcher().CopyFrom(read);
        Assert.Equal(1, reloads);
        Assert.Same(read.GetCalibration(), open.GetDispatcher().GetCalibration());
        Assert.Same(device.GetInterfaces()[1], open.GetDispatcher().GetProfile().GetRange());
        Assert.Same(open, open.GetDispatcher().GetOwner());
    }

    // Each model's rule set answers for its own fields.
    [Fact]
    public void RuleSetsAnswerPerModel() {
        DeviceProvider session = Session(Model()).GetDeviceProvider();
        DeviceProvider tertiary = Protocol(Model()).GetDeviceProvider();
        DeviceProvider octonary = Protocol(Model(), true).GetDeviceProvider();
        Assert.True(session.GetInfo().HasPort());
        Assert.True(tertiary.GetInfo().HasBusyOff());
        Assert.False(tertiary.GetInfo().HasDestIP());
        Assert.True(session.GetProbe().AnyProbePasses());
        Assert.True(tertiary.GetProbe().AnyProbePasses());
        Assert.False(octonary.GetProbe().AnyProbePasses());
        Assert.False(session.CreateSource().IsEnabled());
        Assert.True(tertiary.CreateSource().IsEnabled());
        Assert.True(octonary.GetCacheSettings().ShowHost());
        Assert.False(tertiary.GetCompositeCapabilities().SupportsIndexing());
        Assert.True(session.GetCompositeCapabilities().SupportsIndexing());
    }
}
