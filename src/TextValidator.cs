/// <summary>
/// Checks a name the device sends (block 2, 16 ASCII bytes): blank memory gives bytes outside the
/// printable range, and such a name is dropped.
/// </summary>
internal static class TextValidator
{
    /// <summary>
    /// True when every character is printable ASCII (space to '~').
    /// </summary>
    public static bool IsValid(string text)
    {
        foreach (char c in text)
        {
            if (c < ' ' || c > '~')
            {
                return false;
            }
        }
        return true;
    }
}
