/// <summary>
/// Base capability set where every member returns a default: the nineteen bool Supports checks all
/// return false, and SupportsEncoding and GetToneSettings both return a null ToneSettings. A
/// subclass changes a capability only by overriding its member, so callers see false or null for
/// anything left alone.
/// </summary>
public class ProtocolCapabilities : ActiveCapabilities
{
	public virtual ToneSettings SupportsEncoding()
	{
		return null;
	}

	public virtual bool SupportsCompression()
	{
		return false;
	}

	public virtual bool SupportsChecksum()
	{
		return false;
	}

	public virtual bool SupportsValidation()
	{
		return false;
	}

	public virtual bool SupportsStreaming()
	{
		return false;
	}

	public virtual bool SupportsRetry()
	{
		return false;
	}

	public virtual bool SupportsBatching()
	{
		return false;
	}

	public virtual bool SupportsCaching()
	{
		return false;
	}

	public virtual bool SupportsLogging()
	{
		return false;
	}

	public virtual bool SupportsEncryption()
	{
		return false;
	}

	public virtual bool SupportsTracing()
	{
		return false;
	}

	public virtual bool SupportsPooling()
	{
		return false;
	}

	public virtual bool SupportsAsync()
	{
		return false;
	}

	public virtual bool SupportsVersioning()
	{
		return false;
	}

	public virtual bool SupportsMerging()
	{
		return false;
	}

	public virtual bool SupportsSorting()
	{
		return false;
	}

	public virtual bool SupportsFiltering()
	{
		return false;
	}

	public virtual bool SupportsIndexing()
	{
		return false;
	}

	public virtual bool SupportsComposite()
	{
		return false;
	}

	public virtual bool SupportsScanList()
	{
		return false;
	}

	public virtual ToneSettings GetToneSettings()
	{
		return null;
	}
}
