/*
 * Skips .axd handler requests and maps other paths to controller/action/id, defaulting to Home,
 * Index and no id, so "/" reaches Home's Index.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace TelerikMvcApplication1
{
    public partial class MvcApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
