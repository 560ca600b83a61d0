namespace DistributedCache
{
    public partial class ViewPerformance
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblWebFarm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCacheHit;

        protected global::System.Web.UI.WebControls.Label lblCacheHit;

        protected global::System.Web.UI.WebControls.Label lblCacheHitInfo;

        protected global::System.Web.UI.WebControls.Label lblCacheRetrievalTime;

        protected global::System.Web.UI.WebControls.Label lblCacheRetrievalTimeFor100Data;

        protected global::System.Web.UI.WebControls.Label lblCacheRetrievalTimeFor1000Data;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCacheMiss;

        protected global::System.Web.UI.WebControls.Label lblCacheMiss;

        protected global::System.Web.UI.WebControls.Label lblCacheMissInfo;
    }
}
