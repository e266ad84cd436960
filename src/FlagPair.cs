/// <summary>
/// Holds two flags, where the second only counts while the first is set.
/// </summary>
public sealed class FlagPair
{
    private bool _primary;
    private bool _secondary;

    public FlagPair()
    {
        _primary = false;
        _secondary = false;
    }

    public FlagPair(bool primary, bool secondary)
    {
        _primary = primary;
        _secondary = secondary;
    }

    public bool PrimaryEnabled
    {
        get { return _primary; }
    }

    public bool IsSecondaryActive
    {
        get
        {
            // The secondary flag reads false whenever the primary flag is off.
            if (!_primary) { return false; }
            return _secondary;
        }
    }
}
