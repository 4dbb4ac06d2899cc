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

    // Mono's System.Web does not show a cookie set on the response in Request.Cookies, as ASP.NET
    // does, so each anti-forgery token of a page would get a cookie of its own and only the last
    // form could be posted. A browser without the anti-forgery cookie gets it before the page renders.
    protected void Application_PostAuthenticateRequest()
    {
        if (Request.Cookies[AntiForgeryConfig.CookieName] == null)
        {
            AntiForgery.GetTokens(null, out string cookieToken, out string formToken);
            var cookie = new HttpCookie(AntiForgeryConfig.CookieName, cookieToken) { HttpOnly = true };
            Request.Cookies.Set(cookie);
            Response.Cookies.Set(cookie);
        }
    }
}
