/// <summary>
/// The call type of a session.
/// </summary>
public enum CallType
{
    GroupCall
}
