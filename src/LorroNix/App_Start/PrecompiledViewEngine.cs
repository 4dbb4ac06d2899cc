using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace LorroNix
{
    // Finds the views compiled into the site (the ASP._Page_Views_* classes) by the path of their
    // PageVirtualPath attribute: for MVC's view lookup and, through VirtualPathFactoryManager, for the
    // layouts, partials and _ViewStart that pages name by path. Views kept as .cshtml files are left
    // to the Razor view engine, which compiles them at run time.
    public class PrecompiledViewEngine : VirtualPathProviderViewEngine, IVirtualPathFactory
    {
        private readonly Dictionary<string, Type> views;

        public PrecompiledViewEngine(Assembly assembly)
        {
            views = assembly.GetTypes()
                .Where(type => typeof(WebPageRenderingBase).IsAssignableFrom(type))
                .Select(type => new { type, type.GetCustomAttribute<PageVirtualPathAttribute>()?.VirtualPath })
                .Where(view => view.VirtualPath != null)
                .ToDictionary(view => view.VirtualPath, view => view.type, StringComparer.OrdinalIgnoreCase);
            ViewLocationFormats = MasterLocationFormats = PartialViewLocationFormats =
                new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
            FileExtensions = new[] { "cshtml" };
        }

        public bool Exists(string virtualPath) => views.ContainsKey(virtualPath);

        public object CreateInstance(string virtualPath) => Activator.CreateInstance(views[virtualPath]);

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath) => Exists(virtualPath);

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath) =>
            new CompiledView(this, controllerContext, viewPath, masterPath, true);

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath) =>
            new CompiledView(this, controllerContext, partialPath, null, false);

        private class CompiledView : RazorView
        {
            private readonly PrecompiledViewEngine engine;

            public CompiledView(PrecompiledViewEngine engine, ControllerContext controllerContext, string viewPath, string layoutPath, bool runViewStartPages)
                : base(controllerContext, viewPath, layoutPath, runViewStartPages, engine.FileExtensions)
            {
                this.engine = engine;
            }

            public override void Render(ViewContext viewContext, TextWriter writer) =>
                RenderView(viewContext, writer, engine.CreateInstance(ViewPath));
        }
    }
}
