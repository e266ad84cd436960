/// <summary>
/// Pairs an int key with a string value. Both are set once through the constructor, and nothing in
/// the class changes them after that.
/// </summary>
public sealed class KeyValueItem
{
    private int key;
    private string value;
    public KeyValueItem(int key, string value)
    {
        this.Key = key;
        this.Value = value;
    }

    public int Key
    {
        get
        {
            return this.key;
        }
        private set
        {
            this.key = value;
        }
    }

    public string Value
    {
        get
        {
            return this.value;
        }
        private set
        {
            this.value = value;
        }
    }
}
