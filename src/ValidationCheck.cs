/// <summary>
/// Every check here returns true, so Evaluate always succeeds through IsPrimary.
/// </summary>
public sealed class ValidationCheck
{
	public bool IsEnabled()
	{
		return true;
	}

	public bool Evaluate()
	{
		if (IsPrimary())
		{
			return true;
		}
		return IsFallbackAllowed();
	}

	public bool IsPrimary()
	{
		return true;
	}

	public bool IsFallbackAllowed()
	{
		return true;
	}
}
