namespace DistributedCache
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblWebFarm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCacheHit;

        protected global::System.Web.UI.WebControls.Label lblCacheHit;

        protected global::System.Web.UI.WebControls.Label lblCacheHitInfo;

        protected global::System.Web.UI.WebControls.Label lblCacheRetrievalTime;

        protected global::System.Web.UI.WebControls.Label lblData;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCacheMiss;

        protected global::System.Web.UI.WebControls.Label lblCacheMiss;

        protected global::System.Web.UI.WebControls.Label lblCacheMissInfo;

        protected global::System.Web.UI.WebControls.Label lblData2;
    }
}
