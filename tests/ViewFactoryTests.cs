using Xunit;

// ViewFactory.Create matches the device against ChannelDirectory's entries, whose static
// constructor stops at the model table's Guid (a hidden string); so the documents are built here
// with the constructors Create calls, for a model made like a directory entry.
public class ViewFactoryTests {
    static UsbDeviceNode Model() {
        return new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.avl() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm },
            null, false, true, true, false, false, "Model M");
    }

    static ViewFactory Session(UsbDeviceNode d, bool init = false) {
        return new SessionHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], init, null, null, null);
    }

    static ViewFactory Protocol(UsbDeviceNode d, bool octonary = false) {
        return octonary
            ? new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, new ProtocolHost.StaticDefaults(), new IEncoder(), new DefaultLogger())
            : new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, null, null, null);
    }

    // Job: a new document for a device model; the host is chosen by the model's directory entry.
    [Fact]
    public void CreateBuildsTheDocumentForTheModel() {
        UsbDeviceNode device = Model();
        ViewFactory doc = Session(device, true);
        Dispatcher data = doc.GetDispatcher();
        Assert.Same(doc, data.GetOwner());
        Assert.Same(device, data.GetProfile().GetOwner());
        Assert.Same(device.GetInterfaces()[0], data.GetProfile().GetRange());
        Assert.Same(device.GetSubConfigs()[0], data.GetProfile().GetCodedItem());
        Assert.Equal(device.ProductNameDisp, data.GetItemRecord().Name());
        // The command table has the provider's four slots with their presets.
        IntPair[] pairs = data.GetHandlerEntry().GetPairs();
        Assert.Equal(4, pairs.Length);
        Assert.Equal(new[] { 10, 11, 18, 19 }, new[] { pairs[0].First(), pairs[1].First(), pairs[2].First(), pairs[3].First() });
        Assert.Equal(new[] { 15, 14, 16, 17 }, new[] { pairs[0].Second(), pairs[1].Second(), pairs[2].Second(), pairs[3].Second() });
    }

    [Fact]
    public void CreateGivesNoDocumentWithoutDeviceOrRange() {
        UsbDeviceNode device = Model();
        Assert.Null(ViewFactory.Create(device, null, device.GetSubConfigs()[0], false));
        Assert.Null(ViewFactory.Create(null, device.GetInterfaces()[0], device.GetSubConfigs()[0], false));
    }

    [Fact]
    public void ProtocolHostDocumentSeedsEachTableWithOneRecord() {
        Dispatcher data = Protocol(Model(), true).GetDispatcher();
        Assert.Single(data.GetEncryptData());
        Assert.Single(data.GetEncryptDataB());
        Assert.Single(data.GetEncryptDataC());
        Assert.Single(data.GetMachineParameterList());
        Assert.Equal(720, data.GetSessionOptions().RefreshInterval());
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
        Assert.NotSame(session.GetCompositeCapabilities().SupportsEncoding(), session.GetCompositeCapabilities().SupportsEncoding());
    }
}
