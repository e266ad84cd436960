/// <summary>
/// Every check always returns true.
/// </summary>
public sealed class CheckSet
{
    public bool IsCheckPassed01() {
        return true;
    }
    public bool IsCheckPassed02() {
        return true;
    }
    public bool IsCheckPassed03() {
        return true;
    }
    public bool IsCheckPassed04() {
        return true;
    }
    public bool IsCheckPassed05() {
        return true;
    }
    public bool IsCheckPassed06() {
        return true;
    }
    public bool IsCheckPassed07() {
        return true;
    }
    public bool IsCheckPassed08() {
        return true;
    }
    public bool IsCheckPassed09() {
        return true;
    }
    public bool IsCheckPassed10() {
        return true;
    }
}
