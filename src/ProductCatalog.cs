/*
 * Builds the objects one device view uses: a rule set, channel bindings, a dispatcher, an encoder
 * and a logger, each handed out through the ViewFactory overrides. The constructor creates the
 * rule set before the dispatcher, because the dispatcher's constructor asks its owner for the rule
 * set's slot count. The dispatcher attaches a device profile, a product name item and three
 * records, and sizes a slot buffer from that count. The rule set keeps one static instance of each
 * policy class, and most policy classes only override bool methods with constant results.
 */
using JALBETIX.IO;
using JALBETIX.Cryptography;
using JALBETIX.TcpUdpCommunication;

internal sealed partial class ProductCatalog : ViewFactory
{
    /// <summary>
    /// Created first in the constructor, since ProductNameProvider reads the slot count through
    /// GetRules while it is being built.
    /// </summary>
    private RuleSet rules;
    private ChannelBindings bindings;
    private ProductNameProvider nameProvider;
    private IEncoder encoder;
    /// <summary>
    /// Either the logger the caller passed or a new DefaultLogger when none was given.
    /// </summary>
    private DefaultLogger logger;

    // 构造函数
    public ProductCatalog(UsbDeviceNode device, ChannelTone tone, FunctionEntry function, bool initialize, DefaultLogger defaultLogger = null)
    {
        rules = new RuleSet();
        bindings = new ChannelBindings();
        // Passes this as owner so the provider can call back into GetRules. If this line ran
        // before rules was assigned, GetRules would return null and the slot count lookup would
        // throw a NullReferenceException.
        nameProvider = new ProductNameProvider(this, device, tone, function);
        encoder = new IEncoder();
        if (defaultLogger == null)
        {
            logger = new DefaultLogger();
        }
        else
        {
            logger = defaultLogger;
        }
        // Initialize runs only when requested, and only after every field, including the logger,
        // has been set.
        if (initialize)
        {
            nameProvider.Initialize();
        }
    }
    // 访问器
    public override DeviceProvider GetRules()
    {
        // Returns the same RuleSet object on every call. Its policy objects are static, so they
        // are also shared with other catalogs.
        return rules;
    }
    public override IChannelBindings GetBindings()
    {
        return bindings;
    }
    public override Dispatcher GetDispatcher()
    {
        // Returns the current provider, which Bind can replace after construction.
        return nameProvider;
    }
    /// <summary>
    /// The as cast gives null for any dispatcher that is not a ProductNameProvider, and so does a
    /// null argument. In either case GetDispatcher then returns null.
    /// </summary>
    public override void Bind(Dispatcher dispatcher)
    {
        nameProvider = dispatcher as ProductNameProvider;
    }
    public override IEncoder GetEncoder()
    {
        return encoder;
    }
    public override ILogger GetLogger()
    {
        return logger;
    }
    private sealed partial class ProductNameProvider : Dispatcher
    {
        private ProductNameItem productName;
        /// <summary>
        /// Created in the constructor, with one IntPair per slot reported by the owner's rule set.
        /// </summary>
        private SlotBuffer slots;
        private MessageEntry message;

