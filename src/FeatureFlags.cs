/// <summary>
/// Every feature always reports true.
/// </summary>
public sealed class FeatureFlags
{
    public bool HasFeatureA() {
        return true;
    }
    public bool HasFeatureB() {
        return true;
    }
    public bool HasFeatureC() {
        return true;
    }
}
