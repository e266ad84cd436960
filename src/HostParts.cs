/// <summary>
/// The parts of SessionHost and ProtocolHost that their files leave out: the getters that hand
/// out each rule set's objects, and ProtocolHost's rule classes, named for the fields that hold
/// them (their bases are the rule kinds the other rule sets hold and this one lacks; what they
/// override is not known, so they answer as their bases).
/// </summary>
internal sealed partial class SessionHost
{
    internal sealed partial class ServiceDefaults
    {
        private static FeatureSupport analogCapabilities = new FeatureSupport();

        // Four command pairs: ItemBuffer presets four, and Encoder.ToTableBlockBytes has room
        // for four codes (2..5) before the modes (6..9).
        public override int GetSlotCount() { return 4; }
        public override DisabledBase CreateSource() { return disabledFlags; }
        public override DisabledBase CreateSink() { return secondDisabledFlags; }
        public override ProbeBase GetProbe() { return displayFlags; }
        public override DigitalCapabilities GetDigitalCapabilities() { return supportFlags; }
        public override ProtocolCapabilities GetCompositeCapabilities() { return capabilityFlags; }
        public override FeatureSupport GetAnalogCapabilities() { return analogCapabilities; }
        public override CacheSettings GetCacheSettings() { return cacheSettings; }
        public override AudioBase GetInfo() { return audioFlags; }
        public override FieldVisibility GetFieldVisibility() { return fieldVisibility; }
        public override CapabilityBase GetCapability() { return timingFlags; }
        public override OptionsBase2 GetOptions() { return optionSet; }
        public override FeatureFlags2 GetFeatureFlags() { return networkFlags; }
        public override RenderBase GetFeatures() { return render; }
        public override EnabledBase GetEnabledFlags() { return enabledFlags; }
    }
}

internal sealed partial class ProtocolHost
{
    public override Dispatcher CreateDispatcher(UsbDeviceNode device, ChannelTone tone, FunctionEntry function)
    {
        return new HostChannel(this, device, tone, function);
    }

    internal partial class DefaultHandlerSet
    {
        internal sealed class ServiceRules : ProtocolCapabilities { }
        internal sealed class ExtraRules : CapabilityBase { }
        internal sealed class AuxRules : HiddenBase { }
        internal sealed class DisplayRules : FieldVisibility { }
        internal sealed class OptionRules : OptionalCapabilities { }
        internal sealed class ModeRules : FeatureSupport { }

        public override int GetSlotCount() { return 4; }
        public override DisabledBase CreateSource() { return disabledFirst; }
        public override DisabledBase CreateSink() { return disabledSecond; }
        public override ProbeBase GetProbe() { return handlerRules; }
        public override DigitalCapabilities GetDigitalCapabilities() { return rulesSet; }
        public override ProtocolCapabilities GetCompositeCapabilities() { return serviceRules; }
        public override FeatureSupport GetAnalogCapabilities() { return modeRules; }
        public override CacheSettings GetCacheSettings() { return stateRules; }
        public override AudioBase GetInfo() { return accessRules; }
        public override FieldVisibility GetFieldVisibility() { return displayRules; }
        public override CapabilityBase GetCapability() { return extraRules; }
        public override OptionsBase2 GetOptions() { return handlerRegistry; }
        public override FeatureFlags2 GetFeatureFlags() { return flagsRules; }
        public override RenderBase GetFeatures() { return renderBase; }
        public override EnabledBase GetEnabledFlags() { return gateRules; }
    }
}
