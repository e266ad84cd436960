/// <summary>
/// The owner a ChannelSlot points to; ChannelSlot keeps the reference only.
/// </summary>
internal sealed class ChannelOwner
{
}

/// <summary>
/// The configuration a ChannelSlot points to; ChannelSlot keeps the reference only.
/// </summary>
internal class DeviceBase
{
}
