/*
 * Null-tolerant helpers over arrays: a random pick, joining to text, clearing, an empty check, and
 * callback loops that rely on that check.
 */
using System;
using System.Linq;


public static class ArrayExtension
{
    public static T ExGetRandom<T>(this T[] array)
    {
        if (array == null || array.Length == 0)
        {
            return default(T);
        }

        // The int overload of Random.Range excludes the upper bound, so a Length of 3 yields index
        // 0, 1 or 2.
        int rValue = UnityEngine.Random.Range(0, array.Length);
        return array[rValue];
    }

    public static string ExJoin<T>(this T[] array, string separator)
    {
        if (array == null)
        {
            // A null array gives the literal text "null", while an empty array gives an empty
            // string, so the two stay distinguishable.
            return "null";
        }

        if (array.Length == 0)
        {
            return string.Empty;
        }

        if (separator == null)
        {
            separator = string.Empty;
        }

        int length = array.Length;

        var temp = new string[length];
        for (int i = 0; i < length; i++)
        {
            // Null elements print as "null", e.g. {"a", null} joined with "," gives "a,null".
            temp[i] = array[i] != null ? array[i].ToString() : "null";
        }

        return string.Join(separator, temp);
    }

    public static void ExResetValue<T>(this T[] array)
    {
        if (array == null || array.Length == 0)
        {
            return;
        }

        for(int i = 0; i < array.Length; i++)
        {
            // Each slot gets the type's default (0, null, false); the array keeps its length.
            array[i] = default(T);
        }
    }

    public static bool ExIsNullOrEmpty<T>(this T[] array)
    {
        return array == null || array.Length == 0;
    }

    /// <summary>
    /// callback return 값에 관계없이 모든 요소에 대해 접근하는 foreach.
    /// </summary>
    public static void ForEach<T>(this T[] array, Action<T> callback)
    {
        // A null or empty array is skipped, and the callback is never called.
        if (array.ExIsNullOrEmpty()) return;
        for (int i = 0; i < array.Length; i++)
        {
            callback(array[i]); // 무조건 모든 요소에 접근.
        }
    }

    /// <summary>
    /// callback 의 return 이 한번이라도 false 라면 더이상 검사를 하지 않고 false 를 리턴하는 방식
    /// </summary>
    public static bool TrueForAll<T>(this T[] array, Func<T, bool> callback)
    {
        // A null or empty array returns false, unlike LINQ All, which returns true for an empty
        // sequence.
        if (array.ExIsNullOrEmpty()) return false;
        var result = true;
        for (int i = 0; i < array.Length; i++)
        {
            result = result && callback(array[i]);
            if (result == false)
            {
                return false; // false 일 경우에 더이상 체크할 필요가없음.
            }
        }
        return true;
    }
}
