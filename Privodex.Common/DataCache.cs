/*
 * Static wrapper over the process-wide ASP.NET runtime cache. A read returns null for a missing
 * key. Each SetCache overload uses Insert, which replaces any entry under the same key, and stores
 * the item with no expiry, with a file dependency, or with an absolute expiry.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace Privodex.Common
{
    /// <summary>
    /// 缓存操作类，基于ASP.NET运行时缓存
    /// </summary>
    public static class DataCache
    {
        /// <summary>
        /// 获取缓存对象，不存在时返回null
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return HttpRuntime.Cache[CacheKey];
        }
        /// <summary>
        /// 设置缓存对象
        /// </summary>
        public static void SetCache(string CacheKey, object objObject)
        {
            HttpRuntime.Cache.Insert(CacheKey, objObject);
        }
        /// <summary>
        /// 设置缓存对象，指定文件改变时缓存失效
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, string filePath)
        {
            HttpRuntime.Cache.Insert(CacheKey, objObject, new CacheDependency(filePath));
        }
        /// <summary>
        /// 设置缓存对象，指定秒数后绝对过期
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, int seconds)
        {
            // Expiry is counted from local time at this call: seconds 60 drops the entry one
            // minute later, and sliding expiry is switched off.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, DateTime.Now.AddSeconds(seconds), Cache.NoSlidingExpiration);
        }
    }
}
