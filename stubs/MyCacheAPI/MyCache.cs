// Stand-in for the MyCache cache service, which is not in this repository: it keeps the items in
// this web server's own ASP.NET cache (HttpRuntime.Cache), which does the real work: the file
// dependency, the expirations, the priority and the removal callback.
namespace MyCacheAPI
{
    using System;
    using System.Threading;
    using System.Web;
    using System.Web.Caching;

    public class MyCache
    {
        private const string LockPrefix = "MyCache.Lock:";

        public object Get(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        public void Add(string key, object value)
        {
            HttpRuntime.Cache.Add(key, value, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
        }

        public void Add(string key, object value, string dependencyFilePath, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority, CacheItemRemovedCallback onRemoveCallback)
        {
            // The cache calls back while it holds its own lock: like a service's notice, the callback runs on a thread of its own,
            // where, as in the ASP.NET cache, a callback that throws is reported and does not stop the web server.
            HttpRuntime.Cache.Add(key, value, new CacheDependency(dependencyFilePath), absoluteExpiration, slidingExpiration, priority,
                (removedKey, removedValue, reason) => ThreadPool.QueueUserWorkItem(state => Notify(onRemoveCallback, removedKey, removedValue, reason)));
        }

        private static void Notify(CacheItemRemovedCallback onRemoveCallback, string key, object value, CacheItemRemovedReason reason)
        {
            try
            {
                onRemoveCallback(key, value, reason);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        public bool SetLock(string key)
        {
            return HttpRuntime.Cache.Add(LockPrefix + key, key, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null) == null;
        }

        public void ReleaseLock(string key)
        {
            HttpRuntime.Cache.Remove(LockPrefix + key);
        }

        public bool Exists(string key)
        {
            return HttpRuntime.Cache.Get(key) != null;
        }

        public void Remove(string key)
        {
            HttpRuntime.Cache.Remove(key);
        }
    }
}
