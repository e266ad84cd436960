/// <summary>
/// Supplies a default capability set in which every feature query answers false and GetToneSettings
/// yields null, so a subclass overrides only the methods for the features it offers and inherits a
/// negative answer for the rest.
/// </summary>
public class FeatureSupport : ActiveCapabilities
{
	public virtual bool SupportsRotation()
	{
		return false;
	}

	public virtual bool SupportsEncryption()
	{
		return false;
	}

	public virtual bool SupportsLogging()
	{
		return false;
	}

	public virtual bool SupportsBackup()
	{
		return false;
	}

	public virtual bool SupportsRemote()
	{
		return false;
	}

	public virtual bool SupportsScheduling()
	{
		return false;
	}

	public virtual bool SupportsMonitoring()
	{
		return false;
	}

	public virtual bool SupportsAudit()
	{
		return false;
	}

	public virtual bool SupportsUpgrade()
	{
		return false;
	}

	public virtual bool SupportsTransfer()
	{
		return false;
	}

	public virtual bool SupportsDiagnostics()
	{
		return false;
	}

	public virtual bool SupportsTail()
	{
		return false;
	}

	public virtual ToneSettings GetToneSettings()
	{
		return null;
	}
}
