/*
 * Keeps one shared MemoryCache, created by the private constructor and reached only through
 * Instance, which stores lists of key/value pairs under a cache key. Set adds a list only when the
 * key is absent, Exist reports whether a key is present, and Get finds a value inside a stored
 * list by its item key.
 */
using Microsoft.Extensions.Caching.Memory;

namespace ValveReportLibs.Utils
{
    /// <summary>
    /// MemoryCache缓存单例
    /// </summary>
    public sealed class MemoryCacheSingleton
    {
        /// <summary>
        /// Expired entries are scanned for at most every five hours. Set adds its entries without
        /// any expiration options.
        /// </summary>
        private MemoryCacheSingleton()
        {
            var memoryCacheOptions = new MemoryCacheOptions()
            {
                ExpirationScanFrequency = new TimeSpan(5, 0, 0)
            };
            Cache = new MemoryCache(memoryCacheOptions);
        }

        private IMemoryCache Cache { get; }
        private static readonly MemoryCacheSingleton instance =
            new MemoryCacheSingleton();
        public static MemoryCacheSingleton Instance
        {
            get { return instance; }
        }

        public void Set<T>(string cacheKey, IList<T> data) where T : BaseCacheDic, new()
        {
            if (data != null)
            {
                // Look for cache key.
                if (!Cache.TryGetValue(cacheKey, out object cacheEntry))
                {
                    // The first write wins: an existing entry for the key is never replaced, and
                    // null data is ignored.
                    Cache.Set(cacheKey, data);
                }
            }
        }
        public bool Exist(string cacheKey)
        {
            if (!Cache.TryGetValue(cacheKey, out object cacheEntry))
            {
                return false;
            }
            return true;
        }

        public string Get(string cacheKey, string key)
        {
            if (Cache.TryGetValue(cacheKey, out object value))
            {
                var cacheEntry = value as IEnumerable<BaseCacheDic>;
                if (cacheEntry != null)
                {
                    // Lists stored by Set match here because an IList of a BaseCacheDic subclass
                    // is also an IEnumerable<BaseCacheDic>. The first item with an equal Key wins.
                    // A miss inside the list returns null, while string.Empty comes back only when
                    // the cache key is missing or holds another type.
                    return cacheEntry?.Where(e => e.Key == key)?.FirstOrDefault()?.Value;
                }
            }
            return string.Empty;
        }

    }

    public class BaseCacheDic
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
