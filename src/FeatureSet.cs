/// <summary>
/// Virtual read-only, compact and strict mode checks, all returning false.
/// </summary>
public class FeatureSet
{
	public virtual bool IsReadOnlyMode()
	{
		return false;
	}

	public virtual bool IsCompactMode()
	{
		return false;
	}

	public virtual bool IsStrict()
	{
		return false;
	}
}
