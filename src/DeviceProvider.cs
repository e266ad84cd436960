/// <summary>
/// Base for a device pair: a source and a sink. Subclasses may override the context.
/// </summary>
public abstract class DeviceProvider {
    // The source and sink are the switches of the two binding blocks (UsbDeviceProtocol writes
    // each only while its switch is on).
    public abstract DisabledBase CreateSource();

    public abstract DisabledBase CreateSink();

    public virtual UpdateContext CreateContext() {
        return new UpdateContext();
    }

    // The model's rules; each subclass hands out the rule objects it holds.
    public abstract int GetSlotCount();
    public abstract ProbeBase GetProbe();
    public abstract DigitalCapabilities GetDigitalCapabilities();
    public abstract ProtocolCapabilities GetCompositeCapabilities();
    public abstract FeatureSupport GetAnalogCapabilities();
    public abstract CacheSettings GetCacheSettings();
    public abstract AudioBase GetInfo();
    public abstract FieldVisibility GetFieldVisibility();
    public abstract CapabilityBase GetCapability();
    public abstract OptionsBase2 GetOptions();
    public abstract FeatureFlags2 GetFeatureFlags();
    public abstract RenderBase GetFeatures();
    public abstract EnabledBase GetEnabledFlags();
}
