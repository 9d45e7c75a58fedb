/*
 * Registers every MVC area and then the application's routes when the application starts.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TelerikMvcApplication1
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
