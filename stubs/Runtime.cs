// Stand-in for the pieces of the obfuscator's runtime that ResourceStrings (XferNg.cs) names when
// it reads its string table. That table is not in the source, so this code is never reached; it
// only has to compile.
using System;

internal static class dy
{
    internal static long bdm()
    {
        return DateTime.Now.Ticks;
    }
}

internal static partial class IteratorHost
{
    internal sealed class IntIteratorC : SequenceBase<int>
    {
        public int bwf;

        public IntIteratorC(int state)
        {
        }
    }
}

internal abstract class SequenceBase<T>
{
    public IEnumeratorSource<T> __n21e97deced5e2c319baecd3b()
    {
        throw new NotSupportedException();
    }
}

internal interface IEnumeratorSource<T>
{
    T __n096a6c6034d953272d39398d();

    void Start();
}

internal interface IDeviceControl
{
    bool IsReady();
}
