/// <summary>
/// Pairs a fixed int ID, set by the constructor, with mutable text. GetTextLength reports 0 for
/// null or empty text, and MaxLength returns the constant 255.
/// </summary>
public sealed class TextRecord
{
    private int id;
    private string text;
    public TextRecord(int id)
    {
        this.id = id;
    }

    public int ID
    {
        get
        {
            return this.id;
        }
    }

    internal static int MaxLength()
    {
        return 255;
    }

    internal int GetTextLength()
    {
        if (string.IsNullOrEmpty(this.Text))
        {
            return 0;
        }
        return this.text.Length;
    }

    public string Text
    {
        get
        {
            return this.text;
        }
        set
        {
            this.text = value;
        }
    }
}
