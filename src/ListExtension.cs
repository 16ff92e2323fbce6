/*
 * List helpers: adding only non-null items, removing by index while returning the removed item,
 * and testing whether two lists share any element.
 */
using System;
using System.Collections.Generic;


public static class ListExtension
{
    public static void ExAdd<T>(this IList<T> list, T item)
    {
        if (item != null)
        {
            list.Add(item);
        }
    }

    public static T ExRemoveAt<T>(this IList<T> list, int index)
    {
        // The item is read before RemoveAt, because removal shifts the later items down one index.
        var temp = list[index];
        list.RemoveAt(index);
        return temp;
    }

    public static bool ExContainsWithList<T>(this IList<T> list, IList<T> targetList)
    {
        for(int i = 0; i < list.Count; ++i)
        {
            // Each element is searched in targetList, stopping at the first shared one; an empty
            // list returns false.
            if (targetList.Contains(list[i]))
            {
                return true;
            }
        }
        return false;
    }
}
