using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Mystic
{
    /// <summary>
    /// Small conversions the other classes share: timestamps, dictionary and array helpers, and
    /// reading a whole stream.
    /// </summary>
    public class Boilerplate
    {
        /// <summary>
        /// Whole seconds since 1970-01-01 UTC, as the bundle versions store them.
        /// </summary>
        public static int ConvertToShortTimestamp(DateTime dateTime)
        {
            return (int)TimeZone.RealTime.ParseDateToTimestamp(dateTime.ToUniversalTime());
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, so two uploads a second apart get different keys.
        /// </summary>
        public static long ConvertToLongTimestamp(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - TimeZone.RealTime.EPOCH).TotalMilliseconds;
        }

        /// <summary>
        /// The pairs of the dictionary as a list, in the dictionary's order.
        /// </summary>
        public static List<KeyValuePair<TKey, TValue>> DictionaryToList<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
        {
            return dictionary.ToList();
        }

        /// <summary>
        /// Sets every element to value and returns the same array.
        /// </summary>
        public static T[] ArrayFill<T>(T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = value;
            }
            return array;
        }

        /// <summary>
        /// Reads the reader's stream to its end, for streams that cannot tell their length.
        /// </summary>
        public static byte[] ReadAllBytes(BinaryReader reader)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                byte[] buffer = new byte[4096];
                int count;
                while ((count = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memory.Write(buffer, 0, count);
                }
                return memory.ToArray();
            }
        }
    }
}
