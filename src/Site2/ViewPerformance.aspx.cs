/*
 * Times MyCache reads of the fixed key "Key" to display retrieval cost. A miss shows the miss
 * panel, reads Data\Test.txt from the site's parent folder and stores it with the two-argument
 * Add. A hit times one Get, then 100 Gets and 1000 Gets in timed loops. Each result is written in
 * milliseconds to its own label.
 */
namespace DistributedCache
{
    using System;
    using System.IO;
    using System.Configuration;
    using MyCacheAPI;

    public partial class ViewPerformance : System.Web.UI.Page
    {
        private MyCache cache = new MyCache();

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadDataFromMyCache();
        }

        protected void LoadDataFromMyCache()
        {
            lblWebFarm.Text = ConfigurationManager.AppSettings["WebFarmId"];

            string str = cache.Get("Key") as string;

            if (str == null)
            {
                divCacheMiss.Visible = true;

                string dependencyFilePath = GetDependencyFilePath();

                object obj = GetObjectFromFile(dependencyFilePath);

                // Unlike the Default page, this Add passes no dependency path, expiration or
                // removal callback.
                cache.Add("Key", obj);
            }
            else
            {
                divCacheHit.Visible = true;

                // Each timing is the DateTime.Now difference around the calls, so it includes the
                // ToString on every result.
                DateTime start = DateTime.Now;

                str = cache.Get("Key").ToString();

                DateTime end = DateTime.Now;

                lblCacheRetrievalTime.Text = string.Format("Retrieved 2KB data <b>Single time</b> from MyCache in <b>{0}</b> milliseconds", (end - start).TotalMilliseconds);

                start = DateTime.Now;

                // Each pass overwrites str, and the label reports the total for all 100 iterations
                // rather than a per-call average.
                for (int i = 0; i < 100; i++)
                {
                    str = cache.Get("Key").ToString();
                }
                end = DateTime.Now;
                lblCacheRetrievalTimeFor100Data.Text = string.Format("Retrieved 2KB data <b>100 times</b> from MyCache in <b>{0}</b> milliseconds", (end - start).TotalMilliseconds);

                start = DateTime.Now;

                for (int i = 0; i < 1000; i++)
                {
                    str = cache.Get("Key").ToString();
                }
                end = DateTime.Now;
                lblCacheRetrievalTimeFor1000Data.Text = string.Format("Retrieved 2KB data <b>1000 times</b> from MyCache in <b>{0}</b> milliseconds", (end - start).TotalMilliseconds);
            }
        }

        private string GetDependencyFilePath()
        {
            return Path.Combine(Path.Combine(Path.GetDirectoryName(Server.MapPath("")), "Data"), "Test.txt");
        }

        private object GetObjectFromFile(string dependencyFilePath)
        {
            return File.ReadAllText(dependencyFilePath);
        }
    }
}
