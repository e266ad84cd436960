/// <summary>
/// Stores five settings (host, port, timeout seconds, user name and retry count) in private fields
/// behind paired get and set methods, and no setter checks its value.
/// </summary>
public sealed class ServerOptions
{
    string _Host;
    int _Port;
    int _TimeoutSeconds;
    string _UserName;
    int _RetryCount;

    /// <summary>
    /// A new instance starts with an empty host and user name and fixed numeric defaults until
    /// callers set other values.
    /// </summary>
    public ServerOptions()
    {
        SetHost(string.Empty);
        SetPort(7777);
        SetTimeoutSeconds(2222);
        SetUserName(string.Empty);
        SetRetryCount(7777);
    }

    public string GetHost()
    {
        // The local alias reads the same field that this._Host would, and every getter here
        // follows this pattern.
        ServerOptions serverOptions = this;
        return serverOptions._Host;
    }

    public void SetHost(string host)
    {
        _Host = host;
    }

    public int GetPort()
    {
        ServerOptions serverOptions = this;
        return serverOptions._Port;
    }

    public void SetPort(int port)
    {
        _Port = port;
    }

    public int GetTimeoutSeconds()
    {
        ServerOptions serverOptions = this;
        return serverOptions._TimeoutSeconds;
    }

    public void SetTimeoutSeconds(int timeoutSeconds)
    {
        _TimeoutSeconds = timeoutSeconds;
    }

    public string GetUserName()
    {
        ServerOptions serverOptions = this;
        return serverOptions._UserName;
    }

    public void SetUserName(string userName)
    {
        _UserName = userName;
    }

    public int GetRetryCount()
    {
        ServerOptions serverOptions = this;
        return serverOptions._RetryCount;
    }

    public void SetRetryCount(int retryCount)
    {
        _RetryCount = retryCount;
    }
}
