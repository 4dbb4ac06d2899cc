using System.Security.Claims;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.WebPages;
using LorroNix;

// The application class that Global.asax inherits; every view reaches it as ApplicationInstance.
public class global_asax : HttpApplication
{
    protected void Application_Start()
    {
        var compiledViews = new PrecompiledViewEngine(typeof(global_asax).Assembly);
        ViewEngines.Engines.Insert(0, compiledViews);
        VirtualPathFactoryManager.RegisterVirtualPathFactory(compiledViews);

        // The sign-in identity carries no identity-provider claim; the anti-forgery token keys on the user id.
        AntiForgeryConfig.UniqueClaimTypeIdentifier = ClaimTypes.NameIdentifier;

        RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
        RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
            new { controller = "Home", action = "Index", id = UrlParameter.Optional });
    }
}
