public sealed class SessionOptions2
{
    private int mCallGroupID;

    private CallType mCallType;

    private int mCalllID;

    /// <summary>
    /// Defaults to a group call; the group id and the third value come from ItemGroup and
    /// TextRecord defaults.
    /// </summary>
    public SessionOptions2()
    {
        this.mCallGroupID = ItemGroup.GetDefaultId();
        this.mCallType = CallType.GroupCall;
        this.mCalllID = TextRecord.MaxLength();
    }

    /// <summary>
    /// Stores the values as given, with no range checks.
    /// </summary>
    public SessionOptions2(int callGroupID, CallType callType, int callId)
    {
        this.mCallGroupID = callGroupID;
        this.mCallType = callType;
        this.mCalllID = callId;
    }

    public int GetSessionId()
    {
        return this.mCallGroupID;
    }

    public void SetSessionId(int value)
    {
        this.mCallGroupID = value;
    }

    public CallType GetGroupKind()
    {
        return this.mCallType;
    }

    public void SetGroupKind(CallType value)
    {
        this.mCallType = value;
    }

    /// <summary>
    /// Returns the value set as the call id in the constructors.
    /// </summary>
    public int GetTimeoutMs()
    {
        return this.mCalllID;
    }

    public void SetTimeoutMs(int value)
    {
        this.mCalllID = value;
    }

}
