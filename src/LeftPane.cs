internal sealed partial class SessionHost : ViewFactory
{
    private DeviceProvider provider;
    private ChannelBindings resourceMap;
    private SessionContext context;
    private IEncoder encoder;
    private ILogger logger;

    /// <summary>
    /// Null provider, encoder and logger arguments are each replaced with a default instance, so
    /// the matching properties never return null after construction.
    /// </summary>
    public SessionHost(UsbDeviceNode device, ChannelTone tone, FunctionEntry function, bool isLearning, DeviceProvider provider = null, IEncoder encoder = null, ILogger logger = null)
    {
        if (provider == null)
            this.provider = new ServiceDefaults();
        else
            this.provider = provider;
        if (logger == null)
            this.logger = new DefaultLogger();
        else
            this.logger = logger;
        if (encoder == null)
            this.encoder = new IEncoder();
        else
            this.encoder = encoder;
        this.resourceMap = new ChannelBindings();
        // The context must be built after the provider is assigned, because the SessionContext
        // constructor reads owner.DeviceProvider.SlotCount to size its item buffer.
        this.context = new SessionContext(this, device, tone, function);
        // Learning mode is started only after the context exists, so ResetAll runs against
        // the fully built profile, bindings and buffer.
        if (isLearning)
            this.context.ResetAll();
    }

    public override DeviceProvider GetDeviceProvider()
    {
        return this.provider;
    }

    /// <summary>
    /// The resource map doubles as the channel bindings; callers get this instance, not a copy.
    /// </summary>
    public override IChannelBindings GetBindings()
    {
        return this.resourceMap;
    }

    /// <summary>
    /// This returns the same SessionContext object the constructor built, unless Bind has replaced
    /// it.
    /// </summary>
    public override Dispatcher GetDispatcher()
    {
        return this.context;
    }

    /// <summary>
    /// The "as" cast makes the stored context null when the dispatcher is not a SessionContext, and
    /// the Dispatcher property then returns null.
    /// </summary>
    public override void Bind(Dispatcher dispatcher)
    {
        this.context = dispatcher as SessionContext;
    }

    public override IEncoder GetEncoder()
    {
        return this.encoder;
    }

    public override ILogger GetLogger()
    {
        return this.logger;
    }

    public override Dispatcher CreateDispatcher(UsbDeviceNode device, ChannelTone tone, FunctionEntry function)
    {
        return new SessionContext(this, device, tone, function);
    }

    private sealed partial class SessionContext : Dispatcher
    {
        private ProductNameBinding productNameBinding;
        private ItemBuffer itemBuffer;

        public SessionContext(ViewFactory owner, UsbDeviceNode device, ChannelTone tone, FunctionEntry function)
        {
            this.SetOwner(owner);
            // The range and coded item are applied to the profile before the three binding pairs
            // are created, so each pair is built against the configured profile.
            this.SetProfile(new DeviceProfile(device));
            this.GetProfile().SetRange(tone);
            this.GetProfile().SetCodedItem(function);
            this.SetItemRecord(new ProductNameBinding(device.ProductNameDisp));
            // The buffer length follows the provider's SlotCount, which can differ when a custom
            // provider is passed in.
            this.SetHandlerEntry(this.itemBuffer = new ItemBuffer(owner.GetDeviceProvider().GetSlotCount()));
            this.SetSettings(new SettingsRecord());
            this.SetSignalList(new System.Collections.Generic.List<Signal>());
            // The three binding pairs use the same two text resources but are separate instances,
            // so changing one does not affect the others.
            this.SetBindings(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetBindingsAlt(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetUserBindings(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetCalibration(new CalibrationRecord());
            this.SetChannelRecord(new ChannelRecord());
            this.SetServerOptions(new ServerOptions());
            this.SetLayoutRules(new LayoutRules());
        }

        internal sealed class LogEntry : ItemCollection
        {
            public LogEntry(string productName, int productNameLength, int totalFileLength)
            {
                this.SetLabel(productName);
                this.SetLevel(totalFileLength);
            }

            // The header holds no part that is written encoded, so both forms list the same items.
            public override System.Collections.Generic.List<ItemGroup> LoadItems(bool encode)
            {
                return this.items;
            }
        }

        /// <summary>
        /// The buffer holds one IntPair per slot. The first four slots are preset, so the count
        /// must be at least 4 or the constructor throws IndexOutOfRangeException. With a count of
        /// 6, slots 0 to 3 get the preset values and slots 4 and 5 stay as freshly constructed
        /// pairs.
        /// </summary>
        internal sealed class ItemBuffer : HandlerEntry
        {
            public ItemBuffer(int count)
            {
                this.SetId(1000);
                this.SetPairs(new IntPair[count]);
                int index;
                // Every slot is filled before any preset is written, so slots past index 3 are
                // never left null.
                for (index = 0; index < count; index++)
                {
                    this.GetPairs()[index] = new IntPair();
                }
                // Slot 0 gets (10, 15), slot 1 gets (11, 14), slot 2 gets (18, 16) and slot 3 gets
                // (19, 17). Keep these writes after the fill loop, because each write needs a
                // constructed pair in that slot.
                this.GetPairs()[0].First(10);
                this.GetPairs()[0].Second(15);
                this.GetPairs()[1].First(11);
                this.GetPairs()[1].Second(14);
                this.GetPairs()[2].First(18);
                this.GetPairs()[2].Second(16);
                this.GetPairs()[3].First(19);
                this.GetPairs()[3].Second(17);
                // The default pair is a separate instance and is not one of the array entries.
                this.SetPair(new IntPair());
            }
        }

        internal sealed class ServiceRegistry : ServiceHub
        {
            public ServiceRegistry()
            {
                this.Config = new ConfigStore();
                this.Frequencies = new FileCache();
                this.Calls = new CallRecord();
                // The call record is created and then disabled at once, so a new registry starts
                // with calls turned off.
                this.Calls.SetEnabled(false);
                this.Diagnostics = new DataStore();
                this.Receiver = new SlotCollection();
                this.Battery = new Options();
                this.Ports = new ComPort();
                this.Keys = new KeyManager();
                this.Audio = new AccessPolicy();
            }
        }

        internal sealed class DefaultOptions : ExtendedRecord
        {
            public DefaultOptions()
            {
                // New default option records start inactive.
                this.SetActive(false);
            }
        }
    }

    internal sealed partial class ServiceDefaults : DeviceProvider
    {
        /// <summary>
        /// These fields are static, so every ServiceDefaults instance shares one set of flag
        /// objects, and any state they hold is process-wide.
        /// </summary>
        private static BoolFlagBase boolFlags = new BoolFlagBase();
        private static FlagBaseA flagsA = new FlagBaseA();
        private static FeatureSet featureSet = new FeatureSet();
        private static InputBase input = new InputBase();
        private static RenderBase render = new RenderBase();
        private static FlagBaseB flagsB = new FlagBaseB();
        private static NetworkBase network = new NetworkBase();
        private static StatusBase status = new StatusBase();
        private static PublicFlags publicFlags = new PublicFlags();
        private static DisplayFlags displayFlags = new DisplayFlags();
        private static SupportFlags supportFlags = new SupportFlags();
        private static ListFlags listFlags = new ListFlags();
        private static CapabilityFlagsA capabilityFlags = new CapabilityFlagsA();
        private static NetworkFlags networkFlags = new NetworkFlags();
        private static EnabledFlags enabledFlags = new EnabledFlags();
        private static AudioFlags audioFlags = new AudioFlags();
        private static CapabilityBase timingFlags = new CapabilityBase();
        private static OptionSet optionSet = new OptionSet();
        private static EventBus eventBus = new EventBus();
        private static DisabledFlags disabledFlags = new DisabledFlags();
        /// <summary>
        /// Both DisabledFlags fields hold distinct instances of the same type.
        /// </summary>
        private static DisabledFlags secondDisabledFlags = new DisabledFlags();
        private static DisabledBase disabledBase = new DisabledBase();
        private static ValidationCheck validationCheck = new ValidationCheck();
        private static CacheSettings cacheSettings = new CacheSettings();
        private static FieldVisibility fieldVisibility = new FieldVisibility();
        private static ModeFlags modeFlags = new ModeFlags();
        private static FeatureFlagsBase priorityFlags = new FeatureFlagsBase();
        private static HiddenFlags hiddenFlags = new HiddenFlags();
        private static NegativeFlags negativeFlags = new NegativeFlags();

        internal sealed class CapabilityFlagsA : ProtocolCapabilities
        {
            public override bool Capability01() { return true; }
            public override bool Capability02() { return true; }
            public override bool Capability03() { return true; }
            public override bool Capability04() { return true; }
            public override bool SupportsTracing() { return true; }
            public override bool SupportsPooling() { return true; }
            public override bool Capability05() { return true; }
            public override bool Capability06() { return true; }
            public override bool Capability07() { return true; }
            public override bool Capability08() { return true; }
            public override bool Capability09() { return true; }
            public override bool Capability10() { return true; }
            /// <summary>
            /// Checksum, caching and Capability11 are the only capabilities this model reports as
            /// unsupported. All other flags in this class return true.
            /// </summary>
            public override bool SupportsChecksum() { return false; }
            public override bool Capability11() { return false; }
            public override bool SupportsRetry() { return true; }
            public override bool SupportsStreaming() { return true; }
            public override bool SupportsCaching() { return false; }
            public override bool Capability12() { return true; }
            public override bool Capability13() { return true; }
            public override bool SupportsMerging() { return true; }
            public override bool SupportsSorting() { return true; }
            public override bool SupportsFiltering() { return true; }
            public override bool SupportsIndexing() { return true; }
            /// <summary>
            /// Each read returns a new Provider, so two reads never give the same reference.
            /// </summary>
            public override ToneSettings SupportsEncoding() { return new Provider(); }
        }

        internal sealed class StrictFlags : FlagBaseA
        {
            public override bool FlagA01() { return true; }
            public override bool FlagA02() { return true; }
            public override bool FlagA03() { return true; }
        }

        internal sealed class ExtendedFlags : FlagBaseB
        {
            public override bool FlagB01() { return true; }
            public override bool FlagB02() { return true; }
            public override bool FlagB03() { return true; }
            public override bool FlagB04() { return true; }
            public override bool FlagB05() { return true; }
            public override bool FlagB06() { return true; }
            public override bool FlagB07() { return true; }
            public override bool FlagB08() { return true; }
        }

        internal sealed class NegativeFlags : OptionalCapabilities
        {
            /// <summary>
            /// This model reports that null values are not allowed.
            /// </summary>
            public override bool AllowsNullValues() { return false; }
        }

        internal sealed class ToggleFlags : BoolFlagBase
        {
            /// <summary>
            /// Toggle01 is off and Toggle02 is on.
            /// </summary>
            public override bool Toggle01() { return false; }
            public override bool Toggle02() { return true; }
        }

        internal sealed class DisabledFlags : DisabledBase
        {
            public override bool IsEnabled() { return false; }
        }

        internal sealed class HiddenFlags : HiddenBase
        {
            public override bool IsAvailable() { return false; }
        }

        internal sealed class EnabledFlags : EnabledBase
        {
            public override bool IsEnabled() { return true; }
        }

        internal sealed class SupportFlags : DigitalCapabilities
        {
            public override bool Capability01() { return true; }
            public override bool Capability02() { return true; }
            public override bool Capability03() { return true; }
            public override bool Capability04() { return true; }
            public override bool Digital01() { return true; }
            public override bool Capability05() { return true; }
            public override bool Capability06() { return true; }
            public override bool Capability07() { return true; }
            public override bool Capability08() { return true; }
            public override bool Capability09() { return true; }
            public override bool Digital02() { return true; }
            public override bool Digital03() { return true; }
            public override bool Digital04() { return true; }
            public override bool Digital05() { return true; }
            public override bool Digital06() { return true; }
        }

        internal sealed class DisplayFlags : ProbeBase
        {
            public override bool Probe01() { return true; }
            public override bool Probe02() { return true; }
            public override bool Probe03() { return true; }
            public override bool Probe04() { return true; }
            public override bool Probe05() { return true; }
            public override bool Probe09() { return true; }
            public override bool Probe10() { return true; }
            public override bool Probe11() { return true; }
            public override bool Probe12() { return true; }
            public override bool Probe13() { return true; }
            public override bool Probe14() { return true; }
            public override bool Probe15() { return true; }
            public override bool Probe16() { return true; }
            public override bool Probe17() { return true; }
            public override bool Probe18() { return true; }
            public override bool Probe19() { return true; }
            public override bool Probe20() { return true; }
            public override bool Probe21() { return true; }
        }

        public sealed class PublicFlags : PublicBase
        {
            public override bool getHasDividedLine() { return true; }
            public override bool getHasBenifitToClearModel() { return true; }
            public override bool getHasBenifitToClearClock() { return true; }
            public override bool getHasBenifitToOpen() { return true; }
            public override bool getHasBenifitToClearChannel() { return true; }
        }

        internal sealed class NetworkFlags : FeatureFlags2
        {
            public override bool Feature01() { return true; }
            public override bool Feature02() { return true; }
        }

        internal sealed class StorageFlags : FeatureSet
        {
            public override bool IsCompactMode() { return true; }
            public override bool IsStrict() { return true; }
            public override bool IsReadOnlyMode() { return true; }
        }

        internal sealed class RenderFlags : RenderBase
        {
            public override bool Render01() { return true; }
            public override bool Render02() { return true; }
            public override bool Render03() { return true; }
            public override bool Render04() { return true; }
            public override bool Render05() { return true; }
            public override bool Render06() { return true; }
            public override bool Render07() { return true; }
            public override bool Render08() { return true; }
            public override bool Render09() { return true; }
            public override bool Render10() { return true; }
            public override bool Render11() { return true; }
            public override bool Render12() { return true; }
            public override bool Render13() { return true; }
            public override bool Render14() { return true; }
            public override bool Render15() { return true; }
            public override bool Render16() { return true; }
            public override bool Render17() { return true; }
            public override bool Render18() { return true; }
            public override bool Render19() { return true; }
            public override bool Render20() { return true; }
            public override bool Render21() { return true; }
            public override bool Render22() { return true; }
            public override bool Render23() { return true; }
            public override bool Render24() { return true; }
            public override bool Render25() { return true; }
            public override bool Render26() { return true; }
            public override bool Render27() { return true; }
            public override bool Render28() { return true; }
            public override bool Render29() { return true; }
            public override bool Render30() { return true; }
            public override bool Render31() { return true; }
            public override bool Render32() { return true; }
            public override bool Render33() { return true; }
            public override bool Render34() { return true; }
            public override bool Render35() { return true; }
            public override bool Render36() { return true; }
            public override bool Render37() { return true; }
            public override bool Render38() { return true; }
            public override bool Render39() { return true; }
            public override bool Render40() { return true; }
        }

        internal sealed class OptionSet : OptionsBase2
        {
            /// <summary>
            /// Both flags in the pair start true for every OptionSet instance.
            /// </summary>
            private FlagPair flags = new FlagPair(true, true);

            public OptionSet()
            {
            }
        }

        internal sealed class InputFlags : InputBase
        {
            public override bool Input01() { return true; }
            public override bool Input02() { return true; }
            public override bool Input03() { return true; }
        }

        internal sealed class AudioFlags : AudioBase
        {
            public override bool Audio01() { return true; }
            public override bool Audio02() { return true; }
            public override bool Audio03() { return true; }
            public override bool Audio04() { return true; }
            public override bool Audio05() { return true; }
            public override bool Audio06() { return true; }
            public override bool Audio07() { return true; }
            public override bool Audio08() { return true; }
            public override bool Audio09() { return true; }
            public override bool Audio10() { return true; }
            public override bool Audio11() { return true; }
            public override bool Audio12() { return true; }
            public override bool Audio13() { return true; }
            public override bool Audio14() { return true; }
        }
    }
}

internal static partial class IteratorHost
{
    private delegate void ValueHandler<T0>(T0 value);
}

/// <summary>
/// These are the default settings for a session: encryption off, a 32-character key, a refresh
/// interval of 720 and a timeout of 3600 seconds.
/// </summary>
public sealed class SessionOptions
{
    private bool encryptionEnabled;
    private string apiKey;
    private int refreshInterval;
    private int timeoutSeconds;

    public SessionOptions()
    {
        // ConfigValue is overloaded, and the argument type picks the field. A bool sets
        // encryptionEnabled, while an int sets refreshInterval. Passing the wrong literal type
        // silently changes the other setting.
        this.ConfigValue(false);
        string empty = string.Empty;
        // Padding an empty string to width 32 with 'F' gives a key of exactly 32 characters, all
        // 'F'.
        this.ApiKey(empty.PadRight(32, 'F'));
        // This int overload stores 720 in refreshInterval, not in the encryption flag.
        this.ConfigValue(720);
        // The value is stored as given with no range check, so zero or negative timeouts are
        // accepted unchanged.
        this.TimeoutSeconds(3600);
    }

    public bool EncryptionEnabled()
    {
        return this.encryptionEnabled;
    }

    /// <summary>
    /// This only sets the encryption flag. The int overload of the same name sets the refresh
    /// interval.
    /// </summary>
    public void ConfigValue(bool value)
    {
        this.encryptionEnabled = value;
    }

    public string ApiKey()
    {
        return this.apiKey;
    }

    /// <summary>
    /// The key is stored without any length or null check.
    /// </summary>
    public void ApiKey(string value)
    {
        this.apiKey = value;
    }

    public int RefreshInterval()
    {
        return this.refreshInterval;
    }

    /// <summary>
    /// This only sets the refresh interval. The bool overload of the same name sets the encryption
    /// flag.
    /// </summary>
    public void ConfigValue(int value)
    {
        this.refreshInterval = value;
    }

    public int TimeoutSeconds()
    {
        return this.timeoutSeconds;
    }

    public void TimeoutSeconds(int value)
    {
        this.timeoutSeconds = value;
    }
}
