/// <summary>
/// Base for a device pair: a source and a sink. Subclasses may override the context.
/// </summary>
public abstract class DeviceProvider {
    public abstract DisabledBase CreateSource();

    public abstract DisabledBase CreateSink();

    public virtual UpdateContext CreateContext() {
        return new UpdateContext();
    }
}
