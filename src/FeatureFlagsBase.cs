/// <summary>
/// Base whose virtual default-enabled and default-visible checks both return false.
/// </summary>
public class FeatureFlagsBase
{
	public virtual bool IsEnabledByDefault()
	{
		return false;
	}

	public virtual bool IsVisibleByDefault()
	{
		return false;
	}
}
