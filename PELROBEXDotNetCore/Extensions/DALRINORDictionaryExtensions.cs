/*
 * Returns the value under a key, first storing a new default-constructed TValue when the key is
 * missing, so repeated calls share one instance.
 */
using System.Collections.Generic;
namespace PELROBEXDotNetCore.Extensions
{
    public static class DALRINORDictionaryExtensions
    {
        public static TValue GetOrCreateValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
            where TValue : new()
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = new TValue();
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
