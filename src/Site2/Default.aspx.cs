/*
 * Shows one text value from MyCache under the fixed key "Key" and marks each request as a cache
 * hit or a cache miss. On a miss the page reads Data\Test.txt and shows it. It then stores the
 * text with that file path as a dependency, a sliding interval and onRemoveCallback. On a hit it
 * times a second Get. When the dependency changes, the callback reloads the file and re-adds the
 * entry between SetLock and ReleaseLock. When the entry expired or was removed, the callback
 * removes the key.
 */
namespace DistributedCache
{
    using System;
    using System.IO;
    using System.Web.Caching;
    using System.Configuration;
    using MyCacheAPI;

    public partial class _Default : System.Web.UI.Page
    {
        MyCache cache = new MyCache();

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        protected void LoadData()
        {
            lblWebFarm.Text = ConfigurationManager.AppSettings["WebFarmId"];

            string str = cache.Get("Key") as string;

            if (str == null)
            {
                divCacheMiss.Visible = true;

                string dependencyFilePath = GetDependencyFilePath();

                object obj = GetObjectFromFile(dependencyFilePath);

                // The sliding TimeSpan(0, 5, 10) is 5 minutes 10 seconds. The callback re-adds the
                // entry with TimeSpan(0, 5, 60), which normalizes to 6 minutes.
                cache.Add("Key", obj,dependencyFilePath, Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 10), CacheItemPriority.Normal, onRemoveCallback);
                lblData2.Text = obj.ToString();

            }
            else
            {
                divCacheHit.Visible = true;

                DateTime start = DateTime.Now;

                str = cache.Get("Key").ToString();

                DateTime end = DateTime.Now;

                lblCacheRetrievalTime.Text = string.Format("Retrieved following data in <b>{0}</b> milliseconds", (end - start).TotalMilliseconds);
                lblData.Text = str;
            }
        }

        private string GetDependencyFilePath()
        {
            // MapPath("") gives the current folder and GetDirectoryName gives its parent, so
            // C:\sites\Site2 yields C:\sites\Data\Test.txt.
            return Path.Combine(Path.Combine(Path.GetDirectoryName(Server.MapPath("")), "Data"), "Test.txt");
        }

        protected void onRemoveCallback(string Key, object Value, CacheItemRemovedReason reason)
        {
            if (cache == null)
            {
                cache = new MyCache();
            }
            if (reason == CacheItemRemovedReason.DependencyChanged)
            {
                // The reload happens only when SetLock returns true, and the finally block
                // releases the lock even if reading the file or Add throws.
                if (cache.SetLock(Key))
                {
                    try
                    {
                        string dependencyFilePath = GetDependencyFilePath();
                        object obj = GetObjectFromFile(dependencyFilePath);
                        cache.Add(Key, obj, dependencyFilePath, Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 60), CacheItemPriority.Normal, onRemoveCallback);
                    }
                    finally
                    {
                        cache.ReleaseLock(Key);
                    }
                }
            }

            // Removal reasons other than DependencyChanged, Expired and Removed fall through with
            // no action.
            if (reason == CacheItemRemovedReason.Expired || reason == CacheItemRemovedReason.Removed)
            {
                if (cache.Exists(Key))
                {
                    cache.Remove(Key);
                }
            }
        }
        private object GetObjectFromFile(string dependencyFilePath)
        {
            return File.ReadAllText(dependencyFilePath);
        }
    }
}
