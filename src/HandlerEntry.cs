/// <summary>
/// Holds an int id, one IntPair and an IntPair array behind virtual getters and setters; the
/// setters store whatever reference they are given, and nothing is validated or defaulted.
/// </summary>
public class HandlerEntry
{
    private int id;
    private IntPair pair;
    private IntPair[] pairs;
    public virtual int GetId()
    {
        return this.id;
    }

    public virtual void SetId(int value)
    {
        this.id = value;
    }

    public virtual IntPair GetPair()
    {
        return this.pair;
    }

    public virtual void SetPair(IntPair value)
    {
        this.pair = value;
    }

    public virtual IntPair[] GetPairs()
    {
        return this.pairs;
    }

    public virtual void SetPairs(IntPair[] value)
    {
        this.pairs = value;
    }
}