        /// <summary>
        /// Attaches the owner, a DeviceProfile for the device, a product name item built from
        /// device.ProductNameDisp, and three records, in that order. Tone and function are passed
        /// through GetProfile right after the DeviceProfile is attached.
        /// </summary>
        public ProductNameProvider(ViewFactory owner, UsbDeviceNode device, ChannelTone tone, FunctionEntry function)
        {
            Attach(owner);
            Attach(new DeviceProfile(device));
            GetProfile().SetRange(tone);
            GetProfile().SetCodedItem(function);
            Attach(new ProductNameItem(device.ProductNameDisp));
            // The owner's rule set must already exist here, and its slot count must be at least
            // three for SlotBuffer.
            slots = new SlotBuffer(owner.GetRules().GetSlotCount());
            Attach(new SettingsRecord());
            Attach(new CalibrationRecord());
            Attach(new ChannelRecord());
        }
        /// <summary>
        /// Item collection whose label and level come from the constructor arguments.
        /// </summary>
        internal sealed class MessageEntry : ItemCollection
        {
            public MessageEntry(string label, int index, int level)
            {
                SetLabel(label);
                SetLevel(level);
            }
        }
        internal sealed class SlotBuffer : HandlerEntry
        {
            public SlotBuffer(int count)
            {
                SetLimit(1000);
                SetPairs(new IntPair[count]);
                int index = 0;
                for (index = 0; index < count; index++)
                {
                    // Each slot gets its own new IntPair, so no array element stays null and First
                    // and Second can be called on any index below count.
                    GetPairs()[index] = new IntPair();
                }
                // Indexes 0 to 2 are written directly, so count must be at least 3. A smaller
                // count throws IndexOutOfRangeException, and a negative count already fails when
                // the array is created, with OverflowException. The first three pairs get 0 for
                // both First and Second.
                GetPairs()[0].First(0);
                GetPairs()[0].Second(0);
                GetPairs()[1].First(0);
                GetPairs()[1].Second(0);
                GetPairs()[2].First(0);
                GetPairs()[2].Second(0);
            }
        }
        /// <summary>
        /// Fills nine members with new instances during construction, so each ServiceLocator object
        /// gets its own set and shares none of them.
        /// </summary>
        internal sealed class ServiceLocator : ServiceHub
        {
            // 构造函数
            public ServiceLocator()
            {
                Config = new ConfigStore();
                Frequencies = new FileCache();
                Calls = new CallRecord();
                Diagnostics = new DataStore();
                Receiver = new SlotCollection();
                Battery = new Options();
                Ports = new ComPort();
                Keys = new KeyManager();
                Audio = new AccessPolicy();
            }
        }
    }
    private sealed partial class RuleSet : DeviceProvider
    {
        /// <summary>
        /// Static fields. Each is created once, in declaration order, before RuleSet is first used,
        /// and is shared by every RuleSet object, including those of other ProductCatalog
        /// instances.
        /// </summary>
        private static ExtendedPolicy extendedPolicy = new ExtendedPolicy();
        private static FullAccessPolicy fullAccessPolicy = new FullAccessPolicy();
        private static InitialStateRule initialStateRule = new InitialStateRule();
        private static ToggleMode toggleMode = new ToggleMode();
        private static ReadOnlyPolicy readOnlyPolicy = new ReadOnlyPolicy();
        private static FilterPolicy filterPolicy = new FilterPolicy();
        private static ValidationPolicy validationPolicy = new ValidationPolicy();
        private static ColumnPolicy columnPolicy = new ColumnPolicy();
        private static SelectionPolicy selectionPolicy = new SelectionPolicy();
        private static StandardPolicy standardPolicy = new StandardPolicy();
        private static ChannelPolicy channelPolicy = new ChannelPolicy();
        private static EditablePolicy editablePolicy = new EditablePolicy();
        private static MenuPolicy menuPolicy = new MenuPolicy();
        private static DefaultPolicy defaultPolicy = new DefaultPolicy();
        private static SortPolicy sortPolicy = new SortPolicy();
        private static VisibleMode visibleMode = new VisibleMode();
        private static LayoutPolicy layoutPolicy = new LayoutPolicy();
        /// <summary>
        /// Declared as CapabilityBase but holds a CapabilityPolicy.
        /// </summary>
        private static CapabilityBase capabilityPolicy = new CapabilityPolicy();
        private static EventBus eventBus = new EventBus();
        private static DisabledBase disabledBase = new DisabledBase();
        /// <summary>
        /// disabledModeA and disabledModeB are two separate DisabledMode objects, both typed as
        /// DisabledBase. disabledBase above holds a plain DisabledBase.
        /// </summary>
        private static DisabledBase disabledModeA = new DisabledMode();
        private static DisabledBase disabledModeB = new DisabledMode();
        private static ValidationCheck validationCheck = new ValidationCheck();
        private static CacheSettings cacheSettings = new CacheSettings();
        private static FieldVisibility fieldVisibility = new FieldVisibility();
        private static OptionGroup optionGroup = new OptionGroup();
        private static FeatureFlagsBase featureFlags = new FeatureFlagsBase();
        private static HiddenBase hiddenBase = new HiddenBase();
        private static OptionalCapabilities optionalCapabilities = new OptionalCapabilities();

        /// <summary>
        /// Capability01 is the only flag this class answers false. Capability02 to Capability07,
        /// SupportsSorting and SupportsIndexing all answer true.
        /// </summary>
        internal sealed class DefaultPolicy : ProtocolCapabilities
        {
            public override bool Capability01()
            {
                return false;
            }
            public override bool Capability02()
            {
                return true;
            }
            public override bool Capability03()
            {
                return true;
            }
            public override bool Capability04()
            {
                return true;
            }
            public override bool Capability05()
            {
                return true;
            }
            public override bool Capability06()
            {
                return true;
            }
            public override bool SupportsSorting()
            {
                return true;
            }
            public override bool SupportsIndexing()
            {
                return true;
            }
            public override ToneSettings SupportsEncoding()
            {
                // Creates a new Provider on each call, so two callers never receive the same
                // object.
                return new Provider();
            }
            public override bool Capability07()
            {
                return true;
            }
        }

