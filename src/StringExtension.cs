
public static class StringExtension
{
    public static bool ExIsNullOrEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }
}
