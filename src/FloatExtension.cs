/*
 * Float-to-number conversions: rate to percent by truncation, ceiling, and rounding with midpoints
 * away from zero.
 */
using System;


public static class FloatExtension
{
    public static int ExRateToPercent(this float rate)
    {
        var temp = rate * 100;
        // The cast truncates toward zero: 0.567 becomes 56.7, then 56; -0.567 becomes -56.
        return (int)temp;
    }

    /// <summary>
    /// 단순, 올림
    /// </summary>
    public static int ExCeiling(this float f)
    {
        return Convert.ToInt32(Math.Ceiling(f));
    }

    public static int ExRound(this float f)
    {
        // Rounding goes through decimal with AwayFromZero, so 2.5 gives 3 and -2.5 gives -3, not
        // the banker's result 2.
        decimal temp = (decimal)f;
        return (int)System.Math.Round(temp, 0, MidpointRounding.AwayFromZero);
    }

    public static float ExRound(this float f, int digit)
    {
        decimal temp = (decimal)f;
        // With digit 1, 1.25 rounds to 1.3.
        return (float)System.Math.Round(temp, digit, MidpointRounding.AwayFromZero);
    }
}
