/*
 * At application start, registers all areas and then the single default route.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace UltralightMarkup
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Missing URL segments fall back to Home and Index, and id may be left out, so
            // "/Submit" resolves to SubmitController.Index.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterRoutes(RouteTable.Routes);
        }
    }
}
