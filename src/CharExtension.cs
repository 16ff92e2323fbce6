public static class CharExtension
{
    /// <summary>
    /// 글자 길이 계산 - 기본 한글 체크.
    /// </summary>
    public static int ExCalcLength(this char c)
    {
        // Counts hex digits of the code point halved: 'A' is "41" giving 1, a Hangul syllable has
        // four digits giving 2.
        return string.Format("{0:X}", (int)c).Length / 2; // 2바이트 체크는 주소 16진수로 체크.
    }
}
