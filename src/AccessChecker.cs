/// <summary>
/// Grants access when either the basic or the extended group of checks passes, each group OR-ing
/// its predicates with short-circuit evaluation. As shown, every predicate returns false, so
/// HasAccess returns false.
/// </summary>
public sealed class AccessChecker
{
	public bool HasAccess()
	{
		return this.CheckBasicAccess() || this.CheckExtendedAccess();
	}

	public bool CheckBasicAccess()
	{
		// Checks run left to right and stop at the first one that returns true, so later checks
		// are not reached once an earlier one succeeds.
		return this.IsSystemAccount() || this.IsTrustedHost() || this.IsLocalSession() || this.IsFallbackDenied();
	}

	public bool IsSystemAccount()
	{
		return false;
	}

	public bool IsTrustedHost()
	{
		return false;
	}

	public bool IsLocalSession()
	{
		return false;
	}

	public bool IsFallbackDenied()
	{
		return false;
	}

	public bool CheckExtendedAccess()
	{
		return this.IsElevatedUser() || this.HasDelegatedRights() || this.HasGroupRights() || this.IsServiceAccount() || this.IsRemoteUser() || this.IsGuestAllowed();
	}

	public bool IsElevatedUser()
	{
		return false;
	}

	public bool HasDelegatedRights()
	{
		return false;
	}

	public bool HasGroupRights()
	{
		return false;
	}

	public bool IsServiceAccount()
	{
		return false;
	}

	public bool IsRemoteUser()
	{
		return false;
	}

	public bool IsGuestAllowed()
	{
		return false;
	}
}
