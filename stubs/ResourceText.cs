// Stand-in for the UI text table, which is not in the source: each id reads "T" and its number.
// The callers use three names for the one lookup (GetText, Get, GetString). FitLength is the
// project's own logic.
internal static class ResourceText
{
    internal static string GetText(int id)
    {
        return "T" + id;
    }

    internal static string Get(int id)
    {
        return GetText(id);
    }

    internal static string GetString(int id)
    {
        return GetText(id);
    }

    /// <summary>
    /// The text cut to at most maxLength characters; none when maxLength is not positive.
    /// </summary>
    internal static string FitLength(string text, int maxLength)
    {
        if (maxLength <= 0)
        {
            return string.Empty;
        }
        return text.Length > maxLength ? text.Substring(0, maxLength) : text;
    }
}
