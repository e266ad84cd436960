using System.Collections.Generic;
using System.Linq;
using JALBETIX.TR8500.BaseClass;
using JALBETIX.TR8500.BaseClass.Datas;
using System.Windows.Forms;
using JALBETIX.IO.USB;

internal sealed partial class ProtocolHost : ViewFactory
{
    private DeviceProvider mCompParam;

    private ChannelBindings mModeParam;

    private ProtocolHost.HostChannel mParams;

    private IEncoder mOptionTableParam;

    private ILogger mAutoSend;

    // Override methods
    public override DeviceProvider GetDeviceProvider()
    {
        return this.mCompParam;
    }

    public override IChannelBindings GetBindings()
    {
        return this.mModeParam;
    }

    public override Dispatcher GetDispatcher()
    {
        return this.mParams;
    }

    /// <summary>
    /// A value that is not a HostChannel becomes null here, so getParams then returns null.
    /// </summary>
    public override void Bind(Dispatcher value)
    {
        ProtocolHost.HostChannel handleValue = value as ProtocolHost.HostChannel;
        this.mParams = handleValue;

    }

    public override IEncoder GetEncoder()
    {
        return this.mOptionTableParam;
    }

    // Override methods

    public override ILogger GetLogger()
    {
        return this.mAutoSend;
    }

    /// <summary>
    /// Each optional provider left null is replaced by its default implementation, so the getters
    /// below never return null after construction.
    /// </summary>
    public ProtocolHost(UsbDeviceNode usbInfo, ChannelTone mode, FunctionEntry option, bool initWithDefaultForThisMode, DeviceProvider compParam = null, IEncoder optionTableParam = null, ILogger autoSend = null)
    {
        if (compParam != null)
        {
            this.mCompParam = compParam;
        }
        else
        {
            this.mCompParam = new ProtocolHost.DefaultHandlerSet();
        }

        if (autoSend != null)
        {
            this.mAutoSend = autoSend;
        }
        else
        {
            this.mAutoSend = new DefaultLogger();
        }
        if (optionTableParam != null)
        {
            this.mOptionTableParam = optionTableParam;
        }
        else
        {
            this.mOptionTableParam = new IEncoder();
        }


        // The mode bindings must exist before HostChannel is built, because HostChannel receives
        // this factory and may read its parts.
        this.mModeParam = new ChannelBindings();
        {
            this.mParams = new ProtocolHost.HostChannel(this, usbInfo, mode, option);
            // resetAll runs only after every table in HostChannel has been created, so it can fill
            // the defaults for the chosen mode.
            if (initWithDefaultForThisMode)
            {
                this.mParams.ResetAll();
            }
        }

    }
    

    internal sealed partial class StaticDefaults : ProtocolHost.DefaultHandlerSet
    {
        /// <summary>
        /// These rule objects are static and shared by every StaticDefaults instance; state stored
        /// in them is seen by all.
        /// </summary>
        private static ProbeBase probeRules = new ProbeBase();

        private static UpdateContext updateContext = new UpdateContext();

        private static ProtocolHost.DefaultHandlerSet.TrueRulesSet capabilities = new ProtocolHost.DefaultHandlerSet.TrueRulesSet();

        private static ProtocolHost.DefaultHandlerSet.TrueStateRules cacheSettings = new ProtocolHost.DefaultHandlerSet.TrueStateRules();

        public override ProbeBase GetProbe()
        {
            return ProtocolHost.StaticDefaults.probeRules;
        }

        public override UpdateContext CreateContext()
        {
            return ProtocolHost.StaticDefaults.updateContext;
        }

        public override DigitalCapabilities GetDigitalCapabilities()
        {
            return ProtocolHost.StaticDefaults.capabilities;
        }

        public override CacheSettings GetCacheSettings()
        {
            return ProtocolHost.StaticDefaults.cacheSettings;
        }
        
    }

    private sealed partial class HostChannel : Dispatcher
    {
        // Fields
        private ProductNameBinding mHeader;

        private HostChannel.HostChannelBuffers mBuffers;

