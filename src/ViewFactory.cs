/*
 * Abstract base for device views. Subclasses supply the device provider, bindings, dispatcher,
 * encoder and logger, while Create picks a concrete host by matching the device against
 * ChannelDirectory entries. IsLocked and ShowDialog return false and Cancel by default, for
 * subclasses to override.
 */
using System.Windows.Forms;

public abstract class ViewFactory
{
    public abstract DeviceProvider GetDeviceProvider();
    public abstract IChannelBindings GetBindings();
    public abstract Dispatcher GetDispatcher();
    public abstract void Bind(Dispatcher dispatcher);
    public abstract IEncoder GetEncoder();
    public abstract ILogger GetLogger();
    /// <summary>A new, empty document of this factory's kind, e.g. to read a device into.</summary>
    public abstract Dispatcher CreateDispatcher(UsbDeviceNode device, ChannelTone tone, FunctionEntry function);
    /// <summary>
    /// Returns null when the device or tone is null, or when the device matches none of the listed
    /// entries. Devices are compared with ==, and function and flag are passed through as given.
    /// </summary>
    internal static ViewFactory Create(UsbDeviceNode device, ChannelTone tone, FunctionEntry function, bool flag)
    {
        if (device != null && tone != null)
        {
            ViewFactory result = null;
            if (device == ChannelDirectory.GetPrimaryVhfA() || (device == ChannelDirectory.GetPrimaryVhfB() || device == ChannelDirectory.GetPrimaryVhfC()))
            {
                // The first, second and fourth groups build the same SessionHost, with the last
                // three arguments null.
                result = new SessionHost(device, tone, function, flag, null, null, null);
            }

            else if (device == ChannelDirectory.GetSecondaryVhfA() || device == ChannelDirectory.GetSecondaryVhfB() || device == ChannelDirectory.GetSecondaryVhfC())
            {
                result = new SessionHost(device, tone, function, flag, null, null, null);
            }

            else if (device == ChannelDirectory.GetTertiaryA() || device == ChannelDirectory.GetTertiaryB())
            {
                result = new ProtocolHost(device, tone, function, flag, null, null, null);
            }

            else if (device == ChannelDirectory.GetQuaternaryA() || device == ChannelDirectory.GetQuaternaryB() || device == ChannelDirectory.GetQuinaryA() || device == ChannelDirectory.GetSenaryA() || device == ChannelDirectory.GetSenaryB() || device == ChannelDirectory.GetSeptenaryA())
            {
                result = new SessionHost(device, tone, function, flag, null, null, null);
            }

            else if (device == ChannelDirectory.GetOctonaryA() || device == ChannelDirectory.GetOctonaryB())
            {
                // Only this group passes defaults, an encoder and a logger; the Tertiary group's
                // ProtocolHost gets nulls instead.
                result = new ProtocolHost(device, tone, function, flag, new ProtocolHost.StaticDefaults(), new IEncoder(), new DefaultLogger());
            }

            else
            {
                result = null;
            }
            return result;
        }
        return null;
    }

    public virtual bool IsLocked()
    {
        return false;
    }

    /// <summary>
    /// The base version shows nothing and reports Cancel.
    /// </summary>
    public virtual System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
    {
        return System.Windows.Forms.DialogResult.Cancel;
    }
}
