public static class StringExtension
{
    public static bool ExIsNullOrEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// True when the text holds anything but letters (any script) and digits: spaces,
    /// punctuation, symbols or emoji.
    /// </summary>
    public static bool ExIncludeSpecialSymbol(this string str)
    {
        foreach (var c in str)
        {
            if (!char.IsLetterOrDigit(c)) return true;
        }
        return false;
    }
}