        public HostChannel(ViewFactory compParam, UsbDeviceNode usbInfo, ChannelTone mode, FunctionEntry option)
        {
            this.SetOwner(compParam);
            // The profile gets its mode and option before the header and tables are built from it.
            this.SetProfile(new DeviceProfile(usbInfo));
            this.GetProfile().SetRange(mode);
            this.GetProfile().SetCodedItem(option);
            this.SetItemRecord(new ProductNameBinding(usbInfo.ProductNameDisp));
            // The number of compensation command rows comes from the factory's provider, which the
            // ProtocolHost constructor sets before creating this channel.
            this.SetHandlerEntry(this.mBuffers = new HostChannel.HostChannelBuffers(compParam.GetDeviceProvider().GetSlotCount()));
            this.SetSettings(new SettingsRecord());
            this.SetSignalList(new List<Signal>());
            this.SetBindings(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetBindingsAlt(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetUserBindings(new BindingPair(this.GetProfile(), ResourceText.GetText(2671), ResourceText.GetText(2672)));
            this.SetCalibration(new CalibrationRecord());
            this.SetChannelRecord(new ChannelRecord());
            this.SetServerOptions(new ServerOptions());
            this.SetSessionOptions(new SessionOptions());
            this.SetLayoutRules(new LayoutRules());
            this.SetDeviceCode(new DeviceCodeRecord());
            string xmlPath = string.Concat(ResourceText.GetText(4395), ResourceStrings.Resolve(323542940));
            // Common compensation: width 32, 10 entries, index range 0 to 31; one empty record is
            // added so the table is never empty.
            this.SetEncryptData(new EncryptDataCollection(xmlPath, 32, KeyMode.Common, 10, new int[] { 0, 31 }));

            EncryptData b1 = new EncryptData();

            this.GetEncryptData().Add(b1);


            string xmlPath2 = ResourceStrings.Resolve(323542947);
            // Two-point and one-point tables use the range 1 to 255; the one-point record holds 64
            // values to match its size argument.
            this.SetEncryptDataB(new EncryptDataCollection(xmlPath2, 32, KeyMode.TwoPoint, 10, new int[] { 1, 255 }));
            this.GetEncryptDataB().Add(new EncryptData());

            string xmlPath3 = ResourceStrings.Resolve(323542967);
            this.SetEncryptDataC(new EncryptDataCollection(xmlPath3, 32, KeyMode.OnePoint, 64, new int[] { 1, 255 }));
            this.GetEncryptDataC().Add(new EncryptData(64));
            // Single-index table of capacity 1600, seeded with one empty record.
            this.SetMachineParameterList(new ChannelList(ResourceText.GetText(1326), ResourceText.GetText(1327), 1600));
            this.GetMachineParameterList().Add(new ItemRecord2());
        }

        internal sealed class HostChannelHeader : ItemCollection
        {
            public HostChannelHeader(string label, int index, int level)
            {
                this.SetLabel(label);
                this.SetLevel(level);
            }

            // The header holds no part that is written encoded, so both forms list the same items.
            public override System.Collections.Generic.List<ItemGroup> LoadItems(bool encode)
            {
                return this.items;
            }
        }

        internal sealed class HostChannelBuffers : HandlerEntry
        {
            /// <summary>
            /// The four fixed command pairs below write rows 0 to 3, so row must be at least 4 or
            /// this throws IndexOutOfRangeException.
            /// </summary>
            public HostChannelBuffers(int row)
            {
                // Every row is created first so the fixed assignments below act on real objects.
                this.SetId(1000);
                this.SetPairs(new IntPair[row]);
                int i = 0;
                for (i = 0; i < row; ++i)
                {
                    this.GetPairs()[i] = new IntPair();
                }

                this.GetPairs()[0].First(10);
                this.GetPairs()[0].Second(15);
                this.GetPairs()[1].First(11);
                this.GetPairs()[1].Second(14);
                this.GetPairs()[2].First(18);
                this.GetPairs()[2].Second(16);
                this.GetPairs()[3].First(19);
                this.GetPairs()[3].Second(17);
                this.SetPair(new IntPair());
            }
        }

        internal sealed class HostChannelServices : ServiceHub
        {
            public HostChannelServices()
            {
                this.Config = new ConfigStore();
                this.Frequencies = new FileCache();
                this.Calls = new CallRecord();
                // The call record starts with its flag turned off.
                this.Calls.SetEnabled(false);
                this.Diagnostics = new DataStore();
                this.Receiver = new SlotCollection();
                this.Battery = new Options();
                this.Ports = new ComPort();
                this.Keys = new KeyManager();
                this.Audio = new AccessPolicy();
            }
        }

        internal sealed class HostChannelSettings : ExtendedRecord
        {
            public HostChannelSettings()
            {
                this.SetActive(false);
            }
        }
    }

    internal partial class DefaultHandlerSet : DeviceProvider
    {
        /// <summary>
        /// Shared static rule objects; the True classes below answer true to every query, enabling
        /// each feature by default.
        /// </summary>
        private static DefaultHandlerSet.AlwaysTrueRules alwaysTrueRules = new DefaultHandlerSet.AlwaysTrueRules();
        private static DefaultHandlerSet.TrueHandlerRules handlerRules = new DefaultHandlerSet.TrueHandlerRules();
        private static DefaultHandlerSet.ExtraRules extraRules = new DefaultHandlerSet.ExtraRules();
        private static DefaultHandlerSet.HandlerRegistry handlerRegistry = new DefaultHandlerSet.HandlerRegistry();
        private static DefaultHandlerSet.TrueGateRules gateRules = new DefaultHandlerSet.TrueGateRules();
        private static DefaultHandlerSet.TrueFlagsRules flagsRules = new DefaultHandlerSet.TrueFlagsRules();
        private static DefaultHandlerSet.TrueAccessRules accessRules = new DefaultHandlerSet.TrueAccessRules();
        private static DefaultHandlerSet.TrueStateRules stateRules = new DefaultHandlerSet.TrueStateRules();
        private static DefaultHandlerSet.AuxRules auxRules = new DefaultHandlerSet.AuxRules();
        private static DefaultHandlerSet.TrueLinkRules linkRules = new DefaultHandlerSet.TrueLinkRules();
        private static DefaultHandlerSet.TrueSelectRules selectRules = new DefaultHandlerSet.TrueSelectRules();
        private static DefaultHandlerSet.TrueFilterRules filterRules = new DefaultHandlerSet.TrueFilterRules();
        private static DefaultHandlerSet.TrueCheckRules checkRules = new DefaultHandlerSet.TrueCheckRules();
        private static DefaultHandlerSet.OptionRules optionRules = new DefaultHandlerSet.OptionRules();
        private static DefaultHandlerSet.ModeRules modeRules = new DefaultHandlerSet.ModeRules();
        private static DefaultHandlerSet.DisplayRules displayRules = new DefaultHandlerSet.DisplayRules();
        private static DefaultHandlerSet.TrueRulesSet rulesSet = new DefaultHandlerSet.TrueRulesSet();
        private static DefaultHandlerSet.ServiceRules serviceRules = new DefaultHandlerSet.ServiceRules();
        private static DisabledBase disabledFirst = new DisabledBase();
        private static DisabledBase disabledSecond = new DisabledBase();
        private static DisabledBase disabledThird = new DisabledBase();
        private static ValidationCheck validationCheck = new ValidationCheck();
        private static EventBus eventBus = new EventBus();
        private static RenderBase renderBase = new RenderBase();
        private static FlagBaseB flagsB = new FlagBaseB();
        private static NetworkBase network = new NetworkBase();
        private static StatusBase status = new StatusBase();
        private static ModeFlags extraSettings = new ModeFlags();
        private static FeatureFlagsBase featureFlags = new FeatureFlagsBase();

        /// <summary>
        /// Every clear and open permission answers true, so nothing is blocked by default.
        /// </summary>
        public sealed class AlwaysTrueRules : PublicBase
        {
            public override bool getHasDividedLine()
            {
                return true;
            }

            public override bool getHasBenifitToClearModel()
            {
                return true;
            }

            public override bool getHasBenifitToClearClock()
            {
                return true;
            }

            public override bool getHasBenifitToOpen()
            {
                return true;
            }

            public override bool getHasBenifitToClearChannel()
            {
                return true;
            }
        }

        internal sealed class TrueFlagsRules : FeatureFlags2
        {
            public override bool Feature01()
            {
                return true;
            }

            public override bool Feature02()
            {
                return true;
            }

            public override bool Feature03()
            {
                return true;
            }
        }

        /// <summary>
        /// Not sealed, so StaticDefaults can reuse it as its capability set.
        /// </summary>
        internal class TrueRulesSet : DigitalCapabilities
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

            public override bool Capability07()
            {
                return true;
            }

            public override bool Capability08()
            {
                return true;
            }

            public override bool Capability09()
            {
                return true;
            }

            public override bool Capability10()
            {
                return true;
            }

            public override bool Capability11()
            {
                return true;
            }

            public override bool Capability12()
            {
                return true;
            }

            public override bool Capability13()
            {
                return true;
            }

            public override bool Capability14()
            {
                return true;
            }

            public override bool Capability15()
            {
                return true;
            }

            public override bool Capability16()
            {
                return true;
            }

            public override bool Capability17()
            {
                return true;
            }

            public override bool Capability18()
            {
                return true;
            }

            public override bool Capability19()
            {
                return true;
            }
        }

        internal class TrueHandlerRules : ProbeBase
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

            public override bool Probe09()
            {
                return true;
            }

            public override bool Probe10()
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

            public override bool Probe21()
            {
                return true;
            }

            public override bool Probe22()
            {
                return true;
            }
        }

