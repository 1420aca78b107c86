using System;
using System.Collections.Generic;
using System.Linq;

namespace Mystic
{
    /// <summary>
    /// Random draws for the game: numbers in a range, chances, shuffles and a random future time.
    /// One generator is shared and locked, so callbacks on other threads may draw too.
    /// </summary>
    public class Probability
    {
        static readonly Random random = new Random();

        /// <summary>
        /// A whole number from min up to, but not including, max: Next(1, 4) gives 1, 2 or 3.
        /// </summary>
        public static int Next(int min, int max)
        {
            lock (random)
            {
                return random.Next(min, max);
            }
        }

        /// <summary>
        /// A long from min up to, but not including, max.
        /// </summary>
        public static long NextLong(long min, long max)
        {
            double sample;
            lock (random)
            {
                sample = random.NextDouble();
            }
            return min + (long)(sample * (max - min));
        }

        /// <summary>
        /// True with the given probability, from 0 (never) to 1 (always).
        /// </summary>
        public static bool ChanceIsMet(double ratio)
        {
            lock (random)
            {
                return random.NextDouble() < ratio;
            }
        }

        /// <summary>
        /// A new list holding the same items in random order; the given list is left as it is.
        /// </summary>
        public static List<T> ShuffleList<T>(IList<T> list)
        {
            List<T> result = new List<T>(list);
            lock (random)
            {
                for (int i = result.Count - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    T swap = result[i];
                    result[i] = result[j];
                    result[j] = swap;
                }
            }
            return result;
        }

        /// <summary>
        /// A new dictionary with the same pairs, enumerated in random order.
        /// </summary>
        public static Dictionary<TKey, TValue> ShuffleDictionary<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            return ShuffleList(dictionary.ToList()).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// A real UTC time (skipped minutes included) from min up to max minutes from now.
        /// </summary>
        public static DateTime NextUtcRealDateTime(int minMinutes, int maxMinutes)
        {
            return TimeZone.RealTime.GetUtcNow().AddMinutes(Next(minMinutes, maxMinutes));
        }
    }
}
