using JALBETIX.PO.UIText;

/// <summary>
/// Every probe returns false unless a derived class overrides it.
/// </summary>
public class ProbeBase
{
    public virtual bool Probe01() {
        return false;
    }
    public virtual bool Probe02() {
        return false;
    }
    public virtual bool Probe03() {
        return false;
    }
    public virtual bool Probe04() {
        return false;
    }
    public virtual bool Probe05() {
        return false;
    }
    public virtual bool Probe06() {
        return false;
    }
    public virtual bool Probe07() {
        return false;
    }
    public virtual bool Probe08() {
        return false;
    }
    public virtual bool Probe09() {
        return false;
    }
    public virtual bool Probe10() {
        return false;
    }
    public virtual bool Probe11() {
        return false;
    }
    public virtual bool Probe12() {
        return false;
    }
    public virtual bool Probe13() {
        return false;
    }
    public virtual bool Probe14() {
        return false;
    }
    public virtual bool Probe15() {
        return false;
    }
    public virtual bool Probe16() {
        return false;
    }
    // SettingsPanel2 asks these by name; each is the unnamed probe that stands where the panel
    // asks it among the numbered ones.
    public bool SupportsNetworkName() { return Probe02(); }
    public bool SupportsBootSpeed() { return Probe06(); }
    public bool SupportsMaxDataRate() { return Probe08(); }
    public bool SupportsSecureMode() { return Probe18(); }
    /// <summary>
    /// Checks only probes 17 to 20, in order, and stops at the first true; probes 1 to 16 and 21 to
    /// 23 are not checked here.
    /// </summary>
    public bool AnyProbePasses()
    {
        if (Probe17())
        {
            return true;
        }
        if (Probe18())
        {
            return true;
        }
        if (Probe19())
        {
            return true;
        }
        return Probe20();
    }
    public virtual bool Probe17()
    {
        return false;
    }
    public virtual bool Probe18()
    {
        return false;
    }
    public virtual bool Probe19()
    {
        return false;
    }
    public virtual bool Probe20()
    {
        return false;
    }
    public virtual bool Probe21()
    {
        return false;
    }
    public virtual bool Probe22()
    {
        return false;
    }
    public virtual bool Probe23()
    {
        return false;
    }
}
