using System.Windows.Forms;




/// <summary>
/// Application-wide state.
/// </summary>
internal static class AppState
{
    /// <summary>
    /// Default timeout in milliseconds.
    /// </summary>
    public static int DefaultTimeoutMs = 2000;

    /// <summary>
    /// Default buffer size.
    /// </summary>
    public static int DefaultBufferSize = 16;

    /// <summary>
    /// One shared instance serves the whole process. Every caller sees the same session until it is
    /// replaced.
    /// </summary>
    private static Session _currentSession = new Session();

    /// <summary>
    /// Returns the current session.
    /// </summary>
    /// <returns>The current session.</returns>
    public static Session CurrentSession()
    {
        return _currentSession;
    }

    /// <summary>
    /// Stores the current session.
    /// </summary>
    /// <param name="session">Session data.</param>
    public static void CurrentSession(Session session)
    {
        // Replacing the session affects all later callers. Code that already holds the old
        // instance keeps it.
        _currentSession = session;
    }
}
