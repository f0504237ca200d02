/*
 * A recursive quicksort extension for List<T> that takes a Func comparer and rewrites the list in
 * place.
 */
using System;
using System.Collections.Generic;
using MUEngine;

namespace PelvaVio
{
    static class ListUtil
    {
        /// <summary>
        /// The middle element is the pivot, and items comparing at or below it go left. Example:
        /// [3,1,2] picks 1, splits into [] and [3,2], sorts that to [2,3], giving [1,2,3]. Lists of
        /// zero or one item stay as they are.
        /// </summary>
        public static void Sort<T>(this List<T> list, Func<T, T, int> compare)
        {
            if (list.Count > 0)
            {
                int middle = list.Count / 2;
                List<T> lower = new List<T>();
                List<T> higher = new List<T>();
                T tc = list[middle];
                for (int i = 0; i < list.Count; i++)
                {
                    if (i == middle)
                    {
                        continue;
                    }
                    if (compare(list[i], tc) > 0)
                    {
                        higher.Add(list[i]);
                    }
                    else
                    {
                        lower.Add(list[i]);
                    }
                }
                Sort(lower, compare);
                Sort(higher, compare);
                for (int i = 0; i < lower.Count; i++)
                {
                    list[i] = lower[i];
                }
                list[lower.Count] = tc;
                for (int i = 0; i < higher.Count; i++)
                {
                    list[lower.Count + i + 1] = higher[i];
                }

            }
        }

    }
}
