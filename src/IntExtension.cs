using System.Collections.Generic;


public static class IntExtension
{
    /// <summary>
    /// 百分比轉比率: 35 gives 0.35.
    /// </summary>
    public static float ExPercentToRate(this int percent)
    {
        return percent / 100f;
    }

    /// <summary>
    /// Division that gives 0 instead of failing when the divisor is 0.
    /// </summary>
    public static float ExToDivide(this int value, int divisor)
    {
        if (divisor == 0)
        {
            return 0;
        }
        return (float)value / divisor;
    }

    /// <summary>
    /// value × percent %, rounded up like the other battle formulas: 10 and 25 give 3.
    /// </summary>
    public static int ExMultipliedByPercent(this int value, int percent)
    {
        return (int)System.Math.Ceiling(value * percent / 100m);
    }

    /// <summary>
    /// True if any number of the list lies in min..max, both ends included.
    /// </summary>
    public static bool IsInRange(this IList<int> list, int min, int max)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] >= min && list[i] <= max)
            {
                return true;
            }
        }
        return false;
    }
}