        internal sealed class HandlerRegistry : OptionsBase2
        {
            private FlagPair mFlags = new FlagPair(true, true);

            public HandlerRegistry()
            {
            }
        }

        internal sealed class TrueCheckRules : FeatureSet
        {
            public override bool IsCompactMode()
            {
                return true;
            }

            public override bool IsStrict()
            {
                return true;
            }
        }

        internal sealed class TrueAccessRules : AudioBase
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
        }

        internal sealed class TrueSelectRules : FlagBaseA
        {
            public override bool FlagA01()
            {
                return true;
            }

            public override bool FlagA02()
            {
                return true;
            }
        }

        internal sealed class TrueFilterRules : InputBase
        {
            public override bool Input01()
            {
                return true;
            }

            public override bool Input02()
            {
                return true;
            }
        }

        /// <summary>
        /// Not sealed, so StaticDefaults can reuse it as its cache settings.
        /// </summary>
        internal class TrueStateRules : CacheSettings
        {
            public override bool Cache01()
            {
                return true;
            }

            public override bool Cache02()
            {
                return true;
            }

            public override bool Cache03()
            {
                return true;
            }

            public override bool Cache04()
            {
                return true;
            }
        }

        internal sealed class TrueLinkRules : BoolFlagBase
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

        internal sealed class TrueGateRules : EnabledBase
        {
            public override bool IsEnabled()
            {
                return true;
            }
        }
    }

}
