// Stand-in for helpers of the NationalInstruments library: sequence helpers and salted SHA-512
// hashing, with only the members part 003 calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace NationalInstruments
{
    public static class EnumerableHelper
    {
        /// <summary>
        /// Pairs items by position and stops at the end of the shorter sequence.
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, TValue>> Zip<TKey, TValue>(IEnumerable<TKey> keys, IEnumerable<TValue> values) =>
            keys.Zip(values, (key, value) => new KeyValuePair<TKey, TValue>(key, value));

        /// <summary>
        /// Runs the action for each item in order, each after the previous one has finished.
        /// </summary>
        public static async Task ForEachAsync<T>(this IEnumerable<T> items, Func<T, Task> action)
        {
            foreach (var item in items)
            {
                await action(item);
            }
        }
    }

    public static class StringUtilities
    {
        /// <summary>
        /// Hex digits of the SHA-512 hash of the UTF-8 bytes of value followed by salt.
        /// </summary>
        public static string GetSHA512Hash(string value, string salt)
        {
            using (var sha512 = SHA512.Create())
            {
                var hash = sha512.ComputeHash(Encoding.UTF8.GetBytes(value + salt));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }
}
