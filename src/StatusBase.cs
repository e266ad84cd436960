/// <summary>
/// Base status whose overridable defaults report unlocked and savable, and IsActive always returns
/// true.
/// </summary>
public class StatusBase {
    public virtual bool IsLocked() {
        return false;
    }
    public virtual bool CanSave() {
        return true;
    }
    public bool IsActive() {
        return true;
    }
}
