using System.Collections.Generic;
using UnityEngine;

namespace Flappy.Framework.Tools
{
    /// <summary>
    /// Random integers with exclusions.
    /// </summary>
    public static class RandomExtention
    {
        /// <summary>
        /// A random integer from min up to max (max excluded, like Random.Range) that is none of
        /// the excluded values; min when every value is excluded.
        /// </summary>
        public static int RandomRange(int min, int max, params int[] exclude)
        {
            List<int> values = new List<int>();
            for (int i = min; i < max; i++)
            {
                if (exclude == null || System.Array.IndexOf(exclude, i) < 0)
                {
                    values.Add(i);
                }
            }
            if (values.Count == 0)
            {
                return min;
            }
            return values[Random.Range(0, values.Count)];
        }

        /// <summary>
        /// count different random integers from min up to max (max excluded), in random order;
        /// fewer when the range holds fewer.
        /// </summary>
        public static List<int> RandomDifferent(int count, int min, int max)
        {
            List<int> values = new List<int>();
            for (int i = min; i < max; i++)
            {
                values.Add(i);
            }
            List<int> result = new List<int>();
            while (result.Count < count && values.Count > 0)
            {
                int index = Random.Range(0, values.Count);
                result.Add(values[index]);
                values.RemoveAt(index);
            }
            return result;
        }
    }
}
