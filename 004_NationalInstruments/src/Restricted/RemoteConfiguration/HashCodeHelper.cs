using System.Runtime.CompilerServices;

namespace NationalInstruments.Restricted.RemoteConfiguration
{
    /// <summary>
    /// <para>Provides helper methods for combining hash codes.</para>
    /// </summary>
    public static class HashCodeHelper
    {
        /// <summary>
        /// Compute combined hash code from specified value
        /// </summary>
        /// <param name="hashCode1">The first hash code; null counts as zero.</param>
        /// <param name="hashCode2">The second hash code; null counts as zero.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int CombineHashCodes(int? hashCode1, int? hashCode2)
        {
            return CombineHashCodes(ToInt32(hashCode1), ToInt32(hashCode2));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static int ToInt32(int? hashCode)
        {
            return hashCode.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int CombineHashCodes(int hashCode1, int hashCode2)
        {
            // (h1 << 5) + h1 equals h1 * 33, and overflow wraps in an unchecked context. For
            // example, (1, 2) gives 33 ^ 2 = 35 but (2, 1) gives 66 ^ 1 = 67, so argument order
            // matters.
            return ((hashCode1 << 5) + hashCode1) ^ hashCode2;
        }
    }
}