        /// <summary>
        /// All three options answer true.
        /// </summary>
        internal sealed class ReadOnlyPolicy : FlagBaseA
        {
            public override bool OptionA1()
            {
                return true;
            }
            public override bool OptionA2()
            {
                return true;
            }
            public override bool OptionA3()
            {
                return true;
            }
        }

        /// <summary>
        /// OptionB1 through OptionB8 all answer true.
        /// </summary>
        internal sealed class SelectionPolicy : FlagBaseB
        {
            public override bool OptionB1()
            {
                return true;
            }
            public override bool OptionB2()
            {
                return true;
            }
            public override bool OptionB3()
            {
                return true;
            }
            public override bool OptionB4()
            {
                return true;
            }
            public override bool OptionB5()
            {
                return true;
            }
            public override bool OptionB6()
            {
                return true;
            }
            public override bool OptionB7()
            {
                return true;
            }
            public override bool OptionB8()
            {
                return true;
            }
        }

        /// <summary>
        /// Answers false to AllowsNullValues, its only override.
        /// </summary>
        internal sealed class HiddenPolicy : OptionalCapabilities
        {
            public override bool AllowsNullValues()
            {
                return false;
            }
        }

        /// <summary>
        /// Both toggles answer true.
        /// </summary>
        internal sealed class ToggleMode : BoolFlagBase
        {
            public override bool Toggle01()
            {
                return true;
            }
            public override bool Toggle02()
            {
                return true;
            }
        }

        /// <summary>
        /// IsEnabled always answers false. disabledModeA and disabledModeB each hold an instance of
        /// this class.
        /// </summary>
        internal sealed class DisabledMode : DisabledBase
        {
            public override bool IsEnabled()
            {
                return false;
            }
        }

        /// <summary>
        /// IsAvailable always answers false.
        /// </summary>
        internal sealed class LockedMode : HiddenBase
        {
            public override bool IsAvailable()
            {
                return false;
            }
        }

        /// <summary>
        /// IsShown always answers true. The static visibleMode field holds the shared instance.
        /// </summary>
        internal sealed class VisibleMode : EnabledBase
        {
            public override bool IsShown()
            {
                return true;
            }
        }

        /// <summary>
        /// Every override here, Capability01 to Capability06 and Digital01 to Digital09, answers
        /// true.
        /// </summary>
        internal sealed class EditablePolicy : DigitalCapabilities
        {
            public override bool Capability01()
            {
                return true;
            }
            public override bool Capability02()
            {
                return true;
            }
            public override bool Capability03()
            {
                return true;
            }
            public override bool Digital01()
            {
                return true;
            }
            public override bool Digital02()
            {
                return true;
            }
            public override bool Capability04()
            {
                return true;
            }
            public override bool Capability05()
            {
                return true;
            }
            public override bool Capability06()
            {
                return true;
            }
            public override bool Digital03()
            {
                return true;
            }
            public override bool Digital04()
            {
                return true;
            }
            public override bool Digital05()
            {
                return true;
            }
            public override bool Digital06()
            {
                return true;
            }
            public override bool Digital07()
            {
                return true;
            }
            public override bool Digital08()
            {
                return true;
            }
            public override bool Digital09()
            {
                return true;
            }
        }

        /// <summary>
        /// Overrides Probe01 to Probe05 and Probe09 to Probe21, and each of them answers true.
        /// </summary>
        internal sealed class FullAccessPolicy : ProbeBase
        {
            public override bool Probe01()
            {
                return true;
            }
            public override bool Probe02()
            {
                return true;
            }
            public override bool Probe03()
            {
                return true;
            }
            public override bool Probe04()
            {
                return true;
            }
            public override bool Probe05()
            {
                return true;
            }
            public override bool Probe09()
            {
                return true;
            }
            public override bool Probe10()
            {
                return true;
            }
            public override bool Probe11()
            {
                return true;
            }
            public override bool Probe12()
            {
                return true;
            }
            public override bool Probe13()
            {
                return true;
            }
            public override bool Probe14()
            {
                return true;
            }
            public override bool Probe15()
            {
                return true;
            }
            public override bool Probe16()
            {
                return true;
            }
            public override bool Probe17()
            {
                return true;
            }
            public override bool Probe18()
            {
                return true;
            }
            public override bool Probe19()
            {
                return true;
            }
            public override bool Probe20()
            {
                return true;
            }
            public override bool Probe21()
            {
                return true;
            }
        }

