/// <summary>
///     序号与名称项
/// </summary>
public sealed class NamedEntry {
    /// <summary>
    /// ID is set only in the constructor, so an entry never changes after it is created.
    /// </summary>
    private int id;
    private string name;
    /// <summary>
    ///     构造函数
    /// </summary>
    public NamedEntry(int index, string name) {
        ID = index;
        Name = name;
    }

    /// <summary>
    ///     序号
    /// </summary>
    public int ID {
        get { return id; }
        private set { id = value; }
    }

    /// <summary>
    ///     显示内容
    /// </summary>
    public string Name {
        get { return name; }
        private set { name = value; }
    }
}
