/*
 * Computes a 32-bit FNV-1a hash of a string, mixing in each whole UTF-16 char value rather than
 * bytes; null yields 0.
 */
namespace DowelDistribution
{
    internal sealed class Fnv1aHash
    {
        internal static uint ComputeHash(string text)
        {
            uint hash = 0;
            if (text != null)
            {
                hash = 2166136261u;
                for (int i = 0; i < text.Length; i++)
                {
                    hash = (text[i] ^ hash) * 16777619u;
                }
            }
            return hash;
        }
    }
}
