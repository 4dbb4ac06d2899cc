/*
 * Sets the default layout for views under ~/Views to the mobile shared layout, then writes one
 * line break.
 */
namespace ASP
{
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/_ViewStart.cshtml")]
    public class _Page_Views__ViewStart_cshtml : System.Web.Mvc.ViewStartPage
    {
        public _Page_Views__ViewStart_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                // The cast throws if the running application object is not a global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {

Layout = "~/Views/Shared/_MobileLayout.cshtml";

WriteLiteral("\r\n");

        }
    }
}
