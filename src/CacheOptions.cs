/// <summary>
/// GPS车辆UDP参数
/// </summary>
public sealed class CacheOptions
{
    /// <summary>
    /// UDP端口
    /// </summary>
    private int port;

    /// <summary>
    /// 是否更新Socket
    /// </summary>
    private bool updateSocket;

    /// <summary>
    /// 构造函数
    /// </summary>
    public CacheOptions()
    {
        // Defaults are port 4000 with socket updating switched on; callers change these through
        // SetSize and SetEnabled.
        SetSize(4000);
        SetEnabled(true);
    }

    /// <summary>
    /// 获取UDP端口
    /// </summary>
    /// <returns>UDP端口</returns>
    public int GetSize()
    {
        // Despite the method name, this returns the UDP port.
        return port;
    }

    /// <summary>
    /// 设置UDP端口
    /// </summary>
    /// <param name="value">UDP端口</param>
    public void SetSize(int value)
    {
        port = value;
    }

    /// <summary>
    /// 获取是否更新Socket
    /// </summary>
    /// <returns>true:更新Socket;false:不更新Socket</returns>
    public bool IsEnabled()
    {
        return updateSocket;
    }

    /// <summary>
    /// 设置是否更新Socket
    /// </summary>
    /// <param name="value">true:更新Socket;false:不更新Socket</param>
    public void SetEnabled(bool value)
    {
        updateSocket = value;
    }
}