        /// <summary>
        /// Declared public, unlike the other policy classes. Public01 to Public04 all answer true.
        /// </summary>
        public sealed class ExtendedPolicy : PublicBase
        {
            public override bool Public01()
            {
                return true;
            }
            public override bool Public02()
            {
                return true;
            }
            public override bool Public03()
            {
                return true;
            }
            public override bool Public04()
            {
                return true;
            }
        }

        /// <summary>
        /// Feature01 and Feature02 both answer true.
        /// </summary>
        internal sealed class SortPolicy : FeatureFlags2
        {
            public override bool Feature01()
            {
                return true;
            }
            public override bool Feature02()
            {
                return true;
            }
        }

        /// <summary>
        /// All three mode checks answer true.
        /// </summary>
        internal sealed class FilterPolicy : FeatureSet
        {
            public override bool IsCompactMode()
            {
                return true;
            }
            public override bool IsStrict()
            {
                return true;
            }
            public override bool IsReadOnlyMode()
            {
                return true;
            }
        }

        /// <summary>
        /// Render01 through Render40, each answering true.
        /// </summary>
        internal sealed class ColumnPolicy : RenderBase
        {
            public override bool Render01()
            {
                return true;
            }
            public override bool Render02()
            {
                return true;
            }
            public override bool Render03()
            {
                return true;
            }
            public override bool Render04()
            {
                return true;
            }
            public override bool Render05()
            {
                return true;
            }
            public override bool Render06()
            {
                return true;
            }
            public override bool Render07()
            {
                return true;
            }
            public override bool Render08()
            {
                return true;
            }
            public override bool Render09()
            {
                return true;
            }
            public override bool Render10()
            {
                return true;
            }
            public override bool Render11()
            {
                return true;
            }
            public override bool Render12()
            {
                return true;
            }
            public override bool Render13()
            {
                return true;
            }
            public override bool Render14()
            {
                return true;
            }
            public override bool Render15()
            {
                return true;
            }
            public override bool Render16()
            {
                return true;
            }
            public override bool Render17()
            {
                return true;
            }
            public override bool Render18()
            {
                return true;
            }
            public override bool Render19()
            {
                return true;
            }
            public override bool Render20()
            {
                return true;
            }
            public override bool Render21()
            {
                return true;
            }
            public override bool Render22()
            {
                return true;
            }
            public override bool Render23()
            {
                return true;
            }
            public override bool Render24()
            {
                return true;
            }
            public override bool Render25()
            {
                return true;
            }
            public override bool Render26()
            {
                return true;
            }
            public override bool Render27()
            {
                return true;
            }
            public override bool Render28()
            {
                return true;
            }
            public override bool Render29()
            {
                return true;
            }
            public override bool Render30()
            {
                return true;
            }
            public override bool Render31()
            {
                return true;
            }
            public override bool Render32()
            {
                return true;
            }
            public override bool Render33()
            {
                return true;
            }
            public override bool Render34()
            {
                return true;
            }
            public override bool Render35()
            {
                return true;
            }
            public override bool Render36()
            {
                return true;
            }
            public override bool Render37()
            {
                return true;
            }
            public override bool Render38()
            {
                return true;
            }
            public override bool Render39()
            {
                return true;
            }
            public override bool Render40()
            {
                return true;
            }
        }

        /// <summary>
        /// Holds only a FlagPair built with true for both arguments and overrides nothing.
        /// </summary>
        internal sealed class InitialStateRule : OptionsBase2
        {
            private FlagPair flags = new FlagPair(true, true);
        }
        /// <summary>
        /// Input01 to Input03 all answer true.
        /// </summary>
        internal sealed class ValidationPolicy : InputBase
        {
            public override bool Input01()
            {
                return true;
            }
            public override bool Input02()
            {
                return true;
            }
            public override bool Input03()
            {
                return true;
            }
        }
        /// <summary>
        /// Audio01 through Audio14, each answering true.
        /// </summary>
        internal sealed class LayoutPolicy : AudioBase
        {
            public override bool Audio01()
            {
                return true;
            }
            public override bool Audio02()
            {
                return true;
            }
            public override bool Audio03()
            {
                return true;
            }
            public override bool Audio04()
            {
                return true;
            }
            public override bool Audio05()
            {
                return true;
            }
            public override bool Audio06()
            {
                return true;
            }
            public override bool Audio07()
            {
                return true;
            }
            public override bool Audio08()
            {
                return true;
            }
            public override bool Audio09()
            {
                return true;
            }
            public override bool Audio10()
            {
                return true;
            }
            public override bool Audio11()
            {
                return true;
            }
            public override bool Audio12()
            {
                return true;
            }
            public override bool Audio13()
            {
                return true;
            }
            public override bool Audio14()
            {
                return true;
            }
        }
    }
}
